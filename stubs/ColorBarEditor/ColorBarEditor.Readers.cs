// Stand-in for the maker's ColorBarEditor readers: the CBL and PDF colour bar readers and the sheet size dialog (built and handed on only).
using ColorBar;
using GenericGUI;
using XRite.Utility;
using XRite.Utility.PDF;

namespace ColorBarEditor
{
	public class SheetSizeShower
	{
	}

	public class PdfColorbarBuilder
	{
		private readonly ColorBarDefinitionFactory _definitionFactory;
		private readonly PdfRectangleParser _rectangleParser;
		private readonly RectangleFilter _rectangleFilter;
		private readonly ColorbarSegmentBuilder _segmentBuilder;

		public PdfColorbarBuilder(ColorBarDefinitionFactory definitionFactory, PdfRectangleParser rectangleParser, RectangleFilter rectangleFilter, ColorbarSegmentBuilder segmentBuilder)
		{
			_definitionFactory = definitionFactory;
			_rectangleParser = rectangleParser;
			_rectangleFilter = rectangleFilter;
			_segmentBuilder = segmentBuilder;
		}
	}

	public class PdfColorbarReader
	{
		private readonly XRefReader _xRefReader;
		private readonly PdfColorbarBuilder _builder;
		private readonly StreamFactory _streamFactory;
		private readonly Shower _shower;
		private readonly SheetSizeShower _sheetSizeShower;

		public PdfColorbarReader(XRefReader xRefReader, PdfColorbarBuilder builder, StreamFactory streamFactory, Shower shower, SheetSizeShower sheetSizeShower)
		{
			_xRefReader = xRefReader;
			_builder = builder;
			_streamFactory = streamFactory;
			_shower = shower;
			_sheetSizeShower = sheetSizeShower;
		}
	}

	public class CblColorbarReader
	{
		private readonly ColorBarDataSourceFactory _dataSourceFactory;

		public CblColorbarReader(ColorBarDataSourceFactory dataSourceFactory)
		{
			_dataSourceFactory = dataSourceFactory;
		}
	}

	public class ColorbarReader
	{
		private readonly CblColorbarReader _cblReader;
		private readonly PdfColorbarReader _pdfReader;

		public ColorbarReader(CblColorbarReader cblReader, PdfColorbarReader pdfReader)
		{
			_cblReader = cblReader;
			_pdfReader = pdfReader;
		}
	}
}
