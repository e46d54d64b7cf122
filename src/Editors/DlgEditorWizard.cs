using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using IntelliTraxEditors.Resources;
using XRite.Utility;

namespace Editors
{
	/// <summary>
	/// The project template wizard dialog. It only shows what EditorWizardPresenter sets and
	/// reports the user's clicks; the presenter decides everything.
	/// </summary>
	public class DlgEditorWizard : Form
	{
		public event GenericEventHandler NextClicked;
		public event GenericEventHandler BackClicked;
		public event GenericEventHandler HelpClicked;
		public event GenericEventHandler RestartClicked;
		public event GenericEventHandler ExitClicked;
		public event GenericEventHandler LibraryChanged;
		public event GenericEventHandler LaunchOnStartupChanged;
		public event Action<int> InkUnitClicked;

		private readonly Label _lblTitle = new Label { Location = new Point(16, 12), Size = new Size(600, 28), Font = new Font(FontFamily.GenericSansSerif, 14f, FontStyle.Bold) };
		private readonly Label _lblInstructions = new Label { Location = new Point(16, 44), Size = new Size(600, 60) };
		/// <summary>
		/// The name box and the library list share one spot. The presenter never shows both, as its
		/// name step is not a library step.
		/// </summary>
		private readonly TextBox _txtName = new TextBox { Name = "txtName", Location = new Point(16, 110), Width = 360 };
		private readonly ComboBox _cmbLibrary = new ComboBox { Name = "cmbLibrary", Location = new Point(16, 110), Width = 360, DropDownStyle = ComboBoxStyle.DropDownList };
		private readonly FlowLayoutPanel _pnlInkUnits = new FlowLayoutPanel { Name = "pnlInkUnits", Location = new Point(16, 142), Size = new Size(600, 56) };
		private readonly PnlWizardCreateOrSelect _pnlCreateOrSelect = new PnlWizardCreateOrSelect { Location = new Point(16, 204) };
		private readonly CheckBox _chkLaunchOnStartup = new CheckBox { Name = "chkLaunchOnStartup", Location = new Point(16, 570), Width = 200 };
		private readonly Button _btnHelp = new Button { Name = "btnHelp", Location = new Point(200, 566) };
		private readonly Button _btnBack = new Button { Name = "btnBack", Location = new Point(306, 566) };
		/// <summary>
		/// Next and Restart share one spot, and ShowControlsFor always shows exactly one of them.
		/// </summary>
		private readonly Button _btnNext = new Button { Name = "btnNext", Location = new Point(412, 566) };
		private readonly Button _btnRestart = new Button { Name = "btnRestart", Location = new Point(412, 566), Visible = false };
		private readonly Button _btnExit = new Button { Name = "btnExit", Location = new Point(518, 566), Visible = false };

		public DlgEditorWizard()
		{
			Text = GetLocalizedString("Project Template Wizard");
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			ClientSize = new Size(632, 608);

			_chkLaunchOnStartup.Text = GetLocalizedString("Launch wizard on startup");
			_btnHelp.Text = GetLocalizedString("Help");
			_btnBack.Text = GetLocalizedString("< Back");
			_btnNext.Text = GetLocalizedString("Next >");
			_btnRestart.Text = GetLocalizedString("Restart Wizard");
			_btnExit.Text = GetLocalizedString("Exit");
			foreach (Button button in new[] { _btnHelp, _btnBack, _btnNext, _btnRestart, _btnExit })
			{
				button.Size = new Size(100, 28);
			}

			_btnNext.Click += (sender, e) => GenericEventHandlerHelper.FireEvent(NextClicked);
			_btnBack.Click += (sender, e) => GenericEventHandlerHelper.FireEvent(BackClicked);
			_btnHelp.Click += (sender, e) => GenericEventHandlerHelper.FireEvent(HelpClicked);
			_btnRestart.Click += (sender, e) => GenericEventHandlerHelper.FireEvent(RestartClicked);
			_btnExit.Click += (sender, e) => GenericEventHandlerHelper.FireEvent(ExitClicked);
			_cmbLibrary.SelectedIndexChanged += (sender, e) => GenericEventHandlerHelper.FireEvent(LibraryChanged);
			_chkLaunchOnStartup.CheckedChanged += (sender, e) => GenericEventHandlerHelper.FireEvent(LaunchOnStartupChanged);

			Controls.AddRange(new Control[] { _lblTitle, _lblInstructions, _txtName, _cmbLibrary, _pnlInkUnits, _pnlCreateOrSelect,
				_chkLaunchOnStartup, _btnHelp, _btnBack, _btnNext, _btnRestart, _btnExit });
			// Enter presses Next, so the presenter's checks on Next also run for Enter.
			AcceptButton = _btnNext;
		}

