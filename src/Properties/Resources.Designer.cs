using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Resources;

namespace CCWin.Properties
{
    /// <summary>
    /// The library's images, each under the name and in the form its callers use.
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("CCWin.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        private static Bitmap GetBitmap(string name)
        {
            return (Bitmap)ResourceManager.GetObject(name, resourceCulture);
        }

        /// <summary>ColorBox's palette (165 x 35).</summary>
        internal static Bitmap sxNepaC0bq()
        {
            return GetBitmap("sxNepaC0bq");
        }

        /// <summary>Scroll bar skin image (17 x 17).</summary>
        internal static Bitmap ScrollHorzShaft
        {
            get { return GetBitmap("ScrollHorzShaft"); }
        }

        /// <summary>Scroll bar skin image (17 x 17).</summary>
        internal static Bitmap ScrollHorzArrow
        {
            get { return GetBitmap("ScrollHorzArrow"); }
        }

        /// <summary>Scroll bar skin image (17 x 17).</summary>
        internal static Bitmap ScrollHorzThumb
        {
            get { return GetBitmap("ScrollHorzThumb"); }
        }

        /// <summary>Scroll bar skin image (17 x 17).</summary>
        internal static Bitmap ScrollVertShaft
        {
            get { return GetBitmap("ScrollVertShaft"); }
        }

        /// <summary>Scroll bar skin image (17 x 17).</summary>
        internal static Bitmap ScrollVertArrow
        {
            get { return GetBitmap("ScrollVertArrow"); }
        }

        /// <summary>Scroll bar skin image (17 x 17).</summary>
        internal static Bitmap ScrollVertThumb
        {
            get { return GetBitmap("ScrollVertThumb"); }
        }

        /// <summary>The scroll bar thumb's overlay while it is dragged (17 x 17).</summary>
        internal static Bitmap Fader
        {
            get { return GetBitmap("Fader"); }
        }
    }
}
