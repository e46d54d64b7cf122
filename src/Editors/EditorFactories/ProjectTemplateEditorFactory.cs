/*
 * Builds the project template editor from a project data source factory, the database template
 * target data source and the caller's settings. The library model is paired with a panel, a help
 * event and a shower in a controller, which is returned as one editor item. Nothing is stored on a
 * launcher container.
 */
using ATSIICore;
using ATSIICore.Editors;
using ATSIICore.ColorLibrary;
using ATSIICore.Help;
using ATSIICore.Library;
using ATSIICore.Profiling;
using ATSIICore.Util;
using GenericGUI;
using JobData;
using LibraryUI;
using ProjectLibrary;
using System.Windows.Forms;
using XRite.Help.UI;
using XRite.Utility.Application;

namespace Editors.EditorFactories
{
    class ProjectTemplateEditorFactory
    {
        internal IntelliTraxEditors.IntelliTraxEditorItem Create(Form frm, IEditorActionsView actionsView, IConfigurationSettings configurationSettings, ATS2IniFile ats2INIFile, InstrumentOptions instrumentOptions,
            PressToolOptionsFromIniFile pressToolOptions, ColorDataSourceFactory colorDataSourceFactory, IDefaultSystemCalSpaceType defaultSystemCalSpaceType, EApplicationType applicationType)
        {
            var projectDataSourceFactory = new ProjectDataSourceFactory();
            var profilingTargetDataSourceFactory = new ProfilingTargetDataSourceFactory();
            var dbTemplateTargetDataSource = profilingTargetDataSourceFactory.GetDBTemplateTargetDataSource();
            // This current cal space value wraps a new default built from the press tool options
            // and the given application type. Only the controller gets it, while the model and the
            // controller both get the caller's default cal space type.
            var systemCalSpaceType = new EditorsCurrentSystemCalSpaceType(new DefaultSystemCalSpaceType(pressToolOptions, instrumentOptions, applicationType));
            var libraryModel = new ProjectLibraryModel(projectDataSourceFactory, dbTemplateTargetDataSource, configurationSettings, pressToolOptions, ats2INIFile, colorDataSourceFactory, defaultSystemCalSpaceType);
            var pnlLibrary = new PnlLibrary { Name = "ProjectEditor" };
            var helpEvent = HelpHelper.CreateHelpEvent(libraryModel.GetType(), frm, "JTE.htm");
            var controller = new ProjectLibraryController(pnlLibrary, actionsView, libraryModel, new ProjectLibraryShower(frm), helpEvent, configurationSettings, ats2INIFile, instrumentOptions, pressToolOptions, systemCalSpaceType, defaultSystemCalSpaceType);

            return new IntelliTraxEditors.IntelliTraxEditorItem(pnlLibrary, controller, helpEvent);
        }
    }
}
