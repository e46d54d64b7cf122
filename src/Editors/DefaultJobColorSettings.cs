using ATSIICore;
using ATSIICore.Jobs;
using XRite.ColorEnumerations;

namespace Editors
{
    /// <summary>
    /// Fallback color settings: density status and illuminant/observer come from fixed constants,
    /// while the calibration space is asked of the injected provider on every call.
    /// </summary>
    internal class DefaultJobColorSettings : IJobColorSettings
    {
        private readonly IDefaultSystemCalSpaceType _defaultSystemCalSpace;

        internal DefaultJobColorSettings(IDefaultSystemCalSpaceType defaultSystemCalSpace)
        {
            _defaultSystemCalSpace = defaultSystemCalSpace;
        }
        
        #region IJobColorSettings Members

        public EDensityStatus GetDensityStatus()
        {
            return ATSIIConstants.EDENSITYSTATUS;
        }
        
        public EIllumObs GetIllumOBS()
        {
            return ATSIIConstants.ILLUMOBS;
        }
              
        public ECalSpaceType GetCalibrationSpaceType()
        {
            // Not cached, so a change to the system default shows up on the next call.
            return _defaultSystemCalSpace.GetDefaultSystemCalSpaceType();
        }

        #endregion
    }
}
