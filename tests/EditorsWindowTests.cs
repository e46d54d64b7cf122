using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ATSIICore;
using ATSIICore.Connection.Handheld;
using ATSIICore.Editors;
using ATSIICore.Util;
using Editors.View;
using Handheld;
using IntelliTraxEditors;
using NUnit.Framework;
using XRite.Help.UI;
using XRite.UI.Scalable.Control;
using XRite.Utility.Application;
using static Editors.Tests.BehindTheLicence;

namespace Editors.Tests
{
	// The editors window as IntelliTraxEditorMain builds it behind the licence check.
	[TestFixture, Apartment(System.Threading.ApartmentState.STA)]
	public class EditorsWindowTests
	{
		/// <summary>
		/// Only the tests that call ShowWindow or create the window set this; the Control-based
		/// tests leave it null.
		/// </summary>
		private string _folder;
		private FrmEditorsView _view;

		[SetUp]
		public void SetUp()
		{
			_folder = TempFolder();
			// ApplicationOptions is static and one test changes it, so each test starts from the
			// same IntelliTrax, full-colour, AUI-enabled values.
			ApplicationOptions.ApplicationType = EApplicationType.INTELLITRAX;
			ApplicationOptions.DensityOnly = false;
			ApplicationOptions.ProfilingAUIEnabled = true;
			DialogAnswerer.Reset();
		}

		[TearDown]
		public void TearDown()
		{
			// Null-conditional because the FakeView tests never create a window.
			_view?.Dispose();
			Directory.Delete(_folder, true);
		}

		[Test]
		public void SwitchingShowsTheEditorHighlightsItsButtonAndReloadsItsList()
		{
			ShowWindow();
			var buttons = new[] { "_btnPressLibrary", "_btnTargetLibrary", "_btnTarTolLibrary", "_btnColorbar", "_btnProfileLibrary", "_btnProjectTemplate" };
			// Parallel to buttons. Null means the shown panel's name is not checked, only that
			// exactly one panel is visible.
			var panels = new[] { "PressEditor", "TargetLibraryEditor", null, "ColorbarEditor", "ProfileTargetEditor", "ProjectEditor" };
			for (int i = 0; i < buttons.Length; i++)
			{
				Click(buttons[i]);
				// Single throws unless exactly one child of the switchable panel is visible.
				Control shown = Field<Control>(_view, "_pnlSwitchable").Controls.Cast<Control>().Single(c => c.Visible);
				if (panels[i] != null)
				{
					Assert.AreEqual(panels[i], shown.Name);
				}
				// Exactly one button is Selected at a time: the one just clicked.
				Assert.IsTrue(buttons.All(b => Field<ScalableButton>(_view, b).Selected == (b == buttons[i])), buttons[i]);
			}

			Click("_btnPressLibrary");
			ListBox list = ItemList("PressEditor");
			Assert.That(list.Items.Count, Is.GreaterThan(0), "seed presses");
			// On entry the first press is selected.
			Assert.AreEqual("1 of " + list.Items.Count, Label);
			string presses = Path.Combine(FileLocationHelper.DataFolder, "Presses");
			// The file is added behind the editor's back. Switching away and back must re-read the
			// folder, and the list shows the file name without its extension.
			File.Copy(Directory.GetFiles(presses).First(), Path.Combine(presses, "Added outside.xml"));
			Click("_btnColorbar");
			Click("_btnPressLibrary");
			CollectionAssert.Contains(list.Items, "Added outside");
		}

		[Test]
		public void CreateRenameAndDeleteChangeTheListAndTheLabel()
		{
			ShowWindow();
			Click("_btnProjectTemplate");
			ListBox list = ItemList("ProjectEditor");
			int count = list.Items.Count;

			// The answer is registered before the click, because the click opens the name prompt.
			AnswerName("Job A");
			Click("_btnEditorCreate");
			Assert.AreEqual("Job A", list.SelectedItem);
			Assert.AreEqual((list.SelectedIndex + 1) + " of " + (count + 1), Label);

			AnswerName("Job B");
			Click("_btnEditorRename");
			CollectionAssert.DoesNotContain(list.Items, "Job A");
			Assert.AreEqual("Job B", list.SelectedItem);

			DialogAnswerer.Close(DialogResult.Yes);
			Click("_btnEditorDelete");
			CollectionAssert.DoesNotContain(list.Items, "Job B");
			Assert.AreEqual(count, list.Items.Count);
			// With an empty list the label is blank rather than "0 of 0".
			Assert.AreEqual(count == 0 ? "" : (list.SelectedIndex + 1) + " of " + count, Label);
			// Every queued dialog answer must have been used.
			Assert.AreEqual(0, DialogAnswerer.Pending);
		}

		[Test]
		public void HelpShowsTheTopicOfTheEditorShown()
		{
			ShowWindow();
			Click("_btnColorbar");
			string text = null;
			DialogAnswerer.Answer(form => { text = DialogAnswerer.TextOf(form); form.Close(); return true; });
			DialogAnswerer.Find<Button>(_view, b => b.Name == "btnHelp").PerformClick();
			StringAssert.Contains("CBE.htm", text);
		}

