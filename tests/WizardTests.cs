using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ATSIICore;
using ATSIICore.ColorLibrary;
using ATSIICore.Library;
using ATSIICore.Util;
using ColorBar;
using IntelliTraxEditors.Resources;
using JobData;
using JobTypeLibrary;
using NUnit.Framework;
using PressInterface;
using PressLibrary.Data;
using XRite.ColorEnumerations;
using XRite.Utility.Application;
using XRite.Utility.IniFile;
using S = Editors.EEditorWizardStep;

namespace Editors.Tests
{
	/// <summary>
	/// The project template wizard: EditorWizardModel with its presenter and dialog, on the seed data.
	/// </summary>
	[TestFixture, Apartment(System.Threading.ApartmentState.STA)]
	public class WizardTests
	{
		private const string Single = "Single Sided 4 Color", Perfector = "Perfector 8 Color", Lib = "PROCESS INKS", Bar = "Process Control Strip";
		private string _folder;
		private LibraryCreatorLauncherContainer _creators;
		private INIFileFactory _iniFiles;
		private EditorWizardModel _model;
		private DlgEditorWizard _view;

		[SetUp]
		public void SetUp()
		{
			_folder = BehindTheLicence.TempFolder();
			DialogAnswerer.Reset();
			_iniFiles = new INIFileFactory(new FileLocationHelper(false, EApplicationType.COLORMUNKI, false));
			var ats2 = new ATS2IniFile(_iniFiles);
			var pressTool = new PressToolOptionsFromIniFile(_iniFiles);
			_creators = new LibraryCreatorLauncherContainer();
			_model = new EditorWizardModel(new ProjectFactory(new PressToolGraphOptions(pressTool)), new PressDataSourceFactory().CreateTemplatePressDataSource(),
				new ProjectDataSourceFactory().CreateTemplateProjectDataSource(null, pressTool, ats2, new ColorDataSourceFactory(), null),
				new ColorDataSourceFactory().CreateTemplateColorDataSource(EIllumObs.D50_2, EDensityStatus.StatusT, EApplicationType.COLORMUNKI),
				new ColorBarDataSourceFactory().CreateTemplateColorBarDataSource(), new ProjectEditorHelper(new ColorDataSourceFactory(), EApplicationType.COLORMUNKI), _creators, ats2);
		}

		[TearDown]
		public void TearDown()
		{
			if (_view != null)
			{
				_view.Dispose();
			}
			Directory.Delete(_folder, true);
		}

		[Test]
		public void WalkOnASingleSidedPressCreatedFromThePressStepSavesTheTemplateAndExitCloses()
		{
			var editors = new View.FrmEditorsView();
			IntelliTraxEditorMain main = BehindTheLicence.Start(EApplicationType.COLORMUNKI, editors);
			BehindTheLicence.Call(main, "InitializeEditorsController", editors, EIllumObs.D50_2, EDensityStatus.StatusT, EApplicationType.COLORMUNKI, new List<string>());
			// Uses the model the editors main built, so the wizard is walked as wired behind the
			// licence check.
			_model = BehindTheLicence.Field<EditorWizardModel>(BehindTheLicence.Field<object>(main, "_editorsWizardLauncher"), "_model");
			Open();
			DialogAnswerer.Find<CheckBox>(_view).Checked = false;
			Assert.IsFalse(_model.LaunchWizardOnStartup);
			// The surrounding spaces are dropped, since the project later loads as "Job A".
			_view.NameText = " Job A ";
			Next(S.Press);
			DialogAnswerer.Answer(form => { DialogAnswerer.Find<TextBox>(form).Text = "Created"; form.AcceptButton.PerformClick(); return true; });
			Click("btnAction");
			Assert.AreEqual("Created", _model.ProjectPressName);
			Next(S.Paper);
			Pick("Paper");
			Next(S.SelectInks);
			Assert.AreEqual(new[] { "Unit 1", "Unit 2", "Unit 3", "Unit 4" }, Units());
			Pick("Cyan");
			// Picking an ink fills the selected unit. The Black put on the second unit is removed
			// by the secondary action, which leaves nulls at front indexes 1 and 2.
			Unit(1).PerformClick();
			Pick("Black");
			Unit(1).PerformClick();
			Click("btnSecondaryAction");
			Unit(3).PerformClick();
			Pick("Yellow");
			// Unit(3) is zero-based, so it is the button labelled "Unit 4".
			Assert.AreEqual("Unit 4\nYellow", Unit(3).Text);
			Next(S.Colorbar);
			Pick(Bar);
			string library = Path.Combine(FileLocationHelper.DataFolder, "ColorLibraries", Lib + ".xml");
			string content = File.ReadAllText(library);
			// With the library file gone the paper cannot be found. Next stays on Colorbar and
			// reports that no paper was selected; the file is restored before Finish.
			File.Delete(library);
			Next(S.Colorbar);
			StringAssert.Contains("No paper was selected", DialogAnswerer.Shown.Last());
			File.WriteAllText(library, content);
			Next(S.Finish);
			Project saved = new ProjectDataSource().LoadProject("Job A");
			Assert.AreEqual(new[] { "Cyan", null, null, "Yellow" }, saved.ArrStrFrontInkColorNames.Take(4).ToArray());
			Assert.AreEqual(new object[] { "Created", "Paper", Lib, Bar }, new object[] { saved.StrPress, saved.StrPaperReflColName, saved.StrPaperReflLibName, saved.StrColorBarFrontBottom });
			Click("btnExit");
			Assert.IsTrue(_model.ExitApplicationOnExit);
			Assert.IsFalse(_view.Visible);
			editors.Dispose();
		}

