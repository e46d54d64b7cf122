/*
 * Builds a 186 by 44 button on white, with three inherited picture boxes (active, inactive and
 * selected) sized to the button and loaded from BtnEditorRename's resources. The resource lookup
 * depends on the type passed to ComponentResourceManager, so the keys must exist in this class's
 * own resource file. After InitializeComponent finishes, the constructor calls base.Init.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using XRite.UI.Scalable.Control;

namespace Editors.View.Components
{
    /// <summary>
    /// A rename button.
    /// </summary>
    public class BtnEditorRename : ScalableButton
    {
        #region Constructors

        /// <summary>
        /// Creates a new instance of a button.
        /// </summary>
        public BtnEditorRename() : base()
        {
            InitializeComponent();
            // Init comes second, after the picture boxes are filled.
            base.Init();
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Free the resources used by this object.
        /// </summary>
        /// <param name="disposing">
        /// If true, free manage as well as native resources.
        /// </param>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                // The inherited container is disposed only if present.
                if(components != null)
                {
                    components.Dispose();
                }
            }      
            // Reached on every disposal path.
            base.Dispose( disposing );
        }

        /// <summary>
        /// Initialize component's visual elements.
        /// <br></br>
        /// Intially set the images and size.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(BtnEditorRename));
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureboxActive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureboxInactive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureboxSelected)).BeginInit();
            this.SuspendLayout();
            // 
            // m_pictureboxActive
            // 
            this.m_pictureboxActive.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.m_pictureboxActive.BackColor = System.Drawing.Color.White;
            this.m_pictureboxActive.Image = ((System.Drawing.Image)(resources.GetObject("m_pictureboxActive.Image")));
            this.m_pictureboxActive.Size = new System.Drawing.Size(186, 44);
            // 
            // m_pictureboxInactive
            // 
            this.m_pictureboxInactive.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.m_pictureboxInactive.BackColor = System.Drawing.Color.White;
            this.m_pictureboxInactive.Image = ((System.Drawing.Image)(resources.GetObject("m_pictureboxInactive.Image")));
            this.m_pictureboxInactive.Size = new System.Drawing.Size(186, 44);
            // 
            // m_pictureboxSelected
            // 
            this.m_pictureboxSelected.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.m_pictureboxSelected.BackColor = System.Drawing.Color.White;
            this.m_pictureboxSelected.Image = ((System.Drawing.Image)(resources.GetObject("m_pictureboxSelected.Image")));
            this.m_pictureboxSelected.Size = new System.Drawing.Size(186, 44);
            // 
            // BtnEditorRename
            // 
            this.BackColor=System.Drawing.Color.White;
            this.Size=new System.Drawing.Size(186, 44);
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureboxActive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureboxInactive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureboxSelected)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
