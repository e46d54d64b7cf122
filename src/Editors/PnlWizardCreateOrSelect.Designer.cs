namespace Editors
{
    partial class PnlWizardCreateOrSelect
    {
        private IntelliTraxEditors.UI.BtnEditor btnAction;
        private IntelliTraxEditors.UI.BtnEditor btnSecondaryAction;
        private XRite.UI.Scalable.Control.CtrlScalableListBox m_ctrlListBoxLibrary;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PnlWizardCreateOrSelect));
            this.m_ctrlListBoxLibrary = new XRite.UI.Scalable.Control.CtrlScalableListBox();
            this.btnAction = new IntelliTraxEditors.UI.BtnEditor();
            this.btnSecondaryAction = new IntelliTraxEditors.UI.BtnEditor();
            this.SuspendLayout();
            // 
            // m_ctrlListBoxLibrary
            // 
            resources.ApplyResources(this.m_ctrlListBoxLibrary, "m_ctrlListBoxLibrary");
            this.m_ctrlListBoxLibrary.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_ctrlListBoxLibrary.BackGroundImageSelected = null;
            this.m_ctrlListBoxLibrary.BackGroundImageUnSelected = null;
            this.m_ctrlListBoxLibrary.FindComponentsLocation = new System.Drawing.Point(352, 35);
            this.m_ctrlListBoxLibrary.ListBoxTitle = "Existing Items";
            this.m_ctrlListBoxLibrary.Name = "m_ctrlListBoxLibrary";
            this.m_ctrlListBoxLibrary.PageComponentsLocation = new System.Drawing.Point(352, 146);
            this.m_ctrlListBoxLibrary.Selected = false;
            this.m_ctrlListBoxLibrary.VisibleItems = 5;
            this.m_ctrlListBoxLibrary.ListBoxItemSelected += new XRite.UI.Scalable.Control.CtrlScalableListBox.ListBoxItemSelectedDelegate(this.OnItemSelected);
            // 
            // btnAction
            // 
            resources.ApplyResources(this.btnAction, "btnAction");
            this.btnAction.BackColor = System.Drawing.Color.Transparent;
            this.btnAction.ForeColor = System.Drawing.Color.White;
            this.btnAction.Icon = null;
            this.btnAction.IconLocation = new System.Drawing.Point(0, 0);
            this.btnAction.IconSize = new System.Drawing.Size(0, 0);
            this.btnAction.InActive = false;
            this.btnAction.Name = "btnAction";
            this.btnAction.Selected = false;
            this.btnAction.TextVerticalCentered = true;
            this.btnAction.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnAction.XRiteFontSize = XRite.UI.EFontSize.Large;
            this.btnAction.XRiteFontStyle = XRite.UI.EFontStyle.Bold;
            this.btnAction.XRiteFontType = XRite.UI.EFontType.Normal;
            this.btnAction.Click += new System.EventHandler(this.OnCreateClicked);
            // 
            // btnSecondaryAction
            // 
            resources.ApplyResources(this.btnSecondaryAction, "btnSecondaryAction");
            this.btnSecondaryAction.BackColor = System.Drawing.Color.Transparent;
            this.btnSecondaryAction.ForeColor = System.Drawing.Color.White;
            this.btnSecondaryAction.Icon = null;
            this.btnSecondaryAction.IconLocation = new System.Drawing.Point(0, 0);
            this.btnSecondaryAction.IconSize = new System.Drawing.Size(0, 0);
            this.btnSecondaryAction.InActive = false;
            this.btnSecondaryAction.Name = "btnSecondaryAction";
            this.btnSecondaryAction.Selected = false;
            this.btnSecondaryAction.TextVerticalCentered = true;
            this.btnSecondaryAction.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnSecondaryAction.XRiteFontSize = XRite.UI.EFontSize.Large;
            this.btnSecondaryAction.XRiteFontStyle = XRite.UI.EFontStyle.Bold;
            this.btnSecondaryAction.XRiteFontType = XRite.UI.EFontType.Normal;
            this.btnSecondaryAction.Click += new System.EventHandler(this.OnSecondaryAction);
            // 
            // PnlWizardCreateOrSelect
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.Controls.Add(this.btnSecondaryAction);
            this.Controls.Add(this.btnAction);
            this.Controls.Add(this.m_ctrlListBoxLibrary);
            this.Name = "PnlWizardCreateOrSelect";
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);
        }
    }
}
