// Stand-in for the maker's ProjectLibrary: the project template editor (a library list of project templates).
using System.Windows.Forms;
using ATSIICore;
using ATSIICore.ColorLibrary;
using ATSIICore.Editors;
using ATSIICore.Profiling;
using JobData;
using JobTypeLibrary;
using LibraryUI;
using XRite.Help.UI;

namespace ProjectLibrary
{
	public class ProjectLibraryShower
	{
		private readonly Form _owner;

		public ProjectLibraryShower(Form owner)
		{
			_owner = owner;
		}
	}

	public class ProjectLibraryModel
	{
		private readonly ProjectDataSourceFactory _dataSourceFactory;
		private readonly ProfilingTargetDataSource _templateTargetDataSource;
		private readonly IConfigurationSettings _configurationSettings;
		private readonly PressToolOptionsFromIniFile _pressToolOptions;
		private readonly ATS2IniFile _iniFile;
		private readonly ColorDataSourceFactory _colorDataSourceFactory;
		private readonly IDefaultSystemCalSpaceType _defaultSystemCalSpaceType;

		public ProjectLibraryModel(ProjectDataSourceFactory dataSourceFactory, ProfilingTargetDataSource templateTargetDataSource, IConfigurationSettings configurationSettings,
			PressToolOptionsFromIniFile pressToolOptions, ATS2IniFile iniFile, ColorDataSourceFactory colorDataSourceFactory, IDefaultSystemCalSpaceType defaultSystemCalSpaceType)
		{
			_dataSourceFactory = dataSourceFactory;
			_templateTargetDataSource = templateTargetDataSource;
			_configurationSettings = configurationSettings;
			_pressToolOptions = pressToolOptions;
			_iniFile = iniFile;
			_colorDataSourceFactory = colorDataSourceFactory;
			_defaultSystemCalSpaceType = defaultSystemCalSpaceType;
		}
	}

	/// <summary>
	/// New templates take the system's colour settings (ProjectFactory).
	/// </summary>
	public class ProjectLibraryController : LibraryController<Project>
	{
		public ProjectLibraryController(PnlLibrary panel, IEditorActionsView actionsView, ProjectLibraryModel model, ProjectLibraryShower shower, HelpEvent helpEvent,
			IConfigurationSettings configurationSettings, ATS2IniFile iniFile, InstrumentOptions instrumentOptions, PressToolOptionsFromIniFile pressToolOptions,
			ICurrentSystemCalSpaceType currentSystemCalSpace, IDefaultSystemCalSpaceType defaultSystemCalSpaceType)
			: base(panel, actionsView, EEditorType.eProject, null, "ProjectTemplates", new ProjectFactory(new PressToolGraphOptions(pressToolOptions)).CreateProject, (project, name) => project.StrName = name)
		{
		}

		protected override string KindName
		{
			get { return "Project Template"; }
		}
	}
}
