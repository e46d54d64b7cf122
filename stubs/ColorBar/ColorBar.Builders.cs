// Stand-in for the maker's ColorBar builders: the parts that turn the rectangles of a PDF page into a colour bar (built and handed on only).
namespace ColorBar
{
	public class PatchFactory
	{
	}

	public class PatchBuilder
	{
		private readonly PatchFactory _patchFactory;

		public PatchBuilder(PatchFactory patchFactory)
		{
			_patchFactory = patchFactory;
		}
	}

	public class ColorBarSegmentFactory
	{
	}

	public class ColorRectanglesUpdater
	{
	}

	public class ColorbarSegmentBuilder
	{
		private readonly ColorBarSegmentFactory _segmentFactory;
		private readonly PatchBuilder _patchBuilder;
		private readonly ColorRectanglesUpdater _rectanglesUpdater;

		public ColorbarSegmentBuilder(ColorBarSegmentFactory segmentFactory, PatchBuilder patchBuilder, ColorRectanglesUpdater rectanglesUpdater)
		{
			_segmentFactory = segmentFactory;
			_patchBuilder = patchBuilder;
			_rectanglesUpdater = rectanglesUpdater;
		}
	}

	public class ColorBarDefinitionFactory
	{
	}

	public class RectangleFilter
	{
	}
}
