using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using ATSIICore;
using ATSIICore.ColorLibrary;
using ATSIICore.Library;
using ATSIICore.Util;
using ColorBar;
using Editors.View;
using Handheld;
using NUnit.Framework;
using XRite.ColorEnumerations;
using XRite.Utility.Application;
using XRite.Utility.IniFile;

namespace Editors.Tests
{
	/// <summary>
	/// The target editor as InitializeEditorsController builds it behind the licence check.
	/// </summary>
	[TestFixture, Apartment(System.Threading.ApartmentState.STA)]
	public class TargetEditorTests
	{
		private string _folder;
		private FrmEditorsView _view;
		private IntelliTraxEditorMain _main;

		[SetUp]
		public void SetUp()
		{
			_folder = Path.Combine(Path.GetTempPath(), "TargetEditorTests-" + Guid.NewGuid().ToString("N"));
			FileLocationHelper.DataFolder = Path.Combine(_folder, "Data");
			FileLocationHelper.SettingsFolder = Path.Combine(_folder, "Settings");
			DialogAnswerer.Reset();
			_view = new FrmEditorsView();
			_main = (IntelliTraxEditorMain)FormatterServices.GetUninitializedObject(typeof(IntelliTraxEditorMain));
			var files = new FileLocationHelper(false, EApplicationType.INTELLITRAX, false);
			var ini = new INIFileFactory(files);
			var instrument = new InstrumentOptions(ini);
			var pressTool = new PressToolOptionsFromIniFile(ini);
			var ats2 = new ATS2IniFile(ini);
			var loader = new ApplicationLoader("Editors", ini, ats2, files);
			loader.SetForm(_view);
			Set("_fileLocationHelper", files);
			Set("_iniFileFactory", ini);
			Set("_ats2IniFile", ats2);
			Set("_instrumentOptions", instrument);
			Set("_pressToolOptionsFromINIFile", pressTool);
			Set("_configurationSettings", ConfigurationSettingsFactory.GetConfigurationSettings(EApplicationType.INTELLITRAX));
			Set("_defaultSystemCalSpaceType", new DefaultSystemCalSpaceType(pressTool, instrument, EApplicationType.INTELLITRAX));
			Set("_currentSystemCalSpaceHolder", new EditorsCurrentSystemCalSpaceType(new DefaultSystemCalSpaceType(pressTool, instrument, EApplicationType.INTELLITRAX)));
			Set("_currentMeasurementConditionHolder", new EditorsCurrentMeasurementConditionHolder(instrument, pressTool));
			Set("_appLoader", loader);
			Call("InitializeIntelliTraxItems", HandheldDeviceManager.GetInstance());
			Call("InitializeEditorsController", _view, EIllumObs.D50_2, EDensityStatus.StatusT, EApplicationType.INTELLITRAX, new List<string>());
			_view.Show();
			Application.DoEvents();
		}

		[TearDown]
		public void TearDown()
		{
			_view.Dispose();
			Directory.Delete(_folder, true);
		}

		[Test]
		public void ImportingAnOldTargetFileListsIt()
		{
			string file = Path.Combine(TestContext.CurrentContext.TestDirectory, "..", "..", "UnitTestFiles", "YELLOW C.tt");
			DialogAnswerer.Answer(form =>
			{
				DialogAnswerer.Find<ComboBox>(form, c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = Path.GetFullPath(file);
				((Button)form.AcceptButton).PerformClick();
				return true;
			});
			DialogAnswerer.Answer(form => { form.AcceptButton.PerformClick(); return true; });
			Click("_btnEditorImport");

			ListBox list = DialogAnswerer.Find<ListBox>(Field<Control>(_view, "_pnlSwitchable").Controls["TargetEditor"]);
			Assert.AreEqual("YELLOW C", list.SelectedItem);
			CollectionAssert.Contains(new ColorDataSource().ListTargetColorNames("PROCESS INKS", EPatchType.Density), "YELLOW C");
			Assert.AreEqual(0, DialogAnswerer.Pending);
		}

		[Test]
		public void ASolidInkIsCreatedInTheLibraryAtTheSortedIndex()
		{
			string libraries = Path.Combine(FileLocationHelper.DataFolder, "ColorLibraries");
			File.Copy(Path.Combine(libraries, "PROCESS INKS.xml"), Path.Combine(libraries, "Coated.xml"));
			ITargetCreateLauncher creator = Field<LibraryCreatorLauncherContainer>(_main, "_libraryCreatorLauncherContainer").TargetCreator;
			DialogAnswerer.Answer(form => { DialogAnswerer.Find<TextBox>(form).Text = "Orange"; form.AcceptButton.PerformClick(); return true; });

			Assert.AreEqual("Orange", creator.LaunchSolidInkCreateSequence(_view, 0));
			var colors = new ColorDataSource();
			CollectionAssert.Contains(colors.ListTargetColorNames("Coated", EPatchType.TargetInk), "Orange");
			CollectionAssert.DoesNotContain(colors.ListTargetColorNames("PROCESS INKS", EPatchType.TargetInk), "Orange");
			DialogAnswerer.Close(DialogResult.Cancel);
			Assert.IsNull(creator.LaunchPaperCreateSequence(_view, 1));
		}

		private void Click(string button)
		{
			Field<Button>(_view, button).PerformClick();
			Application.DoEvents();
		}

		private static T Field<T>(object owner, string name)
		{
			return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
		}

		private void Set(string name, object value)
		{
			typeof(IntelliTraxEditorMain).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(_main, value);
		}

		private void Call(string name, params object[] args)
		{
			typeof(IntelliTraxEditorMain).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(_main, args);
		}
	}
}
