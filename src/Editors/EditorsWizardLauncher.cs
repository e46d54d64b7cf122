/*
 * Shows the editor wizard as a modal dialog, then copies the model's exit request into a flag, so
 * IsExitEditorsRequested only reflects a tutorial after LaunchTutorial has returned.
 */
using System.Windows.Forms;

namespace Editors
{
    public class EditorsWizardLauncher : IEditorsWizardLauncher
    {
        private readonly IEditorWizardModel _model;
        private readonly ATSIICore.ATS2IniFile _ats2INIFile;
        private readonly bool _isBelrero;

        /// <summary>
        /// Stays false until a tutorial runs; each run overwrites it with the model's latest value.
        /// </summary>
        private bool _exitEditorsRequested;

        public EditorsWizardLauncher(IEditorWizardModel model,
            ATSIICore.ATS2IniFile ats2INIFile, bool isBelrero)
        {
            _model = model;
            _ats2INIFile = ats2INIFile;
            _isBelrero = isBelrero;
            _exitEditorsRequested = false;
        }

        public void LaunchTutorial(IWin32Window owner)
        {
            var view = new DlgEditorWizard();
            new EditorWizardPresenter(_model, view,
                new GenericGUI.Shower(view), new WizardHelpLauncher());

            view.ShowDialog(owner);
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here.
            view.Dispose();

            // Allow the model to request that editors should be shutdown

            _exitEditorsRequested = _model.ExitApplicationOnExit;
        }

        public bool IsLaunchTutorialOnStartup()
        {
            // Short-circuits, so the ini setting is not read when the tutorial is unsupported.
            return IsEditorsTutorialSupported() && _ats2INIFile.IsLaunchEditorsTutorialOnStartup();
        }

        public bool IsExitEditorsRequested()
        {
            return _exitEditorsRequested;
        }

        public bool IsEditorsTutorialSupported()
        {
            return !_isBelrero;
        }
    }
}
