// Stand-in for the maker's ATSIICore.ColorLibrary: the colour libraries and their target colours, as records in the data folder.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Xml.Serialization;
using ATSIICore.Inks;
using ATSIICore.Util;
using ColorBar;
using XRite.ColorContainer;
using XRite.ColorEnumerations;
using XRite.Utility.Application;

namespace ATSIICore.ColorLibrary
{
	public class ColorDataSourceFactory
	{
		/// <summary>
		/// The records hold one measurement condition, so the condition and application type select nothing here.
		/// </summary>
		public ColorDataSource CreateTemplateColorDataSource(EIllumObs illumObs, EDensityStatus densityStatus, EApplicationType applicationType)
		{
			return new ColorDataSource();
		}
	}

	/// <summary>
	/// Each colour library is one record of kind "ColorLibraries" holding its target colours.
	/// </summary>
	public class ColorDataSource
	{
		internal const string Kind = "ColorLibraries";

		public List<TemplateColorGroup> ListColorGroups()
		{
			return new RecordStore(Kind).ListNames().Select(name => new TemplateColorGroup(name)).ToList();
		}

		public List<string> ListTargetColorNames(string library, EPatchType patchType)
		{
			return LoadLibrary(library).Colors.Where(c => c.PatchType == patchType).Select(c => c.Name).ToList();
		}

		public IColorContainer LoadTargetColor(string name, string library)
		{
			return LoadLibrary(library).Find(name);
		}

		/// <summary>
		/// Null when the library has no colour of that name.
		/// </summary>
		public Ink LoadInk(string library, string name)
		{
			var color = LoadLibrary(library).Find(name);
			return color == null ? null : new Ink(color.Color);
		}

		/// <summary>
		/// The library's record, empty when there is none of that name.
		/// </summary>
		internal ColorLibraryRecord LoadLibrary(string library)
		{
			return new RecordStore(Kind).Load<ColorLibraryRecord>(library) ?? new ColorLibraryRecord();
		}

		internal void SaveLibrary(string library, ColorLibraryRecord record)
		{
			new RecordStore(Kind).Save(library, record);
		}
	}

	public class ColorLibraryRecord
	{
		public List<TargetColorRecord> Colors = new List<TargetColorRecord>();

		public TargetColorRecord Find(string name)
		{
			return Colors.Find(c => c.Name == name);
		}
	}

	/// <summary>
	/// A target colour: its patch type, the measurement settings it was made under and its
	/// reflectances in percent, 400 to 700 nm in 10 nm steps.
	/// </summary>
	public class TargetColorRecord : IColorContainer
	{
		[XmlAttribute]
		public string Name { get; set; }

		[XmlAttribute]
		public EPatchType PatchType { get; set; }

		[XmlAttribute]
		public EIllumObs IllumObs { get; set; }

		[XmlAttribute]
		public EDensityStatus DensityStatus { get; set; }

		[XmlAttribute]
		public ECalSpaceType CalSpaceType { get; set; }

		[XmlAttribute]
		public DeviceMeasurementCondition MeasurementCondition { get; set; }

		[XmlAttribute]
		public double[] Refls { get; set; }

		/// <summary>
		/// A rough display colour: the mean reflectance of the red (600-700 nm), green (500-600 nm)
		/// and blue (400-500 nm) bands.
		/// </summary>
		public Color Color
		{
			get { return Color.FromArgb(Band(20), Band(10), Band(0)); }
		}

		private int Band(int first)
		{
			double mean = Refls.Skip(first).Take(11).Average();
			return (int)Math.Round(Math.Max(0, Math.Min(100, mean)) * 2.55);
		}
	}

	public class TemplateColorGroup
	{
		public TemplateColorGroup(string name)
		{
			Name = name;
		}

		public string Name { get; private set; }
	}

	public class TargetNameAndLibraryPair
	{
		public TargetNameAndLibraryPair(string name, string library)
		{
			Name = name;
			Library = library;
		}

		public string Name { get; private set; }
		public string Library { get; private set; }
	}
}
