// Stand-in for the maker's ATSIICore.DefaultSettings: the default settings of the colour database (the delta E formula).
namespace ATSIICore.DefaultSettings
{
	public enum EDeltaECalculation
	{
		CIE76,
		CIE94,
		CMC,
		CIE2000
	}

	public interface IDefaultSettingsDataSource
	{
		EDeltaECalculation DefaultDeltaECalculation { get; }
	}

	public interface IDBDefaultSettingsDataSource : IDefaultSettingsDataSource
	{
	}

	public class DefaultSettingsDataSourceFactory
	{
		public IDBDefaultSettingsDataSource CreateDefaultSettingsDataSource()
		{
			return new DefaultSettingsDataSource();
		}
	}

	/// <summary>
	/// The database's defaults, which this program never changes.
	/// </summary>
	internal class DefaultSettingsDataSource : IDBDefaultSettingsDataSource
	{
		public EDeltaECalculation DefaultDeltaECalculation
		{
			get { return EDeltaECalculation.CIE2000; }
		}
	}
}
