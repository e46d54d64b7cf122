// Stand-in for the maker's TargetLibrary.Data: the duplicate name checker handed to the target library import.
using ATSIICore.Targets;
using GenericGUI;

namespace TargetLibrary.Data
{
	public class ImportTargetDuplicateNameChecker
	{
		private readonly ITargetDataSource _targetDataSource;
		private readonly Shower _shower;

		public ImportTargetDuplicateNameChecker(ITargetDataSource targetDataSource, Shower shower)
		{
			_targetDataSource = targetDataSource;
			_shower = shower;
		}
	}
}
