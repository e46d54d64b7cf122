// Stand-in for the maker's ColorBar data: the colour bar library, one record of kind "ColorBars" per colour bar.
using System.Collections.Generic;
using System.Xml.Serialization;
using ATSIICore.Util;

namespace ColorBar
{
	public class ColorBarDataSourceFactory
	{
		public ColorBarDataSource CreateTemplateColorBarDataSource()
		{
			return new ColorBarDataSource();
		}
	}

	public class ColorBarDataSource
	{
		private readonly RecordStore _store = new RecordStore("ColorBars");

		public List<string> ListColorBarNames()
		{
			return _store.ListNames();
		}
	}

	/// <summary>
	/// A colour bar: its patches from left to right.
	/// </summary>
	public class ColorBarDefinition
	{
		public string Name { get; set; }
		public List<ColorBarPatch> Patches { get; set; } = new List<ColorBarPatch>();
	}

	/// <summary>
	/// One patch: its type and, for ink patches, the ink it shows.
	/// </summary>
	public class ColorBarPatch
	{
		[XmlAttribute]
		public EPatchType PatchType { get; set; }

		[XmlAttribute]
		public string Ink { get; set; }
	}
}
