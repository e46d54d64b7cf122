/*
 * Panel that stacks added controls at its origin and shows one at a time. The first control added
 * is selected automatically, and each later selection hides the one shown before.
 */
using System.Collections;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using XRite.UI.Scalable.Control;

namespace IntelliTraxEditors.UI
{
	public class PnlSwitchable : ScalablePanel
	{
		private ArrayList m_alControls;
		private int m_iCurrentIndex;
		private const int INDEX_NOT_SET = -1;

		public PnlSwitchable()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();

			m_alControls = new ArrayList();
			m_iCurrentIndex = INDEX_NOT_SET;
		}

		public void AddControl(Control control)
		{
			// Hidden before it is added, so only SelectControl ever makes a control visible.
			control.Visible = false;

			Controls.Add(control);
			m_alControls.Add(control);
			control.Location = new Point(0, 0);

			// select the first control
			if(m_alControls.Count == 1)
			{
				SelectControl(0);
			}
		}

		public void SelectControl(int iIndex)
		{
			// Skipped before the first selection, when no control is shown yet. An index outside
			// the list makes the ArrayList indexer throw, but only after the previous control has
			// already been hidden.
			if(m_iCurrentIndex != INDEX_NOT_SET)
			{
				((Control) m_alControls[m_iCurrentIndex]).Visible = false;
			}

			m_iCurrentIndex = iIndex;
			((Control) m_alControls[m_iCurrentIndex]).Visible = true;
		}

        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PnlSwitchable));
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "PnlSwitchable";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
        }
	}
}
