// Stand-in for the maker's PressInterface: a press as stored in the press library (type, printing units, perfecting tumbler).
using System.Xml.Serialization;

namespace PressInterface
{
	public enum EPressType
	{
		SheetFed,
		Sheetfed_Perfected,
		Web,
		Other
	}

	/// <summary>
	/// A press with InkUnits printing units. Other presses print the front side only; a Web press
	/// prints both sides in every unit; sheet-fed presses are PressPerfected.
	/// </summary>
	[XmlInclude(typeof(PressPerfected))]
	public class Press
	{
		public string Name { get; set; }
		public EPressType PressType { get; set; }
		public int InkUnits { get; set; }

		public EPressType GetPressType()
		{
			return PressType;
		}

		public int GetInkUnits()
		{
			return InkUnits;
		}
	}

	/// <summary>
	/// A sheet-fed press that turns the sheet after unit TumblerLocation: on a SheetFed press the
	/// units before the tumbler print the back, on a Sheetfed_Perfected press they print the front.
	/// </summary>
	public class PressPerfected : Press
	{
		public int TumblerLocation { get; set; }
	}
}
