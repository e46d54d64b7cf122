// Stand-in for the maker's XRite.Utility.PDF: the PDF cross-reference reader and rectangle parser (built and handed on only).
namespace XRite.Utility.PDF
{
	public class PdfRectangleParser
	{
	}

	public class XRefReader
	{
	}
}
