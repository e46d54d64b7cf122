// Stand-in for the maker's JobData: the project template (press, papers, inks per printing unit, colour bars, colour settings), its factory and its library's factory.
using ATSIICore;
using ATSIICore.ColorLibrary;
using ATSIICore.Util;
using JobTypeLibrary;
using XRite.ColorEnumerations;

namespace JobData
{
	/// <summary>
	/// Ink arrays hold one slot per printing unit (up to MaxInkUnits); a null slot is an empty unit.
	/// The colour settings are those the template measures under.
	/// </summary>
	public class Project
	{
		public const int MaxInkUnits = 16;

		public string StrName;
		public string StrPress;
		public string StrPaperReflColName;
		public string StrPaperReflLibName;
		public string StrBackPaperReflColName;
		public string StrBackPaperReflLibName;
		public string StrColorBarFrontBottom;
		public string StrColorBarBackBottom;
		public string[] ArrStrFrontColorLibraryNames = new string[MaxInkUnits];
		public string[] ArrStrFrontInkColorNames = new string[MaxInkUnits];
		public string[] ArrStrBackColorLibraryNames = new string[MaxInkUnits];
		public string[] ArrStrBackInkColorNames = new string[MaxInkUnits];
		public EIllumObs IllumObs;
		public EDensityStatus DensityStatus;
		public ECalSpaceType CalSpaceType;
		public DeviceMeasurementCondition MeasurementCondition;
	}

	/// <summary>
	/// New projects take the system's colour settings.
	/// </summary>
	public class ProjectFactory
	{
		private readonly PressToolGraphOptions _options;

		public ProjectFactory(PressToolGraphOptions options)
		{
			_options = options;
		}

		public Project CreateProject()
		{
			return new Project
			{
				IllumObs = ATSIIConstants.ILLUMOBS,
				DensityStatus = ATSIIConstants.EDENSITYSTATUS,
				CalSpaceType = CalSpaceTypeUtility.GetCalSpaceType(_options.PressToolOptions.IsXRGAEnabled()),
				MeasurementCondition = _options.PressToolOptions.GetSystemColorimetricMeasurementCondition()
			};
		}
	}

	public class ProjectDataSourceFactory
	{
		/// <summary>
		/// The templates carry their own colour settings, so the system settings select nothing here.
		/// </summary>
		public ProjectDataSource CreateTemplateProjectDataSource(IConfigurationSettings configurationSettings, PressToolOptionsFromIniFile pressToolOptions,
			ATS2IniFile ats2IniFile, ColorDataSourceFactory colorDataSourceFactory, IDefaultSystemCalSpaceType defaultSystemCalSpaceType)
		{
			return new ProjectDataSource();
		}
	}

	public class PressToolGraphOptions
	{
		internal readonly PressToolOptionsFromIniFile PressToolOptions;

		public PressToolGraphOptions(PressToolOptionsFromIniFile pressToolOptions)
		{
			PressToolOptions = pressToolOptions;
		}
	}
}
