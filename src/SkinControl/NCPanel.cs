/*
 * A Panel that reserves a band of BorderWidth pixels on every side as non-client area and paints
 * that band itself as a rounded frame. WndProc shrinks the client rectangle on WM_NCCALCSIZE and
 * repaints the frame after both WM_PAINT and WM_NCPAINT. The frame and the background are drawn
 * into off-screen ImageDc buffers and copied out with BitBlt. Transparency is imitated by having
 * the parent paint itself into a buffer and copying the part that lies under this control.
 * Changing BorderWidth forces the frame to be recalculated, while Radius and RoundStyle only
 * trigger a redraw.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using CCWin.Win32;
using System.Runtime.InteropServices;
using CCWin.Win32.Struct;
using System.Drawing.Drawing2D;
using CCWin.SkinClass;

namespace CCWin.SkinControl
{
	[DesignTimeVisible(false), ToolboxItem(false), Browsable(false)]
	public class NCPanel : System.Windows.Forms.Panel
	{
		private const int WM_PAINT = 0x000F;
		private const int WM_ERASEBKGND = 0x0014;
		private const int SRCCOPY = 0x00CC0020;
		private const int SWP_NOSIZE = 0x0001;
		private const int SWP_NOMOVE = 0x0002;
		private const int SWP_NOZORDER = 0x0004;
		private const int SWP_FRAMECHANGED = 0x0020;
		private const int RDW_INTERNALPAINT = 0x0002;
		private const int RDW_NOCHILDREN = 0x0040;
		private const int RDW_UPDATENOW = 0x0100;
		private const int RDW_FRAME = 0x0400;

		public NCPanel()
		{
			// UserPaint together with AllPaintingInWmPaint sends background painting through
			// OnPaintBackground during WM_PAINT, and ResizeRedraw repaints on every resize.
			SetStyle(System.Windows.Forms.ControlStyles.UserPaint | System.Windows.Forms.ControlStyles.ResizeRedraw | System.Windows.Forms.ControlStyles.AllPaintingInWmPaint | System.Windows.Forms.ControlStyles.OptimizedDoubleBuffer, true);
			AutoScroll = true;
		}

		#region Properties

		private PanelColorTable colorTable;

		/// <summary>
		/// 渲染器颜色表
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public PanelColorTable ColorTable
		{
			// Created lazily, so the getter never returns null, even after null has been assigned.
			get
			{
				if (colorTable == null)
				{
					colorTable = new PanelColorTable();
				}
				return colorTable;
			}
			set
			{
				colorTable = value;
				// The resulting WM_PAINT is followed by a frame repaint in WndProc, so the border
				// picks up the change too.
				Invalidate();
			}
		}
		private int _radius = 6;

		/// <summary>
		/// 获取或设置 边角半径
		/// </summary>
		[DefaultValue(6)]
		public int Radius
		{
			get
			{
				return _radius;
			}
			set
			{
				if (value != _radius)
				{
					// Values below 2 are stored as 2. The comparison uses the unclamped value, so
					// setting 1 while the radius is 2 still calls Redraw.
					_radius = value < 2 ? 2 : value;
					Redraw();
				}
			}
		}

		private RoundStyle _roundStyle = RoundStyle.All;

		/// <summary>
		/// 获取或设置 边角弧度
		/// </summary>
		[DefaultValue(typeof(RoundStyle), "15")]
		public RoundStyle RoundStyle
		{
			get
			{
				return this._roundStyle;
			}
			set
			{
				if (value != this._roundStyle)
				{
					this._roundStyle = value;
					// Only a redraw is needed, because the border thickness is unchanged.
					Redraw();
				}
			}
		}
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public new System.Windows.Forms.BorderStyle BorderStyle
		{
			get
			{
				return base.BorderStyle;
			}
			set
			{
				// Assignments are discarded, so the visible frame comes only from WmNcPaint.
				return;
			}
		}
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public override bool AutoScroll
		{
			get
			{
				return base.AutoScroll;
			}
			set
			{
				base.AutoScroll = value;
			}
		}
		private int _borderWidth = 2;

		/// <summary>
		/// 获取或设置 边框大小
		/// </summary>
		[DefaultValue(2)]
		public int BorderWidth
		{
			get
			{
				return _borderWidth;
			}
			set
			{
				if (_borderWidth != value)
				{
					// Values below 1 are stored as 1. ChangeFrame is needed because the non-client
					// size is only recomputed on WM_NCCALCSIZE.
					_borderWidth = value < 1 ? 1 : value;
					ChangeFrame();
				}
			}
		}

		#endregion

		#region Override

		protected override void WndProc(ref System.Windows.Forms.Message m)
		{
			// Painting the frame after the base paint repaints the border on every client repaint
			// as well.
			if (m.Msg == WM_PAINT)//15 WM_PAINT = 0x000F
			{
				base.WndProc(ref m);
				WmNcPaint(ref m);
				return;
			}

			switch (m.Msg)
			{
				case 0x0083://WM_NCCALCSIZE 0x0083 131
					// The client rectangle is shrunk before the default processing sees the
					// message.
					WmNcCalcSize(ref m);
					base.WndProc(ref m);
					return;
				case 0x0085://WM_NCPAINT 0x0085 133
					base.WndProc(ref m);
					WmNcPaint(ref m);
					return;
			}
			base.WndProc(ref m);
		}

		protected override void OnPaintBackground(System.Windows.Forms.PaintEventArgs e)
		{
			if (BackgroundImage == null)
			{
				if (BackColor == Color.Transparent)
				{
					Graphics g = e.Graphics;
					IntPtr transparentHdc = g.GetHdc();
					try
					{
						WINDOWINFO info = GetWindowInfo();
						// This is the client origin inside the window; adding Location converts it
						// to the parent's client coordinates. For example, with a 2-pixel border
						// at Location (10,20), p is (12,22).
						Point p = new Point(info.rcClient.Left - info.rcWindow.Left, info.rcClient.Top - info.rcWindow.Top);
						p = p + (Size)this.Location;
						DrawTransparentBackground(transparentHdc, ClientRectangle, p);
					}
					catch { }
					finally
					{
						g.ReleaseHdc(transparentHdc);
					}
				}
				else
				{
					base.OnPaintBackground(e);
				}
				return;
			}
			// Covers the whole window, border included.
			Rectangle rect = new Rectangle(Point.Empty, this.Size);
			Rectangle rectClient = ClientRectangle;
			#region 预处理窗体尺寸

			WINDOWINFO wndInfo = GetWindowInfo();
			// The image is drawn at window size and copied from pt, so the client area shows the
			// part of it lying under the client, aligned with what WmNcPaint draws in the border.
			Point pt = new Point(wndInfo.rcClient.Left - wndInfo.rcWindow.Left, wndInfo.rcClient.Top - wndInfo.rcWindow.Top);

			#endregion
			Graphics graphics = e.Graphics;
			IntPtr hDC = graphics.GetHdc();
			try
			{
				using (ImageDc imgDc = new ImageDc(rect.Width, rect.Height))
				{
					using (Graphics gg = Graphics.FromHdc(imgDc.Hdc))
					{
						ControlPaintEx.DrawBackgroundImage(gg, BackgroundImage, BackColor, BackgroundImageLayout, rect, rect);
					}

					NativeMethods.BitBlt(hDC, rectClient.X, rectClient.Y, rectClient.Width, rectClient.Height, imgDc.Hdc, pt.X, pt.Y, SRCCOPY);
				}
			}
			catch { }
			finally
			{
				graphics.ReleaseHdc(hDC);
			}
		}

		#endregion

		#region WndMessage

		protected virtual void WmNcCalcSize(ref System.Windows.Forms.Message m)
		{
			NCCALCSIZE_PARAMS nccsp;
			RECT rect;

			// A nonzero WParam means LParam points to NCCALCSIZE_PARAMS, whose first rectangle
			// becomes the client rectangle. A zero WParam means LParam points to a single RECT.
			if (m.WParam != IntPtr.Zero)
			{
				nccsp = (NCCALCSIZE_PARAMS)m.GetLParam(typeof(NCCALCSIZE_PARAMS));

				// For example, a 100x50 window with a width of 2 gets a 96x46 client area.
				nccsp.rgrc0.Left = nccsp.rgrc0.Left + _borderWidth;
				nccsp.rgrc0.Top = nccsp.rgrc0.Top + _borderWidth;
				nccsp.rgrc0.Right = nccsp.rgrc0.Right - _borderWidth;
				nccsp.rgrc0.Bottom = nccsp.rgrc0.Bottom - _borderWidth;
				Marshal.StructureToPtr(nccsp, m.LParam, false);
			}
			else
			{
				rect = (RECT)m.GetLParam(typeof(RECT));

				rect.Left = rect.Left + _borderWidth;
				rect.Top = rect.Top + _borderWidth;
				rect.Right = rect.Right - _borderWidth;
				rect.Bottom = rect.Bottom - _borderWidth;
				Marshal.StructureToPtr(rect, m.LParam, true);
			}
			m.Result = Result.FALSE;
		}

		protected virtual void WmNcPaint(ref System.Windows.Forms.Message m)
		{
			// The window DC's origin is the window's top-left corner, which is why the client is
			// placed at _borderWidth in both axes.
			IntPtr hDC = NativeMethods.GetWindowDC(m.HWnd);
			if (hDC == IntPtr.Zero)
			{
				return;
			}
			try
			{
				Rectangle rect = new Rectangle(Point.Empty, this.Size);
				Rectangle rectClient = this.ClientRectangle;
				rectClient.X = _borderWidth;
				rectClient.Y = _borderWidth;
				using (ImageDc image = new ImageDc(this.Width, this.Height))
				{
					//画除Client区之外的边框
					NativeMethods.ExcludeClipRect(image.Hdc, rectClient.Left, rectClient.Top, rectClient.Right, rectClient.Bottom);
					//填充透明色
					DrawTransparentBackground(image.Hdc, rect, this.Location);
					using (Graphics g = Graphics.FromHdc(image.Hdc))
					{
						using (GraphicsPath pth = GraphicsPathHelper.CreatePath(rect, _radius, this._roundStyle, true))
						{
							// Clipping to the rounded path and then excluding the client limits
							// the fill to the border band inside the curve. The corners outside
							// the path keep the parent's pixels.
							g.SetClip(pth);
						}
						g.ExcludeClip(rectClient);
						//画背景色
						if (this.BackgroundImage != null)
						{
							ControlPaintEx.DrawBackgroundImage(g, BackgroundImage, BackColor, BackgroundImageLayout, rect, rect);
						}
						else if (this.BackColor != Color.Transparent)
						{
							using (Brush brush = new SolidBrush(this.BackColor))
							{
								g.FillRectangle(brush, rect);

							}
						}
						// Clipping is reset so the outline is drawn along the whole path.
						g.ResetClip();
						using (GraphicsPath pth = GraphicsPathHelper.CreatePath(rect, _radius, this._roundStyle, true))
						{
							using (SmoothingModeGraphics sg = new SmoothingModeGraphics(g))
							{
								// The outline always uses a black pen; ColorTable is not consulted
								// here.
								g.DrawPath(Pens.Black, pth);
							}
						}
					}
					// Excluding the client on the real DC keeps the full-size blit from
					// overwriting what WM_PAINT drew in the client.
					NativeMethods.ExcludeClipRect(hDC, rectClient.Left, rectClient.Top, rectClient.Right, rectClient.Bottom);
					NativeMethods.BitBlt(hDC, rect.X, rect.Y, rect.Width, rect.Height, image.Hdc, 0, 0, SRCCOPY);
				}
			}
			catch { }
			finally
			{
				NativeMethods.ReleaseDC(m.HWnd, hDC);
			}
		}
		#endregion

		internal WINDOWINFO GetWindowInfo()
		{
			WINDOWINFO wndInfo = new WINDOWINFO();
			// cbSize must be set before the call, as GetWindowInfo requires.
			wndInfo.cbSize = (uint)Marshal.SizeOf(wndInfo);
			NativeMethods.GetWindowInfo(this.Handle, ref wndInfo);
			return wndInfo;
		}

		protected void ChangeFrame()
		{
			// SWP_FRAMECHANGED with no move, size or Z-order change makes Windows resend
			// WM_NCCALCSIZE, so the new border width takes effect.
			NativeMethods.SetWindowPos(this.Handle, IntPtr.Zero, 0, 0, 0, 0, SWP_NOSIZE | SWP_NOMOVE | SWP_NOZORDER | SWP_FRAMECHANGED);
		}
		protected void Redraw()
		{
			// RDW_FRAME includes the non-client area, and RDW_UPDATENOW paints it immediately
			// instead of waiting.
			NativeMethods.RedrawWindow(this.Handle, IntPtr.Zero, IntPtr.Zero, RDW_FRAME | RDW_UPDATENOW | RDW_NOCHILDREN | RDW_INTERNALPAINT);
		}

		protected void DrawTransparentBackground(IntPtr hDC, Rectangle bounds, Point offset)
		{
			// Without a usable parent handle nothing is drawn, and the target keeps whatever it
			// already holds.
			if (this.Parent == null || !this.Parent.IsHandleCreated || this.Parent.IsDisposed)
			{
				return;
			}
			Size sz = this.Parent.ClientSize;
			using (ImageDc image = new ImageDc(sz.Width, sz.Height))
			{
				// The parent erases and paints itself into a buffer the size of its client area.
				// The offset then selects the source point corresponding to bounds in parent
				// coordinates.
				NativeMethods.SendMessage(this.Parent.Handle, WM_ERASEBKGND, image.Hdc, 0);
				NativeMethods.SendMessage(this.Parent.Handle, WM_PAINT, image.Hdc, 0);
				NativeMethods.BitBlt(hDC, bounds.X, bounds.Y, bounds.Width, bounds.Height, image.Hdc, offset.X, offset.Y, SRCCOPY);
			}

		}
	}
}
