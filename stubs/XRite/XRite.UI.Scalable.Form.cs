// Stand-in for the maker's XRite.UI.Scalable.Form: the start-up splash screen.
using System.Drawing;
using System.Windows.Forms;
using XRite.Utility.Application;

namespace XRite.UI.Scalable.Form
{
	public class SplashScreenSettings
	{
		public readonly bool IsBelrero;
		public readonly EApplicationType ApplicationType;
		public readonly bool IsDensityOnly;

		public SplashScreenSettings(bool isBelrero, EApplicationType applicationType, bool isDensityOnly)
		{
			IsBelrero = isBelrero;
			ApplicationType = applicationType;
			IsDensityOnly = isDensityOnly;
		}
	}

	/// <summary>
	/// A borderless window with the product name and a line saying what is loading.
	/// </summary>
	public class FrmSplashScreen : System.Windows.Forms.Form
	{
		private readonly Label _product = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, Font = new Font(FontFamily.GenericSansSerif, 20f, FontStyle.Bold) };
		private readonly Label _status = new Label { Dock = DockStyle.Bottom, Height = 30, TextAlign = ContentAlignment.MiddleCenter };

		public FrmSplashScreen()
		{
			FormBorderStyle = FormBorderStyle.None;
			StartPosition = FormStartPosition.CenterScreen;
			ShowInTaskbar = false;
			Size = new Size(480, 240);
			BackColor = Color.FromArgb(51, 51, 51);
			ForeColor = Color.White;
			Controls.Add(_product);
			Controls.Add(_status);
		}

		public void ShowSplashScreen(SplashScreenSettings settings)
		{
			string product = settings.ApplicationType == EApplicationType.COLORMUNKI ? "ColorMunki"
				: settings.ApplicationType == EApplicationType.ZONE_CONTROL ? "Zone Control" : "IntelliTrax";
			_product.Text = product + " Editors" + (settings.IsDensityOnly ? "\r\n(density only)" : "");
			Show();
			Application.DoEvents();
		}

		public string CurrentItemLoading
		{
			set
			{
				_status.Text = value;
				if (Visible)
				{
					Application.DoEvents();
				}
			}
		}

		public void CloseSplashScreen()
		{
			Close();
		}
	}
}
