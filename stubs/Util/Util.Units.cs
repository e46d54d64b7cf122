// Stand-in for the maker's Util.Units: the measuring units (metric or imperial) of the system's region.
using System.Globalization;

namespace Util.Units
{
	public sealed class UnitSystem
	{
		private readonly bool _isMetric;

		private UnitSystem(bool isMetric)
		{
			_isMetric = isMetric;
		}

		public static UnitSystem GetSystemUnit()
		{
			return new UnitSystem(RegionInfo.CurrentRegion.IsMetric);
		}
	}
}
