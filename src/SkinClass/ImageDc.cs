/*
 * Wraps a GDI memory device context with a screen-compatible bitmap selected into it, so callers
 * can draw off-screen through Hdc.
 */
using System;
using CCWin.Win32;

namespace CCWin.SkinClass
{
    /// <summary>
    /// An off-screen memory DC holding a bitmap of the given size; Dispose releases both.
    /// </summary>
    public class ImageDc : IDisposable
    {
        private IntPtr hDC;
        private IntPtr hBitmap;
        private IntPtr hOldBitmap;

        public ImageDc(int width, int height)
        {
            IntPtr screenDc = NativeMethods.GetDC(IntPtr.Zero);
            hDC = NativeMethods.CreateCompatibleDC(screenDc);
            hBitmap = NativeMethods.CreateCompatibleBitmap(screenDc, width, height);
            // The replaced bitmap is kept so Dispose can select it back before deleting hBitmap.
            hOldBitmap = NativeMethods.SelectObject(hDC, hBitmap);
            // The screen DC is only needed for compatibility, so it is released at once.
            NativeMethods.ReleaseDC(IntPtr.Zero, screenDc);
        }

        public IntPtr Hdc
        {
            get { return hDC; }
        }

        public void Dispose()
        {
            if (hDC != IntPtr.Zero)
            {
                NativeMethods.SelectObject(hDC, hOldBitmap);
                NativeMethods.DeleteObject(hBitmap);
                NativeMethods.DeleteDC(hDC);
                // Zeroing makes a second Dispose do nothing.
                hDC = IntPtr.Zero;
                hBitmap = IntPtr.Zero;
            }
        }
    }
}
