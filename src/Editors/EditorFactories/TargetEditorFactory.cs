/*
 * Builds the target editor with its target-and-tolerance panel. A serializer that runs imports
 * through the default preprocessor, together with a template target source, feeds the library
 * model. A shower with ink, paper, overprint and gray balance editors handles the dialogs. A
 * name-and-color factory reads measurement data through a handheld helper and feeds an ink
 * creator. All of these go into the controller, which is stored on the shared launcher container
 * as the target creator and returned with the panel and help event as one editor item.
 */
using ATSIICore;
using ATSIICore.CapricornPaperInfo;
using ATSIICore.ColorLibrary;
using ATSIICore.Data;
using ATSIICore.DefaultSettings;
using ATSIICore.Editors;
using ATSIICore.Help;
using ATSIICore.LegacyImport;
using ATSIICore.Library;
using ATSIICore.Library.Model;
using ATSIICore.Measurement.Capricorn;
using ATSIICore.Targets;
using ATSIICore.UI;
using ATSIICore.UI.Targets;
using ATSIICore.Util;
using ColorBarEditor;
using GenericGUI;
using Handheld;
using JobData.MeasurableJobs;
using LibraryUI;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TarTolEditor;
using TarTolEditor.Data;
using TarTolEditor.UI;
using TarTolEditor.View;
using XRite.ColorEnumerations;
using XRite.Help.UI;
using XRite.Utility.Application;

namespace Editors.EditorFactories
{
    class TargetEditorFactory
    {
        private readonly LibraryCreatorLauncherContainer _libraryCreatorLauncherContainer;
        private readonly EApplicationType _applicationType;

        internal TargetEditorFactory(LibraryCreatorLauncherContainer libraryCreatorLauncherContainer, EApplicationType applicationType)
        {
            _libraryCreatorLauncherContainer = libraryCreatorLauncherContainer;
            _applicationType = applicationType;
        }

        internal IntelliTraxEditors.IntelliTraxEditorItem Create(Form frm, IEditorActionsView actionsView, ColorDataSourceFactory colorFactory, IDefaultSettingsDataSource defaultSettingsDataSource,
            EIllumObs illumObs, EDensityStatus densityStatus, IHandheldConnectionStatus connectionStatus, MeasureCapricornPaperInfoLauncher measureCapricornPaperInfoLauncher, ICapricornMeasurementMode measurementMode,
            IInstrumentOpticsType opticsType, ATS2IniFile ats2INIFile, InstrumentOptions instrumentOptions, IMeasurementOptions measurementOptions, ICurrentSystemCalSpaceType currentSystemCalSpaceHolder,
            ICurrentMeasurementConditionHolder currentMeasurementConditionHolder, TargetFactorySupport targetFactorySupport, IList<string> validSubscriptions)
        {
            // The connection status is checked before anything is built because it is passed to
            // the name-and-color factory, the ink creator and the controller. No other argument is
            // checked here.
            if (connectionStatus == null)
                throw new ArgumentNullException("connectionStatus");

            var pnlTarTolLibrary = new PnlTarTolLibrary { Name = "TargetEditor" };
            // The outer serializer works on single targets and wraps a legacy serializer that
            // first passes input through the shared import preprocessor.
            var dataContractSerializer = new ATSIICore.Data.TargetSerializer<ATSIICore.Targets.Target, ATSIICore.LegacyImport.Target>(new ATSIICore.LegacyImport.TargetSerializer<ATSIICore.LegacyImport.Target, object>(EditorFactoryUtility.CreateDefaultTargetImportPreProcessor()));
            var templateTargetDataSource = EditorFactoryUtility.CreateTemplateTargetDataSource(defaultSettingsDataSource, illumObs, densityStatus, targetFactorySupport.ValidPrintContrast);
            // The model takes its application type from the static options, whereas the
            // name-and-color factory below gets the type given to this factory.
            var libraryModelTarTol = new LibraryModelTarTol(colorFactory, templateTargetDataSource, defaultSettingsDataSource, illumObs, densityStatus, dataContractSerializer, targetFactorySupport.DefaultTargetGenerator,
                ApplicationOptions.ApplicationType, validSubscriptions);
            var helpEvent = HelpHelper.CreateHelpEvent(libraryModelTarTol.GetType(), frm, "TE.htm");

            var handheldEventHelper = new HandheldEventHelper(new HandheldDeviceManagerInstanceGetter(), new VirtualHandheldHelperFactory());
            var tarTolShower = new TarTolShower(frm, new TarTolTargetInkEditorFactory(), new TarTolPaperEditorFactory(), new TarTolEditor.View.FrmTargetOverprintFactory(), new TarTolEditor.View.FrmTargetGrayBalanceFactory(),
                handheldEventHelper, instrumentOptions, currentSystemCalSpaceHolder, currentMeasurementConditionHolder, ats2INIFile);

            // A second, separate handheld helper is made for the name-and-color factory, while the
            // shower keeps its own.
            var handheldEventHelper2 = new HandheldEventHelper(new HandheldDeviceManagerInstanceGetter(), new VirtualHandheldHelperFactory());
            // This shower combines the model and the dialog shower, and the same instance is given
            // to both the ink creator and the controller.
            var goodItemNameInformationShower = new GoodItemNameInformationShower(libraryModelTarTol, tarTolShower);
            var nameAndColorDataFactoryCreator = new NameAndColorDataFactoryCreator();
            var capricornColorDataHelper = new CapricornColorDataHelper();
            var nameAndColorDataFactory = new NameAndColorDataFactory(connectionStatus, handheldEventHelper2, nameAndColorDataFactoryCreator, capricornColorDataHelper, opticsType,
                ats2INIFile, instrumentOptions, measurementOptions, currentSystemCalSpaceHolder, currentMeasurementConditionHolder, _applicationType);
            var targetColorUtility = new TargetColorUtility();
            var inkCreator = new InkCreator(nameAndColorDataFactory, goodItemNameInformationShower, targetColorUtility, ApplicationOptions.IsCapricorn(), connectionStatus, measurementMode, measureCapricornPaperInfoLauncher);
            // The support object supplies the UI factory, the import logic and the import
            // converter, so these are shared with any other editor built from the same support
            // object.
            var controllerTarTol = new LibraryControllerTarTol(pnlTarTolLibrary, actionsView, libraryModelTarTol, goodItemNameInformationShower, tarTolShower, helpEvent, new ShowerWaitDialog(frm), connectionStatus, inkCreator,
                nameAndColorDataFactory, targetFactorySupport.UIFactory, targetFactorySupport.TargetImportLogic, new ATSIICore.Targets.EditableTargetDeterminer(true),
                measureCapricornPaperInfoLauncher, measurementMode, ApplicationOptions.IsCapricorn(), ApplicationOptions.IsDensityOnly(), ats2INIFile, instrumentOptions, measurementOptions,
                targetFactorySupport.ImportTargetConverter, new PromptForSingleUnknownCalStandard(tarTolShower));
            // Calling Create again replaces the container's target creator.
            _libraryCreatorLauncherContainer.TargetCreator = controllerTarTol;
            return new IntelliTraxEditors.IntelliTraxEditorItem(pnlTarTolLibrary, controllerTarTol, helpEvent);
        }
    }
}
