// Stand-in for the maker's ProfileTargetEditor: the profile target editor (a library list of profile targets).
using ATSIICore;
using ATSIICore.Editors;
using ATSIICore.Profiling;
using GenericGUI;
using LibraryUI;
using ProfileTargetEditor.Create;
using XRite.Help.UI;

namespace ProfileTargetEditor
{
	public class ProfileTargetCalculator
	{
	}

	public class ProfileTargetEditorModel
	{
		private readonly ProfileTargetCreateLauncher _createLauncher;
		private readonly ProfilingTargetDataSourceFactory _dataSourceFactory;

		public ProfileTargetEditorModel(ProfileTargetCreateLauncher createLauncher, ProfilingTargetDataSourceFactory dataSourceFactory)
		{
			_createLauncher = createLauncher;
			_dataSourceFactory = dataSourceFactory;
		}
	}

	public class ProfileTargetEditorController : LibraryController<ProfilingTargetItem>
	{
		public ProfileTargetEditorController(PnlLibrary panel, IEditorActionsView actionsView, ProfileTargetEditorModel model, Shower shower, HelpEvent helpEvent,
			ATS2IniFile iniFile, InstrumentOptions instrumentOptions, IMeasurementOptions measurementOptions)
			: base(panel, actionsView, EEditorType.eProfileTargetEditor, shower.Owner, ProfilingTargetDataSource.Kind, () => new ProfilingTargetItem(), (item, name) => item.Name = name)
		{
		}

		protected override string KindName
		{
			get { return "Profile Target"; }
		}
	}
}
