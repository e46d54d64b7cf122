// Stand-in for the maker's ColorBarEditor: the colour bar editor (a library list of colour bars), which also creates and imports colour bars for the wizard.
using System.Windows.Forms;
using ATSIICore;
using ATSIICore.DefaultSettings;
using ATSIICore.Editors;
using ATSIICore.Library;
using ColorBar;
using LibraryUI;
using XRite.ColorEnumerations;
using XRite.Help.UI;
using XRite.Utility.Application;

namespace ColorBarEditor
{
	public class ColorBarLibraryShower
	{
		private readonly Form _owner;

		public ColorBarLibraryShower(Form owner)
		{
			_owner = owner;
		}
	}

	public class ColorBarLibraryModel
	{
		private readonly ColorBarDataSourceFactory _dataSourceFactory;
		private readonly IDefaultSettingsDataSource _defaultSettings;
		private readonly ColorbarReader _reader;
		private readonly EIllumObs _illumObs;
		private readonly EDensityStatus _densityStatus;
		private readonly EApplicationType _applicationType;
		private readonly bool _isBelrero;
		private readonly ATS2IniFile _iniFile;
		private readonly IDefaultSystemCalSpaceType _defaultSystemCalSpaceType;

		public ColorBarLibraryModel(ColorBarDataSourceFactory dataSourceFactory, IDefaultSettingsDataSource defaultSettings, ColorbarReader reader, EIllumObs illumObs, EDensityStatus densityStatus,
			EApplicationType applicationType, bool isBelrero, ATS2IniFile iniFile, IDefaultSystemCalSpaceType defaultSystemCalSpaceType)
		{
			_dataSourceFactory = dataSourceFactory;
			_defaultSettings = defaultSettings;
			_reader = reader;
			_illumObs = illumObs;
			_densityStatus = densityStatus;
			_applicationType = applicationType;
			_isBelrero = isBelrero;
			_iniFile = iniFile;
			_defaultSystemCalSpaceType = defaultSystemCalSpaceType;
		}
	}

	public class ColorBarLibraryController : LibraryController<ColorBarDefinition>, ILibraryCreateLauncher, IColorbarImportLauncher
	{
		public ColorBarLibraryController(PnlLibrary panel, IEditorActionsView actionsView, ColorBarLibraryModel model, ColorBarLibraryShower shower, HelpEvent helpEvent, ATS2IniFile iniFile,
			InstrumentOptions instrumentOptions, IMeasurementOptions measurementOptions, ICurrentSystemCalSpaceType currentSystemCalSpace, ICurrentMeasurementConditionHolder currentMeasurementCondition,
			EApplicationType applicationType)
			: base(panel, actionsView, EEditorType.eColorbar, null, "ColorBars", () => new ColorBarDefinition(), (colorBar, name) => colorBar.Name = name)
		{
		}

		protected override string KindName
		{
			get { return "Color Bar"; }
		}

		public string LaunchCreateSequence(IWin32Window owner)
		{
			return LaunchCreate(owner);
		}

		public string LaunchImportColorbarSequence(IWin32Window owner)
		{
			return LaunchImport(owner);
		}
	}
}