		[Test]
		public void WalkOnAPerfectingPressSavesBothSides()
		{
			// The stub returns Bar, so the secondary action on the back colorbar step gives the
			// back side the same strip.
			_creators.ColorbarImporter = new ColorbarImporter();
			Open();
			_view.NameText = "Job B";
			Next(S.Press);
			Pick(Perfector);
			Next(S.Paper);
			Pick("Paper");
			Next(S.PaperBack);
			Pick("Paper");
			Next(S.SelectInks);
			Assert.AreEqual(new[] { "Unit 1", "Unit 2", "Unit 3", "Unit 4" }, Units());
			Pick("Black");
			Next(S.SelectInksBack);
			Assert.AreEqual(new[] { "Unit 5", "Unit 6", "Unit 7", "Unit 8" }, Units());
			Pick("Cyan");
			Next(S.Colorbar);
			Pick(Bar);
			Next(S.ColorbarBack);
			Click("btnSecondaryAction");
			Next(S.Finish);
			Project saved = new ProjectDataSource().LoadProject("Job B");
			Assert.AreEqual(new object[] { Perfector, "Paper", "Black", "Cyan", Bar, Bar },
				new object[] { saved.StrPress, saved.StrBackPaperReflColName, saved.ArrStrFrontInkColorNames[0], saved.ArrStrBackInkColorNames[0], saved.StrColorBarFrontBottom, saved.StrColorBarBackBottom });
			// Back from Finish returns to ColorbarBack. Restart goes to ProjectTemplate and clears
			// the name.
			Click("btnBack");
			Assert.AreEqual(S.ColorbarBack, _model.CurrentStep);
			Click("btnNext");
			Click("btnRestart");
			Assert.AreEqual(new object[] { S.ProjectTemplate, "" }, new object[] { _model.CurrentStep, _view.NameText });
		}

		[TestCase(Single, new[] { S.ProjectTemplate, S.Press, S.Paper, S.SelectInks, S.Colorbar, S.Finish })]
		[TestCase(Perfector, new[] { S.ProjectTemplate, S.Press, S.Paper, S.PaperBack, S.SelectInks, S.SelectInksBack, S.Colorbar, S.ColorbarBack, S.Finish })]
		public void StepsFollowThePressKindBothWays(string press, S[] steps)
		{
			_model.ProjectPressName = press;
			foreach (S step in steps)
			{
				Assert.AreEqual(step, _model.CurrentStep);
				_model.IncrementWizardStep();
			}
			// The reverse walk ends with one more decrement at ProjectTemplate, which must leave
			// the step there.
			foreach (S step in Enumerable.Reverse(steps))
			{
				Assert.AreEqual(step, _model.CurrentStep);
				_model.DecrementWizardStep();
			}
			Assert.AreEqual(S.ProjectTemplate, _model.CurrentStep);
		}

