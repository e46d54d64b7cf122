// Stand-in for the maker's XRite.Utility.Application: the application types (configurations) of the product line.
namespace XRite.Utility.Application
{
	/// <summary>
	/// Each configuration under both spellings the callers use; the last three are configurations
	/// this program never runs as.
	/// </summary>
	public enum EApplicationType
	{
		INTELLITRAX = 0,
		COLORMUNKI = 1,
		ZONE_CONTROL = 2,
		IntelliTrax = INTELLITRAX,
		Chromix = COLORMUNKI,
		Desktop = ZONE_CONTROL,
		QualityAnalysisConfiguration = 3,
		ColorTeam = 4,
		ColorToolUserInterface = 5
	}
}
