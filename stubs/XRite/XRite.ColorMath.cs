// Stand-in for the maker's XRite.ColorMath: the calibration space transform handed to the target converter.
namespace XRite.ColorMath
{
	public class XRCalSpaceTransform
	{
	}
}
