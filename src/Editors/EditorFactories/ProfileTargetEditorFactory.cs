/*
 * Builds the profile target editor, whose create flow runs in two stages. The second-stage
 * launcher is built first because the first-stage model takes it. The first-stage launcher then
 * goes into the editor model that the controller drives. The application loader's shower is shared
 * by the models, the constructors and the controller. Nothing is registered on a launcher
 * container.
 */
using ATSIICore;
using ATSIICore.Editors;
using ATSIICore.Help;
using ATSIICore.Profiling;
using ATSIICore.Util;
using GenericGUI;
using LibraryUI;
using ProfileTargetEditor;
using ProfileTargetEditor.Create;
using System.Windows.Forms;
using XRite.Help.UI;

namespace Editors.EditorFactories
{
    class ProfileTargetEditorFactory
    {
        private readonly ApplicationLoader _appLoader;

        internal ProfileTargetEditorFactory(ApplicationLoader appLoader)
        {
            _appLoader = appLoader;
        }

        internal IntelliTraxEditors.IntelliTraxEditorItem Create(IWin32Window frm, IEditorActionsView actionsView, ATS2IniFile ats2INIFile, InstrumentOptions instrumentOptions, IMeasurementOptions measurementOptions)
        {
            // The panel is created up front because both the first-stage create model and the
            // controller take it.
            var pnlLibrary = new PnlLibrary { Name = "ProfileTargetEditor" };
            var targetSecondCreateModel = new ProfileTargetSecondCreateModel(new ProfilingTargetDataSourceFactory(), new ProfileTargetCalculator(), _appLoader.Shower);
            var targetSecondCreateConstructor = new ProfileTargetSecondCreateConstructor(_appLoader.Shower);
            var targetSecondCreateLauncher = new ProfileTargetSecondCreateLauncher(targetSecondCreateModel, targetSecondCreateConstructor);
            var profileTargetCreateModel = new ProfileTargetCreateModel(pnlLibrary, targetSecondCreateLauncher, new ProfilingTargetItem(), ApplicationOptions.ApplicationType);
            var profileTargetCreateConstructor = new ProfileTargetCreateConstructor(ats2INIFile, _appLoader.Shower);
            var profileTargetCreateLauncher = new ProfileTargetCreateLauncher(profileTargetCreateModel, profileTargetCreateConstructor);
            // A second data source factory instance is made here instead of reusing the one given
            // to the second-stage model.
            var editorModel = new ProfileTargetEditorModel(profileTargetCreateLauncher, new ProfilingTargetDataSourceFactory());
            var helpEvent = HelpHelper.CreateHelpEvent(editorModel.GetType(), frm, "PTE.htm");
            var controller = new ProfileTargetEditorController(pnlLibrary, actionsView, editorModel, _appLoader.Shower, helpEvent, ats2INIFile, instrumentOptions, measurementOptions);

            return new IntelliTraxEditors.IntelliTraxEditorItem(pnlLibrary, controller, helpEvent);
        }
    }
}
