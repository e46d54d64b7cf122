// Stand-in for the maker's PantoneLIVE client: the palette subscriptions of the user, none since the service is not available.
using System.Collections.Generic;
using ATSIICore;
using ATSIICore.ColorLibrary;

namespace PantoneLIVE
{
	public class PLSubscribedPalettes
	{
		private readonly ATS2IniFile _ats2IniFile;
		private readonly ColorDataSource _colorDataSource;

		public PLSubscribedPalettes(ATS2IniFile ats2IniFile, ColorDataSource colorDataSource)
		{
			_ats2IniFile = ats2IniFile;
			_colorDataSource = colorDataSource;
			ValidPLSubscriptions = new List<string>();
		}

		/// <summary>
		/// The names of the subscribed palettes that are valid now; empty until CheckStatus finds any.
		/// </summary>
		public IList<string> ValidPLSubscriptions { get; private set; }

		/// <summary>
		/// Asks the subscription service; there is none here, so no palette is valid.
		/// </summary>
		public void CheckStatus()
		{
			ValidPLSubscriptions = new List<string>();
		}
	}
}
