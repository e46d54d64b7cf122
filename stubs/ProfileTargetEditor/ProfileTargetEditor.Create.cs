// Stand-in for the maker's ProfileTargetEditor.Create: the two-stage profile target create flow (built and handed on only).
using ATSIICore;
using ATSIICore.Profiling;
using GenericGUI;
using LibraryUI;
using XRite.Utility.Application;

namespace ProfileTargetEditor.Create
{
	public class ProfileTargetSecondCreateModel
	{
		private readonly ProfilingTargetDataSourceFactory _dataSourceFactory;
		private readonly ProfileTargetCalculator _calculator;
		private readonly Shower _shower;

		public ProfileTargetSecondCreateModel(ProfilingTargetDataSourceFactory dataSourceFactory, ProfileTargetCalculator calculator, Shower shower)
		{
			_dataSourceFactory = dataSourceFactory;
			_calculator = calculator;
			_shower = shower;
		}
	}

	public class ProfileTargetSecondCreateConstructor
	{
		private readonly Shower _shower;

		public ProfileTargetSecondCreateConstructor(Shower shower)
		{
			_shower = shower;
		}
	}

	public class ProfileTargetSecondCreateLauncher
	{
		private readonly ProfileTargetSecondCreateModel _model;
		private readonly ProfileTargetSecondCreateConstructor _constructor;

		public ProfileTargetSecondCreateLauncher(ProfileTargetSecondCreateModel model, ProfileTargetSecondCreateConstructor constructor)
		{
			_model = model;
			_constructor = constructor;
		}
	}

	public class ProfileTargetCreateModel
	{
		private readonly PnlLibrary _panel;
		private readonly ProfileTargetSecondCreateLauncher _secondLauncher;
		private readonly ProfilingTargetItem _item;
		private readonly EApplicationType _applicationType;

		public ProfileTargetCreateModel(PnlLibrary panel, ProfileTargetSecondCreateLauncher secondLauncher, ProfilingTargetItem item, EApplicationType applicationType)
		{
			_panel = panel;
			_secondLauncher = secondLauncher;
			_item = item;
			_applicationType = applicationType;
		}
	}

	public class ProfileTargetCreateConstructor
	{
		private readonly ATS2IniFile _iniFile;
		private readonly Shower _shower;

		public ProfileTargetCreateConstructor(ATS2IniFile iniFile, Shower shower)
		{
			_iniFile = iniFile;
			_shower = shower;
		}
	}

	public class ProfileTargetCreateLauncher
	{
		private readonly ProfileTargetCreateModel _model;
		private readonly ProfileTargetCreateConstructor _constructor;

		public ProfileTargetCreateLauncher(ProfileTargetCreateModel model, ProfileTargetCreateConstructor constructor)
		{
			_model = model;
			_constructor = constructor;
		}
	}
}