		/// <summary>
		/// Arguments are type, densityOnly, then the expected IntelliTrax button visibility and the
		/// expected other-handheld button visibility. Chromix shows its button only when not
		/// density-only.
		/// </summary>
		[TestCase(EApplicationType.IntelliTrax, false, true, false)]
		[TestCase(EApplicationType.Desktop, false, true, false)]
		[TestCase(EApplicationType.Chromix, false, false, true)]
		[TestCase(EApplicationType.Chromix, true, false, false)]
		public void EachApplicationTypeShowsItsHandheldButtons(EApplicationType type, bool densityOnly, bool intelliTrax, bool other)
		{
			FakeView view = Control(new Options { Type = type, DensityOnly = densityOnly });
			Assert.AreEqual(intelliTrax, view.IntelliTraxHandheldVisible);
			Assert.AreEqual(other, view.ShowNonIntelliTraxHandheldButton);
			// The controller starts on the target editor; see SelectControl in FakeView.
			Assert.AreEqual(EEditorType.eTarget, view.Selected);
		}

		[Test]
		public void AnUnknownApplicationTypeThrows()
		{
			Assert.Throws<ArgumentOutOfRangeException>(() => Control(new Options { Type = EApplicationType.ColorTeam }));
		}

		[TestCase(EApplicationType.COLORMUNKI, true, true, true, false)]
		[TestCase(EApplicationType.INTELLITRAX, false, false, false, false)]
		[TestCase(EApplicationType.ZONE_CONTROL, false, true, false, false)]
		[TestCase(EApplicationType.INTELLITRAX, false, true, false, null)]
		public void TheProfileEditorIsHiddenOrDisabledAsTheOptionsSay(EApplicationType type, bool densityOnly, bool aui, bool hidden, bool? enabled)
		{
			ApplicationOptions.ApplicationType = type;
			ApplicationOptions.DensityOnly = densityOnly;
			FakeView view = Control(new Options { Type = type, DensityOnly = densityOnly, Aui = aui });
			Assert.AreEqual(hidden, view.IsProfileTargetEditorHidden);
			// Null means the controller never set ProfileTargetEditorEnabled.
			Assert.AreEqual(enabled, view.ProfileTargetEditorEnabled);
		}

		[TestCase(2, 5, "2 of 5")]
		[TestCase(0, 5, "")]
		[TestCase(3, 0, "")]
		public void TheItemLabelIsClearedOnZeroCounts(int current, int total, string expected)
		{
			_view = new FrmEditorsView();
			// A non-empty label is set first, so a blank result shows it was cleared rather than
			// never set.
			_view.SetItemSelectionNumber(7, 9);
			_view.SetItemSelectionNumber(current, total);
			Assert.AreEqual(expected, Label);
		}

		private void ShowWindow()
		{
			_view = new FrmEditorsView();
			ShowEditorsWindow(_view);
		}

		private static FakeView Control(TestableApplicationOptions options)
		{
			var view = new FakeView();
			Func<IntelliTraxEditorItem> item = () => new IntelliTraxEditorItem(new ScalablePanel(), view, new HelpEvent(typeof(FakeView), null, "x.htm"));
			new ControllerIntelliTraxEditor(view, item(), item(), item(), item(), item(), item(), HandheldDeviceManager.GetInstance(), null, new DoNothingEditorsWizardLauncher(), options);
			return view;
		}

		private ListBox ItemList(string panel) => DialogAnswerer.Find<ListBox>(Field<Control>(_view, "_pnlSwitchable").Controls[panel]);

		private string Label => Field<Control>(_view, "_lblItemSelected").Text;

		private void Click(string button)
		{
			Field<ScalableButton>(_view, button).PerformClick();
			// Pumps the messages queued by the click so its effects are in place before the
			// asserts.
			Application.DoEvents();
		}

		private static void AnswerName(string name)
		{
			DialogAnswerer.Answer(form =>
			{
				DialogAnswerer.Find<TextBox>(form).Text = name;
				form.AcceptButton.PerformClick();
				return true;
			});
		}

		private class Options : TestableApplicationOptions
		{
			public EApplicationType Type;
			public bool DensityOnly;
			/// <summary>
			/// Defaults to true, so only cases that pass false see AUI off.
			/// </summary>
			public bool Aui = true;
			public override EApplicationType ApplicationType => Type;
			public override bool IsDensityOnly => DensityOnly;
			public override bool IsProfilingAUIEnabled => Aui;
		}

		private class FakeView : IIntelliTraxEditorView, ATSIICore.Library.IReloadList
		{
			public event Action<EEditorType> EditorSelected;
			public event Action HelpEvent, HandheldConnectionEvent, EditorsViewShown, LaunchProjectTemplateWizard;
			public IntPtr Handle => IntPtr.Zero;
			public Cursor Cursor { get; set; }
			public bool HandheldConnected { get; set; }
			public EConnectionType HandheldConnectionType { get; set; }
			public bool IntelliTraxHandheldVisible { get; set; }
			public bool ShowNonIntelliTraxHandheldButton { get; set; }
			public bool IsProfileTargetEditorHidden { get; set; }
			public bool? ProfileTargetEditorEnabled { get; set; }
			/// <summary>
			/// The interface has only a setter. Routing it into the nullable property lets tests
			/// tell "set to false" from "never set".
			/// </summary>
			bool IIntelliTraxEditorView.ProfileTargetEditorEnabled { set { ProfileTargetEditorEnabled = value; } }
			public bool LaunchProjectTemplateWizardVisible { get; set; }
			public EEditorType Selected { get; private set; }
			public void AddControl(Control ctrl) { }
			/// <summary>
			/// The index is cast straight to EEditorType, so Selected is the editor type whose
			/// value equals the index.
			/// </summary>
			public void SelectControl(int iIndex) { Selected = (EEditorType)iIndex; }
			public void CloseApplication() { }
			public void ReloadSelectionList() { }
		}
	}
}
