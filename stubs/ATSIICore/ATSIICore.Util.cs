// Stand-in for the maker's ATSIICore.Util: start-up helpers (command line, culture, system constants, calibration space, press vendor's setup).
using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using XRite.ColorEnumerations;
using XRite.Utility.Application;

namespace ATSIICore.Util
{
	/// <summary>
	/// Options are "/name" or "-name", case-insensitive: "nosplash", "nonag", "password:&lt;text&gt;".
	/// </summary>
	public class CommandLineParser
	{
		private readonly string[] _options;

		public CommandLineParser(string[] args)
		{
			_options = args.Where(a => a.StartsWith("/") || a.StartsWith("-")).Select(a => a.Substring(1)).ToArray();
		}

		public bool DisplaySplashScreen()
		{
			return !Has("nosplash");
		}

		public bool DisplayAUINagScreen()
		{
			return !Has("nonag");
		}

		public string GetPassword()
		{
			string option = _options.FirstOrDefault(o => o.StartsWith("password:", StringComparison.OrdinalIgnoreCase));
			return option == null ? "" : option.Substring("password:".Length);
		}

		private bool Has(string name)
		{
			return _options.Any(o => string.Equals(o, name, StringComparison.OrdinalIgnoreCase));
		}
	}

	/// <summary>
	/// The flags set at start from the instrument options and the application type, and the calibration
	/// space they give a system that is not on XRGA.
	/// </summary>
	public static class CalSpaceTypeUtility
	{
		private static bool _spectroEyeEnabled;
		private static bool _isCapricornOrZoneControl;

		public static void SetSpectroEyeEnabled(bool enabled)
		{
			_spectroEyeEnabled = enabled;
		}

		public static void SetIsCapricornOrZoneControl(bool isCapricornOrZoneControl)
		{
			_isCapricornOrZoneControl = isCapricornOrZoneControl;
		}

		/// <summary>
		/// Capricorn and Zone Control instruments are always on XRGA; others as the system is set, and
		/// off XRGA the space depends on whether a SpectroEye is in use.
		/// </summary>
		public static ECalSpaceType GetCalSpaceType(bool isXRGA)
		{
			if (isXRGA || _isCapricornOrZoneControl)
			{
				return ECalSpaceType.XRGA;
			}
			return _spectroEyeEnabled ? ECalSpaceType.NONXRGA_YESSPECTROEYE : ECalSpaceType.NONXRGA_NOSPECTROEYE;
		}
	}

	/// <summary>
	/// The instrument and the application type reach the rule through CalSpaceTypeUtility's flags, set at start.
	/// </summary>
	public class DefaultSystemCalSpaceType : IDefaultSystemCalSpaceType
	{
		private readonly IMeasurementOptions _measurementOptions;

		public DefaultSystemCalSpaceType(IMeasurementOptions measurementOptions, InstrumentOptions instrumentOptions, EApplicationType applicationType)
		{
			_measurementOptions = measurementOptions;
		}

		public ECalSpaceType GetDefaultSystemCalSpaceType()
		{
			return CalSpaceTypeUtility.GetCalSpaceType(_measurementOptions.IsXRGAEnabled());
		}
	}

	public static class ATSIIAppsHelper
	{
		private static ATS2IniFile _ats2IniFile;
		private static InstrumentOptions _instrumentOptions;

		/// <summary>
		/// Sets the thread's culture from ATS2.ini (left as it is when none is set) and keeps the file for UpdateATSIIConst.
		/// </summary>
		public static void LoadCultureSettings(ATS2IniFile ats2IniFile)
		{
			_ats2IniFile = ats2IniFile;
			string culture = ats2IniFile.GetCulture();
			if (culture.Length > 0)
			{
				Thread.CurrentThread.CurrentCulture = Thread.CurrentThread.CurrentUICulture = new CultureInfo(culture);
			}
		}

		public static void SetInstrumentOptions(InstrumentOptions instrumentOptions)
		{
			_instrumentOptions = instrumentOptions;
		}

		public static void UpdateATSIIConst()
		{
			ATSIIConstants.ILLUMOBS = _ats2IniFile.GetIllumObs();
			ATSIIConstants.EDENSITYSTATUS = _ats2IniFile.GetDensityStatus();
		}

		public static Form CreateAboutBox(Type applicationClass, EApplicationType applicationType)
		{
			var name = applicationClass.Assembly.GetName();
			var about = new Form { Text = "About " + name.Name, FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterParent, ClientSize = new Size(320, 100), MinimizeBox = false, MaximizeBox = false };
			about.Controls.Add(new Label { Text = string.Format("{0} {1}\r\n{2}", name.Name, name.Version, applicationType), Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
			return about;
		}
	}

	/// <summary>
	/// The clock, as a dependency that tests can replace.
	/// </summary>
	public class TestableDateTime
	{
	}

	/// <summary>
	/// Whether this installation is the press vendor's (Belrero) setup: appSettings "Belrero".
	/// </summary>
	public class BelreroApplicationLevel
	{
		public bool IsBelrero
		{
			get { return ApplicationOptions.IsBelrero(); }
		}
	}

	public class AUIUtility
	{
		private readonly BelreroApplicationLevel _belreroApplicationLevel;

		public AUIUtility(BelreroApplicationLevel belreroApplicationLevel, EApplicationType applicationType)
		{
			_belreroApplicationLevel = belreroApplicationLevel;
		}

		public bool IsBelreroApplication()
		{
			return _belreroApplicationLevel.IsBelrero;
		}
	}
}