		/// <summary>
		/// Expected descriptions from the cases themselves. With the tumbler at 2 on six units,
		/// front index 0 gives 3 and back index 1 gives 2. With the tumbler at 4 on eight units,
		/// front index 0 gives 1 and back index 0 gives 5.
		/// </summary>
		[TestCase(EPressType.Other, 4, 3, true, 4)]
		[TestCase(EPressType.Other, 4, 0, false, 0)]
		[TestCase(EPressType.SheetFed, 6, 0, true, 3)]
		[TestCase(EPressType.SheetFed, 6, 1, false, 2)]
		[TestCase(EPressType.SheetFed, 6, 2, false, 0)]
		[TestCase(EPressType.Sheetfed_Perfected, 8, 0, true, 1)]
		[TestCase(EPressType.Sheetfed_Perfected, 8, 0, false, 5)]
		[TestCase(EPressType.Web, 4, 3, false, 4)]
		[TestCase(EPressType.Web, 4, 4, true, 0)]
		public void InkUnitDescriptionCountsFromTheTumbler(EPressType type, int units, int index, bool isFront, int expected)
		{
			// Only the sheetfed kinds get a tumbler: 2 for SheetFed and 4 for perfected.
			Press press = type == EPressType.SheetFed || type == EPressType.Sheetfed_Perfected ? new PressPerfected { TumblerLocation = type == EPressType.SheetFed ? 2 : 4 } : new Press();
			press.Name = "P";
			press.PressType = type;
			press.InkUnits = units;
			new RecordStore("Presses").Save("P", press);
			_model.ProjectPressName = "P";
			Assert.AreEqual(expected, _model.GetInkUnitDescription(index, isFront));
		}

		/// <summary>
		/// The key is a resource string formatted with args. A null key means the save must succeed
		/// and take the common D65_10 illuminant.
		/// </summary>
		[TestCase("D65 Paper", "Cyan", "Paper's Illuminant Observer or Density Status does not match the system settings.")]
		[TestCase("Paper", "Status E Cyan", "Illuminant Observer or Density Status for Color [{0}] in Color Library [{1}] is invalid for system settings.", "Status E Cyan", "ODD")]
		[TestCase("NonXRGA Paper", "Cyan", "InvalidPaperTargetCalSpaceNonXRGA")]
		[TestCase("Paper", "NonXRGA Cyan", "InvalidTargetCalSpaceNonXRGA", "NonXRGA Cyan", "ODD")]
		[TestCase("M1 Paper", "Cyan", "InvalidPaperTargetMeasurementCondition", "M1 (D50)", "M0 (no filter)")]
		[TestCase("Paper", "M1 Cyan", "InvalidTargetMeasurementCondition", "M1 Cyan", "ODD", "M1 (D50)", "M0 (no filter)")]
		[TestCase(null, "Cyan", "No paper was selected")]
		[TestCase("D65 Paper", "D65 Cyan", null)]
		public void SaveMapsEachInvalidColourToItsMessageOrTakesTheirCommonIllumObs(string paper, string ink, string key, params string[] args)
		{
			CollectionAssert.Contains(_model.GetTargetLibraryList(), Lib);
			// Each ODD colour differs from the system settings in one attribute only.
			File.WriteAllText(Path.Combine(FileLocationHelper.DataFolder, "ColorLibraries", "ODD.xml"), "<ColorLibraryRecord><Colors>" +
				"<TargetColorRecord Name='D65 Paper' PatchType='Paper' IllumObs='D65_10' /><TargetColorRecord Name='D65 Cyan' PatchType='TargetInk' IllumObs='D65_10' />" +
				"<TargetColorRecord Name='Status E Cyan' PatchType='TargetInk' DensityStatus='StatusE' /><TargetColorRecord Name='NonXRGA Paper' PatchType='Paper' CalSpaceType='NONXRGA_NOSPECTROEYE' />" +
				"<TargetColorRecord Name='NonXRGA Cyan' PatchType='TargetInk' CalSpaceType='NONXRGA_NOSPECTROEYE' /><TargetColorRecord Name='M1 Paper' PatchType='Paper' MeasurementCondition='M1' />" +
				"<TargetColorRecord Name='M1 Cyan' PatchType='TargetInk' MeasurementCondition='M1' /></Colors></ColorLibraryRecord>");
			// "Paper" and "Cyan" come from the seed library and every other name from ODD. A null
			// paper gets no library.
			Func<string, string> library = name => name == null ? null : name == "Paper" || name == "Cyan" ? Lib : "ODD";
			_model.UpdateProjectName("Job");
			_model.ProjectPressName = Single;
			_model.SetProjectPaper(paper, library(paper));
			_model.SetProjectInk(0, true, ink, library(ink));
			if (key == null)
			{
				_model.SaveProject();
				Assert.AreEqual(EIllumObs.D65_10, new ProjectDataSource().LoadProject("Job").IllumObs);
				return;
			}
			string message = string.Format(ResourceBundleIntelliTraxEditors.GetResourceBundleIntelliTraxEditors().GetString(key), args);
			Assert.AreEqual(message, Assert.Throws<ApplicationException>(() => _model.SaveProject()).Message);
			// A refused save must leave no template behind.
			CollectionAssert.IsEmpty(_model.GetProjectTemplateList());
		}

