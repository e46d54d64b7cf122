/*
 * Scalable button sized 178 by 72, with three resource-loaded state images and text offset 50.
 */
using System.Drawing;
using System.Resources;

namespace IntelliTraxEditors.UI
{
	public class BtnEditor : XRite.UI.Scalable.Control.ScalableButton
	{

		public BtnEditor() : base()
		{
			InitializeComponent();
			Init();
		}

		private void InitializeComponent()
		{
            ResourceManager resources = new ResourceManager(typeof(BtnEditor));
            m_pictureboxActive.Anchor = System.Windows.Forms.AnchorStyles.None;
            m_pictureboxActive.Image = ((Image)(resources.GetObject("m_pictureboxActive.Image")));
            m_pictureboxActive.Location = new Point(17, 58);
            m_pictureboxActive.Name = "m_pictureboxActive";
            m_pictureboxActive.Size = new Size(178, 72);
            m_pictureboxInactive.Anchor = System.Windows.Forms.AnchorStyles.None;
            m_pictureboxInactive.Image = ((Image)(resources.GetObject("m_pictureboxInactive.Image")));
            m_pictureboxInactive.Location = new Point(178, 17);
            m_pictureboxInactive.Name = "m_pictureboxInactive";
            m_pictureboxInactive.Size = new Size(178, 72);
            m_pictureboxSelected.Anchor = System.Windows.Forms.AnchorStyles.None;
            m_pictureboxSelected.Image = ((Image)(resources.GetObject("m_pictureboxSelected.Image")));
            m_pictureboxSelected.Location = new Point(17, 17);
            m_pictureboxSelected.Name = "m_pictureboxSelected";
            m_pictureboxSelected.Size = new Size(178, 72);
			this.Size = new System.Drawing.Size(178, 72);
			this.TextCentered = false;
			this.TextXOffset = 50;

		}
	}
}
