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
    }
}