		[Test]
		public void NameMustBeGivenAndNewAndIncompleteStepsAreRefused()
		{
			_model.UpdateProjectName("Taken");
			_model.ProjectPressName = Single;
			_model.SetProjectPaper("Paper", Lib);
			_model.SetProjectInk(0, true, "Cyan", Lib);
			_model.SaveProject();
			Open();
			// A blank or taken name keeps the wizard on ProjectTemplate behind a refusal dialog.
			// Only "Fresh" moves on.
			foreach (string name in new[] { "  ", "Taken", "Fresh" })
			{
				_view.NameText = name;
				Next(name == "Fresh" ? S.Press : S.ProjectTemplate);
			}
			Assert.AreEqual("Fresh", _model.GetProjectTemplateName());
			// With no press chosen, Next stays on Press and shows its instructions. That makes
			// three dialogs in all.
			Next(S.Press);
			StringAssert.Contains(_model.GetInstructionsFor(S.Press), DialogAnswerer.Shown.Last());
			Assert.AreEqual(3, DialogAnswerer.Shown.Count);
			Click("btnBack");
			// Picking the existing template loads its press.
			Pick("Taken");
			Next(S.Press);
			Assert.AreEqual(Single, _model.ProjectPressName);
			// The help link opens a dialog, so its close is queued before the click.
			DialogAnswerer.Close();
			Click("btnHelp");
			StringAssert.Contains("JTW.htm", DialogAnswerer.Shown.Last());
		}

		private void Open()
		{
			_view = new DlgEditorWizard();
			new EditorWizardPresenter(_model, _view, new GenericGUI.Shower(_view), new WizardHelpLauncher());
			_view.Show();
		}

		/// <summary>
		/// Clicks Next, answering the refusal if the step does not change to the expected one.
		/// </summary>
		private void Next(S expected)
		{
			// When the step is expected not to change, a refusal dialog will appear, so its close
			// is queued first. Pending being zero then shows every queued answer was used.
			S before = _model.CurrentStep;
			if (before == expected)
			{
				DialogAnswerer.Close();
			}
			Click("btnNext");
			Assert.AreEqual(expected, _model.CurrentStep);
			Assert.AreEqual(0, DialogAnswerer.Pending);
		}

		private void Click(string name)
		{
			DialogAnswerer.Find<Button>(_view, b => b.Name == name).PerformClick();
		}

		private void Pick(string option)
		{
			ListBox list = DialogAnswerer.Find<ListBox>(_view.CreateOrSelectPanel);
			// IndexOf gives -1 for a missing option, which clears the selection.
			list.SelectedIndex = list.Items.Cast<object>().Select(o => o.ToString()).ToList().IndexOf(option);
		}

		private Button Unit(int unit)
		{
			return (Button)DialogAnswerer.Find<FlowLayoutPanel>(_view).Controls[unit];
		}

		private string[] Units()
		{
			return DialogAnswerer.Find<FlowLayoutPanel>(_view).Controls.Cast<Control>().Select(c => c.Text).ToArray();
		}

		private class ColorbarImporter : IColorbarImportLauncher
		{
			public string LaunchImportColorbarSequence(IWin32Window owner)
			{
				return Bar;
			}
		}
	}
}
