namespace Editors
{
    partial class PnlWizardCreateOrSelect
    {
        private IntelliTraxEditors.UI.BtnEditor btnEditor1;
        private IntelliTraxEditors.UI.BtnEditor btnEditor2;
        private XRite.UI.Scalable.Control.CtrlScalableListBox m_ctrlListBoxLibrary;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PnlWizardCreateOrSelect));
            this.m_ctrlListBoxLibrary = new XRite.UI.Scalable.Control.CtrlScalableListBox();
            this.btnEditor1 = new IntelliTraxEditors.UI.BtnEditor();
            this.btnEditor2 = new IntelliTraxEditors.UI.BtnEditor();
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
            // btnEditor1
            // 
            resources.ApplyResources(this.btnEditor1, "btnEditor1");
            this.btnEditor1.BackColor = System.Drawing.Color.Transparent;
            this.btnEditor1.ForeColor = System.Drawing.Color.White;
            this.btnEditor1.Icon = null;
            this.btnEditor1.IconLocation = new System.Drawing.Point(0, 0);
            this.btnEditor1.IconSize = new System.Drawing.Size(0, 0);
            this.btnEditor1.InActive = false;
            this.btnEditor1.Name = "btnEditor1";
            this.btnEditor1.Selected = false;
            this.btnEditor1.TextVerticalCentered = true;
            this.btnEditor1.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnEditor1.XRiteFontSize = XRite.UI.EFontSize.Large;
            this.btnEditor1.XRiteFontStyle = XRite.UI.EFontStyle.Bold;
            this.btnEditor1.XRiteFontType = XRite.UI.EFontType.Normal;
            this.btnEditor1.Click += new System.EventHandler(this.OnCreateClicked);
            // 
            // btnEditor2
            // 
            resources.ApplyResources(this.btnEditor2, "btnEditor2");
            this.btnEditor2.BackColor = System.Drawing.Color.Transparent;
            this.btnEditor2.ForeColor = System.Drawing.Color.White;
            this.btnEditor2.Icon = null;
            this.btnEditor2.IconLocation = new System.Drawing.Point(0, 0);
            this.btnEditor2.IconSize = new System.Drawing.Size(0, 0);
            this.btnEditor2.InActive = false;
            this.btnEditor2.Name = "btnEditor2";
            this.btnEditor2.Selected = false;
            this.btnEditor2.TextVerticalCentered = true;
            this.btnEditor2.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnEditor2.XRiteFontSize = XRite.UI.EFontSize.Large;
            this.btnEditor2.XRiteFontStyle = XRite.UI.EFontStyle.Bold;
            this.btnEditor2.XRiteFontType = XRite.UI.EFontType.Normal;
            this.btnEditor2.Click += new System.EventHandler(this.OnSecondaryAction);
            // 
            // PnlWizardCreateOrSelect
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.Controls.Add(this.btnEditor2);
            this.Controls.Add(this.btnEditor1);
            this.Controls.Add(this.m_ctrlListBoxLibrary);
            this.Name = "PnlWizardCreateOrSelect";
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);
        }
    }
}
