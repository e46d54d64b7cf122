/*
 * Reports the current cal space type by asking the injected default provider on every read of
 * CurrentCalSpace; nothing is cached, so it always matches that default.
 */
using ATSIICore;
using XRite.ColorEnumerations;

namespace Editors {
    public class EditorsCurrentSystemCalSpaceType : ICurrentSystemCalSpaceType {
        private readonly IDefaultSystemCalSpaceType _defaultSystemCalSpace;

        public EditorsCurrentSystemCalSpaceType(IDefaultSystemCalSpaceType defaultSystemCalSpace) {
            _defaultSystemCalSpace = defaultSystemCalSpace;
        }

        public ECalSpaceType CurrentCalSpace {
            get {
                return _defaultSystemCalSpace.GetDefaultSystemCalSpaceType();
            }
        }
    }
}
