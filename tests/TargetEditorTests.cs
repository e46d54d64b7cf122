using System.IO;
using System.Windows.Forms;
using ATSIICore.ColorLibrary;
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

		[SetUp]
		public void SetUp()
		{
			_folder = TempFolder();
			DialogAnswerer.Reset();
			_view = new FrmEditorsView();
			// Each test starts with the editors window already shown.
			ShowEditorsWindow(_view);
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
			// The two dialogs are answered in order. The first gets the file path in its editable
			// combo box and is accepted; the second is accepted as it stands.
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

		private void Click(string button)
		{
			Field<Button>(_view, button).PerformClick();
			// DoEvents lets messages posted by the click run before the test asserts.
			Application.DoEvents();
		}
	}
}
