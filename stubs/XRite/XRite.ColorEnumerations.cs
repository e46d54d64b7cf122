// Stand-in for the maker's XRite.ColorEnumerations: illuminant/observer, density status, calibration space and density response.
namespace XRite.ColorEnumerations
{
	public enum EIllumObs
	{
		D50_2,
		D50_10,
		D65_2,
		D65_10,
		A_2,
		A_10,
		C_2,
		F2_2,
		F11_2
	}

	public enum EDensityStatus
	{
		StatusT,
		StatusE,
		StatusI,
		StatusA
	}

	public enum ECalSpaceType
	{
		XRGA,
		NONXRGA_NOSPECTROEYE,
		NONXRGA_YESSPECTROEYE
	}

	public enum EDensityResponse
	{
		eUnknown,
		eIntelliTrax,
		eStatusT,
		eStatusE
	}
}
