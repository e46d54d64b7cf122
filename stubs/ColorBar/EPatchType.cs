// Stand-in for the maker's ColorBar library: the kinds of colour bar patch and target colour.
namespace ColorBar
{
	public enum EPatchType
	{
		Paper,
		PaperInfo,
		TargetInk,
		Density,
		Overprint,
		GrayBalance
	}
}
