// Stand-in for the maker's ATSIICore.TargetTolerance: the tolerance calculator and the converter of imported target colour data.
using GenericGUI;
using XRite.ColorMath;

namespace ATSIICore.TargetTolerance
{
	public class TarTolTargetCalculator
	{
		private readonly double _factor;

		public TarTolTargetCalculator(double factor)
		{
			_factor = factor;
		}
	}

	public class ImportTargetColorDataConverter
	{
		private readonly ICurrentSystemCalSpaceType _currentSystemCalSpace;
		private readonly XRCalSpaceTransform _transform;
		private readonly Shower _shower;

		public ImportTargetColorDataConverter(ICurrentSystemCalSpaceType currentSystemCalSpace, XRCalSpaceTransform transform, Shower shower)
		{
			_currentSystemCalSpace = currentSystemCalSpace;
			_transform = transform;
			_shower = shower;
		}
	}
}
