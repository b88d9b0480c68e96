using System.Drawing;

namespace Selnelin.Mirorex.Properties
{
    /// <summary>
    /// The controls' preview images, embedded in the library as blank PNG files.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap BannerLogo
        {
            get { return new Bitmap(typeof(Resources), "BannerLogo.png"); }
        }

        internal static Bitmap LabelLogo
        {
            get { return new Bitmap(typeof(Resources), "LabelLogo.png"); }
        }

        internal static Bitmap SearchLogo
        {
            get { return new Bitmap(typeof(Resources), "SearchLogo.png"); }
        }
    }
}
