// Stand-in for the maker's ATSIICore.Util file locations: the settings folder (INI files) and the data folder (library records).
using System;
using System.Configuration;
using System.IO;
using XRite.Utility.Application;

namespace ATSIICore.Util
{
	/// <summary>
	/// Both folders come from the program's settings (appSettings "SettingsFolder" and "DataFolder",
	/// environment variables expanded), else from the user's application data folder. Tests point them
	/// at their own folders through the internal setters.
	/// </summary>
	public class FileLocationHelper
	{
		private static string _settingsFolder;
		private static string _dataFolder;

		public FileLocationHelper(bool isBelreroApplication, EApplicationType applicationType, bool isDensityOnly)
		{
			IsBelreroApplication = isBelreroApplication;
			ApplicationType = applicationType;
			IsDensityOnly = isDensityOnly;
		}

		public bool IsBelreroApplication { get; private set; }
		public EApplicationType ApplicationType { get; private set; }
		public bool IsDensityOnly { get; private set; }

		public static string SettingsFolder
		{
			get { return _settingsFolder ?? (_settingsFolder = FromSettings("SettingsFolder", "Settings")); }
			internal set { _settingsFolder = value; }
		}

		public static string DataFolder
		{
			get { return _dataFolder ?? (_dataFolder = FromSettings("DataFolder", "Data")); }
			internal set { _dataFolder = value; }
		}

		private static string FromSettings(string key, string defaultName)
		{
			string folder = ConfigurationManager.AppSettings[key];
			if (string.IsNullOrEmpty(folder))
			{
				folder = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Editors"), defaultName);
			}
			return Path.GetFullPath(Environment.ExpandEnvironmentVariables(folder));
		}
	}
}
