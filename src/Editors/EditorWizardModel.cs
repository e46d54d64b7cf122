/*
 * Drives a step-by-step wizard that builds a project template by setting its name, press, paper,
 * inks and color bar, then saving it. One Project object holds every choice, and a Press object is
 * loaded lazily from the project's press name and cached. The cache is reset whenever the press
 * name changes, a project is loaded or created, or the project is cleared. Step order, titles,
 * instructions and completeness checks all branch on IsPerfectingPress, which adds back-side steps
 * for paper, inks and color bar. SaveProject validates the front side, then the back side, turns
 * validation exceptions into ApplicationExceptions with localized messages, and stores the project
 * only if none are thrown.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ATSIICore;
using ATSIICore.ColorLibrary;
using ATSIICore.Inks;
using ATSIICore.Library;
using ColorBar;
using IntelliTraxEditors.Resources;
using JobData;
using JobTypeLibrary;
using PressInterface;
using PressLibrary.Data;
using Handheld;
using ProjectEditor;
using XRite.ColorContainer;
using XRite.ColorEnumerations;

namespace Editors
{
    public class EditorWizardModel : IEditorWizardModel
    {
        /// <summary>
        /// Collaborators supplied by the constructor. Lists and loads go through the data sources,
        /// and the create and import dialogs go through the launcher container.
        /// </summary>
        private readonly ProjectFactory _projectFactory;
        private readonly PressDataSource _pressDataSource;
        private readonly ProjectDataSource _projectDataSource;
        private readonly ColorDataSource _colorDataSource;
        private readonly ColorBarDataSource _colorbarDataSource;
        private readonly ProjectEditorHelper _projectEditorHelper;
        private readonly LibraryCreatorLauncherContainer _creatorLauncherContainer;
        private readonly IATS2IniFile _ats2IniFile;

        /// <summary>
        /// The template being edited. It is null only after ClearExistingProject, and most members
        /// read it without a null check.
        /// </summary>
        private Project _project;
        /// <summary>
        /// Only InitWizard, IncrementWizardStep and DecrementWizardStep change the step. Loading or
        /// clearing a project leaves it as it is.
        /// </summary>
        private EEditorWizardStep _currentWizardStep;
        private bool _isExitApplicationOnExit;
        /// <summary>
        /// Cache for LoadSelectedPress. Anything that can change the project's press name must set
        /// this back to null so the next read reloads it.
        /// </summary>
        private Press _selectedPress;

        /// <summary>
        /// Assigns the dependencies before calling InitWizard, because InitWizard uses
        /// _projectFactory to create the first project.
        /// </summary>
        public EditorWizardModel(ProjectFactory projectFactory, PressDataSource pressDataSource,
                                 ProjectDataSource projectDataSource, ColorDataSource colorDataSource,
                                 ColorBarDataSource colorbarDataSource, ProjectEditorHelper projectEditorHelper,
                                 LibraryCreatorLauncherContainer creatorLauncherContainer,
                                 IATS2IniFile ats2IniFile)
        {
            _projectFactory = projectFactory;
            _pressDataSource = pressDataSource;
            _projectDataSource = projectDataSource;
            _colorDataSource = colorDataSource;
            _colorbarDataSource = colorbarDataSource;
            _projectEditorHelper = projectEditorHelper;
            _creatorLauncherContainer = creatorLauncherContainer;
            _ats2IniFile = ats2IniFile;

            _isExitApplicationOnExit = false;
            _selectedPress = null;

            InitWizard();
        }

        /// <summary>
        /// Leaves _project null. Members such as SetProjectInk, IsPerfectingPress and SaveProject
        /// then throw NullReferenceException until UpdateProjectName, LoadProjectTemplate or
        /// InitWizard sets a project again. The current step is not reset.
        /// </summary>
        public void ClearExistingProject()
        {
            _project = null;
            _selectedPress = null;
        }

        /// <summary>
        /// Starts over with a new factory project and the first step, and discards any unsaved
        /// edits to the previous project.
        /// </summary>
        public void InitWizard()
        {
            _project = _projectFactory.CreateProject();
            _currentWizardStep = EEditorWizardStep.ProjectTemplate;
            _selectedPress = null;
        }

        public EEditorWizardStep CurrentStep
        {
            get { return _currentWizardStep; }
        }


        /// <summary>
        /// The strings passed to GetLocalizedString are resource keys. Paper and color bar steps
        /// share one title for both sides, and only the ink steps tell top from bottom. Unknown
        /// steps get an empty title.
        /// </summary>
        public string GetTitleFor(EEditorWizardStep editorWizardStep)
        {
            switch (editorWizardStep)
            {
                case EEditorWizardStep.Colorbar:
                    return GetLocalizedString("Project Template Wizard - Color Bar");
                case EEditorWizardStep.ColorbarBack:
                    return GetLocalizedString("Project Template Wizard - Color Bar");
                case EEditorWizardStep.Finish:
                    return GetLocalizedString("Project Template Wizard - Finished");
                case EEditorWizardStep.Paper:
                    return GetLocalizedString("Project Template Wizard - Paper");
                case EEditorWizardStep.PaperBack:
                    return GetLocalizedString("Project Template Wizard - Paper");
                case EEditorWizardStep.Press:
                    return GetLocalizedString("Project Template Wizard - Press");
                case EEditorWizardStep.ProjectTemplate:
                    return GetLocalizedString("Project Template Wizard - Name");
                // Before a press is chosen, IsPerfectingPress is false, so this shows the
                // one-sided "Inks" title.
                case EEditorWizardStep.SelectInks:
                    if (IsPerfectingPress())
                        return GetLocalizedString("Project Template Wizard - Top Inks");
                    return GetLocalizedString("Project Template Wizard - Inks");
                case EEditorWizardStep.SelectInksBack:
                    return GetLocalizedString("Project Template Wizard - Bottom Inks");
                default:
                    return "";
            }
        }

        public string GetInstructionsFor(EEditorWizardStep editorWizardStep)
        {
            switch (editorWizardStep)
            {
                // Front-side steps use "top side" wording only when the press is perfecting. The
                // back-side steps are reached only on a perfecting press, so they always say
                // "bottom side".
                case EEditorWizardStep.Colorbar:
                    if (IsPerfectingPress())
                        return GetLocalizedString("Select, create or import a color bar for the top side of this project template.");
                    return GetLocalizedString("Select, create or import a color bar for this project template.");
                case EEditorWizardStep.ColorbarBack:
                    return GetLocalizedString("Select, create or import a color bar for the bottom side of this project template.");
                case EEditorWizardStep.Finish:
                    // Puts the trimmed template name into the message. GetProjectTemplateName
                    // yields an empty string if no project or name is set.
                    return string.Format(GetLocalizedString("The project template, '{0}', was successfully completed.  Click 'Restart Wizard' to create or edit another project template, or click 'Exit' to close the Editors application."), GetProjectTemplateName());
                case EEditorWizardStep.Paper:
                    if (IsPerfectingPress())
                        return GetLocalizedString("Select or create the paper for the top side of this project template.");
                    return GetLocalizedString("Select or create the paper for the this project template.");
                case EEditorWizardStep.PaperBack:
                    return GetLocalizedString("Select or create the paper for the bottom side of this project template.");
                case EEditorWizardStep.Press:
                    return GetLocalizedString("Select or create a press for the this project template.");
                case EEditorWizardStep.ProjectTemplate:
                    return GetLocalizedString("Enter a name for a new project template or select an existing project template.");
                case EEditorWizardStep.SelectInks:
                    return GetLocalizedString("Click on a printing unit to modify the ink for that printing unit.  Modify the selected printing unit by selecting an existing ink or creating a new ink.  Click 'Empty' to clear the selected printing unit of any ink.");
                case EEditorWizardStep.SelectInksBack:
                    return GetLocalizedString("Click on a printing unit to modify the ink for that printing unit.  Modify the selected printing unit by selecting an existing ink or creating a new ink.  Click 'Empty' to clear the selected printing unit of any ink.");
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Only the selection steps Press, Paper, PaperBack, Colorbar and ColorbarBack get a
        /// "Create..." label. Every other step, including unknown values, returns an empty string.
        /// </summary>
        public string GetActionTextFor(EEditorWizardStep editorWizardStep)
        {
            switch (editorWizardStep)
            {
                case EEditorWizardStep.Colorbar:
                    return GetLocalizedString("Create...");
                case EEditorWizardStep.ColorbarBack:
                    return GetLocalizedString("Create...");
                case EEditorWizardStep.Finish:
                    return string.Empty;
                case EEditorWizardStep.Paper:
                    return GetLocalizedString("Create...");
                case EEditorWizardStep.PaperBack:
                    return GetLocalizedString("Create...");
                case EEditorWizardStep.Press:
                    return GetLocalizedString("Create...");
                case EEditorWizardStep.ProjectTemplate:
                    return string.Empty;
                case EEditorWizardStep.SelectInks:
                    return string.Empty;
                case EEditorWizardStep.SelectInksBack:
                    return string.Empty;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Only the two color bar steps have a second action, which matches the import done by
        /// ImportColorbar.
        /// </summary>
        public string GetSecondaryActionTextFor(EEditorWizardStep editorWizardStep)
        {
            if ((editorWizardStep == EEditorWizardStep.Colorbar) || (editorWizardStep == EEditorWizardStep.ColorbarBack))
                return GetLocalizedString("Import...");

            return string.Empty;
        }


        /// <summary>
        /// Rejects null and names that are empty after trimming. For example, "   " is invalid and
        /// " Job " is valid.
        /// </summary>
        public bool IsProjectNameValid(string projectName)
        {
            if (projectName == null)
                return false;

            return !(string.Empty.Equals(projectName.Trim()));
        }

        /// <summary>
        /// Trims before comparing, in the same way UpdateProjectName stores the name, so " Job1 "
        /// matches a stored "Job1". Null or empty returns false without a lookup, but a
        /// whitespace-only name is trimmed to "" and then looked up.
        /// </summary>
        public bool DoesProjectNameAlreadyExist(string projectName)
        {
            if ((string.IsNullOrEmpty(projectName)))
                return false;

            return _projectDataSource.ListProjectNames().Contains(projectName.Trim());
        }

        /// <summary>
        /// Keeps the library and ink-name entries for an inkwell in step. If either argument is
        /// empty, both entries are set to null, so an inkwell is either fully set or fully empty.
        /// The index is not range-checked against the project's collections.
        /// </summary>
        public void SetProjectInk(int inkwellIndex, bool isFront,
                                  string name, string library)
        {
            if (isFront)
            {
                if (string.IsNullOrEmpty(name) || string.IsNullOrEmpty(library))
                {
                    _project.ArrStrFrontColorLibraryNames[inkwellIndex] = null;
                    _project.ArrStrFrontInkColorNames[inkwellIndex] = null;
                }
                else
                {
                    _project.ArrStrFrontColorLibraryNames[inkwellIndex] = library;
                    _project.ArrStrFrontInkColorNames[inkwellIndex] = name;    
                }
            }
            else
            {
                if (string.IsNullOrEmpty(name) || string.IsNullOrEmpty(library))
                {
                    _project.ArrStrBackColorLibraryNames[inkwellIndex]= null;
                    _project.ArrStrBackInkColorNames[inkwellIndex] = null;
                }
                else
                {
                    _project.ArrStrBackColorLibraryNames[inkwellIndex] = library;
                    _project.ArrStrBackInkColorNames[inkwellIndex] = name;
                }
            }
        }

        /// <summary>
        /// Front-side read of the pair stored by SetProjectInk. It returns null when the unit is
        /// empty.
        /// </summary>
        public TargetNameAndLibraryPair GetProjectInk(int inkIndex)
        {
            return GetProjectInk(inkIndex, true);
        }

        public TargetNameAndLibraryPair GetProjectInkBack(int inkIndex)
        {
            return GetProjectInk(inkIndex, false);
        }

        /// <summary>
        /// Returns true as soon as one front inkwell has a non-empty ink name. Library names are
        /// not checked, which relies on SetProjectInk clearing the name whenever the library is
        /// empty.
        /// </summary>
        public bool AreEnoughInkUnitsFilled()
        {
            foreach (string inkName in _project.ArrStrFrontInkColorNames)
            {
                if (!string.IsNullOrEmpty(inkName))
                    return true;
            }

            return false;            
        }

        /// <summary>
        /// Back-side counterpart. It is only required by AreInksSelected on a perfecting press.
        /// </summary>
        public bool AreEnoughInkUnitsFilledBack()
        {
            foreach (string inkName in _project.ArrStrBackInkColorNames)
            {
                if (!string.IsNullOrEmpty(inkName))
                    return true;
            }

            return false;
        }

        /// <summary>
        /// May trigger the first press load. It returns 0 when no press name is set or the data
        /// source returned no press.
        /// </summary>
        public int NumberOfFrontInkwells
        {
            get
            {
                Press press = LoadSelectedPress();
                if (press == null)
                    return 0;

                return InkUnitHelper.GetNumberOfFrontInkUnits(press);
            }
        }

        public int NumberOfBackInkwells
        {
            get
            {
                Press press = LoadSelectedPress();
                if (press == null)
                    return 0;

                return InkUnitHelper.GetNumberOfBackInkUnits(press);
            }
        }

        /// <summary>
        /// Not cached here: each get and set goes straight to the ini file, so the setting persists
        /// across runs.
        /// </summary>
        public bool LaunchWizardOnStartup
        {
            get { return _ats2IniFile.IsLaunchEditorsTutorialOnStartup(); }
            set { _ats2IniFile.SetLaunchEditorsTutorialOnStartup(value); }
        }

        /// <summary>
        /// Recreates a project if ClearExistingProject left none. A null projectName throws from
        /// Trim.
        /// </summary>
        public void UpdateProjectName(string projectName)
        {
            if (_project == null)
                _project = _projectFactory.CreateProject();

            _project.StrName = projectName.Trim();
        }

        /// <summary>
        /// Moves forward through ProjectTemplate, Press, Paper, PaperBack, SelectInks,
        /// SelectInksBack, Colorbar, ColorbarBack and Finish. The three Back steps are skipped
        /// unless the press is perfecting. For example, a non-perfecting project goes from Paper to
        /// SelectInks, then Colorbar, then Finish. Finish has no case, so incrementing there does
        /// nothing.
        /// </summary>
        public void IncrementWizardStep()
        {
            switch (CurrentStep)
            {
                case EEditorWizardStep.ProjectTemplate:
                    _currentWizardStep = EEditorWizardStep.Press;
                    break;
                case EEditorWizardStep.Press:
                    _currentWizardStep = EEditorWizardStep.Paper;
                    break;
                case EEditorWizardStep.Paper:
                    // The perfecting test runs at the moment of stepping, so changing the press on
                    // the Press step changes which later steps appear.
                    if (IsPerfectingPress())
                        _currentWizardStep = EEditorWizardStep.PaperBack;
                    else
                        _currentWizardStep = EEditorWizardStep.SelectInks;
                    break;
                case EEditorWizardStep.PaperBack:
                    _currentWizardStep = EEditorWizardStep.SelectInks;
                    break;
                case EEditorWizardStep.SelectInks:
                    if (IsPerfectingPress())
                        _currentWizardStep = EEditorWizardStep.SelectInksBack;
                    else
                        _currentWizardStep = EEditorWizardStep.Colorbar;
                    break;
                case EEditorWizardStep.SelectInksBack:
                    _currentWizardStep = EEditorWizardStep.Colorbar;
                    break;
                case EEditorWizardStep.Colorbar:
                    if (IsPerfectingPress())
                        _currentWizardStep = EEditorWizardStep.ColorbarBack;
                    else
                        _currentWizardStep = EEditorWizardStep.Finish;
                    break;
                case EEditorWizardStep.ColorbarBack:
                    _currentWizardStep = EEditorWizardStep.Finish;
                    break;
            }
        }

        /// <summary>
        /// Mirrors IncrementWizardStep with the same perfecting checks. ProjectTemplate has no
        /// case, so stepping back from the first step does nothing.
        /// </summary>
        public void DecrementWizardStep()
        {
            switch (CurrentStep)
            {
                case EEditorWizardStep.Finish:
                    // Going back from Finish on a perfecting press lands on the back color bar,
                    // because that is the last step the forward path visited.
                    if (IsPerfectingPress())
                        _currentWizardStep = EEditorWizardStep.ColorbarBack;
                    else
                        _currentWizardStep = EEditorWizardStep.Colorbar;
                    break;
                case EEditorWizardStep.ColorbarBack:
                    _currentWizardStep = EEditorWizardStep.Colorbar;
                    break;                    
                case EEditorWizardStep.Colorbar:
                    if (IsPerfectingPress())
                        _currentWizardStep = EEditorWizardStep.SelectInksBack;
                    else
                        _currentWizardStep = EEditorWizardStep.SelectInks;
                    break;
                case EEditorWizardStep.SelectInksBack:
                    _currentWizardStep = EEditorWizardStep.SelectInks;
                    break;                    
                case EEditorWizardStep.SelectInks:
                    if (IsPerfectingPress())
                        _currentWizardStep = EEditorWizardStep.PaperBack;
                    else
                        _currentWizardStep = EEditorWizardStep.Paper;
                    break;                    
                case EEditorWizardStep.PaperBack:
                    _currentWizardStep = EEditorWizardStep.Paper;
                    break;                    
                case EEditorWizardStep.Paper:
                    _currentWizardStep = EEditorWizardStep.Press;
                    break;                    
                case EEditorWizardStep.Press:
                    _currentWizardStep = EEditorWizardStep.ProjectTemplate;
                    break;
            }
        }

        /// <summary>
        /// The setter clears the cached press before storing the new name. Without that,
        /// LoadSelectedPress would keep returning the old press, and the perfecting test and
        /// inkwell counts would describe the wrong press.
        /// </summary>
        public string ProjectPressName
        {
            get { return _project.StrPress; }
            set 
            { 
                _selectedPress = null;
                _project.StrPress = value; 
            }
        }

        /// <summary>
        /// Returns true for SheetFed, Sheetfed_Perfected and Web presses. It returns false for
        /// Other and any other type, when no press name is set, or when the press could not be
        /// loaded. Every wizard branch on two-sidedness goes through this method.
        /// </summary>
        public bool IsPerfectingPress()
        {
            if ((string.IsNullOrEmpty(_project.StrPress)))
                return false;

            Press press = LoadSelectedPress();
            if (press != null)
            {
                switch (press.GetPressType())
                {
                    case EPressType.SheetFed:
                    case EPressType.Sheetfed_Perfected:
                        return true;
                    default:
                        // Of the remaining press types, only Web yields true here.
                        return (EPressType.Web == press.GetPressType());
                }
            }

            return false;
        }

        /// <summary>
        /// Returns null unless both the paper name and its library are set, so a half-filled pair
        /// reads as no paper.
        /// </summary>
        public TargetNameAndLibraryPair ProjectPaper
        {
            get 
            {

                if ((string.IsNullOrEmpty(_project.StrPaperReflColName))
                    || (string.IsNullOrEmpty(_project.StrPaperReflLibName)))
                    return null;

                return new TargetNameAndLibraryPair(_project.StrPaperReflColName, 
                                                    _project.StrPaperReflLibName); 
            }
        }

        /// <summary>
        /// Stores both values as given, without trimming or checks. IsPaperSelected and
        /// ProjectPaper decide later whether the pair counts as chosen.
        /// </summary>
        public void SetProjectPaper(string name, string libraryName)
        {
            _project.StrPaperReflColName = name;
            _project.StrPaperReflLibName = libraryName;
        }

        /// <summary>
        /// Back-side paper, read the same way as ProjectPaper from the back paper fields.
        /// </summary>
        public TargetNameAndLibraryPair ProjectPaperBack
        {
            get
            {

                if ((string.IsNullOrEmpty(_project.StrBackPaperReflColName))
                    || (string.IsNullOrEmpty(_project.StrBackPaperReflLibName)))
                    return null;

                return new TargetNameAndLibraryPair(_project.StrBackPaperReflColName,
                                                    _project.StrBackPaperReflLibName);
            }
        }

        public void SetProjectPaperBack(string name, string libraryName)
        {
            _project.StrBackPaperReflColName = name;
            _project.StrBackPaperReflLibName = libraryName;
        }

        /// <summary>
        /// The front color bar is kept in the project's front-bottom color bar field, and the back
        /// one in the back-bottom field. No other color bar fields are touched.
        /// </summary>
        public string ProjectColorbar
        {
            get { return _project.StrColorBarFrontBottom; }
            set {_project.StrColorBarFrontBottom = value;}
        }

        public string ProjectColorbarBack
        {
            get { return _project.StrColorBarBackBottom; }
            set { _project.StrColorBarBackBottom = value; }
        }

        /// <summary>
        /// Copies the names into a new list and sorts it, so callers get an ordered list they can
        /// change freely.
        /// </summary>
        public List<string> GetProjectTemplateList()
        {
            var projectNames = new List<string>();
            foreach (var projectName in _projectDataSource.ListProjectNames())
            {
                projectNames.Add(projectName);
            }

            projectNames.Sort();
            return projectNames;
        }

        public List<string> GetPressList()
        {
            var pressNames = new List<string>();
            foreach (var pressName in _pressDataSource.ListPressNames())
            {
                pressNames.Add(pressName);
            }

            pressNames.Sort();
            return pressNames;
        }

        /// <summary>
        /// The sorted order is relied on by CreatePaper and CreateInk, which map a selected index
        /// back to a library name through this same list.
        /// </summary>
        public List<string> GetTargetLibraryList()
        {
            var targetLibraryNames = new List<string>();
            foreach (TemplateColorGroup templateColorGroup in _colorDataSource.ListColorGroups())
            {
                targetLibraryNames.Add(templateColorGroup.Name);
            }

            targetLibraryNames.Sort();
            return targetLibraryNames;
        }

        /// <summary>
        /// A null or empty library gives an empty list without querying the data source. Otherwise
        /// it sorts the paper names and loads each one separately, so N papers cost N
        /// LoadTargetColor calls.
        /// </summary>
        public List<IColorContainer> GetAvailablePapersForLibrary(string libraryName)
        {
            var papers = new List<IColorContainer>();

            if (!string.IsNullOrEmpty(libraryName))
            {
                var paperNames = _colorDataSource.ListTargetColorNames(libraryName, EPatchType.Paper);
                paperNames.Sort();
                foreach (string paperName in paperNames)
                    papers.Add(_colorDataSource.LoadTargetColor(paperName, libraryName));
            }

            return papers;
        }

        /// <summary>
        /// Unlike the paper lookup, this has no guard on an empty library name, which is passed
        /// straight to the data source.
        /// </summary>
        public List<IColorContainer> GetTargetInksForLibrary(string library)
        {
            var inks = new List<IColorContainer>();            
            var inkNames = _colorDataSource.ListTargetColorNames(library, EPatchType.TargetInk);
            inkNames.Sort();
            foreach (string inkName in inkNames)
                inks.Add(_colorDataSource.LoadTargetColor(inkName, library));
            
            return inks;
        }

        /// <summary>
        /// Sorted copy of the stored color bar names, used for the selection steps and as the
        /// source of ProjectColorbar values.
        /// </summary>
        public List<string> GetColorbarList()
        {
            var colorbarNames = new List<string>();
            foreach (var colorbarName in _colorbarDataSource.ListColorBarNames())
            {
                colorbarNames.Add(colorbarName);
            }

            colorbarNames.Sort();
            return colorbarNames;
        }

        /// <summary>
        /// Only stored here. It starts false in the constructor.
        /// </summary>
        public bool ExitApplicationOnExit
        {
            get { return _isExitApplicationOnExit; }
            set { _isExitApplicationOnExit = value; }
        }

        /// <summary>
        /// Maps a zero-based inkwell index to the printing-unit number shown for that side, or 0
        /// when the index is past the side's unit count. On SheetFed the front side is shifted by
        /// TumblerLocation, and on Sheetfed_Perfected the back side is. For example, with a tumbler
        /// location of 4, front index 0 on a SheetFed press shows as unit 5. Throws if no press is
        /// selected, because the press is dereferenced without a null check.
        /// </summary>
        public int GetInkUnitDescription(int inkwellIndex, bool isFront)
        {
            Press press = LoadSelectedPress();
            switch (press.GetPressType())
            {
                case EPressType.Other:
                    // On an Other press, only the front side has units, counted by GetInkUnits.
                    // For example, with 4 units, index 3 shows as 4 and index 4 shows as 0, and
                    // every back index shows as 0.
                    return (isFront && (inkwellIndex < press.GetInkUnits())) ? (inkwellIndex + 1) : 0;
                case EPressType.SheetFed:
                    if (isFront)
                    {
                        var inkUnits = InkUnitHelper.GetNumberOfFrontInkUnits(press);
                        // Casts the press to PressPerfected to read TumblerLocation, so a SheetFed
                        // press object that is not a PressPerfected throws InvalidCastException.
                        // The back side of a SheetFed press is numbered from 1 without a shift.
                        return (inkwellIndex < inkUnits) ? ((inkwellIndex + ((PressPerfected)press).TumblerLocation) + 1) : 0;
                    }
                    else
                    {
                        var numberOfInks = InkUnitHelper.GetNumberOfBackInkUnits(press);
                        return (inkwellIndex < numberOfInks) ? (inkwellIndex + 1) : 0;
                    }
                case EPressType.Sheetfed_Perfected:
                    if (isFront)
                    {
                        var inkUnits = InkUnitHelper.GetNumberOfFrontInkUnits(press);
                        return (inkwellIndex < inkUnits) ? (inkwellIndex + 1) : 0;
                    }
                    else
                    {
                        var numberOfInks = InkUnitHelper.GetNumberOfBackInkUnits(press);
                        // Here the back side is shifted instead. For example, with a tumbler
                        // location of 4, back index 1 shows as unit 6, and the front side is
                        // numbered plainly from 1.
                        return (inkwellIndex < numberOfInks) ? (inkwellIndex + ((PressPerfected)press).TumblerLocation) + 1 : 0;
                    }
                // On Web presses, both sides are numbered from 1 with no tumbler offset.
                case EPressType.Web:
                    if (isFront)
                    {
                        var inkUnits = InkUnitHelper.GetNumberOfFrontInkUnits(press);
                        return (inkwellIndex < inkUnits) ? (inkwellIndex + 1) : 0;
                    }
                    else
                    {
                        var numberOfInks = InkUnitHelper.GetNumberOfBackInkUnits(press);
                        return (inkwellIndex < numberOfInks) ? (inkwellIndex + 1) : 0;
                    }
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Reads the name and library at the index directly, so the index must lie within the
        /// project's ink collections for that side.
        /// </summary>
        public Color GetInkColor(int inkwellIndex, bool isFront)
        {
            return isFront ? GetInkColor(_project.ArrStrFrontInkColorNames[inkwellIndex], _project.ArrStrFrontColorLibraryNames[inkwellIndex])
                            : GetInkColor(_project.ArrStrBackInkColorNames[inkwellIndex], _project.ArrStrBackColorLibraryNames[inkwellIndex]);
        }

        /// <summary>
        /// Returns Color.Empty when either name is missing or the data source has no such ink, so
        /// an empty unit and an unknown ink look the same.
        /// </summary>
        private Color GetInkColor(string colorName, string colorLibrary)
        {
            if ((string.IsNullOrEmpty(colorName)) || (string.IsNullOrEmpty(colorLibrary)))
                return Color.Empty;

            Ink ink = _colorDataSource.LoadInk(colorLibrary, colorName);
            if (ink != null)
                return ink.GetColor();

            return Color.Empty;
        }

        /// <summary>
        /// Never returns null. A missing project or an empty name both become an empty string.
        /// </summary>
        public string GetProjectTemplateName()
        {
            if ((_project == null) || (string.IsNullOrEmpty(_project.StrName)))
                return string.Empty;

            return _project.StrName;
        }

        public bool IsProjectTemplateNameAvailable()
        {
            return ((_project != null) && (!string.IsNullOrEmpty(_project.StrName)));            
        }

        public bool IsPressSelected()
        {
            return ((_project != null) && (!(string.IsNullOrEmpty(_project.StrPress))));
        }

        public bool IsPaperSelected(bool isFront)
        {
            if (isFront)
                return ((_project != null) && (!(string.IsNullOrEmpty(_project.StrPaperReflColName))) && (!(string.IsNullOrEmpty(_project.StrPaperReflLibName))));
            else
                return ((_project != null) && (!(string.IsNullOrEmpty(_project.StrBackPaperReflColName))) && (!(string.IsNullOrEmpty(_project.StrBackPaperReflLibName))));
        }

        /// <summary>
        /// Requires at least one front ink, and at least one back ink as well when the press is
        /// perfecting. The front check runs first, so the press is not consulted when the front is
        /// empty.
        /// </summary>
        public bool AreInksSelected()
        {
            if (AreEnoughInkUnitsFilled())
            {
                if (IsPerfectingPress() && (!(AreEnoughInkUnitsFilledBack())))
                {
                    return false;
                }
                return true;
            }
            return false;

        }

        /// <summary>
        /// Checks the same front-bottom and back-bottom fields that ProjectColorbar and
        /// ProjectColorbarBack write.
        /// </summary>
        public bool IsColorbarSelected(bool isFront)
        {   
            if (isFront)
                return ((_project != null) && (!(string.IsNullOrEmpty(_project.StrColorBarFrontBottom))));
            else
                return ((_project != null) && (!(string.IsNullOrEmpty(_project.StrColorBarBackBottom))));
        }

        /// <summary>
        /// Front paper is always required, and back paper only on a perfecting press.
        /// </summary>
        public bool IsPaperSelectionComplete()
        {
            if (!IsPaperSelected(true)) return false;
            if (IsPerfectingPress() && (!IsPaperSelected(false))) return false;

            return true;
        }

        /// <summary>
        /// Same rule as paper: front color bar always, back color bar only when the press is
        /// perfecting.
        /// </summary>
        public bool IsColorbarSelectionComplete()
        {
            if (!IsColorbarSelected(true)) return false;
            if (IsPerfectingPress() && (!IsColorbarSelected(false))) return false;

            return true;
        }

        /// <summary>
        /// Evaluates the perfecting test once and passes it to the validators, so all of them treat
        /// the press the same way. Checks run in the order front paper, front inks, back paper,
        /// back inks. The first one that throws stops the save before StoreProject. Validators that
        /// adjust density status and illuminant or observer settings change _project, and that
        /// changed project is what gets stored.
        /// </summary>
        public void SaveProject()
        {
            var perfectedPress = IsPerfectingPress();
            ValidateFrontPaperValues(perfectedPress);
            ValidateFrontInkwells(perfectedPress);

            if (perfectedPress)
            {
                ValidateBackPaperValues();
                ValidateBackInkwells();
            }

            _projectDataSource.StoreProject(_project);
        }

        /// <summary>
        /// Replaces the edited project and drops the cached press, because the loaded project may
        /// name a different press. The wizard step is left unchanged.
        /// </summary>
        public void LoadProjectTemplate(string projectTemplateName)
        {
            _project = _projectDataSource.LoadProject(projectTemplateName);
            _selectedPress = null;
        }


        /// <summary>
        /// Returns whatever name the press creator reports, without turning an empty result into
        /// null as the color bar methods do.
        /// </summary>
        public string CreatePress(IWin32Window owner)
        {
            return _creatorLauncherContainer.PressCreator.LaunchCreateSequence(owner);
        }

        /// <summary>
        /// Resolves the library by indexing the freshly sorted GetTargetLibraryList with the same
        /// index given to the creator. For example, with libraries "Std" and "Alt", index 0 is
        /// "Alt". An empty paper name returns null, and an index outside the list throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public TargetNameAndLibraryPair CreatePaper(IWin32Window owner, int selectedPaperLibraryIndex)
        {
            var paperName = _creatorLauncherContainer.TargetCreator.LaunchPaperCreateSequence(owner, selectedPaperLibraryIndex);
            if (string.IsNullOrEmpty(paperName))
                return null;

            return new TargetNameAndLibraryPair(paperName, GetTargetLibraryList()[selectedPaperLibraryIndex]);
        }

        /// <summary>
        /// Same index-to-library mapping as CreatePaper, but it launches the solid ink creator.
        /// </summary>
        public TargetNameAndLibraryPair CreateInk(IWin32Window owner, int selectedTargetLibraryIndex)
        {
            var solidInkName = _creatorLauncherContainer.TargetCreator.LaunchSolidInkCreateSequence(owner, selectedTargetLibraryIndex);
            if (string.IsNullOrEmpty(solidInkName))
                return null;

            return new TargetNameAndLibraryPair(solidInkName, GetTargetLibraryList()[selectedTargetLibraryIndex]);
        }

        /// <summary>
        /// Turns an empty name from the importer into null, so callers only need to test for null.
        /// </summary>
        public string ImportColorbar(IWin32Window owner)
        {
            var colorbarName = _creatorLauncherContainer.ColorbarImporter.LaunchImportColorbarSequence(owner);
            if (string.IsNullOrEmpty(colorbarName))
                return null;

            return colorbarName;
        }

        /// <summary>
        /// Same null normalisation as ImportColorbar, for newly created color bars.
        /// </summary>
        public string CreateColorbar(IWin32Window owner)
        {
            var colorbarName = _creatorLauncherContainer.ColorbarCreator.LaunchCreateSequence(owner);
            if (string.IsNullOrEmpty(colorbarName))
                return null;

            return colorbarName;
        }

        /// <summary>
        /// Shared by GetProjectInk and GetProjectInkBack. It returns null if either the name or the
        /// library at the index is empty.
        /// </summary>
        private TargetNameAndLibraryPair GetProjectInk(int colorIndex, bool isFront)
        {
            string colorName;
            string colorLibrary;

            if (isFront)
            {
                colorName = _project.ArrStrFrontInkColorNames[colorIndex];
                colorLibrary = _project.ArrStrFrontColorLibraryNames[colorIndex];
            }
            else
            {
                colorName = _project.ArrStrBackInkColorNames[colorIndex];
                colorLibrary = _project.ArrStrBackColorLibraryNames[colorIndex];
            }

            if ((string.IsNullOrEmpty(colorName)) || (string.IsNullOrEmpty(colorLibrary)))
                return null;

            return new TargetNameAndLibraryPair(colorName, colorLibrary);
        }

        /// <summary>
        /// The argument is the lookup key. Most keys are the English text itself, while the
        /// cal-space and measurement-condition keys are identifiers such as
        /// "InvalidTargetCalSpaceXRGA".
        /// </summary>
        private static string GetLocalizedString(string localizeKey)
        {
            return ResourceBundleIntelliTraxEditors.GetResourceBundleIntelliTraxEditors().GetString(localizeKey);
        }

        /// <summary>
        /// Loads the press by name only on the first request after the cache is reset. A null
        /// result is not cached, so every later call tries the load again.
        /// </summary>
        private Press LoadSelectedPress()
        {
            if (string.IsNullOrEmpty(_project.StrPress))
                return null;

            if (_selectedPress == null)
            {
                _selectedPress = _pressDataSource.LoadPress(_project.StrPress);
            }

            return _selectedPress;
        }

        /// <summary>
        /// Turns front ink validation failures into ApplicationExceptions with localized messages.
        /// An illuminant, observer or density-status mismatch is not fatal if the project can be
        /// switched to common target settings. In that case the exception is swallowed and the ink
        /// validation is not run again.
        /// </summary>
        private void ValidateFrontInkwells(bool isPerfectedPress)
        {
            try
            {
                _projectEditorHelper.ValidateFrontInks(_project);
            }
            catch (Exception exception)
            {
                if (exception is ExceptionInvalidIllumObsOrDensityStatus)
                {
                    // The flag tells the helper whether back-side colors must also agree when
                    // choosing common settings.
                    if (!_projectEditorHelper.TryToSetProjectDensityStatusAndIllumObsToCommonTargetColorSettings(isPerfectedPress, _project))
                    {
                        throw new ApplicationException(string.Format(GetLocalizedString("Illuminant Observer or Density Status for Color [{0}] in Color Library [{1}] is invalid for system settings."), 
                            (exception as ExceptionInvalidIllumObsOrDensityStatus).ColorName,(exception as ExceptionInvalidIllumObsOrDensityStatus).ColorGroup));
                    }
                }
                else if (exception is ExceptionInvalidTargetColorCalSpace)
                {
                    HandleInvalidSelectedTargetCalSpace(exception as ExceptionInvalidTargetColorCalSpace);
                }
                else if (exception is ExceptionInvalidTargetColorMeasurementCondition)
                {
                    HandleInvalidSelectedTargetMeasurementCondition(exception as ExceptionInvalidTargetColorMeasurementCondition);
                }
                else
                {
                    // Any other failure is reported as a failed ink load.
                    throw new ApplicationException(GetLocalizedString("Failed loading a selected ink"));
                }
            }
        }

        /// <summary>
        /// Passes true to the settings adjustment because SaveProject calls this only for
        /// perfecting presses.
        /// </summary>
        private void ValidateBackInkwells()
        {
            try
            {
                _projectEditorHelper.ValidateBackInks(_project);
            }
            catch (Exception exception)
            {
                if (exception is ExceptionInvalidIllumObsOrDensityStatus)
                {
                    if (!_projectEditorHelper.TryToSetProjectDensityStatusAndIllumObsToCommonTargetColorSettings(true, _project))
                    {
                        throw new ApplicationException(string.Format(GetLocalizedString("Illuminant Observer or Density Status for Color [{0}] in Color Library [{1}] is invalid for system settings."),
                            (exception as ExceptionInvalidIllumObsOrDensityStatus).ColorName, (exception as ExceptionInvalidIllumObsOrDensityStatus).ColorGroup));
                    }
                }
                else if (exception is ExceptionInvalidTargetColorCalSpace)
                {
                    HandleInvalidSelectedTargetCalSpace(exception as ExceptionInvalidTargetColorCalSpace);
                }
                else if (exception is ExceptionInvalidTargetColorMeasurementCondition)
                {
                    HandleInvalidSelectedTargetMeasurementCondition(exception as ExceptionInvalidTargetColorMeasurementCondition);
                }
                else
                {
                    throw new ApplicationException(GetLocalizedString("Failed loading a selected ink"));
                }
            }
        }

        /// <summary>
        /// Same exception mapping as the ink validators, but for the front paper. Messages say
        /// "Top" only when the press is perfecting, and the original exception is kept as the inner
        /// exception.
        /// </summary>
        private void ValidateFrontPaperValues(bool isPerfectedPress)
        {
            try
            {
                _projectEditorHelper.ValidateFrontSheetPaperTargetColor(_project);
            }
            catch (Exception exception)
            {
                if (exception is ExceptionInvalidIllumObsOrDensityStatus)
                {
                    if (!_projectEditorHelper.TryToSetProjectDensityStatusAndIllumObsToCommonTargetColorSettings(isPerfectedPress, _project))
                    {
                        throw new ApplicationException(isPerfectedPress ?
                            GetLocalizedString("Top Paper's Illuminant Observer or Density Status does not match the system settings.") :
                            GetLocalizedString("Paper's Illuminant Observer or Density Status does not match the system settings."), exception);
                    }
                }
                else if (exception is ExceptionInvalidTargetColorCalSpace)
                {
                    HandleInvalidSelectedPaperCalSpaceForTopSide(exception as ExceptionInvalidTargetColorCalSpace, isPerfectedPress);
                }
                else if (exception is ExceptionInvalidTargetColorMeasurementCondition)
                {
                    HandleInvalidSelectedPaperMeasurementConditionForTopSide(exception as ExceptionInvalidTargetColorMeasurementCondition, isPerfectedPress);
                }
                else
                {
                    // Any failure not matched above is reported as no paper having been selected.
                    throw new ApplicationException(isPerfectedPress ?
                        GetLocalizedString("No top side paper was selected") :
                        GetLocalizedString("No paper was selected"), exception);
                }
            }
        }

        /// <summary>
        /// Back paper counterpart. It is reached only on a perfecting press, so its messages always
        /// name the bottom side.
        /// </summary>
        private void ValidateBackPaperValues()
        {
            try
            {
                _projectEditorHelper.ValidateBackSheetPaperTargetColor(_project);
            }
            catch (Exception exception)
            {
                if (exception is ExceptionInvalidIllumObsOrDensityStatus)
                {
                    if (!_projectEditorHelper.TryToSetProjectDensityStatusAndIllumObsToCommonTargetColorSettings(true, _project))
                    {
                        throw new ApplicationException(GetLocalizedString("Bottom Paper's Illuminant Observer or Density Status does not match the system settings."), exception);
                    }
                }
                else if (exception is ExceptionInvalidTargetColorCalSpace)
                {
                    HandleInvalidSelectedPaperCalSpaceForBottomSide(exception as ExceptionInvalidTargetColorCalSpace, true);
                }
                else if (exception is ExceptionInvalidTargetColorMeasurementCondition)
                {
                    HandleInvalidSelectedPaperMeasurementConditionForBottomSide(exception as ExceptionInvalidTargetColorMeasurementCondition);
                }
                else
                {
                    throw new ApplicationException(GetLocalizedString("No bottom side paper was selected"), exception);
                }
            }
        }

        /// <summary>
        /// Always throws, and callers rely on that so a cal-space failure is never swallowed. The
        /// message key depends on whether the cal space is XRGA and whether the press is
        /// perfecting, giving four possible keys.
        /// </summary>
        private static void HandleInvalidSelectedPaperCalSpaceForTopSide(ExceptionInvalidTargetColorCalSpace calSpaceException, bool bPerfectedPress)
        {
            var message = bPerfectedPress ?
                GetLocalizedString(calSpaceException.TargetColorCalSpaceType == ECalSpaceType.XRGA ? "InvalidPaperTargetCalSpaceXRGATopSide" : "InvalidPaperTargetCalSpaceNonXRGATopSide") :
                GetLocalizedString(calSpaceException.TargetColorCalSpaceType == ECalSpaceType.XRGA ? "InvalidPaperTargetCalSpaceXRGA" : "InvalidPaperTargetCalSpaceNonXRGA");

            throw new ApplicationException(message, calSpaceException);
        }

        /// <summary>
        /// Always throws. The message is formatted with the color name and color group from the
        /// exception.
        /// </summary>
        private static void HandleInvalidSelectedTargetCalSpace(ExceptionInvalidTargetColorCalSpace calSpaceException)
        {
            if (calSpaceException.TargetColorCalSpaceType == ECalSpaceType.XRGA)
                throw new ApplicationException(string.Format(GetLocalizedString("InvalidTargetCalSpaceXRGA"), calSpaceException.ColorName, calSpaceException.ColorGroup));

            throw new ApplicationException(string.Format(GetLocalizedString("InvalidTargetCalSpaceNonXRGA"), calSpaceException.ColorName, calSpaceException.ColorGroup));
        }

        /// <summary>
        /// Uses bottom-side keys when bPerfectedPress is true. Otherwise it uses the same one-sided
        /// keys as the top-side handler.
        /// </summary>
        private static void HandleInvalidSelectedPaperCalSpaceForBottomSide(ExceptionInvalidTargetColorCalSpace calSpaceException, bool bPerfectedPress)
        {
            var message = bPerfectedPress ?
                GetLocalizedString(calSpaceException.TargetColorCalSpaceType == ECalSpaceType.XRGA ? "InvalidPaperTargetCalSpaceXRGABottomSide" : "InvalidPaperTargetCalSpaceNonXRGABottomSide") :
                GetLocalizedString(calSpaceException.TargetColorCalSpaceType == ECalSpaceType.XRGA ? "InvalidPaperTargetCalSpaceXRGA" : "InvalidPaperTargetCalSpaceNonXRGA");

            throw new ApplicationException(message, calSpaceException);
        }

        /// <summary>
        /// Format arguments are, in order: color name, color group, the target's measurement
        /// condition description and the project's measurement condition description.
        /// </summary>
        private static void HandleInvalidSelectedTargetMeasurementCondition(ExceptionInvalidTargetColorMeasurementCondition mcException)
        {
            throw new ApplicationException(
                string.Format(
                    GetLocalizedString("InvalidTargetMeasurementCondition"), 
                    mcException.ColorName,
                    mcException.ColorGroup, 
                    MeasurementConditionUtility.GetDescription(mcException.TargetMeasurementCondition), 
                    MeasurementConditionUtility.GetDescription(mcException.ProjectMeasurementCondition)),
                mcException);
        }

        /// <summary>
        /// Papers carry no color name in the message: only the target and project measurement
        /// conditions are formatted in. The key is chosen by the perfecting flag.
        /// </summary>
        private static void HandleInvalidSelectedPaperMeasurementConditionForTopSide(ExceptionInvalidTargetColorMeasurementCondition mcException, bool isPerfectedPress)
        {
            var message = isPerfectedPress ?
                string.Format(
                    GetLocalizedString("InvalidPaperTargetMeasurementConditionTopSide"),
                    MeasurementConditionUtility.GetDescription(mcException.TargetMeasurementCondition),
                    MeasurementConditionUtility.GetDescription(mcException.ProjectMeasurementCondition)) :
                string.Format(
                    GetLocalizedString("InvalidPaperTargetMeasurementCondition"),
                    MeasurementConditionUtility.GetDescription(mcException.TargetMeasurementCondition),
                    MeasurementConditionUtility.GetDescription(mcException.ProjectMeasurementCondition));

            throw new ApplicationException(message, mcException);
        }

        /// <summary>
        /// Always uses the bottom-side key, since back paper validation runs only for perfecting
        /// presses.
        /// </summary>
        private static void HandleInvalidSelectedPaperMeasurementConditionForBottomSide(ExceptionInvalidTargetColorMeasurementCondition mcException)
        {
            throw new ApplicationException(
                string.Format(
                    GetLocalizedString("InvalidPaperTargetMeasurementConditionBottomSide"),
                    MeasurementConditionUtility.GetDescription(mcException.TargetMeasurementCondition),
                    MeasurementConditionUtility.GetDescription(mcException.ProjectMeasurementCondition)),
                mcException);
        }
    }
}
