using System.Drawing;

namespace Selnelin.Mirorex.Properties
{
    /// <summary>
    /// The controls' preview images, embedded in the library as blank PNG files.
    /// Each is loaded once and shared, so reading it allocates nothing.
    /// </summary>
    internal static class Resources
    {
        private static Bitmap m_BannerLogo;
        private static Bitmap m_LabelLogo;
        private static Bitmap m_SearchLogo;

        internal static Bitmap BannerLogo
        {
            get { return m_BannerLogo ?? (m_BannerLogo = new Bitmap(typeof(Resources), "BannerLogo.png")); }
        }

        internal static Bitmap LabelLogo
        {
            get { return m_LabelLogo ?? (m_LabelLogo = new Bitmap(typeof(Resources), "LabelLogo.png")); }
        }

        internal static Bitmap SearchLogo
        {
            get { return m_SearchLogo ?? (m_SearchLogo = new Bitmap(typeof(Resources), "SearchLogo.png")); }
        }
    }
}
