/*
 * Adapts the instrument and measurement options to the current-condition interface, forwarding
 * each query on every access without caching, so answers follow whatever those objects report at
 * call time.
 */
using ATSIICore;
using ATSIICore.Util;
using XRite.ColorEnumerations;

namespace Editors {
    public class EditorsCurrentMeasurementConditionHolder : ICurrentMeasurementConditionHolder {
        
        private readonly IInstrumentOptions _instrumentOptions;
        private readonly IMeasurementOptions _measurementOptions;
        
        /// <summary>
        /// Both dependencies are stored without null checks; a null one fails only when a member
        /// that uses it is first called.
        /// </summary>
        public EditorsCurrentMeasurementConditionHolder(IInstrumentOptions instrumentOptions, IMeasurementOptions measurementOptions) {
            _instrumentOptions = instrumentOptions;
            _measurementOptions = measurementOptions;
        }

        public bool IsPolarizedSystem() {
            return _instrumentOptions.IsPolarizedSystem();
        }

        public DeviceMeasurementCondition DensitometricMeasurementCondition {
            get {
                return _measurementOptions.GetSystemDensitometricMeasurementCondition();
            }
        }

        public DeviceMeasurementCondition ColorimetricMeasurementCondition {
            get {
                return _measurementOptions.GetSystemColorimetricMeasurementCondition();
            }
        }
    }
}
