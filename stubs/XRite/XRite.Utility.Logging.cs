// Stand-in for the maker's XRite.Utility.Logging: the scan log, written to the error output until turned off.
using System;

namespace XRite.Utility.Logging
{
	public static class ATSIIScanLogger
	{
		private static bool _off;

		public static void LogWarning(string message)
		{
			if (!_off)
			{
				Console.Error.WriteLine("{0:s} Warning: {1}", DateTime.Now, message);
			}
		}

		public static void TurnOffLogger()
		{
			_off = true;
		}
	}
}
