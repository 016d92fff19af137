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

        /// <summary>Skin_VS: the close button, normal (45 x 20).</summary>
        internal static Bitmap Icon_Clom()
        {
            return GetBitmap("Icon_Clom");
        }

        /// <summary>Skin_VS: the close button, hover (45 x 20).</summary>
        internal static Bitmap Icon_Close_Mouse()
        {
            return GetBitmap("Icon_Close_Mouse");
        }

        /// <summary>Skin_VS: the close button, pressed (45 x 20).</summary>
        internal static Bitmap Icon_Close_Down()
        {
            return GetBitmap("Icon_Close_Down");
        }

        /// <summary>Skin_VS: the max button, normal (25 x 20).</summary>
        internal static Bitmap Icon_Max()
        {
            return GetBitmap("Icon_Max");
        }

        /// <summary>Skin_VS: the max button, hover (25 x 20).</summary>
        internal static Bitmap Icon_Max_Mouse()
        {
            return GetBitmap("Icon_Max_Mouse");
        }

        /// <summary>Skin_VS: the max button, pressed (25 x 20).</summary>
        internal static Bitmap Icon_Max_down()
        {
            return GetBitmap("Icon_Max_down");
        }

        /// <summary>Skin_VS: the restore button, normal (25 x 20).</summary>
        internal static Bitmap Icon_Restore()
        {
            return GetBitmap("Icon_Restore");
        }

        /// <summary>Skin_VS: the restore button, hover (25 x 20).</summary>
        internal static Bitmap Icon_Restore_Mouse()
        {
            return GetBitmap("Icon_Restore_Mouse");
        }

        /// <summary>Skin_VS: the restore button, pressed (25 x 20).</summary>
        internal static Bitmap Icon_Restore_down()
        {
            return GetBitmap("Icon_Restore_down");
        }

        /// <summary>Skin_VS: the mini button, normal (26 x 20).</summary>
        internal static Bitmap Icon_Mini()
        {
            return GetBitmap("Icon_Mini");
        }

        /// <summary>Skin_VS: the mini button, hover (26 x 20).</summary>
        internal static Bitmap Icon_Mini_Mouse()
        {
            return GetBitmap("Icon_Mini_Mouse");
        }

        /// <summary>Skin_VS: the mini button, pressed (26 x 20).</summary>
        internal static Bitmap Icon_Mini_down()
        {
            return GetBitmap("Icon_Mini_down");
        }

        /// <summary>Skin_DevExpress: the close button, normal (45 x 20).</summary>
        internal static Bitmap DevExpressCloseNormal
        {
            get { return GetBitmap("DevExpressCloseNormal"); }
        }

        /// <summary>Skin_DevExpress: the close button, hover (45 x 20).</summary>
        internal static Bitmap DevExpressCloseMouse
        {
            get { return GetBitmap("DevExpressCloseMouse"); }
        }

        /// <summary>Skin_DevExpress: the close button, pressed (45 x 20).</summary>
        internal static Bitmap DevExpressCloseDown
        {
            get { return GetBitmap("DevExpressCloseDown"); }
        }

        /// <summary>Skin_DevExpress: the max button, normal (25 x 20).</summary>
        internal static Bitmap DevExpressMaxNormal
        {
            get { return GetBitmap("DevExpressMaxNormal"); }
        }

        /// <summary>Skin_DevExpress: the max button, hover (25 x 20).</summary>
        internal static Bitmap DevExpressMaxMouse
        {
            get { return GetBitmap("DevExpressMaxMouse"); }
        }

        /// <summary>Skin_DevExpress: the max button, pressed (25 x 20).</summary>
        internal static Bitmap DevExpressMaxDown
        {
            get { return GetBitmap("DevExpressMaxDown"); }
        }

        /// <summary>Skin_DevExpress: the restore button, normal (25 x 20).</summary>
        internal static Bitmap DevExpressRestoreNormal
        {
            get { return GetBitmap("DevExpressRestoreNormal"); }
        }

        /// <summary>Skin_DevExpress: the restore button, hover (25 x 20).</summary>
        internal static Bitmap DevExpressRestoreMouse
        {
            get { return GetBitmap("DevExpressRestoreMouse"); }
        }

        /// <summary>Skin_DevExpress: the restore button, pressed (25 x 20).</summary>
        internal static Bitmap DevExpressRestoreDown
        {
            get { return GetBitmap("DevExpressRestoreDown"); }
        }

        /// <summary>Skin_DevExpress: the mini button, normal (26 x 20).</summary>
        internal static Bitmap DevExpressMiniNormal
        {
            get { return GetBitmap("DevExpressMiniNormal"); }
        }

        /// <summary>Skin_DevExpress: the mini button, hover (26 x 20).</summary>
        internal static Bitmap DevExpressMiniMouse
        {
            get { return GetBitmap("DevExpressMiniMouse"); }
        }

        /// <summary>Skin_DevExpress: the mini button, pressed (26 x 20).</summary>
        internal static Bitmap DevExpressMiniDown
        {
            get { return GetBitmap("DevExpressMiniDown"); }
        }

        /// <summary>The calendar's close button (13 x 13).</summary>
        internal static Bitmap reset
        {
            get { return GetBitmap("reset"); }
        }

        /// <summary>The calendar's previous-year arrow (13 x 13).</summary>
        internal static Bitmap YearLeft
        {
            get { return GetBitmap("YearLeft"); }
        }

        /// <summary>The calendar's previous-month arrow (13 x 13).</summary>
        internal static Bitmap MonthLeft
        {
            get { return GetBitmap("MonthLeft"); }
        }

        /// <summary>The calendar's next-month arrow (13 x 13).</summary>
        internal static Bitmap MonthRight
        {
            get { return GetBitmap("MonthRight"); }
        }

        /// <summary>The calendar's next-year arrow (13 x 13).</summary>
        internal static Bitmap YearRight
        {
            get { return GetBitmap("YearRight"); }
        }

        /// <summary>The calendar's background (180 x 180).</summary>
        internal static Bitmap Calendar_bg
        {
            get { return GetBitmap("Calendar_bg"); }
        }

        /// <summary>PassKey: a key, normal (24 x 24).</summary>
        internal static Bitmap PassKeyNormlBack
        {
            get { return GetBitmap("PassKeyNormlBack"); }
        }

        /// <summary>PassKey: a key under the pointer (24 x 24).</summary>
        internal static Bitmap PassKeyMouseBack
        {
            get { return GetBitmap("PassKeyMouseBack"); }
        }

        /// <summary>PassKey: a key pressed, or caps lock and shift while held (24 x 24).</summary>
        internal static Bitmap PassKeyDownBack
        {
            get { return GetBitmap("PassKeyDownBack"); }
        }
    }
}
