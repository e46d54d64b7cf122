using System.IO;
using System.Windows.Forms;
using ATSIICore.ColorLibrary;
using ATSIICore.Library;
using ATSIICore.Util;
using ColorBar;
using Editors.View;
using NUnit.Framework;
using static Editors.Tests.BehindTheLicence;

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
			_folder = TempFolder();
			DialogAnswerer.Reset();
			_view = new FrmEditorsView();
			_main = ShowEditorsWindow(_view);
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
	}
}
