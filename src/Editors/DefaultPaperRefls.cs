using ATSIICore;
using ATSIICore.Jobs;

namespace Editors
{
    internal class DefaultPaperRefls : IPaperRefls
    {
        #region IPaperRefls Members
        /// <summary>
        /// Built once per instance from the same constants the job settings return, so paper data
        /// matches them.
        /// </summary>
        private readonly ColorData _colorData = ATSIIConstants.GetDefaultPaperColorData(ATSIIConstants.ILLUMOBS, ATSIIConstants.EDENSITYSTATUS);
        
        public ColorData GetPaperColorData()
        {
            return _colorData;
        }

        /// <summary>
        /// Front and back sides share one reading; bFront is ignored.
        /// </summary>
        public ColorData GetPaperColorData(bool bFront)
        {
            return _colorData;
        }

        /// <summary>
        /// Readings taken before the color bar are discarded, matching UsePaperBeforeFirstPatch
        /// returning false.
        /// </summary>
        public void SetPaperColorDataFromBeforeColorBar(ColorData paperColorData)
        {
        }

        public bool UsePaperBeforeFirstPatch()
        {
            return false;
        }
        #endregion IPaperRefls
    }
}