		public PnlWizardCreateOrSelect CreateOrSelectPanel
		{
			get { return _pnlCreateOrSelect; }
		}

		public string Title
		{
			set { _lblTitle.Text = value; }
		}

		public string Instructions
		{
			set { _lblInstructions.Text = value; }
		}

		public string NameText
		{
			get { return _txtName.Text; }
			set { _txtName.Text = value; }
		}

		/// <summary>
		/// An empty text hides the button.
		/// </summary>
		public string ActionText
		{
			set
			{
				_pnlCreateOrSelect.ActionText = value;
				// The visibility is set on the panel's child named btnAction, so the panel must
				// keep a control under that name.
				_pnlCreateOrSelect.Controls["btnAction"].Visible = !string.IsNullOrEmpty(value);
			}
		}

		public string SecondaryActionText
		{
			set
			{
				_pnlCreateOrSelect.SecondaryActionText = value;
				_pnlCreateOrSelect.SecondaryActionVisible = !string.IsNullOrEmpty(value);
			}
		}

		public List<string> Libraries
		{
			set
			{
				_cmbLibrary.Items.Clear();
				// The combo box gets a copy of the list's items, so changing the list later does
				// not change the choices shown.
				_cmbLibrary.Items.AddRange(value.ToArray());
			}
		}

		public int SelectedLibraryIndex
		{
			get { return _cmbLibrary.SelectedIndex; }
			// Setting an index different from the current one raises LibraryChanged. -1 clears the
			// selection, and an index below -1 or at or past the item count throws.
			set { _cmbLibrary.SelectedIndex = value; }
		}

		public string SelectedLibrary
		{
			// Null while no library is selected.
			get { return (string)_cmbLibrary.SelectedItem; }
		}

		public bool BackEnabled
		{
			set { _btnBack.Enabled = value; }
		}

		public bool LaunchOnStartup
		{
			get { return _chkLaunchOnStartup.Checked; }
			// Setting a different value raises LaunchOnStartupChanged, just as a click does.
			set { _chkLaunchOnStartup.Checked = value; }
		}

		/// <summary>
		/// Shows the name box, the library list and the printing units only on the steps that use
		/// them; the finish step shows Restart and Exit instead of the choices and Next.
		/// </summary>
		public void ShowControlsFor(bool isNameStep, bool isLibraryStep, bool isInkStep, bool isFinishStep)
		{
			_txtName.Visible = isNameStep;
			_cmbLibrary.Visible = isLibraryStep;
			_pnlInkUnits.Visible = isInkStep;
			_pnlCreateOrSelect.Visible = !isFinishStep;
			_btnNext.Visible = !isFinishStep;
			_btnRestart.Visible = isFinishStep;
			_btnExit.Visible = isFinishStep;
		}

		/// <summary>
		/// One button per printing unit, filled with its ink's colour; the selected unit is drawn
		/// with a thick border.
		/// </summary>
		public void SetInkUnits(List<string> labels, List<Color> colors, int selectedUnit)
		{
			_pnlInkUnits.Controls.Clear();
			// colors must have at least as many entries as labels. A selectedUnit outside the
			// range leaves every border thin.
			for (int unit = 0; unit < labels.Count; unit++)
			{
				// A for loop shares one variable across iterations, so each handler keeps its own
				// copy. Without it, every button would report labels.Count.
				int clickedUnit = unit;
				var button = new Button { Text = labels[unit], Size = new Size(70, 50), FlatStyle = FlatStyle.Flat, UseVisualStyleBackColor = false };
				button.BackColor = colors[unit].IsEmpty ? SystemColors.Control : colors[unit];
				// Dark inks get white text, e.g. a navy of brightness 0.2. Color.Empty also has
				// brightness 0, so empty units are excluded and keep black text on the system
				// colour.
				button.ForeColor = colors[unit].GetBrightness() < 0.4f && !colors[unit].IsEmpty ? Color.White : Color.Black;
				button.FlatAppearance.BorderSize = unit == selectedUnit ? 3 : 1;
				button.Click += (sender, e) =>
				{
					if (InkUnitClicked != null)
					{
						InkUnitClicked(clickedUnit);
					}
				};
				_pnlInkUnits.Controls.Add(button);
			}
		}

		private static string GetLocalizedString(string localizeKey)
		{
			return ResourceBundleIntelliTraxEditors.GetResourceBundleIntelliTraxEditors().GetString(localizeKey);
		}
	}
}
