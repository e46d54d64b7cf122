// Stand-in for the maker's ATSIICore application loader: the licence check at start, which always refuses (no licence service here).
using System;
using System.Windows.Forms;
using ATSIICore.Util;
using GenericGUI;
using XRite.UI.Scalable.Form;
using XRite.Utility.Application;
using XRite.Utility.IniFile;

namespace ATSIICore
{
	public class ApplicationLoader
	{
		private readonly string _appName;
		private readonly INIFileFactory _iniFileFactory;
		private readonly ATS2IniFile _ats2IniFile;
		private readonly FileLocationHelper _fileLocationHelper;

		public ApplicationLoader(string appName, INIFileFactory iniFileFactory, ATS2IniFile ats2IniFile, FileLocationHelper fileLocationHelper)
		{
			_appName = appName;
			_iniFileFactory = iniFileFactory;
			_ats2IniFile = ats2IniFile;
			_fileLocationHelper = fileLocationHelper;
		}

		/// <summary>
		/// Shows messages over the form set last.
		/// </summary>
		public Shower Shower { get; } = new Shower(null);

		public void SetForm(Form form)
		{
			Shower.Owner = form;
		}

		/// <summary>
		/// The licence check. No licence service is available to validate a licence, so it refuses whatever
		/// the key, password, settings or options: it says why over the splash, closes the splash and returns false.
		/// </summary>
		public bool Load(Type applicationClass, bool displayNagScreen, string password, FrmSplashScreen splashScreen, bool isBelrero, EApplicationType applicationType)
		{
			MessageBox.Show(string.Format("No licence for {0} ({1}) could be validated: the licence service is not available.\r\n\r\nThe application will now exit.", _appName, applicationType),
				_appName, MessageBoxButtons.OK, MessageBoxIcon.Error);
			splashScreen.CloseSplashScreen();
			return false;
		}

		/// <summary>
		/// Says so and returns false when the editors do not run as this configuration.
		/// </summary>
		public bool DisplaySystemConfigurationMessage(EApplicationType applicationType)
		{
			if (applicationType == EApplicationType.INTELLITRAX || applicationType == EApplicationType.COLORMUNKI || applicationType == EApplicationType.ZONE_CONTROL)
			{
				return true;
			}
			Shower.ShowError(string.Format("The {0} configuration is not supported by {1}.", applicationType, _appName));
			return false;
		}

		/// <summary>
		/// Off XRGA, recommends turning it on; the program goes on either way.
		/// </summary>
		public bool DisplayEnableXRGAMessage(IMeasurementOptions measurementOptions)
		{
			if (!measurementOptions.IsXRGAEnabled())
			{
				Shower.ShowMessage("The system does not use the XRGA calibration standard. Enabling XRGA is recommended.");
			}
			return true;
		}
	}
}
