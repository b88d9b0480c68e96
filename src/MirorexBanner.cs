using System;
using System.Windows.Forms;
using Selnelin.Mirorex;
using System.ComponentModel.Design;
using System.ComponentModel;
using System.Drawing;

namespace Selnelin.Mirorex
{
    /// <summary>
    /// Banner unit held at a fixed 300 x 280; its size cannot be changed from the designer or from
    /// code.
    /// </summary>
    [ToolboxBitmap("D:\\SVN\\Toolbar\\MirorexDotNet\\MirorexManager\\Resources\\MirorexBannerIcon.bmp")]
    [Designer(typeof(MirorexBannerDesigner))]
    public class MirorexBanner : MirorexPanel
    {

        #region -- Properties --

        /// <summary>
        /// Enforced in OnSizeChanged below, which resets every resize to these values.
        /// </summary>
        public override int DefaultHeight { get { return 280; } }

        public override int DefaultWidth { get { return 300; } }


        #endregion

        #region Constructors
        /// <summary>
        /// Creates a new instance of the class.
        /// </summary>
        public MirorexBanner()
        {
            MirorexBannerInternal();
        }


        /// <summary>
        /// Creates a new instance of the class.
        /// </summary>
        /// <param name="iMirorexAccountId">The account ID to which the AMS belongs.</param>
        /// <param name="iMirorexSdkId">A unique number identifying the AMS.</param>        
        public MirorexBanner(int iMirorexAccountId, int iMirorexSdkId)
            : base(iMirorexAccountId, iMirorexSdkId)
        {
            MirorexBannerInternal();
        }

        /// <summary>
        /// This function hide the Dock property for MirorexPanel usercontrol.
        /// </summary>
        public override DockStyle Dock
        {                                              
            
            // Only the getter is overridden, so assignments still go to the inherited setter.
            get
            {
                return base.Dock;
            }
            
            
        }
        /// <summary>
        /// This function hide the BackgroundImage property for MirorexPanel usercontrol.
        /// </summary>
        public override sealed System.Drawing.Image BackgroundImage
        {
            get
            {
                // Every read returns the one shared preview; callers must not dispose it.
                return Properties.Resources.BannerLogo;
            }

            // The value is stored in the base, but the getter never reads it back and always
            // returns the preview resource.
            set
            {
                base.BackgroundImage = value;
            }
        }
        /// <summary>
        /// Snaps any resize back to 300 x 280. Setting Width re-enters this method, but once both
        /// values match no further change fires, so the recursion ends. base is not called, so
        /// SizeChanged handlers never run.
        /// </summary>
        protected sealed override void OnSizeChanged(EventArgs e)
        {

            this.Width = DefaultWidth;            
            this.Height = DefaultHeight;            
            return;
        }
        private void MirorexBannerInternal()
        {

            // In design mode the SDK is never called and only the preview image is shown.
            if (!IsMirorexDesignMode)
            {
                InitializeComponent();
                this.BorderStyle = BorderStyle.None;
                // Unlike the label, no width is passed; the unit is placed at 0,0 with the SDK's
                // own size.
                m_ControlHandle = MirorexManager.PlaceBannerEx(this, 0, 0);
            }
            
        }        
        #endregion


        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }


        // NOTE: The following procedure is required by the Component Designer
        // It can be modified using the Component Designer.  
        // Do not modify it using the code editor.
        private void InitializeComponent()
        {                
            components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
