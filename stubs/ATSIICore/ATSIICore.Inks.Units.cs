// Stand-in for the maker's ATSIICore.Inks unit counting: how many printing units of a press print each side.
using PressInterface;

namespace ATSIICore.Inks
{
	public static class InkUnitHelper
	{
		public static int GetNumberOfFrontInkUnits(Press press)
		{
			switch (press.GetPressType())
			{
				case EPressType.SheetFed:
					return press.GetInkUnits() - ((PressPerfected)press).TumblerLocation;
				case EPressType.Sheetfed_Perfected:
					return ((PressPerfected)press).TumblerLocation;
				default:
					return press.GetInkUnits();
			}
		}

		public static int GetNumberOfBackInkUnits(Press press)
		{
			switch (press.GetPressType())
			{
				case EPressType.SheetFed:
					return ((PressPerfected)press).TumblerLocation;
				case EPressType.Sheetfed_Perfected:
					return press.GetInkUnits() - ((PressPerfected)press).TumblerLocation;
				case EPressType.Web:
					return press.GetInkUnits();
				default:
					return 0;
			}
		}
	}
}
