/*
 * Connects an editors view to six editor items, each holding a panel, a selection list to reload
 * and a help source. The constructor maps editor types to items and fixes a panel order. It then
 * subscribes to view events, scales and adds each panel in that order, and selects the default
 * editor. Selecting an editor reloads its list and shows its panel. Help uses whichever type was
 * selected last. Handheld and tutorial events call out to launchers and then refresh view state.
 * Application type and profiling options decide which handheld and profile-editor controls appear.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using ATSIICore;
using ATSIICore.Connection.Handheld;
using ATSIICore.Editors;
using ATSIICore.Library;
using Editors;
using IntelliTraxEditors.UI;
using XRite.UI.Scalable.Control;

namespace IntelliTraxEditors
{
    public class ControllerIntelliTraxEditor
    {
        readonly IIntelliTraxEditorView m_view;
        internal const EEditorType DEFAULT_EDITOR = EEditorType.eTarget;

        /// <summary>
        /// InitializeView sets this to DEFAULT_EDITOR before the constructor returns, and HelpEvent
        /// looks up its item by this value.
        /// </summary>
        EEditorType m_currentEditorType;

        /// <summary>
        /// Non-generic map, so every lookup casts its result to IntelliTraxEditorItem; a type never
        /// added in the constructor comes back null.
        /// </summary>
        readonly Hashtable m_hashEditorTypeToItem;
        /// <summary>
        /// Read only by InitializeView, to decide the order in which panels are added to the view.
        /// </summary>
        readonly IList<EEditorType> m_alOrderedEditors;
        readonly IHandheldConnectionLauncher m_connectionLauncher;
        readonly IEditorsWizardLauncher _wizardLauncher;
        readonly TestableApplicationOptions _applicationOptions;
        readonly Handheld.IHandheldConnectionStatus m_connectionStatus;

        public ControllerIntelliTraxEditor(IIntelliTraxEditorView view,
                                           IntelliTraxEditorItem itemPressEditor,
                                           IntelliTraxEditorItem itemTargetLibraryEditor,
                                           IntelliTraxEditorItem itemTargetEditor,
                                           IntelliTraxEditorItem itemColorbarEditor,
                                           IntelliTraxEditorItem itemProjectEditor,
                                           IntelliTraxEditorItem itemProfileTargetEditor,
                                           Handheld.IHandheldConnectionStatus connectionStatus,
                                           IHandheldConnectionLauncher connectionLauncher,
                                           IEditorsWizardLauncher wizardLauncher,
                                           TestableApplicationOptions applicationOptions)
        {
            m_hashEditorTypeToItem = new Hashtable();
            m_hashEditorTypeToItem.Add(EEditorType.ePress, itemPressEditor);
            m_hashEditorTypeToItem.Add(EEditorType.eTargetLibrary, itemTargetLibraryEditor);
            m_hashEditorTypeToItem.Add(EEditorType.eTarget, itemTargetEditor);
            m_hashEditorTypeToItem.Add(EEditorType.eColorbar, itemColorbarEditor);
            m_hashEditorTypeToItem.Add(EEditorType.eProject, itemProjectEditor);
            m_hashEditorTypeToItem.Add(EEditorType.eProfileTargetEditor, itemProfileTargetEditor);
            m_alOrderedEditors = new List<EEditorType>
            {
                EEditorType.ePress, 
                EEditorType.eTargetLibrary,
                EEditorType.eTarget,
                EEditorType.eColorbar,
                EEditorType.eProfileTargetEditor,
                EEditorType.eProject
            };
            m_view = view;
            m_connectionStatus = connectionStatus;
            m_connectionLauncher = connectionLauncher;
            _wizardLauncher = wizardLauncher;
            _applicationOptions = applicationOptions;
            // Runs last, so every field that InitializeView reads, including the launcher and the
            // options, is already assigned.
            InitializeView();
        }

        void InitializeView()
        {
            m_view.EditorSelected += EditorSelectedEvent;
            m_view.HelpEvent += HelpEvent;
            m_view.HandheldConnectionEvent += OnHandheldEvent;

            // The connected flag comes from the status object, but the connection type starts as
            // Wired until OnHandheldEvent reads the actual type.
            m_view.HandheldConnected = m_connectionStatus.IsDeviceConnected;
            m_view.HandheldConnectionType = EConnectionType.Wired;
            m_view.EditorsViewShown += OnEditorsViewShownForFirstTime;
            m_view.LaunchProjectTemplateWizard += OnLaunchProjectTemplateWizard;
            // Each panel's current location is saved as its original before Scale runs, and only
            // then is the panel handed to the view.
            foreach(EEditorType e in m_alOrderedEditors)
            {
                ScalablePanel panel = ((IntelliTraxEditorItem)m_hashEditorTypeToItem[e]).ScalablePanel;
                panel.SaveCurrentLocationAsOriginal();
                panel.Scale();
                m_view.AddControl(panel);
            }

            // Must run after every panel is added, because selection indexes into the view's
            // controls. That index is the enum's numeric value, so enum values must line up with
            // the order panels were added here for the matching panel to show.
            EditorSelectedEvent(DEFAULT_EDITOR);
            // IntelliTrax and Desktop show the IntelliTrax handheld control. Chromix hides it and
            // shows the other handheld button, unless IsDensityOnly is true, in which case neither
            // appears.
            switch (_applicationOptions.ApplicationType)
            {
                case XRite.Utility.Application.EApplicationType.IntelliTrax:
                    m_view.IntelliTraxHandheldVisible = true;
                    m_view.ShowNonIntelliTraxHandheldButton = false;
                    break;
                case XRite.Utility.Application.EApplicationType.Chromix:
                    m_view.IntelliTraxHandheldVisible = false;
                    m_view.ShowNonIntelliTraxHandheldButton = !_applicationOptions.IsDensityOnly;
                    break;
                case XRite.Utility.Application.EApplicationType.Desktop:
                    m_view.IntelliTraxHandheldVisible = true;
                    m_view.ShowNonIntelliTraxHandheldButton = false;
                    break;
                default:
                    // Runs inside the constructor, so an unlisted application type makes
                    // construction itself throw.
                    throw new ArgumentOutOfRangeException(string.Format("Application Type {0} not recognized",_applicationOptions.ApplicationType));
            }
            
            bool isProfilingSupported = ApplicationOptions.IsProfilingEnabled();
            m_view.IsProfileTargetEditorHidden = ! isProfilingSupported;
            // With profiling off the profile editor is hidden and disabled. With profiling on it
            // is still disabled unless the AUI option is set and the application is not Desktop.
            if (!isProfilingSupported || !_applicationOptions.IsProfilingAUIEnabled ||
                _applicationOptions.ApplicationType == XRite.Utility.Application.EApplicationType.Desktop)
            {
                m_view.ProfileTargetEditorEnabled = false;
            }
            m_view.LaunchProjectTemplateWizardVisible = _wizardLauncher.IsEditorsTutorialSupported();
        }

        void OnLaunchProjectTemplateWizard()
        {
            LaunchEditorsTutorial();
        }

        void OnEditorsViewShownForFirstTime()
        {
            // Only the first-show event can start the tutorial without a user request, and only
            // when the launcher asks for it.
            if (_wizardLauncher.IsLaunchTutorialOnStartup())
            {
                LaunchEditorsTutorial();
            }
        }

        void LaunchEditorsTutorial()
        {
            // The view is passed as the tutorial's owner. The exit request is read only after
            // LaunchTutorial returns, so the application closes once the tutorial has ended.
            _wizardLauncher.LaunchTutorial(m_view);
            if (_wizardLauncher.IsExitEditorsRequested())
            {
                m_view.CloseApplication();
            }
        }

        void HelpEvent()
        {
            IntelliTraxEditorItem item = (IntelliTraxEditorItem) m_hashEditorTypeToItem[ m_currentEditorType ];
            item.HelpEvent.DisplayHelpDialog();
        }

        /// <summary>
        /// Public, so the view's selection event, the initial default selection and outside callers
        /// all share this one path.
        /// </summary>
        public void EditorSelectedEvent(EEditorType editorType)
        {
            // The previous cursor is restored in finally, so a reload that throws still leaves the
            // cursor as it was.
            Cursor oCurrent = m_view.Cursor;
            try
            {
                m_view.Cursor = Cursors.WaitCursor;
                m_currentEditorType = editorType;
                // A type with no entry in the map gives null here, and the next line then throws.
                IntelliTraxEditorItem item = (IntelliTraxEditorItem)m_hashEditorTypeToItem[m_currentEditorType];
                item.ReloadList.ReloadSelectionList();
                m_view.SelectControl((int) m_currentEditorType);
            }
            finally
            {
                m_view.Cursor = oCurrent;
            }
        }

        void OnHandheldEvent()
        {
            // The view's state is read from the status object after Launch returns, so it reflects
            // whatever connection the launcher left in place.
            m_connectionLauncher.Launch(m_view);
            m_view.HandheldConnectionType = m_connectionStatus.GetConnectionType();
            m_view.HandheldConnected = m_connectionStatus.IsDeviceConnected;
        }
    }
}
