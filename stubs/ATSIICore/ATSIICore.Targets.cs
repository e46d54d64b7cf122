// Stand-in for the maker's ATSIICore.Targets: the current target types (a named colour with its reflectances), stored with XmlSerializer.
using System;
using System.Xml.Serialization;
using ColorBar;
using XRite.ColorEnumerations;

namespace ATSIICore.Targets
{
	[Serializable]
	[XmlInclude(typeof(TargetPaper))]
	public class Target
	{
		public TargetColor TargetColor { get; set; }
	}

	[Serializable]
	public class TargetPaper : Target
	{
	}

	[Serializable]
	public class TargetColor
	{
		public string ColorName { get; set; }

		public string ColorGroupName { get; set; }

		public EPatchType ColorType { get; set; }

		public ColorData ColorData { get; set; }

		public EDensityResponse DensityResponse { get; set; }
	}
}
