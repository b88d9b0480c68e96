using System;
using System.Configuration;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Selnelin.Mirorex
{
    /// <summary>
    /// Initializes the ad SDK and places its units inside the controls.
    /// </summary>
    public static class MirorexManager
    {
        private const string SDK_DLL = "MirorexSdk.dll";

        private static bool m_IsInitialized;

        #region -- SDK --

        [DllImport(SDK_DLL)]
        private static extern void MirorexInit(int iMirorexAccountId, int iMirorexSdkId);

        [DllImport(SDK_DLL)]
        private static extern IntPtr MirorexPlaceBanner(IntPtr hParent, int iX, int iY);

        [DllImport(SDK_DLL)]
        private static extern IntPtr MirorexPlaceLabel(IntPtr hParent, int iX, int iY, int iWidth);

        [DllImport(SDK_DLL)]
        private static extern IntPtr MirorexPlaceSearchBox(IntPtr hParent, int iX, int iY);

        #endregion

        #region -- Methods --

        /// <summary>
        /// Initializes the SDK with the given ids.
        /// </summary>
        /// <param name="iMirorexAccountId">The account ID to which the AMS belongs.</param>
        /// <param name="iMirorexSdkId">A unique number identifying the AMS.</param>
        public static void Initialize(int iMirorexAccountId, int iMirorexSdkId)
        {
            MirorexInit(iMirorexAccountId, iMirorexSdkId);
            m_IsInitialized = true;
        }

        /// <summary>
        /// Places a banner unit inside the control at x, y and returns the unit's window handle.
        /// </summary>
        public static IntPtr PlaceBannerEx(Control oParent, int iX, int iY)
        {
            EnsureInitialized();
            return MirorexPlaceBanner(oParent.Handle, iX, iY);
        }

        /// <summary>
        /// Places a label unit of the given width inside the control at x, y and returns the unit's
        /// window handle.
        /// </summary>
        public static IntPtr PlaceLabelAdEx(Control oParent, int iX, int iY, int iWidth)
        {
            EnsureInitialized();
            return MirorexPlaceLabel(oParent.Handle, iX, iY, iWidth);
        }

        /// <summary>
        /// Places a search box unit inside the control at x, y and returns the unit's window handle.
        /// </summary>
        public static IntPtr PlaceSearchBoxEx(Control oParent, int iX, int iY)
        {
            EnsureInitialized();
            return MirorexPlaceSearchBox(oParent.Handle, iX, iY);
        }

        /// <summary>
        /// Until Initialize is called, initializes from the appSettings keys MirorexAccountId and
        /// MirorexSdkId.
        /// </summary>
        private static void EnsureInitialized()
        {
            if (m_IsInitialized)
            {
                return;
            }
            string sAccountId = ConfigurationManager.AppSettings["MirorexAccountId"];
            string sSdkId = ConfigurationManager.AppSettings["MirorexSdkId"];
            if (sAccountId == null && sSdkId == null)
            {
                throw new MirorexNotInitializedException();
            }
            int iAccountId, iSdkId;
            if (!int.TryParse(sAccountId, out iAccountId) || !int.TryParse(sSdkId, out iSdkId))
            {
                throw new MirorexMissingConfigurationException();
            }
            Initialize(iAccountId, iSdkId);
        }

        #endregion
    }
}
