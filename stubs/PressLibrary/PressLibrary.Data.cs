// Stand-in for the maker's PressLibrary.Data: the press library, one record of kind "Presses" per press.
using System.Collections.Generic;
using ATSIICore.Util;
using PressInterface;

namespace PressLibrary.Data
{
	public class PressDataSourceFactory
	{
		public PressDataSource CreateTemplatePressDataSource()
		{
			return new PressDataSource();
		}
	}

	public class PressDataSource
	{
		private readonly RecordStore _store = new RecordStore("Presses");

		public List<string> ListPressNames()
		{
			return _store.ListNames();
		}

		/// <summary>
		/// Null when there is no press of that name.
		/// </summary>
		public Press LoadPress(string name)
		{
			return _store.Load<Press>(name);
		}
	}
}
