using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Selnelin.Mirorex
{
    /// <summary>
    /// Base user control of the ad units: each control places its SDK unit inside this panel.
    /// </summary>
    public abstract class MirorexPanel : UserControl
    {
        /// <summary>
        /// Handle of the SDK unit placed inside this panel.
        /// </summary>
        protected IntPtr m_ControlHandle;

        #region Constructors
        /// <summary>
        /// Creates a new instance of the class.
        /// </summary>
        protected MirorexPanel()
        {
        }

        /// <summary>
        /// Creates a new instance of the class and initializes the manager with the given ids.
        /// </summary>
        /// <param name="iMirorexAccountId">The account ID to which the AMS belongs.</param>
        /// <param name="iMirorexSdkId">A unique number identifying the AMS.</param>
        protected MirorexPanel(int iMirorexAccountId, int iMirorexSdkId)
        {
            MirorexManager.Initialize(iMirorexAccountId, iMirorexSdkId);
        }
        #endregion

        #region -- Properties --

        /// <summary>
        /// Height of the unit.
        /// </summary>
        public abstract int DefaultHeight { get; }

        /// <summary>
        /// Width of the unit.
        /// </summary>
        public abstract int DefaultWidth { get; }

        /// <summary>
        /// True while the control is created by the Windows Forms designer; answers in constructors.
        /// </summary>
        protected bool IsMirorexDesignMode
        {
            get { return LicenseManager.UsageMode == LicenseUsageMode.Designtime; }
        }

        /// <summary>
        /// A new control starts at DefaultWidth x DefaultHeight.
        /// </summary>
        protected override Size DefaultSize
        {
            get { return new Size(DefaultWidth, DefaultHeight); }
        }
        #endregion
    }
}
