using Editors.View.Components;
using XRite.UI.Scalable.Control;
using System.Windows.Forms;

namespace Editors.View
{
    partial class FrmEditorsView
    {
        private System.ComponentModel.IContainer components = null;


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEditorsView));
            this._pnlBottomBorder = new XRite.UI.Scalable.Control.ScalablePanel();
            this._pnlLeft = new XRite.UI.Scalable.Control.ScalablePanel();
            this._lblItemSelected = new XRite.UI.Scalable.Control.ScalableLabel();
            this._pnlSwitchable = new IntelliTraxEditors.UI.PnlSwitchable();
            this._btnEditorExport = new Editors.View.Components.BtnEditorExport();
            this._btnEditorImport = new Editors.View.Components.BtnEditorImport();
            this._btnEditorDuplicate = new Editors.View.Components.BtnEditorDuplicate();
            this._btnEditorRename = new Editors.View.Components.BtnEditorRename();
            this._btnEditorEdit = new Editors.View.Components.BtnEditorEdit();
            this._btnEditorDelete = new Editors.View.Components.BtnEditorDelete();
            this._btnEditorCreate = new Editors.View.Components.BtnEditorCreate();
            this._btnHandheld = new Editors.View.Components.BtnHandheld();
            this._btnProfileLibrary = new Editors.View.Components.BtnProfileLibrary();
            this._btnColorbar = new Editors.View.Components.BtnColorLibrary();
            this._btnProjectTemplate = new Editors.View.Components.BtnProjectTemplate();
            this._btnTarTolLibrary = new Editors.View.Components.BtnTarTolLibrary();
            this._btnTargetLibrary = new Editors.View.Components.BtnTargetLibrary();
            this._btnPressLibrary = new Editors.View.Components.BtnPressLibrary();
            this.SuspendLayout();
            // 
            // _pnlBottomBorder
            // 
            resources.ApplyResources(this._pnlBottomBorder, "_pnlBottomBorder");
            this._pnlBottomBorder.BackColor = System.Drawing.Color.Black;
            this._pnlBottomBorder.BackGroundImageSelected = null;
            this._pnlBottomBorder.BackGroundImageUnSelected = null;
            this._pnlBottomBorder.Name = "_pnlBottomBorder";
            this._pnlBottomBorder.Selected = false;
            // 
            // _pnlLeft
            // 
            resources.ApplyResources(this._pnlLeft, "_pnlLeft");
            this._pnlLeft.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this._pnlLeft.BackGroundImageSelected = null;
            this._pnlLeft.BackGroundImageUnSelected = null;
            this._pnlLeft.Name = "_pnlLeft";
            this._pnlLeft.Selected = false;
            // 
            // _lblItemSelected
            // 
            resources.ApplyResources(this._lblItemSelected, "_lblItemSelected");
            this._lblItemSelected.BackColor = System.Drawing.Color.White;
            this._lblItemSelected.BorderColor = System.Drawing.Color.White;
            this._lblItemSelected.CausesValidation = false;
            this._lblItemSelected.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this._lblItemSelected.Name = "_lblItemSelected";
            this._lblItemSelected.PaintBorder = false;
            this._lblItemSelected.XRiteFontSize = XRite.UI.EFontSize.Medium;
            this._lblItemSelected.XRiteFontStyle = XRite.UI.EFontStyle.Bold;
            this._lblItemSelected.XRiteFontType = XRite.UI.EFontType.Regular;
            // 
            // _pnlSwitchable
            // 
            resources.ApplyResources(this._pnlSwitchable, "_pnlSwitchable");
            this._pnlSwitchable.BackColor = System.Drawing.Color.White;
            this._pnlSwitchable.BackGroundImageSelected = null;
            this._pnlSwitchable.BackGroundImageUnSelected = null;
            this._pnlSwitchable.Name = "_pnlSwitchable";
            this._pnlSwitchable.Selected = false;
            // 
            // _btnEditorExport
            // 
            resources.ApplyResources(this._btnEditorExport, "_btnEditorExport");
            this._btnEditorExport.BackColor = System.Drawing.Color.White;
            this._btnEditorExport.ForeColor = System.Drawing.Color.White;
            this._btnEditorExport.Icon = null;
            this._btnEditorExport.IconLocation = new System.Drawing.Point(0, 0);
            this._btnEditorExport.IconSize = new System.Drawing.Size(0, 0);
            this._btnEditorExport.InActive = false;
            this._btnEditorExport.Name = "_btnEditorExport";
            this._btnEditorExport.Selected = false;
            this._btnEditorExport.TextVerticalCentered = true;
            this._btnEditorExport.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this._btnEditorExport.XRiteFontSize = XRite.UI.EFontSize.Medium;
            this._btnEditorExport.XRiteFontStyle = XRite.UI.EFontStyle.Bold;
            this._btnEditorExport.XRiteFontType = XRite.UI.EFontType.Regular;
            this._btnEditorExport.Click += new System.EventHandler(this.OnExportClicked);
            // 
            // _btnEditorImport
            // 
            resources.ApplyResources(this._btnEditorImport, "_btnEditorImport");
            this._btnEditorImport.BackColor = System.Drawing.Color.White;
            this._btnEditorImport.ForeColor = System.Drawing.Color.White;
            this._btnEditorImport.Icon = null;
            this._btnEditorImport.IconLocation = new System.Drawing.Point(0, 0);
            this._btnEditorImport.IconSize = new System.Drawing.Size(0, 0);
            this._btnEditorImport.InActive = false;
            this._btnEditorImport.Name = "_btnEditorImport";
            this._btnEditorImport.Selected = false;
            this._btnEditorImport.TextVerticalCentered = true;
            this._btnEditorImport.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this._btnEditorImport.XRiteFontSize = XRite.UI.EFontSize.Medium;
            this._btnEditorImport.XRiteFontStyle = XRite.UI.EFontStyle.Bold;
            this._btnEditorImport.XRiteFontType = XRite.UI.EFontType.Regular;
            this._btnEditorImport.Click += new System.EventHandler(this.OnImportClicked);
            // 
            // _btnEditorDuplicate
            // 
            resources.ApplyResources(this._btnEditorDuplicate, "_btnEditorDuplicate");
            this._btnEditorDuplicate.BackColor = System.Drawing.Color.White;
            this._btnEditorDuplicate.ForeColor = System.Drawing.Color.White;
            this._btnEditorDuplicate.Icon = null;
            this._btnEditorDuplicate.IconLocation = new System.Drawing.Point(0, 0);
            this._btnEditorDuplicate.IconSize = new System.Drawing.Size(0, 0);
            this._btnEditorDuplicate.InActive = false;
            this._btnEditorDuplicate.Name = "_btnEditorDuplicate";
            this._btnEditorDuplicate.Selected = false;
            this._btnEditorDuplicate.TextVerticalCentered = true;
            this._btnEditorDuplicate.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this._btnEditorDuplicate.XRiteFontSize = XRite.UI.EFontSize.Medium;
            this._btnEditorDuplicate.XRiteFontStyle = XRite.UI.EFontStyle.Bold;
            this._btnEditorDuplicate.XRiteFontType = XRite.UI.EFontType.Regular;
            this._btnEditorDuplicate.Click += new System.EventHandler(this.OnDuplicateClicked);
            // 
            // _btnEditorRename
            // 
            resources.ApplyResources(this._btnEditorRename, "_btnEditorRename");
            this._btnEditorRename.BackColor = System.Drawing.Color.White;
            this._btnEditorRename.ForeColor = System.Drawing.Color.White;
            this._btnEditorRename.Icon = null;
            this._btnEditorRename.IconLocation = new System.Drawing.Point(0, 0);
            this._btnEditorRename.IconSize = new System.Drawing.Size(0, 0);
            this._btnEditorRename.InActive = false;
            this._btnEditorRename.Name = "_btnEditorRename";
            this._btnEditorRename.Selected = false;
            this._btnEditorRename.TextVerticalCentered = true;
            this._btnEditorRename.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this._btnEditorRename.XRiteFontSize = XRite.UI.EFontSize.Medium;
            this._btnEditorRename.XRiteFontStyle = XRite.UI.EFontStyle.Bold;
            this._btnEditorRename.XRiteFontType = XRite.UI.EFontType.Regular;
            this._btnEditorRename.Click += new System.EventHandler(this.OnRenameClicked);
            // 
            // _btnEditorEdit
            // 
            resources.ApplyResources(this._btnEditorEdit, "_btnEditorEdit");
            this._btnEditorEdit.BackColor = System.Drawing.Color.White;
            this._btnEditorEdit.ForeColor = System.Drawing.Color.White;
            this._btnEditorEdit.Icon = null;
            this._btnEditorEdit.IconLocation = new System.Drawing.Point(0, 0);
            this._btnEditorEdit.IconSize = new System.Drawing.Size(0, 0);
            this._btnEditorEdit.InActive = false;
            this._btnEditorEdit.Name = "_btnEditorEdit";
            this._btnEditorEdit.Selected = false;
            this._btnEditorEdit.TextVerticalCentered = true;
            this._btnEditorEdit.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this._btnEditorEdit.XRiteFontSize = XRite.UI.EFontSize.Medium;
            this._btnEditorEdit.XRiteFontStyle = XRite.UI.EFontStyle.Bold;
            this._btnEditorEdit.XRiteFontType = XRite.UI.EFontType.Regular;
            this._btnEditorEdit.Click += new System.EventHandler(this.OnEditClicked);
            // 
            // _btnEditorDelete
            // 
            resources.ApplyResources(this._btnEditorDelete, "_btnEditorDelete");
            this._btnEditorDelete.BackColor = System.Drawing.Color.White;
            this._btnEditorDelete.ForeColor = System.Drawing.Color.White;
            this._btnEditorDelete.Icon = null;
            this._btnEditorDelete.IconLocation = new System.Drawing.Point(0, 0);
            this._btnEditorDelete.IconSize = new System.Drawing.Size(0, 0);
            this._btnEditorDelete.InActive = false;
            this._btnEditorDelete.Name = "_btnEditorDelete";
            this._btnEditorDelete.Selected = false;
            this._btnEditorDelete.TextVerticalCentered = true;
            this._btnEditorDelete.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this._btnEditorDelete.XRiteFontSize = XRite.UI.EFontSize.Medium;
            this._btnEditorDelete.XRiteFontStyle = XRite.UI.EFontStyle.Bold;
            this._btnEditorDelete.XRiteFontType = XRite.UI.EFontType.Regular;
            this._btnEditorDelete.Click += new System.EventHandler(this.OnDeleteClicked);
            // 
            // _btnEditorCreate
            // 
            resources.ApplyResources(this._btnEditorCreate, "_btnEditorCreate");
            this._btnEditorCreate.BackColor = System.Drawing.Color.White;
            this._btnEditorCreate.ForeColor = System.Drawing.Color.White;
            this._btnEditorCreate.Icon = null;
            this._btnEditorCreate.IconLocation = new System.Drawing.Point(0, 0);
            this._btnEditorCreate.IconSize = new System.Drawing.Size(0, 0);
            this._btnEditorCreate.InActive = false;
            this._btnEditorCreate.Name = "_btnEditorCreate";
            this._btnEditorCreate.Selected = false;
            this._btnEditorCreate.TextVerticalCentered = true;
            this._btnEditorCreate.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this._btnEditorCreate.XRiteFontSize = XRite.UI.EFontSize.Medium;
            this._btnEditorCreate.XRiteFontStyle = XRite.UI.EFontStyle.Bold;
            this._btnEditorCreate.XRiteFontType = XRite.UI.EFontType.Regular;
            this._btnEditorCreate.Click += new System.EventHandler(this.OnCreateClicked);
            // 
            // _btnHandheld
            // 
            resources.ApplyResources(this._btnHandheld, "_btnHandheld");
            this._btnHandheld.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this._btnHandheld.ForeColor = System.Drawing.Color.White;
            this._btnHandheld.Icon = null;
            this._btnHandheld.IconLocation = new System.Drawing.Point(0, 0);
            this._btnHandheld.IconSize = new System.Drawing.Size(0, 0);
            this._btnHandheld.InActive = false;
            this._btnHandheld.Name = "_btnHandheld";
            this._btnHandheld.Selected = false;
            this._btnHandheld.TextVerticalCentered = true;
            this._btnHandheld.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this._btnHandheld.XRiteFontSize = XRite.UI.EFontSize.Medium;
            this._btnHandheld.XRiteFontStyle = XRite.UI.EFontStyle.Bold;
            this._btnHandheld.XRiteFontType = XRite.UI.EFontType.Regular;
            this._btnHandheld.Click += new System.EventHandler(this.OnHandheldClicked);
            // 
            // _btnProfileLibrary
            // 
            resources.ApplyResources(this._btnProfileLibrary, "_btnProfileLibrary");
            this._btnProfileLibrary.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this._btnProfileLibrary.ForeColor = System.Drawing.Color.White;
            this._btnProfileLibrary.Icon = null;
            this._btnProfileLibrary.IconLocation = new System.Drawing.Point(0, 0);
            this._btnProfileLibrary.IconSize = new System.Drawing.Size(0, 0);
            this._btnProfileLibrary.InActive = false;
            this._btnProfileLibrary.Name = "_btnProfileLibrary";
            this._btnProfileLibrary.Selected = false;
            this._btnProfileLibrary.TextVerticalCentered = true;
            this._btnProfileLibrary.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this._btnProfileLibrary.XRiteFontSize = XRite.UI.EFontSize.Medium;
            this._btnProfileLibrary.XRiteFontStyle = XRite.UI.EFontStyle.Bold;
            this._btnProfileLibrary.XRiteFontType = XRite.UI.EFontType.Regular;
            this._btnProfileLibrary.Click += new System.EventHandler(this.OnProfileChartClicked);
            // 
            // _btnColorbar
            // 
            resources.ApplyResources(this._btnColorbar, "_btnColorbar");
            this._btnColorbar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this._btnColorbar.ForeColor = System.Drawing.Color.White;
            this._btnColorbar.Icon = null;
            this._btnColorbar.IconLocation = new System.Drawing.Point(0, 0);
            this._btnColorbar.IconSize = new System.Drawing.Size(0, 0);
            this._btnColorbar.InActive = false;
            this._btnColorbar.Name = "_btnColorbar";
            this._btnColorbar.Selected = false;
            this._btnColorbar.TextVerticalCentered = true;
            this._btnColorbar.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this._btnColorbar.XRiteFontSize = XRite.UI.EFontSize.Medium;
            this._btnColorbar.XRiteFontStyle = XRite.UI.EFontStyle.Bold;
            this._btnColorbar.XRiteFontType = XRite.UI.EFontType.Regular;
            this._btnColorbar.Click += new System.EventHandler(this.OnColorBarClicked);
            // 
            // _btnProjectTemplate
            // 
            resources.ApplyResources(this._btnProjectTemplate, "_btnProjectTemplate");
            this._btnProjectTemplate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this._btnProjectTemplate.ForeColor = System.Drawing.Color.White;
            this._btnProjectTemplate.Icon = null;
            this._btnProjectTemplate.IconLocation = new System.Drawing.Point(0, 0);
            this._btnProjectTemplate.IconSize = new System.Drawing.Size(0, 0);
            this._btnProjectTemplate.InActive = false;
            this._btnProjectTemplate.Name = "_btnProjectTemplate";
            this._btnProjectTemplate.Selected = false;
            this._btnProjectTemplate.TextVerticalCentered = true;
            this._btnProjectTemplate.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this._btnProjectTemplate.XRiteFontSize = XRite.UI.EFontSize.Medium;
            this._btnProjectTemplate.XRiteFontStyle = XRite.UI.EFontStyle.Bold;
            this._btnProjectTemplate.XRiteFontType = XRite.UI.EFontType.Regular;
            this._btnProjectTemplate.Click += new System.EventHandler(this.OnProjectTemplateClicked);
            // 
            // _btnTarTolLibrary
            // 
            resources.ApplyResources(this._btnTarTolLibrary, "_btnTarTolLibrary");
            this._btnTarTolLibrary.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this._btnTarTolLibrary.ForeColor = System.Drawing.Color.White;
            this._btnTarTolLibrary.Icon = null;
            this._btnTarTolLibrary.IconLocation = new System.Drawing.Point(0, 0);
            this._btnTarTolLibrary.IconSize = new System.Drawing.Size(0, 0);
            this._btnTarTolLibrary.InActive = false;
            this._btnTarTolLibrary.Name = "_btnTarTolLibrary";
            this._btnTarTolLibrary.Selected = false;
            this._btnTarTolLibrary.TextVerticalCentered = true;
            this._btnTarTolLibrary.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this._btnTarTolLibrary.XRiteFontSize = XRite.UI.EFontSize.Medium;
            this._btnTarTolLibrary.XRiteFontStyle = XRite.UI.EFontStyle.Bold;
            this._btnTarTolLibrary.XRiteFontType = XRite.UI.EFontType.Regular;
            this._btnTarTolLibrary.Click += new System.EventHandler(this.OnTargetsClicked);
            // 
            // _btnTargetLibrary
            // 
            resources.ApplyResources(this._btnTargetLibrary, "_btnTargetLibrary");
            this._btnTargetLibrary.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this._btnTargetLibrary.ForeColor = System.Drawing.Color.White;
            this._btnTargetLibrary.Icon = null;
            this._btnTargetLibrary.IconLocation = new System.Drawing.Point(0, 0);
            this._btnTargetLibrary.IconSize = new System.Drawing.Size(0, 0);
            this._btnTargetLibrary.InActive = false;
            this._btnTargetLibrary.Name = "_btnTargetLibrary";
            this._btnTargetLibrary.Selected = false;
            this._btnTargetLibrary.TextVerticalCentered = true;
            this._btnTargetLibrary.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this._btnTargetLibrary.XRiteFontSize = XRite.UI.EFontSize.Medium;
            this._btnTargetLibrary.XRiteFontStyle = XRite.UI.EFontStyle.Bold;
            this._btnTargetLibrary.XRiteFontType = XRite.UI.EFontType.Regular;
            this._btnTargetLibrary.Click += new System.EventHandler(this.OnTargetLibraryClicked);
            // 
            // _btnPressLibrary
            // 
            resources.ApplyResources(this._btnPressLibrary, "_btnPressLibrary");
            this._btnPressLibrary.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this._btnPressLibrary.ForeColor = System.Drawing.Color.White;
            this._btnPressLibrary.Icon = null;
            this._btnPressLibrary.IconLocation = new System.Drawing.Point(0, 0);
            this._btnPressLibrary.IconSize = new System.Drawing.Size(0, 0);
            this._btnPressLibrary.InActive = false;
            this._btnPressLibrary.Name = "_btnPressLibrary";
            this._btnPressLibrary.Selected = false;
            this._btnPressLibrary.TextVerticalCentered = true;
            this._btnPressLibrary.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this._btnPressLibrary.XRiteFontSize = XRite.UI.EFontSize.Medium;
            this._btnPressLibrary.XRiteFontStyle = XRite.UI.EFontStyle.Bold;
            this._btnPressLibrary.XRiteFontType = XRite.UI.EFontType.Regular;
            this._btnPressLibrary.Click += new System.EventHandler(this.OnPressClicked);
            // 
            // FrmEditorsView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.CloseVisible = true;
            this.Controls.Add(this._pnlSwitchable);
            this.Controls.Add(this._lblItemSelected);
            this.Controls.Add(this._btnEditorExport);
            this.Controls.Add(this._btnEditorImport);
            this.Controls.Add(this._btnEditorDuplicate);
            this.Controls.Add(this._btnEditorRename);
            this.Controls.Add(this._btnEditorEdit);
            this.Controls.Add(this._btnEditorDelete);
            this.Controls.Add(this._btnEditorCreate);
            this.Controls.Add(this._btnHandheld);
            this.Controls.Add(this._btnProfileLibrary);
            this.Controls.Add(this._btnColorbar);
            this.Controls.Add(this._btnProjectTemplate);
            this.Controls.Add(this._btnTarTolLibrary);
            this.Controls.Add(this._btnTargetLibrary);
            this.Controls.Add(this._btnPressLibrary);
            this.Controls.Add(this._pnlLeft);
            this.Controls.Add(this._pnlBottomBorder);
            this.Name = "FrmEditorsView";
            this.Controls.SetChildIndex(this._pnlBottomBorder, 0);
            this.Controls.SetChildIndex(this._pnlLeft, 0);
            this.Controls.SetChildIndex(this._btnPressLibrary, 0);
            this.Controls.SetChildIndex(this._btnTargetLibrary, 0);
            this.Controls.SetChildIndex(this._btnTarTolLibrary, 0);
            this.Controls.SetChildIndex(this._btnProjectTemplate, 0);
            this.Controls.SetChildIndex(this._btnColorbar, 0);
            this.Controls.SetChildIndex(this._btnProfileLibrary, 0);
            this.Controls.SetChildIndex(this._btnHandheld, 0);
            this.Controls.SetChildIndex(this._btnEditorCreate, 0);
            this.Controls.SetChildIndex(this._btnEditorDelete, 0);
            this.Controls.SetChildIndex(this._btnEditorEdit, 0);
            this.Controls.SetChildIndex(this._btnEditorRename, 0);
            this.Controls.SetChildIndex(this._btnEditorDuplicate, 0);
            this.Controls.SetChildIndex(this._btnEditorImport, 0);
            this.Controls.SetChildIndex(this._btnEditorExport, 0);
            this.Controls.SetChildIndex(this._lblItemSelected, 0);
            this.Controls.SetChildIndex(this._pnlSwitchable, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private ScalablePanel _pnlBottomBorder;

        private ScalablePanel _pnlLeft;
        private BtnPressLibrary _btnPressLibrary;
        private BtnTargetLibrary _btnTargetLibrary;
        private BtnTarTolLibrary _btnTarTolLibrary;
        private BtnProjectTemplate _btnProjectTemplate;
        private BtnColorLibrary _btnColorbar;
        private BtnProfileLibrary _btnProfileLibrary;
        private BtnHandheld _btnHandheld;
        private BtnEditorCreate _btnEditorCreate;
        private BtnEditorDelete _btnEditorDelete;
        private BtnEditorEdit _btnEditorEdit;
        private BtnEditorRename _btnEditorRename;
        private BtnEditorDuplicate _btnEditorDuplicate;
        private BtnEditorImport _btnEditorImport;
        private BtnEditorExport _btnEditorExport;
        private ScalableLabel _lblItemSelected;
        private IntelliTraxEditors.UI.PnlSwitchable _pnlSwitchable;
    }
}
