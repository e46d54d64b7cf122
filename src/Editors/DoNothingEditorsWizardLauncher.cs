/*
 * A do-nothing wizard launcher: LaunchTutorial ignores its owner window and every query returns
 * false, so no tutorial starts and no exit is requested.
 */
using System.Windows.Forms;

namespace Editors {
    public class DoNothingEditorsWizardLauncher : IEditorsWizardLauncher {
        public void LaunchTutorial(IWin32Window owner) {
        }

        public bool IsLaunchTutorialOnStartup() {
            return false;
        }

        public bool IsExitEditorsRequested() {
            return false;
        }

        public bool IsEditorsTutorialSupported() {
            return false;
        }
    }
}
