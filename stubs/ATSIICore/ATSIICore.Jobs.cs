// Stand-in for the maker's ATSIICore.Jobs: a job's colour settings and paper reflectances.
using XRite.ColorEnumerations;

namespace ATSIICore.Jobs
{
	public interface IJobColorSettings
	{
		EDensityStatus GetDensityStatus();
		EIllumObs GetIllumOBS();
		ECalSpaceType GetCalibrationSpaceType();
	}

	public interface IPaperRefls
	{
		ColorData GetPaperColorData();
		ColorData GetPaperColorData(bool bFront);
		void SetPaperColorDataFromBeforeColorBar(ColorData paperColorData);
		bool UsePaperBeforeFirstPatch();
	}

	public class DefaultDensityStatusContainer
	{
	}
}
