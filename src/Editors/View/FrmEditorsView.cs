/*
 * Implements the editors window's view: outside code pushes state in through write-only properties
 * and methods, and user clicks come back out as events. Six editor-type buttons highlight which
 * editor is active, and seven action buttons report create, delete, rename, duplicate, edit,
 * import or export together with the editor type last set by SelectControl. Most setters and
 * methods do not touch their controls directly; they wrap the change in a MethodInvoker handed to
 * SynchronizedInvokeHelper.ExecuteOnCreateThread. The field _selectedEditorType is the shared
 * state: SelectControl writes it and every action handler reads it.
 */
using System;
using System.Windows.Forms;
using XRite.UI.TigerStudio;
using ATSIICore.Connection.Handheld;
using ATSIICore.Editors;
using Editors.View.Components;
using XRite.UI.Scalable.Control;
using XRite.UI;
using XRite.Utility;
using IntelliTraxEditors.Resources;
using System.Threading;
using System.Drawing;
using IntelliTraxEditors.UI;

namespace Editors.View
{
    public partial class FrmEditorsView : FrmTemplate, IIntelliTraxEditorView, IEditorActionsView
    { 
        
        #region For Single Editor Layout

        public FrmEditorsView()
        {
            // InitializeComponent creates every control used below, so it must run before
            // FixJapaneseLayout, the label alignment and the help hookup, which would otherwise
            // dereference null fields.
            InitializeComponent();

            // The Japanese layout applies to the neutral culture and to specific ones such as ja-JP.
            if (Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName == "ja")
            {
                FixJapaneseLayout();
            }

            HelpVisible = true;
            InfoVisible = true;
            _lblItemSelected.TextAlign = ContentAlignment.TopLeft;
            // The lambda reads HelpEvent at the moment help is triggered, so handlers subscribed
            // after construction are still reached; with no subscriber it does nothing.
            HelpAction += () =>
                {
                    if (HelpEvent != null)
                    {
                        HelpEvent();
                    }
                };
            // Called last, after the Japanese size and position override and the label alignment,
            // so those changes are already in place when it runs.
            this.AdjustFormToUsersResolution();
        }

        /// <summary>
        /// Replaces the size and location that the resources gave _pnlSwitchable with fixed pixel
        /// values; no other control is moved.
        /// </summary>
        private void FixJapaneseLayout()
        {
            _pnlSwitchable.Size = new Size(686, 816);
            _pnlSwitchable.Location = new Point(288, 60);
        }

        #endregion


        #region IEditorsView Implementations

