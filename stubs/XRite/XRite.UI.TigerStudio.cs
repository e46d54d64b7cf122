// Stand-in for the maker's XRite.UI.TigerStudio: the product window template with its title bar and Help, Info and Close buttons.
using System;
using System.Drawing;
using System.Windows.Forms;
using XRite.UI.Scalable;

namespace XRite.UI.TigerStudio
{
	/// <summary>
	/// A form with a title bar on top (the form's text, then Help "?", Info "i" and Close "X" buttons,
	/// named btnHelp, btnInfo and btnClose). Help runs HelpAction, Info shows the about box.
	/// </summary>
	public class FrmTemplate : Form
	{
		private readonly Panel _titleBar = new Panel { Dock = DockStyle.Top, Height = 40, BackColor = Color.FromArgb(30, 30, 30) };
		private readonly Label _title = new Label { Dock = DockStyle.Fill, ForeColor = Color.White, TextAlign = ContentAlignment.MiddleLeft, Font = XRiteFont.Create(EFontSize.Large, EFontStyle.Bold) };
		private readonly Button _btnHelp;
		private readonly Button _btnInfo;
		private readonly Button _btnClose;
		private Form _aboutBox;

		/// <summary>
		/// Run when the Help button is clicked.
		/// </summary>
		protected Action HelpAction;

		public FrmTemplate()
		{
			_titleBar.Controls.Add(_title);
			_btnHelp = AddTitleBarButton("btnHelp", "?", delegate { if (HelpAction != null) HelpAction(); });
			_btnInfo = AddTitleBarButton("btnInfo", "i", delegate { if (_aboutBox != null) _aboutBox.ShowDialog(this); });
			_btnClose = AddTitleBarButton("btnClose", "X", delegate { Close(); });
			HelpVisible = false;
			InfoVisible = false;
			CloseVisible = false;
			Controls.Add(_titleBar);
		}

		protected bool HelpVisible
		{
			set { _btnHelp.Visible = value; }
		}

		protected bool InfoVisible
		{
			set { _btnInfo.Visible = value; }
		}

		protected bool CloseVisible
		{
			set { _btnClose.Visible = value; }
		}

		public void SetAboutBox(Form aboutBox)
		{
			_aboutBox = aboutBox;
		}

		/// <summary>
		/// Shrinks the form and its controls when it is larger than the screen's working area, and
		/// records the factor in ScreenResolution.ScaleFactor for the panels added later.
		/// </summary>
		protected void AdjustFormToUsersResolution()
		{
			Rectangle area = Screen.PrimaryScreen.WorkingArea;
			float factor = Math.Min(1f, Math.Min(area.Width / (float)Width, area.Height / (float)Height));
			ScreenResolution.ScaleFactor = factor;
			if (factor < 1f)
			{
				Scale(new SizeF(factor, factor));
			}
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			_title.Text = "  " + Text;
		}

		private Button AddTitleBarButton(string name, string text, EventHandler click)
		{
			var button = new Button { Name = name, Text = text, Dock = DockStyle.Right, Width = 40, FlatStyle = FlatStyle.Flat, ForeColor = Color.White };
			button.Click += click;
			_titleBar.Controls.Add(button);
			return button;
		}
	}
}
