// Stand-in for the maker's ATSIICore.Library.Model: the target store model handed to the library duplicator.
using ATSIICore.Targets;
using TargetLibrary;

namespace ATSIICore.Library.Model
{
	public class StoreTargetsModel
	{
		private readonly TargetLibraryModel _libraryModel;
		private readonly TargetImportLogic _importLogic;

		public StoreTargetsModel(TargetLibraryModel libraryModel, TargetImportLogic importLogic)
		{
			_libraryModel = libraryModel;
			_importLogic = importLogic;
		}
	}
}
