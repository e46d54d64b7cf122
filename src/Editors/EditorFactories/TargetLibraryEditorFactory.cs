/*
 * Builds the target library editor, which imports targets from MIF, CxF and XML sources. A library
 * model over an array serializer and a template target source is wrapped by a validator that both
 * the MIF and CxF import logics use. The three import logics go into one importer together with a
 * name prompter. The importer, a duplicate-library model and the shared support services are
 * passed to the controller, which is returned with the panel and help event as one editor item.
 * Nothing is registered on a launcher container.
 */
using ATSIICore;
using ATSIICore.ColorLibrary;
using ATSIICore.Data;
using ATSIICore.DefaultSettings;
using ATSIICore.Editors;
using ATSIICore.Help;
using ATSIICore.LegacyImport;
using ATSIICore.Library.Model;
using ATSIICore.Util;
using GenericGUI;
using LibraryUI;
using System.Collections.Generic;
using System.Windows.Forms;
using TargetLibrary;
using TargetLibrary.Data;
using TargetLibrary.Import;
using XRite.ColorEnumerations;
using XRite.Help.UI;
using XRite.Utility;
using XRite.Utility.Application;
using XRite.Utility.Cxf;
using XRite.Utility.CxF2;
using XRite.Utility.CxF3;

namespace Editors.EditorFactories
{
    class TargetLibraryEditorFactory
    {
        private readonly ApplicationLoader _appLoader;

        internal TargetLibraryEditorFactory(ApplicationLoader appLoader)
        {
            _appLoader = appLoader;
        }

        internal IntelliTraxEditors.IntelliTraxEditorItem Create(IWin32Window frm, IEditorActionsView actionsView, ColorDataSourceFactory factory, IDefaultSettingsDataSource defaultSettingsDataSource, EIllumObs illumObs,
            EDensityStatus densityStatus, ATS2IniFile ats2INIFile, InstrumentOptions instrumentOptions, IMeasurementOptions measurementOptions, TargetFactorySupport targetFactorySupport, IList<string> validSubscriptions)
        {
            var templateTargetDataSource = EditorFactoryUtility.CreateTemplateTargetDataSource(defaultSettingsDataSource, illumObs, densityStatus, targetFactorySupport.ValidPrintContrast);
            // This serializer handles arrays of targets and is shared by the model and the XML
            // import logic.
            var targetSerializer = new ATSIICore.Data.TargetSerializer<ATSIICore.Targets.Target[], ATSIICore.LegacyImport.Target[]>(new ATSIICore.LegacyImport.TargetSerializer<ATSIICore.LegacyImport.Target[], object>(EditorFactoryUtility.CreateDefaultTargetImportPreProcessor()));
            // The duplicate name checker gets its own template data source from a second helper
            // call, not the one given to the model.
            var checker = new ImportTargetDuplicateNameChecker(EditorFactoryUtility.CreateTemplateTargetDataSource(defaultSettingsDataSource, illumObs, densityStatus, targetFactorySupport.ValidPrintContrast), _appLoader.Shower);
            var configurationSettings = ConfigurationSettingsFactory.GetConfigurationSettings(ApplicationOptions.ApplicationType);
            // One unknown cal standard prompt is shared by both palette builders, the MIF logic,
            // the CxF parser and the duplicate library model. The XML logic gets its own new
            // prompt.
            var unknownCalStandardPrompt = new PromptForUnknownCalStandard(_appLoader.Shower);
            // Application information is built from this factory's type.
            var paletteBuilder = new CxfPaletteBuilder(new ApplicationInformation(GetType()), unknownCalStandardPrompt);
            var cxf3PaletteBuilder = new Cxf3PaletteBuilder(new ApplicationInformation(GetType()), unknownCalStandardPrompt);
            var libraryModel = new TargetLibraryModel(factory, templateTargetDataSource, illumObs, densityStatus, targetSerializer, configurationSettings, cxf3PaletteBuilder, targetFactorySupport.TargetImportLogic, ApplicationOptions.ApplicationType, validSubscriptions);
            var pnlLibrary = new PnlLibrary { Name = "TargetLibraryEditor" };
            var helpEvent = HelpHelper.CreateHelpEvent(libraryModel.GetType(), frm, "TLE.htm");
            // The validator wraps the model, the import logic, the converter and the duplicate
            // checker, and the same instance is used by both the MIF and CxF import logics.
            IMifAndCxfTargetValidator importSource = new MifAndCxfTargetValidator(libraryModel, targetFactorySupport.TargetImportLogic, targetFactorySupport.ImportTargetConverter, checker);
            // The import logics are passed in the order MIF, CxF, XML. The CxF logic takes both
            // palette builders and an exact-import helper built from the default settings and the
            // generator.
            var targetLibraryImporter = new TargetLibraryImporter(new ILibraryImportLogic[]
            {
                new MifLibraryImportLogic(targetFactorySupport.DefaultTargetGenerator, importSource, illumObs, densityStatus, unknownCalStandardPrompt),
                new CxfLibraryImportLogic(targetFactorySupport.DefaultTargetGenerator, new CxfParser(unknownCalStandardPrompt), paletteBuilder, cxf3PaletteBuilder, importSource, illumObs, densityStatus, new Cxf3ExactManagerImport(defaultSettingsDataSource, targetFactorySupport.DefaultTargetGenerator, new Cxf3ExactGrayBalanceImport())),
                new XmlLibraryImportLogic(targetSerializer, libraryModel, targetFactorySupport.TargetImportLogic, targetFactorySupport.ImportTargetConverter, checker, new PromptForUnknownCalStandard(_appLoader.Shower))
            }, _appLoader.Shower, configurationSettings, new TargetLibraryNamePrompter(frm, factory, illumObs, densityStatus, ApplicationOptions.ApplicationType));
            // Duplicating a library stores targets through a model that wraps the library model
            // and the import logic.
            var duplicateTargetLibraryModel = new DuplicateTargetLibraryModel(templateTargetDataSource, unknownCalStandardPrompt, targetFactorySupport.ImportTargetConverter, new StoreTargetsModel(libraryModel, targetFactorySupport.TargetImportLogic));
            var controller = new TargetLibraryController(pnlLibrary, actionsView, libraryModel, _appLoader.Shower, helpEvent, targetFactorySupport.UIFactory, targetLibraryImporter, ats2INIFile, instrumentOptions, measurementOptions, duplicateTargetLibraryModel);

            return new IntelliTraxEditors.IntelliTraxEditorItem(pnlLibrary, controller, helpEvent);
        }
    }
}
