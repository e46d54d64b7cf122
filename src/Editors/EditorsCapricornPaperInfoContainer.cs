/*
 * Keeps one paper info value in memory for the editors. It starts from a fresh default object and
 * counts as available only after SetCapricornPaperInfo stores a value, so
 * IsCapricornPaperInfoAvailable tells a stored value apart from the constructor's default that the
 * getter would also return. Paper measurement is required only for the ColorTeam application type.
 */
using ATSIICore;
using ATSIICore.CapricornPaperInfo;
using ATSIICore.Util;
using XRite.Utility.Application;

namespace Editors {

    public class EditorsCapricornPaperInfoContainer : ICapricornPaperInfoContainer {

        private TCapricornPaperInfo _paperInfo;
        private bool _isPaperInfoSet;
        
        public EditorsCapricornPaperInfoContainer() {
            _paperInfo = new TCapricornPaperInfo();
            _isPaperInfoSet = false;
        }

        public TCapricornPaperInfo GetCapricornPaperInfo() {
            return _paperInfo;
        }

        public void SetCapricornPaperInfo(TCapricornPaperInfo myPaperInfo) {
            _paperInfo = myPaperInfo;
            _isPaperInfoSet = true;
        }
        
        /// <summary>
        /// Paper measurements are ignored here; the stored info and the availability flag stay
        /// unchanged.
        /// </summary>
        public void SetPaperReflsFromPaperMeasurement(ColorData paperColorData) {
        }

        public bool IsCapricornPaperInfoAvailable() {
            return _isPaperInfoSet;
        }

        /// <summary>
        /// The side is ignored: front and back share the single stored value.
        /// </summary>
        public bool IsCapricornPaperInfoAvailable(bool frontSide) {
            return IsCapricornPaperInfoAvailable();
        }

        public bool IsPaperMeasurementRequired() {
            switch (ApplicationOptions.ApplicationType) {
                // FQAM
                case EApplicationType.QualityAnalysisConfiguration:
                    return false;
                // AT
                case EApplicationType.ColorTeam:
                    return true;
                // CT UI
                case EApplicationType.ColorToolUserInterface:
                    return false;
                default:
                    return false;
            }
        }
    }
}
