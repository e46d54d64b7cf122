// Stand-in for the maker's ATSIICore settings: the ATS2, instrument and press tool options kept in INI files of the settings folder.
using ATSIICore.Connection.Handheld;
using XRite.Utility.IniFile;

namespace ATSIICore
{
	public interface IATS2IniFile
	{
		bool IsLaunchEditorsTutorialOnStartup();
		void SetLaunchEditorsTutorialOnStartup(bool launch);
	}

	/// <summary>
	/// ATS2.ini: the user's general settings (editors tutorial at start, culture, illuminant/observer, density status).
	/// </summary>
	public class ATS2IniFile : IATS2IniFile
	{
		private readonly INIFile _ini;

		public ATS2IniFile(INIFileFactory iniFileFactory)
		{
			_ini = iniFileFactory.Create("ATS2.ini");
		}

		/// <summary>
		/// For class mocks.
		/// </summary>
		protected ATS2IniFile()
		{
		}

		public virtual bool IsLaunchEditorsTutorialOnStartup()
		{
			return _ini.GetBool("Editors", "LaunchEditorsTutorialOnStartup", true);
		}

		public virtual void SetLaunchEditorsTutorialOnStartup(bool launch)
		{
			_ini.SetValue("Editors", "LaunchEditorsTutorialOnStartup", launch);
		}

		/// <summary>
		/// A culture name such as "de-DE"; empty keeps the system's.
		/// </summary>
		public string GetCulture()
		{
			return _ini.GetString("General", "Culture", "");
		}

		public XRite.ColorEnumerations.EIllumObs GetIllumObs()
		{
			return _ini.GetEnum("Color", "IllumObs", XRite.ColorEnumerations.EIllumObs.D50_2);
		}

		public XRite.ColorEnumerations.EDensityStatus GetDensityStatus()
		{
			return _ini.GetEnum("Color", "DensityStatus", XRite.ColorEnumerations.EDensityStatus.StatusT);
		}
	}

	public interface IInstrumentOptions
	{
		bool IsPolarizedSystem();
	}

	/// <summary>
	/// Instrument.ini: the handheld model and name, the Capricorn instrument's name and port, polarization.
	/// </summary>
	public class InstrumentOptions : IInstrumentOptions
	{
		private readonly INIFile _ini;

		public InstrumentOptions(INIFileFactory iniFileFactory)
		{
			_ini = iniFileFactory.Create("Instrument.ini");
		}

		public EHandheldType GetHandheldModel()
		{
			return _ini.GetEnum("Handheld", "Model", default(EHandheldType));
		}

		public string GetInstrumentName()
		{
			return _ini.GetString("Handheld", "Name", "");
		}

		public string GetCapricornName()
		{
			return _ini.GetString("Capricorn", "Name", "");
		}

		public void SetCapricornInstrumentName(string name)
		{
			_ini.SetString("Capricorn", "Name", name);
		}

		public uint GetCapricornPort()
		{
			uint port;
			return uint.TryParse(_ini.GetString("Capricorn", "Port", null), out port) ? port : 0;
		}

		public void SetCapricornPort(int port)
		{
			_ini.SetValue("Capricorn", "Port", port);
		}

		public bool IsPolarizedSystem()
		{
			return _ini.GetBool("Instrument", "Polarized", false);
		}
	}

	/// <summary>
	/// The ISO 13655 measurement conditions.
	/// </summary>
	public enum DeviceMeasurementCondition
	{
		M0,
		M1,
		M2,
		M3
	}

	public static class MeasurementConditionUtility
	{
		public static string GetDescription(DeviceMeasurementCondition condition)
		{
			switch (condition)
			{
				case DeviceMeasurementCondition.M1:
					return "M1 (D50)";
				case DeviceMeasurementCondition.M2:
					return "M2 (UV cut)";
				case DeviceMeasurementCondition.M3:
					return "M3 (polarized)";
				default:
					return "M0 (no filter)";
			}
		}
	}

	public interface IMeasurementOptions
	{
		bool IsXRGAEnabled();
		DeviceMeasurementCondition GetSystemDensitometricMeasurementCondition();
		DeviceMeasurementCondition GetSystemColorimetricMeasurementCondition();
	}

	/// <summary>
	/// PressTool.ini: the system's calibration standard (XRGA or not) and its measurement conditions.
	/// </summary>
	public class PressToolOptionsFromIniFile : IMeasurementOptions
	{
		private readonly INIFile _ini;

		public PressToolOptionsFromIniFile(INIFileFactory iniFileFactory)
		{
			_ini = iniFileFactory.Create("PressTool.ini");
		}

		public bool IsXRGAEnabled()
		{
			return _ini.GetBool("Measurement", "XRGA", true);
		}

		public DeviceMeasurementCondition GetSystemDensitometricMeasurementCondition()
		{
			return _ini.GetEnum("Measurement", "DensitometricCondition", DeviceMeasurementCondition.M0);
		}

		public DeviceMeasurementCondition GetSystemColorimetricMeasurementCondition()
		{
			return _ini.GetEnum("Measurement", "ColorimetricCondition", DeviceMeasurementCondition.M0);
		}
	}
}
