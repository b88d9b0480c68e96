using System;
using System.Windows.Forms;
using Selnelin.Mirorex;
using System.ComponentModel.Design;
using System.ComponentModel;
using System.Drawing;

namespace Selnelin.Mirorex
{
    /// <summary>
    /// Represents a label AMS in which you can define width of AMS.
    /// </summary>
    [ToolboxBitmap("D:\\SVN\\Toolbar\\MirorexDotNet\\MirorexManager\\Resources\\MirorexLabelIcon.bmp")]
    [Designer(typeof(MirorexLabelDesigner))]
    public class MirorexLabel : MirorexPanel
    {

        #region -- Properties --

        /// <summary>
        /// Height is fixed at 33, while 300 is only the starting width handed to the SDK; the
        /// panel's width may change afterwards.
        /// </summary>
        public override int DefaultHeight { get { return 33; } }

        public override int DefaultWidth { get { return 300; } }
        #endregion

        #region Constructors
        /// <summary>
        /// Creates a new instance of the class.
        /// </summary>
        public MirorexLabel()
        {
            MirorexLabelInternal();
        }


        /// <summary>
        /// Creates a new instance of the class.
        /// </summary>
        /// <param name="iMirorexAccountId">The account ID to which the AMS belongs.</param>
        /// <param name="iMirorexSdkId">A unique number identifying the AMS.</param>        
        public MirorexLabel(int iMirorexAccountId, int iMirorexSdkId) : base(iMirorexAccountId, iMirorexSdkId)
        {
            MirorexLabelInternal();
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
            // Every read returns the one shared preview; callers must not dispose it.
            get
            {
                return Properties.Resources.LabelLogo;
            }
            // The value is stored in the base, but the getter above never reads it back and always
            // returns the preview resource.
            set
            {
                base.BackgroundImage = value;
            }
        }

        /// <summary>
        /// Unlike the banner and search box, the size is not forced back. The SDK window follows
        /// the panel's width, while its height stays at 33 whatever the panel's height. For
        /// example, a 450 x 60 panel gets a 450 x 33 unit at 0,0.
        /// </summary>
        protected sealed override void OnSizeChanged(EventArgs e)
        {        
            // Called first, so SizeChanged handlers run before the SDK window is moved.
            base.OnSizeChanged(e);        
             //Moving controll to mirorex window to match panel bounds.            
            Win32ApiWrapper.MoveWindow(m_ControlHandle, 0, 0, this.Width, this.DefaultHeight, true);                       
        }
        private void MirorexLabelInternal()
        {

            // In design mode the SDK is never called and only the preview image is shown.
            if (!IsMirorexDesignMode)
            {
                InitializeComponent();
                this.BorderStyle = BorderStyle.None;
                // The initial width is DefaultWidth (300); later widths come from OnSizeChanged.
                m_ControlHandle = MirorexManager.PlaceLabelAdEx(this, 0, 0, DefaultWidth);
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
