// Stand-in for the maker's ATSIICore.UI.Targets: the target colour helper handed to the ink creator.
namespace ATSIICore.UI.Targets
{
	public class TargetColorUtility
	{
	}
}
