// Stand-in for the maker's PressLibrary: the press library model (built and handed on only).
using PressLibrary.Data;

namespace PressLibrary
{
	public class PressLibraryModel
	{
		private readonly PressDataSourceFactory _dataSourceFactory;

		public PressLibraryModel(PressDataSourceFactory dataSourceFactory)
		{
			_dataSourceFactory = dataSourceFactory;
		}
	}
}
