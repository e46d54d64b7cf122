// Stand-in for the maker's ATSIICore options and constants: application type and configuration, system calibration space, default paper.
using System;
using System.Configuration;
using System.Linq;
using XRite.ColorEnumerations;
using XRite.Utility.Application;

namespace ATSIICore
{
	/// <summary>
	/// The configuration the program runs as, from the program's settings (appSettings ApplicationType,
	/// DensityOnly, Belrero, ProfilingAUIEnabled); tests set them through the internal setters.
	/// </summary>
	public static class ApplicationOptions
	{
		public static EApplicationType ApplicationType
		{
			get { return ApplicationTypeModel.Current; }
			internal set { ApplicationTypeModel.Current = value; }
		}

		internal static bool DensityOnly { get; set; } = Setting("DensityOnly", false);
		internal static bool Belrero { get; set; } = Setting("Belrero", false);
		internal static bool ProfilingAUIEnabled { get; set; } = Setting("ProfilingAUIEnabled", true);

		/// <summary>
		/// Only the Capricorn (ColorMunki) configuration has a density-only variant.
		/// </summary>
		public static bool IsDensityOnly()
		{
			return IsCapricorn() && DensityOnly;
		}

		public static bool IsCapricorn()
		{
			return ApplicationType == EApplicationType.COLORMUNKI;
		}

		public static bool IsBelrero()
		{
			return Belrero;
		}

		/// <summary>
		/// Profiles need spectral measurements, which a density-only system does not take.
		/// </summary>
		public static bool IsProfilingEnabled()
		{
			return !IsDensityOnly();
		}

		private static bool Setting(string key, bool defaultValue)
		{
			bool value;
			return bool.TryParse(ConfigurationManager.AppSettings[key], out value) ? value : defaultValue;
		}
	}

	/// <summary>
	/// ApplicationOptions as an instance, for classes that take it as a dependency.
	/// </summary>
	public class TestableApplicationOptions
	{
		public virtual EApplicationType ApplicationType
		{
			get { return ApplicationOptions.ApplicationType; }
		}

		public virtual bool IsDensityOnly
		{
			get { return ApplicationOptions.IsDensityOnly(); }
		}

		public virtual bool IsProfilingAUIEnabled
		{
			get { return ApplicationOptions.ProfilingAUIEnabled; }
		}
	}

	public interface IConfigurationSettings
	{
		bool IsDensityOnly();
	}

	public static class ConfigurationSettingsFactory
	{
		public static IConfigurationSettings GetConfigurationSettings(EApplicationType applicationType)
		{
			return new ConfigurationSettings(applicationType);
		}

		private class ConfigurationSettings : IConfigurationSettings
		{
			private readonly EApplicationType _applicationType;

			public ConfigurationSettings(EApplicationType applicationType)
			{
				_applicationType = applicationType;
			}

			public bool IsDensityOnly()
			{
				return _applicationType == EApplicationType.COLORMUNKI && ApplicationOptions.DensityOnly;
			}
		}
	}

	/// <summary>
	/// The system's illuminant/observer and density status (ATSIIAppsHelper.UpdateATSIIConst reads them from ATS2.ini).
	/// </summary>
	public static class ATSIIConstants
	{
		public static EIllumObs ILLUMOBS { get; internal set; } = EIllumObs.D50_2;
		public static EDensityStatus EDENSITYSTATUS { get; internal set; } = EDensityStatus.StatusT;

		/// <summary>
		/// A plain white paper, 400-700 nm in 10 nm steps (percent); its spectrum does not depend on the
		/// illuminant/observer or density status the colour data is evaluated under.
		/// </summary>
		public static ColorData GetDefaultPaperColorData(EIllumObs illumObs, EDensityStatus densityStatus)
		{
			return new ColorData(Enumerable.Range(0, 31).Select(i => Math.Min(90d, 82d + 1.5 * i)).ToArray());
		}
	}

	public interface IValidPrintContrast
	{
	}

	public class DefaultValidPrintContrast : IValidPrintContrast
	{
	}

	public interface IDefaultSystemCalSpaceType
	{
		ECalSpaceType GetDefaultSystemCalSpaceType();
	}

	public interface ICurrentSystemCalSpaceType
	{
		ECalSpaceType CurrentCalSpace { get; }
	}

	public interface ICurrentMeasurementConditionHolder
	{
		bool IsPolarizedSystem();
		DeviceMeasurementCondition DensitometricMeasurementCondition { get; }
		DeviceMeasurementCondition ColorimetricMeasurementCondition { get; }
	}
}
