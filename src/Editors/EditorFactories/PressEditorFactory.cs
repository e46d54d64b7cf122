/*
 * Builds the press library editor. A press model over a new data source factory, a named panel, a
 * help event tied to the model's type, a shower and an ink wells calculator are passed, with the
 * unit system and configuration settings, to the controller. The controller is registered on the
 * shared launcher container as the press creator, and then the panel, controller and help event
 * are returned as one editor item.
 */
using System.Windows.Forms;
using ATSIICore;
using ATSIICore.Editors;
using ATSIICore.Help;
using ATSIICore.Library;
using ATSIICore.Util;
using GenericGUI;
using PressEditor;
using PressLibrary;
using PressLibrary.Data;
using PressLibrary.UI;
using Util.Units;
using XRite.Help.UI;
using XRite.Utility;
using XRite.Utility.IniFile;
using LibraryUI;

namespace Editors.EditorFactories
{
    class PressEditorFactory
    {
        private readonly LibraryCreatorLauncherContainer _libraryCreatorLauncherContainer;

        internal PressEditorFactory(LibraryCreatorLauncherContainer libraryCreatorLauncherContainer)
        {
            _libraryCreatorLauncherContainer = libraryCreatorLauncherContainer;
        }

        internal IntelliTraxEditors.IntelliTraxEditorItem Create(IWin32Window frm, IEditorActionsView actionsView, INIFileFactory iniFileFactory, ATS2IniFile ats2INIFile, InstrumentOptions instrumentOptions, IMeasurementOptions measurementOptions)
        {
            var pressLibraryModel = new PressLibraryModel(new PressDataSourceFactory());
            var pnlLibrary = new PnlLibrary { Name = "PressEditor" };
            var helpEvent = HelpHelper.CreateHelpEvent(pressLibraryModel.GetType(), frm, "PE.htm");
            var pressLibraryShower = new PressLibraryShower(frm);
            var options = new TestableApplicationOptions();
            var inkWellsCalculator = new InkWellsCalculator(options);
            var unitSystem = UnitSystem.GetSystemUnit();
            // Configuration settings are looked up by the static application type, so this factory
            // keeps no type of its own.
            var configurationSettings = ConfigurationSettingsFactory.GetConfigurationSettings(ApplicationOptions.ApplicationType);
            var controller = new PressLibraryController(pnlLibrary, actionsView, pressLibraryModel, inkWellsCalculator, pressLibraryShower, helpEvent, 100, 1, 5000, 1, unitSystem, configurationSettings, iniFileFactory, ats2INIFile, instrumentOptions, measurementOptions);
            // Repeated calls overwrite the container's press creator with the newest controller.
            _libraryCreatorLauncherContainer.PressCreator = controller;

            return new IntelliTraxEditors.IntelliTraxEditorItem(pnlLibrary, controller, helpEvent);
        }
    }
}
