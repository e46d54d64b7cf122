// Stand-in for the maker's ATSIICore colour data: the spectral reflectances of one measured or target colour.
using System;

namespace ATSIICore
{
	[Serializable]
	public class ColorData
	{
		/// <summary>Reflectances in percent, one per wavelength band.</summary>
		public double[] arrRefls;

		public ColorData()
		{
		}

		public ColorData(double[] refls)
		{
			arrRefls = refls;
		}

		public double GetRefls(int index)
		{
			return arrRefls[index];
		}
	}
}
