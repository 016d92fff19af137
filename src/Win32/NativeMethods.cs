/*
 * Declares the native Windows calls the library uses through P/Invoke, with the two structures
 * some of them fill in. The gdi32 entries create memory device contexts and bitmaps, select GDI
 * objects into them, copy pixels between contexts and delete those handles afterwards. The user32
 * entries get device contexts and window or client rectangles, send messages, read window and
 * scroll bar data and animate windows. The comctl32 entry takes an icon out of an image list, and
 * DestroyIcon frees it.
 */
using System;
using System.Runtime.InteropServices;
using CCWin.Win32.Struct;

namespace CCWin.Win32
{
    /// <summary>
    /// The entries of user32, gdi32 and comctl32 that the library calls.
    /// </summary>
    public static class NativeMethods
    {
        /// <summary>
        /// Handles from CreateCompatibleBitmap are GDI objects, so they are freed here once no
        /// device context still has them selected.
        /// </summary>
        [DllImport("gdi32.dll")]
        public static extern bool DeleteObject(IntPtr hObject);

        /// <summary>
        /// dwRop is the raster operation code that says how source and destination pixels combine.
        /// </summary>
        [DllImport("gdi32.dll")]
        public static extern bool BitBlt(IntPtr hdc, int nXDest, int nYDest, int nWidth, int nHeight, IntPtr hdcSrc, int nXSrc, int nYSrc, int dwRop);

        [DllImport("gdi32.dll")]
        public static extern IntPtr CreateCompatibleDC(IntPtr hdc);

        [DllImport("gdi32.dll")]
        public static extern IntPtr CreateCompatibleBitmap(IntPtr hdc, int nWidth, int nHeight);

        /// <summary>
        /// Returns the object that was selected before, so it can be selected back before the
        /// context is released or deleted.
        /// </summary>
        [DllImport("gdi32.dll")]
        public static extern IntPtr SelectObject(IntPtr hdc, IntPtr hgdiobj);

        [DllImport("gdi32.dll")]
        public static extern bool DeleteDC(IntPtr hdc);

        [DllImport("user32.dll")]
        public static extern bool GetWindowRect(IntPtr hWnd, ref RECT lpRect);

        [DllImport("user32.dll")]
        public static extern IntPtr GetDesktopWindow();

        /// <summary>
        /// Every DC taken from GetDC or GetWindowDC is handed back through ReleaseDC with the same
        /// window handle.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern IntPtr GetDC(IntPtr hWnd);

        [DllImport("user32.dll")]
        public static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);

        /// <summary>
        /// Unlike GetDC, this context covers the whole window, including the title bar and borders.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern IntPtr GetWindowDC(IntPtr hWnd);

        /// <summary>
        /// On input the rectangle is a client area; on return it is grown to the window size that
        /// the given styles and menu flag need.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool AdjustWindowRectEx(ref RECT lpRect, int dwStyle, bool bMenu, int dwExStyle);

        [DllImport("user32.dll")]
        public static extern bool GetClientRect(IntPtr hWnd, ref RECT lpRect);

        [DllImport("user32.dll")]
        public static extern bool OffsetRect(ref RECT lprc, int dx, int dy);

        /// <summary>
        /// The three SendMessage overloads differ only in how lParam is marshalled: a plain int, a
        /// HDITEM the call writes back, or a RECT the call writes back.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);

        [DllImport("user32.dll")]
        public static extern IntPtr SendMessage(IntPtr hWnd, int msg, int wParam, ref HDITEM lParam);

        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int msg, int wParam, ref RECT lParam);

        [DllImport("user32.dll")]
        public static extern int GetWindowLong(IntPtr hWnd, int nIndex);

        /// <summary>
        /// psbi.cbSize has to be set to the marshalled size of SCROLLBARINFO before the call.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool GetScrollBarInfo(IntPtr hWnd, int idObject, ref SCROLLBARINFO psbi);

        [DllImport("user32.dll")]
        public static extern bool AnimateWindow(IntPtr hWnd, int dwTime, int dwFlags);

        [DllImport("user32.dll")]
        public static extern bool DestroyIcon(IntPtr hIcon);

        /// <summary>
        /// The icon handle returned is a new icon, so the caller frees it with DestroyIcon.
        /// </summary>
        [DllImport("comctl32.dll")]
        public static extern IntPtr ImageList_GetIcon(IntPtr himl, int i, int flags);

        /// <summary>
        /// A header control item (HDITEM), as HDM_GETITEM fills it.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct HDITEM
        {
            /// <summary>
            /// mask says which of the later fields the call reads or fills.
            /// </summary>
            public int mask;
            /// <summary>
            /// The item's width, or its height, depending on the flags in mask.
            /// </summary>
            public int cxy;
            public IntPtr pszText;
            public IntPtr hbm;
            public int cchTextMax;
            public int fmt;
            public IntPtr lParam;
            public int iImage;
            public int iOrder;
            public uint type;
            public IntPtr pvFilter;
        }

        /// <summary>
        /// A scroll bar's rectangle in screen coordinates, its arrow size and its thumb's
        /// position along the bar (SCROLLBARINFO).
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct SCROLLBARINFO
        {
            /// <summary>
            /// Set by the caller to the structure's size before GetScrollBarInfo is called.
            /// </summary>
            public int cbSize;
            public RECT rcScrollBar;
            public int dxyLineButton;
            public int xyThumbTop;
            public int xyThumbBottom;
            public int reserved;
            /// <summary>
            /// Six state entries, one for the bar and one for each of its parts, laid out inline as
            /// in the native structure.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public int[] rgstate;
        }
    }
}
