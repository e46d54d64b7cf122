// Stand-in for the maker's XRite.Utility.Application model: the configuration the program runs as, and the calling application's identity.
using System;
using System.Configuration;

namespace XRite.Utility.Application
{
	/// <summary>
	/// The application type from the program's settings (appSettings "ApplicationType", a name or number
	/// of EApplicationType), INTELLITRAX when absent or unknown. ATSIICore.ApplicationOptions reads the same value.
	/// </summary>
	public class ApplicationTypeModel
	{
		private static EApplicationType? _current;

		public EApplicationType ApplicationType
		{
			get { return Current; }
		}

		internal static EApplicationType Current
		{
			get
			{
				if (_current == null)
				{
					EApplicationType type;
					_current = Enum.TryParse(ConfigurationManager.AppSettings["ApplicationType"], true, out type) ? type : EApplicationType.INTELLITRAX;
				}
				return _current.Value;
			}
			set { _current = value; }
		}
	}

	public class ApplicationInformation
	{
		private readonly Type _applicationType;

		public ApplicationInformation(Type applicationType)
		{
			_applicationType = applicationType;
		}
	}
}