        /// <summary>
        /// The label shows the formatted "ItemNumberSelected" resource only when both numbers are
        /// positive: (3, 10) fills the format with 3 and 10, while (0, 10) or (3, 0) clears the
        /// label to an empty string. No check is made that the current number is within the total.
        /// </summary>
        public void SetItemSelectionNumber(int iCurrentNumber, int iTotalNumber)
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new MethodInvoker(() =>
                {
                    string sItemSelected = "";

                    if (iCurrentNumber > 0 && iTotalNumber > 0)
                    {
                        sItemSelected = string.Format(ResourceBundleIntelliTraxEditors.GetResourceBundleIntelliTraxEditors().GetString("ItemNumberSelected"),
                                                               iCurrentNumber, iTotalNumber);
                    }

                    _lblItemSelected.Text = sItemSelected;
                }));
        }
        /// <summary>
        /// Each Enabled setter below follows one pattern: the value is captured in a MethodInvoker
        /// that sets one action button's Enabled through
        /// SynchronizedInvokeHelper.ExecuteOnCreateThread. They are write-only and the view keeps
        /// no copy, so the state lives only on the buttons.
        /// </summary>
        public bool CreateEnabled
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new MethodInvoker(delegate
                   {
                       _btnEditorCreate.Enabled = value;
                   }));
            }
        }
        public bool RenameEnabled
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new MethodInvoker(delegate
                {
                    _btnEditorRename.Enabled = value;
                }));
            }
        }
        public bool EditEnabled
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new MethodInvoker(delegate
                {
                    _btnEditorEdit.Enabled = value;
                }));
            }
        }
        public bool DuplicateEnabled
        {
            set  
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new MethodInvoker(delegate
                {
                    _btnEditorDuplicate.Enabled = value;
                }));
            }
        }
        public bool DeleteEnabled
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new MethodInvoker(delegate
                {
                    _btnEditorDelete.Enabled = value;
                }));
            }
        }
        public bool ExportEnabled
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new MethodInvoker(delegate
                {
                    _btnEditorExport.Enabled = value;
                }));
            }
        }
        public bool ImportEnabled
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new MethodInvoker(delegate
                {
                    _btnEditorImport.Enabled = value;
                }));
            }
        }
        /// <summary>
        /// The Selected setters mirror the Enabled ones but change a button's highlight, not
        /// whether it can be clicked.
        /// </summary>
        public bool CreateSelected
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new MethodInvoker(delegate
                {
                    _btnEditorCreate.Selected = value;
                }));
            }
        }
        public bool RenameSelected
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new MethodInvoker(delegate
                {
                    _btnEditorRename.Selected = value;
                }));
            }
        }
        public bool EditSelected
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new MethodInvoker(delegate
                {
                    _btnEditorEdit.Selected = value;
                }));
            }
        }
        public bool DuplicateSelected
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new MethodInvoker(delegate
                {
                    _btnEditorDuplicate.Selected = value;
                }));
            }
        }

        public bool DeleteSelected
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new MethodInvoker(delegate
                {
                    _btnEditorDelete.Selected = value;
                }));
            }
        }
        public bool ExportSelected
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new MethodInvoker(delegate
                {
                    _btnEditorExport.Selected = value;
                }));
            }
        }
        public bool ImportSelected
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new MethodInvoker(delegate
                {
                    _btnEditorImport.Selected = value;
                }));
            }
        }
        public void AddControl(Control ctrl)
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new MethodInvoker(delegate
            {
                _pnlSwitchable.AddControl(ctrl);
            }));
        }


        /// <summary>
        /// The same integer serves both as the panel index and, cast, as the EEditorType value, so
        /// the index the panel gives a control has to match that control's editor type for the
        /// panel and the highlighted button to agree.
        /// </summary>
        public void SelectControl(int iIndex)
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new MethodInvoker(delegate
            {
                // This is the only place _selectedEditorType changes; every action button reports
                // the value stored here.
                _selectedEditorType = (EEditorType)iIndex;
                _pnlSwitchable.SelectControl(iIndex);
                // An index with no matching case in GetEditorTypeButton makes it throw
                // ArgumentOutOfRangeException inside the invoked delegate, after the field and the
                // panel have already been updated.
                SelectEditorTypeButton(_selectedEditorType);
            }));
        }

        /// <summary>
        /// Clears all six editor-type buttons, then highlights the one for editorType, leaving it
        /// as the only one selected. SuspendLayout and ResumeLayout bracket the changes so layout
        /// runs once at the end rather than per button. Called directly from the click handlers and
        /// from inside SelectControl's delegate.
        /// </summary>
        private void SelectEditorTypeButton(EEditorType editorType)
        {
            SuspendLayout();
            _btnPressLibrary.Selected = false;
            _btnColorbar.Selected = false;
            _btnTargetLibrary.Selected = false;
            _btnTarTolLibrary.Selected = false;
            _btnProfileLibrary.Selected = false;
            _btnProjectTemplate.Selected = false;

            var btnEditorType = GetEditorTypeButton(editorType);
            btnEditorType.Selected = true;
            
            ResumeLayout();
        }

        /// <summary>
        /// eTarget maps to _btnTarTolLibrary and eTargetLibrary to _btnTargetLibrary; any value
        /// outside the six cases throws ArgumentOutOfRangeException.
        /// </summary>
        private ScalableButton GetEditorTypeButton(EEditorType editorType)
        {
            switch (editorType)
            {
                case EEditorType.ePress:
                    return _btnPressLibrary;
                case EEditorType.eTargetLibrary:
                    return _btnTargetLibrary;
                case EEditorType.eTarget:
                    return _btnTarTolLibrary;
                case EEditorType.eColorbar:
                    return _btnColorbar;
                case EEditorType.eProfileTargetEditor:
                    return _btnProfileLibrary;
                case EEditorType.eProject:
                    return _btnProjectTemplate;
                default:
                    throw new ArgumentOutOfRangeException("editorType", editorType, null);
            }
        }

        /// <summary>
        /// Connection state is shown only through the handheld button's highlight; its Enabled and
        /// Visible are left alone.
        /// </summary>
        public bool HandheldConnected
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new MethodInvoker(delegate
                {
                    _btnHandheld.Selected = value;
                }));
            }
        }

        public EConnectionType HandheldConnectionType
        {
            set
            {

            }
        }

        public bool ShowNonIntelliTraxHandheldButton
        {
            set
            {
                // The one handheld button also serves the other instruments; false leaves it as
                // IntelliTraxHandheldVisible set it.
                if (value)
                {
                    IntelliTraxHandheldVisible = true;
                }
            }
        }


        public bool LaunchProjectTemplateWizardVisible
        {
            set
            {

            }
        }

        /// <summary>
        /// Closes this form through the same helper used by the setters rather than calling Close
        /// directly.
        /// </summary>
        public void CloseApplication()
        {
            SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new MethodInvoker(() => Close()));
        }


        /// <summary>
        /// Shows or hides the single handheld button; ShowNonIntelliTraxHandheldButton also writes
        /// through this setter.
        /// </summary>
        public bool IntelliTraxHandheldVisible
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new MethodInvoker(() => _btnHandheld.Visible = value));
            }
        }

        /// <summary>
        /// Hiding moves the project template button into the profile button's old spot, closing the
        /// gap. Showing places it directly below the profile button with its X unchanged: a profile
        /// button at Y 200 with height 50 puts the project template button at Y 250. Repeated calls
        /// with the same value give the same positions.
        /// </summary>
        public bool IsProfileTargetEditorHidden
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new MethodInvoker(() =>
                    {
                        if (value)
                        {
                            _btnProfileLibrary.Visible = false;
                            _btnProjectTemplate.Location = _btnProfileLibrary.Location;
                        }
                        else
                        {
                            _btnProfileLibrary.Visible = true;
                            _btnProjectTemplate.Location = new Point(_btnProjectTemplate.Location.X
                                                                    , _btnProfileLibrary.Location.Y + _btnProfileLibrary.Height);
                        }
                    }));
           }
        }

        /// <summary>
        /// Enables or disables the profile target editor's button.
        /// </summary>
        public bool ProfileTargetEditorEnabled
        {
            set 
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, new MethodInvoker(() => _btnProfileLibrary.Enabled = value));
            }
        }

        #endregion

        #region Events

        #region Single Editor Layout UI Display

        /// <summary>
        /// Holds EEditorType's default value until SelectControl first runs; read by all seven
        /// action handlers.
        /// </summary>
        private EEditorType _selectedEditorType;
        public event Action<EEditorType> EditorSelected;
        public event Action EditorsViewShown;
        public event Action LaunchProjectTemplateWizard;
        public event Action HelpEvent;
        public event Action HandheldConnectionEvent;

        /// <summary>
        /// Raised on every click whether or not the button is currently highlighted; the handler
        /// does not change the highlight, which follows only HandheldConnected.
        /// </summary>
        private void OnHandheldClicked(object sender, EventArgs e)
        {
            if( HandheldConnectionEvent != null )
            {
                HandheldConnectionEvent();
            }
        }

        /// <summary>
        /// Each editor-type handler highlights its button first, then raises EditorSelected with
        /// the same type. It does not assign _selectedEditorType, so the action buttons keep
        /// reporting the previous type until SelectControl is called.
        /// </summary>
        private void OnPressClicked(object sender, EventArgs e)
        {
            SelectEditorTypeButton(EEditorType.ePress);
            if (EditorSelected != null)
            {
                EditorSelected(EEditorType.ePress);
            }
        }

        private void OnTargetLibraryClicked(object sender, EventArgs e)
        {
            SelectEditorTypeButton(EEditorType.eTargetLibrary);
            if (EditorSelected != null)
            {
                EditorSelected(EEditorType.eTargetLibrary);
            }
        }

        private void OnTargetsClicked(object sender, EventArgs e)
        {
            SelectEditorTypeButton(EEditorType.eTarget);
            if (EditorSelected != null)
            {
                EditorSelected(EEditorType.eTarget);
            }
        }
        private void OnColorBarClicked(object sender, EventArgs e)
        {
            SelectEditorTypeButton(EEditorType.eColorbar);
            if (EditorSelected != null)
            {
                EditorSelected(EEditorType.eColorbar);
            }
        }

        private void OnProfileChartClicked(object sender, EventArgs e)
        {
            SelectEditorTypeButton(EEditorType.eProfileTargetEditor);
            if (EditorSelected != null)
            {
                EditorSelected(EEditorType.eProfileTargetEditor);
            }
        }

        private void OnProjectTemplateClicked(object sender, EventArgs e)
        {
            SelectEditorTypeButton(EEditorType.eProject);
            if (EditorSelected != null)
            {
                EditorSelected(EEditorType.eProject);
            }
        }

        #endregion

        #region Single Editor Layout OnClick Events

        /// <summary>
        /// Carries the editor type stored by SelectControl alongside the action, so one event
        /// serves all seven action buttons.
        /// </summary>
        public event Action<EEditorType, EEditorActionType> ActionClicked;

        private void OnCreateClicked(object sender, EventArgs e)
        {
            if (ActionClicked != null)
            {
                ActionClicked(_selectedEditorType, EEditorActionType.Create);
            }
        }
        private void OnDeleteClicked(object sender, EventArgs e)
        {
            if (ActionClicked != null)
            {
                ActionClicked(_selectedEditorType, EEditorActionType.Delete);
            }
        }
        private void OnRenameClicked(object sender, EventArgs e)
        {
            if (ActionClicked != null)
            {
                ActionClicked(_selectedEditorType, EEditorActionType.Rename);
            }
        }
        private void OnDuplicateClicked(object sender, EventArgs e)
        {
            if (ActionClicked != null)
            {
                ActionClicked(_selectedEditorType, EEditorActionType.Duplicate);
            }
        }
        private void OnEditClicked(object sender, EventArgs e)
        {
            if (ActionClicked != null)
            {
                ActionClicked(_selectedEditorType, EEditorActionType.Edit);
            }
        }
        private void OnImportClicked(object sender, EventArgs e)
        {
            if (ActionClicked != null)
            {
                ActionClicked(_selectedEditorType, EEditorActionType.Import);
            }
        }
        private void OnExportClicked(object sender, EventArgs e)
        {
            if (ActionClicked != null)
            {
                ActionClicked(_selectedEditorType, EEditorActionType.Export);
            }
        }

        /// <summary>
        /// base.OnShown runs first, so handlers of the form's Shown event fire before
        /// EditorsViewShown subscribers.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            if (EditorsViewShown != null)
            {
                EditorsViewShown();
            }
        }
        #endregion Events
        #endregion
    }
}
