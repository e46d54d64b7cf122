// Stand-in for the maker's XRite.Utility.XML: the XSLT processor of the calibration check reports (handed on only).
namespace XRite.Utility.XML
{
	public class XSLTProcessor
	{
	}
}
