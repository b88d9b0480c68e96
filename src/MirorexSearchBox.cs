using System;
using System.Windows.Forms;
using Selnelin.Mirorex;
using System.ComponentModel.Design;
using System.ComponentModel;
using System.Drawing;

namespace Selnelin.Mirorex
{
    /// <summary>
    /// Search box unit held at a fixed 200 x 33; unlike the label, neither width nor height can be
    /// changed.
    /// </summary>
    [Designer(typeof(MirorexSearchBoxDesigner))]   
    internal class MirorexSearchBox:MirorexPanel
    {

        #region -- Properties --

        public override int DefaultHeight { get { return 33; } }

        public override int DefaultWidth { get { return 200; } }
       

        #endregion

        #region Constructors
        /// <summary>
        /// Creates a new instance of the class.
        /// </summary>
        public MirorexSearchBox()
        {
            MirorexSearchBoxInternal();
        }


        /// <summary>
        /// Creates a new instance of the class.
        /// </summary>
        /// <param name="iMirorexAccountId">The account ID to which the AMS belongs.</param>
        /// <param name="iMirorexSdkId">A unique number identifying the AMS.</param>        
        public MirorexSearchBox(int iMirorexAccountId, int iMirorexSdkId) : base(iMirorexAccountId, iMirorexSdkId)
        {
            MirorexSearchBoxInternal();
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
        public override System.Drawing.Image BackgroundImage
        {
            get
            {   
                // Every read returns the one shared preview; callers must not dispose it.
                return Properties.Resources.SearchLogo;
            }
        }

        /// <summary>
        /// Snaps any resize back to 200 x 33. Setting Width re-enters this method, but once both
        /// values already match no further size change fires, so the recursion ends. base is not
        /// called, so SizeChanged handlers never run.
        /// </summary>
        protected sealed override void OnSizeChanged(EventArgs e)
        {              
            this.Width = DefaultWidth;            
            this.Height = DefaultHeight;
            return;
        }
        private void MirorexSearchBoxInternal()
        {                    
           
            // In design mode the SDK is never called: the designer shows only the preview image
            // and this method leaves m_ControlHandle untouched.
            if (!IsMirorexDesignMode)
            {
                InitializeComponent();
                this.BorderStyle = BorderStyle.None;
                // The SDK places the unit at offset 0,0 inside this panel; the returned handle is
                // kept for later window calls.
                m_ControlHandle = MirorexManager.PlaceSearchBoxEx(this, 0, 0);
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
