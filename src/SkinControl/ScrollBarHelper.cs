using System;
using System.Drawing;
using System.Windows.Forms;
using CCWin.Win32;
using CCWin.Win32.Struct;

namespace CCWin.SkinControl
{
    /// <summary>
    /// Draws skinned scroll bars over a window's native ones. It subclasses the handle and, after
    /// the window paints its frame or scrolls, draws each scroll bar that the window's style shows:
    /// the shaft stretched along the bar, the arrow at each end and the thumb where the system
    /// reports it, with the fader over the thumb while it is dragged. Dispose gives the handle back.
    /// </summary>
    public class ScrollBarHelper : NativeWindow, IDisposable
    {
        private const int WM_NCPAINT = 0x0085;
        private const int WM_HSCROLL = 0x0114;
        private const int WM_VSCROLL = 0x0115;
        private const int WM_MOUSEWHEEL = 0x020A;
        private const int SB_THUMBTRACK = 5;
        private const int SB_ENDSCROLL = 8;
        private const int GWL_STYLE = -16;
        private const int WS_HSCROLL = 0x00100000;
        private const int WS_VSCROLL = 0x00200000;
        private const int OBJID_HSCROLL = unchecked((int)0xFFFFFFFA);
        private const int OBJID_VSCROLL = unchecked((int)0xFFFFFFFB);

        private Bitmap horzShaft, horzArrow, horzThumb, vertShaft, vertArrow, vertThumb, fader;
        private int draggedBar;

        public ScrollBarHelper(IntPtr handle, Bitmap horzShaft, Bitmap horzArrow, Bitmap horzThumb,
            Bitmap vertShaft, Bitmap vertArrow, Bitmap vertThumb, Bitmap fader)
        {
            this.horzShaft = horzShaft;
            this.horzArrow = horzArrow;
            this.horzThumb = horzThumb;
            this.vertShaft = vertShaft;
            this.vertArrow = vertArrow;
            this.vertThumb = vertThumb;
            this.fader = fader;
            AssignHandle(handle);
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            switch (m.Msg)
            {
                case WM_HSCROLL:
                case WM_VSCROLL:
                    int code = m.WParam.ToInt32() & 0xFFFF;
                    if (code == SB_THUMBTRACK)
                        draggedBar = m.Msg;
                    else if (code == SB_ENDSCROLL)
                        draggedBar = 0;
                    DrawScrollBars();
                    break;
                case WM_NCPAINT:
                case WM_MOUSEWHEEL:
                    DrawScrollBars();
                    break;
            }
        }

        private void DrawScrollBars()
        {
            int style = NativeMethods.GetWindowLong(Handle, GWL_STYLE);
            if ((style & (WS_HSCROLL | WS_VSCROLL)) == 0)
            {
                return;
            }
            IntPtr hdc = NativeMethods.GetWindowDC(Handle);
            if (hdc == IntPtr.Zero)
            {
                return;
            }
            try
            {
                RECT window = new RECT();
                NativeMethods.GetWindowRect(Handle, ref window);
                using (Graphics g = Graphics.FromHdc(hdc))
                {
                    if ((style & WS_HSCROLL) != 0)
                        DrawScrollBar(g, OBJID_HSCROLL, window, false);
                    if ((style & WS_VSCROLL) != 0)
                        DrawScrollBar(g, OBJID_VSCROLL, window, true);
                }
            }
            finally
            {
                NativeMethods.ReleaseDC(Handle, hdc);
            }
        }

        private void DrawScrollBar(Graphics g, int objectId, RECT window, bool vertical)
        {
            NativeMethods.SCROLLBARINFO info = new NativeMethods.SCROLLBARINFO();
            info.cbSize = System.Runtime.InteropServices.Marshal.SizeOf(typeof(NativeMethods.SCROLLBARINFO));
            if (!NativeMethods.GetScrollBarInfo(Handle, objectId, ref info))
            {
                return;
            }
            Rectangle bar = Rectangle.FromLTRB(info.rcScrollBar.Left - window.Left, info.rcScrollBar.Top - window.Top,
                info.rcScrollBar.Right - window.Left, info.rcScrollBar.Bottom - window.Top);
            if (bar.Width <= 0 || bar.Height <= 0)
            {
                return;
            }
            Bitmap shaft = vertical ? vertShaft : horzShaft;
            Bitmap arrow = vertical ? vertArrow : horzArrow;
            Bitmap thumb = vertical ? vertThumb : horzThumb;
            int button = info.dxyLineButton;
            g.DrawImage(shaft, bar);
            Rectangle thumbRect;
            if (vertical)
            {
                g.DrawImage(arrow, new Rectangle(bar.X, bar.Y, bar.Width, button));
                g.DrawImage(arrow, new Rectangle(bar.X, bar.Bottom - button, bar.Width, button));
                thumbRect = new Rectangle(bar.X, bar.Y + info.xyThumbTop, bar.Width, info.xyThumbBottom - info.xyThumbTop);
            }
            else
            {
                g.DrawImage(arrow, new Rectangle(bar.X, bar.Y, button, bar.Height));
                g.DrawImage(arrow, new Rectangle(bar.Right - button, bar.Y, button, bar.Height));
                thumbRect = new Rectangle(bar.X + info.xyThumbTop, bar.Y, info.xyThumbBottom - info.xyThumbTop, bar.Height);
            }
            if (thumbRect.Width > 0 && thumbRect.Height > 0)
            {
                g.DrawImage(thumb, thumbRect);
                if (draggedBar == (vertical ? WM_VSCROLL : WM_HSCROLL))
                {
                    g.DrawImage(fader, thumbRect);
                }
            }
        }

        public void Dispose()
        {
            ReleaseHandle();
        }
    }
}
