/*
 * Assembles the color bar library editor. A reader for PDF files and a reader for CBL files are
 * combined into one reader, which the library model uses. The model, a named panel, a help event
 * and a dialog shower are then handed to a controller. The controller is stored on the shared
 * launcher container as both the color bar importer and the color bar creator, so other code
 * reaches this editor through that container. The panel, controller and help event are returned
 * together as one editor item.
 */
using ATSIICore;
using ATSIICore.DefaultSettings;
using ATSIICore.Editors;
using ATSIICore.Help;
using ATSIICore.Library;
using ATSIICore.Library.Model;
using ATSIICore.Util;
using ColorBar;
using ColorBarEditor;
using GenericGUI;
using LibraryUI;
using System.Windows.Forms;
using XRite.ColorEnumerations;
using XRite.Help.UI;
using XRite.Utility;
using XRite.Utility.Application;
using XRite.Utility.PDF;

namespace Editors.EditorFactories
{
    class ColorBarEditorFactory
    {
        private readonly LibraryCreatorLauncherContainer _libraryCreatorLauncherContainer;
        private readonly ApplicationLoader _appLoader;
        private readonly EApplicationType _applicationType;

        internal ColorBarEditorFactory(LibraryCreatorLauncherContainer libraryCreatorLauncherContainer, ApplicationLoader appLoader, EApplicationType applicationType)
        {
            _libraryCreatorLauncherContainer = libraryCreatorLauncherContainer;
            _appLoader = appLoader;
            _applicationType = applicationType;
        }

        internal IntelliTraxEditors.IntelliTraxEditorItem Create(Form frm, IEditorActionsView actionsView, IDefaultSettingsDataSource defaultSettingsDataSource, EIllumObs illumObs, EDensityStatus densityStatus, ATS2IniFile ats2INIFile, InstrumentOptions instrumentOptions, IMeasurementOptions measurementOptions, ICurrentSystemCalSpaceType currentSystemCalSpaceHolder, ICurrentMeasurementConditionHolder currentMeasurementConditionHolder)
        {
            // One factory instance serves both the CBL reader and the library model, so both work
            // from the same data source factory.
            var colorbarDataSourceFactory = new ColorBarDataSourceFactory();
            var pdfRectangleParser = new PdfRectangleParser();
            var rectangleFilter = new RectangleFilter();
            // The PDF chain is built from the bottom up. Patches feed segments, and segments feed
            // the color bar builder, which also takes the rectangle parser and filter. The PDF
            // reader then wraps that builder with cross-reference reading and stream creation.
            var patchBuilder = new PatchBuilder(new PatchFactory());
            var colorbarSegmentBuilder = new ColorbarSegmentBuilder(new ColorBarSegmentFactory(), patchBuilder, new ColorRectanglesUpdater());
            var pdfColorbarBuilder = new PdfColorbarBuilder(new ColorBarDefinitionFactory(), pdfRectangleParser, rectangleFilter, colorbarSegmentBuilder);
            var xRefReader = new XRefReader();
            var streamFactory = new StreamFactory();
            var sheetSizeShower = new SheetSizeShower();
            var pdfColorbarReader = new PdfColorbarReader(xRefReader, pdfColorbarBuilder, streamFactory, _appLoader.Shower, sheetSizeShower);
            var cblColorbarReader = new CblColorbarReader(colorbarDataSourceFactory);
            // The composed reader takes the CBL reader first and the PDF reader second, and the
            // model sees only this one reader.
            var composedColorbarReader = new ColorbarReader(cblColorbarReader, pdfColorbarReader);
            var colorBarLibraryModel = new ColorBarLibraryModel(colorbarDataSourceFactory, defaultSettingsDataSource, composedColorbarReader, illumObs, densityStatus, _applicationType, ApplicationOptions.IsBelrero(), ats2INIFile, new DefaultSystemCalSpaceType(measurementOptions, instrumentOptions, _applicationType));
            var pnlLibrary = new PnlLibrary { Name = "ColorbarEditor" };
            var helpEvent = HelpHelper.CreateHelpEvent(colorBarLibraryModel.GetType(), frm, "CBE.htm");
            var colorBarLibraryShower = new ColorBarLibraryShower(frm);
            var colorBarLibraryController = new ColorBarLibraryController(pnlLibrary, actionsView, colorBarLibraryModel, colorBarLibraryShower, helpEvent, ats2INIFile, instrumentOptions, measurementOptions, currentSystemCalSpaceHolder, currentMeasurementConditionHolder, _applicationType);

            // Both properties get the same controller, and each call to Create replaces whatever
            // the container held before.
            _libraryCreatorLauncherContainer.ColorbarImporter = colorBarLibraryController;
            _libraryCreatorLauncherContainer.ColorbarCreator = colorBarLibraryController;

            return new IntelliTraxEditors.IntelliTraxEditorItem(pnlLibrary, colorBarLibraryController, helpEvent);
        }
    }
}
