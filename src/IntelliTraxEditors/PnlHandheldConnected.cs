/*
 * Panel holding two overlapping picture boxes whose layout and images load from its resources.
 * Setting Connected shows one box and hides the other.
 */
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using XRite.UI.Scalable.Control;

namespace IntelliTraxEditors
{
	public class PnlHandheldConnected : ScalablePanel
	{
        ScalablePictureBox m_pictureBoxConnected;
        ScalablePictureBox m_pictureBoxNotConnected;

		private void InitializeComponent()
		{
            ResourceManager resources = new ResourceManager(typeof(PnlHandheldConnected));
            this.m_pictureBoxConnected = new ScalablePictureBox();
            this.m_pictureBoxNotConnected = new ScalablePictureBox();
            this.SuspendLayout();
            // 
            // m_pictureBoxConnected
            // 
            this.m_pictureBoxConnected.AccessibleDescription = resources.GetString("m_pictureBoxConnected.AccessibleDescription");
            this.m_pictureBoxConnected.AccessibleName = resources.GetString("m_pictureBoxConnected.AccessibleName");
            this.m_pictureBoxConnected.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_pictureBoxConnected.Anchor")));
            this.m_pictureBoxConnected.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_pictureBoxConnected.BackgroundImage")));
            this.m_pictureBoxConnected.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_pictureBoxConnected.Dock")));
            this.m_pictureBoxConnected.Enabled = ((bool)(resources.GetObject("m_pictureBoxConnected.Enabled")));
            this.m_pictureBoxConnected.Font = ((System.Drawing.Font)(resources.GetObject("m_pictureBoxConnected.Font")));
            this.m_pictureBoxConnected.Image = ((System.Drawing.Image)(resources.GetObject("m_pictureBoxConnected.Image")));
            this.m_pictureBoxConnected.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_pictureBoxConnected.ImeMode")));
            this.m_pictureBoxConnected.Location = ((System.Drawing.Point)(resources.GetObject("m_pictureBoxConnected.Location")));
            this.m_pictureBoxConnected.Name = "m_pictureBoxConnected";
            this.m_pictureBoxConnected.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_pictureBoxConnected.RightToLeft")));
            this.m_pictureBoxConnected.Size = ((System.Drawing.Size)(resources.GetObject("m_pictureBoxConnected.Size")));
            this.m_pictureBoxConnected.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("m_pictureBoxConnected.SizeMode")));
            this.m_pictureBoxConnected.TabIndex = ((int)(resources.GetObject("m_pictureBoxConnected.TabIndex")));
            this.m_pictureBoxConnected.TabStop = false;
            this.m_pictureBoxConnected.Text = resources.GetString("m_pictureBoxConnected.Text");
            this.m_pictureBoxConnected.TransparentColor = System.Drawing.Color.Lime;
            this.m_pictureBoxConnected.Visible = ((bool)(resources.GetObject("m_pictureBoxConnected.Visible")));
            // 
            // m_pictureBoxNotConnected
            // 
            this.m_pictureBoxNotConnected.AccessibleDescription = resources.GetString("m_pictureBoxNotConnected.AccessibleDescription");
            this.m_pictureBoxNotConnected.AccessibleName = resources.GetString("m_pictureBoxNotConnected.AccessibleName");
            this.m_pictureBoxNotConnected.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_pictureBoxNotConnected.Anchor")));
            this.m_pictureBoxNotConnected.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_pictureBoxNotConnected.BackgroundImage")));
            this.m_pictureBoxNotConnected.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_pictureBoxNotConnected.Dock")));
            this.m_pictureBoxNotConnected.Enabled = ((bool)(resources.GetObject("m_pictureBoxNotConnected.Enabled")));
            this.m_pictureBoxNotConnected.Font = ((System.Drawing.Font)(resources.GetObject("m_pictureBoxNotConnected.Font")));
            this.m_pictureBoxNotConnected.Image = ((System.Drawing.Image)(resources.GetObject("m_pictureBoxNotConnected.Image")));
            this.m_pictureBoxNotConnected.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_pictureBoxNotConnected.ImeMode")));
            this.m_pictureBoxNotConnected.Location = ((System.Drawing.Point)(resources.GetObject("m_pictureBoxNotConnected.Location")));
            this.m_pictureBoxNotConnected.Name = "m_pictureBoxNotConnected";
            this.m_pictureBoxNotConnected.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_pictureBoxNotConnected.RightToLeft")));
            this.m_pictureBoxNotConnected.Size = ((System.Drawing.Size)(resources.GetObject("m_pictureBoxNotConnected.Size")));
            this.m_pictureBoxNotConnected.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("m_pictureBoxNotConnected.SizeMode")));
            this.m_pictureBoxNotConnected.TabIndex = ((int)(resources.GetObject("m_pictureBoxNotConnected.TabIndex")));
            this.m_pictureBoxNotConnected.TabStop = false;
            this.m_pictureBoxNotConnected.Text = resources.GetString("m_pictureBoxNotConnected.Text");
            this.m_pictureBoxNotConnected.TransparentColor = System.Drawing.Color.Lime;
            this.m_pictureBoxNotConnected.Visible = ((bool)(resources.GetObject("m_pictureBoxNotConnected.Visible")));
            // 
            // PnlHandheldConnected
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.m_pictureBoxNotConnected);
            this.Controls.Add(this.m_pictureBoxConnected);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "PnlHandheldConnected";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.ResumeLayout(false);

		}

		public PnlHandheldConnected()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
		}

		public bool Connected
		{
			set
			{
                m_pictureBoxConnected.Visible = value;
                // Always the inverse of the first box, so exactly one is visible after any set;
                // before the first set, visibility comes from the resources.
                m_pictureBoxNotConnected.Visible = ! value;
			}
		}
	}
}
