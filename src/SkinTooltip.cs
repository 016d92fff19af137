/*
 * Draws a skinned tooltip itself, painting a vertical gradient between BackColor and BackColor2, a
 * border, an optional icon or Image, a bold title and the tip text. Both constructors set the same
 * defaults and then call SetStyle, which hooks Popup and Draw and turns on owner drawing. When
 * Opacity is below 1, Popup first copies the screen pixels under the tooltip window into bgImgDc.
 * Draw then blits that copy as a backdrop and paints every layer with alpha Opacity*255, so the
 * tooltip appears to blend with what lies beneath it. Draw therefore depends on Popup having run
 * first for the same showing.
 */
using CCWin.SkinClass;
using CCWin.Win32;
using CCWin.Win32.Struct;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace CCWin
{
	[ToolboxBitmap(typeof(System.Windows.Forms.ToolTip))]
	public class SkinToolTip : ToolTip
	{
		/// <summary>
		/// Raster operation code passed to BitBlt for a plain copy of source pixels, used both when
		/// capturing the screen and when painting the backdrop.
		/// </summary>
		private const int SrcCopy = 0x00CC0020;
        /// <summary>
        /// Screen snapshot made by CaptureScreen and read by ToolTip_Draw; each capture disposes
        /// and replaces it, and Dispose releases the last one.
        /// </summary>
        private ImageDc bgImgDc;      //背景缓冲
        private Image _Image;          //图标图片
        private double _Opacity;
        private Font _TitleFont;
        private Size _ImageSize;
        private Color _MyBorder;
		private Color _MyBackColor2;
		private Color _TitleFore;
		private Color _TipFore;
		/// <summary>
		/// Default colors set here match the DefaultValue attributes on Border, BackColor2,
		/// TitleFore and TipFore, so the designer writes out only values that differ from them.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public SkinToolTip()
		{
			this._Opacity = 1.0;
			this._TitleFont = new Font("宋体", 9f, FontStyle.Bold);
			this._ImageSize = SystemInformation.SmallIconSize;
			this._MyBorder = Color.FromArgb(204, 153, 51);
			this._MyBackColor2 = Color.FromArgb(255, 180, 105);
			this._TitleFore = Color.Brown;
			this._TipFore = Color.Chocolate;
			this.SetStyle();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public SkinToolTip(IContainer cont) : base(cont)
		{
			this._Opacity = 1.0;
			this._TitleFont = new Font("宋体", 9f, FontStyle.Bold);
			this._ImageSize = SystemInformation.SmallIconSize;
			this._MyBorder = Color.FromArgb(204, 153, 51);
			this._MyBackColor2 = Color.FromArgb(255, 180, 105);
			this._TitleFore = Color.Brown;
			this._TipFore = Color.Chocolate;
			this.SetStyle();
		}
		/// <summary>
		/// Like the other color setters, this one only stores the value and does not trigger a
		/// repaint, so a change shows the next time the tooltip is drawn.
		/// </summary>
		[Category("Skin"), DefaultValue(typeof(Color), "204, 153, 51"), Description("边框颜色。")]
		public Color Border
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._MyBorder;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				if (value != this._MyBorder)
				{
					this._MyBorder = value;
				}
			}
		}
		[Browsable(false)]
		public new Color ForeColor
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.ForeColor;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
                base.ForeColor = value;
			}
		}
		/// <summary>
		/// Used as the top color of the vertical gradient, with BackColor2 as the bottom color.
		/// </summary>
		[Category("Skin"), Description("渐变背景色1。")]
		public new Color BackColor
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.BackColor;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				base.BackColor = value;
			}
		}
		[Category("Skin"), Description("渐变背景色2。"), DefaultValue(typeof(Color), "255, 180, 105")]
		public Color BackColor2
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._MyBackColor2;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				if (value != this._MyBackColor2)
				{
					this._MyBackColor2 = value;
				}
			}
		}
		[Category("Skin"), DefaultValue(typeof(Color), "Brown"), Description("标题字体色。")]
		public Color TitleFore
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._TitleFore;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				if (value != this._TitleFore)
				{
					this._TitleFore = value;
				}
			}
		}
		[Category("Skin"), Description("提示字体色。"), DefaultValue(typeof(Color), "Chocolate")]
		public Color TipFore
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._TipFore;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				if (value != this._TipFore)
				{
					this._TipFore = value;
				}
			}
		}
		/// <summary>
		/// Setter disposes the previous font unless it is a system font, so the tooltip owns any
		/// non-system font it holds; Dispose follows the same rule.
		/// </summary>
		[DefaultValue(typeof(Font), "宋体, 9pt, style=Bold")]
		private Font TitleFont
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._TitleFont;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				if (this._TitleFont == null)
				{
					throw new ArgumentNullException("TitleFont");
				}
				if (!this._TitleFont.IsSystemFont)
				{
					this._TitleFont.Dispose();
				}
				this._TitleFont = value;
			}
		}
		/// <summary>
		/// While an Image is set, any assignment is stored as Info, because Draw lays out the icon
		/// area only when the base ToolTipIcon is not None.
		/// </summary>
		[Category("Skin"), Description("ICon图标模式。")]
		public new ToolTipIcon ToolTipIcon
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.ToolTipIcon;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				if (this._Image != null)
				{
					base.ToolTipIcon = ToolTipIcon.Info;
				}
				else
				{
					base.ToolTipIcon = value;
				}
			}
		}
		[Category("Skin"), DefaultValue(null), Description("ICon图标。")]
		public Image Image
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._Image;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				// Switching between Info and None here is what turns the icon area in Draw on or
				// off for a custom image.
				this._Image = value;
				if (this._Image != null)
				{
					base.ToolTipIcon = ToolTipIcon.Info;
				}
				else
				{
					base.ToolTipIcon = ToolTipIcon.None;
				}
			}
		}
		/// <summary>
		/// Each side is capped at 32, so 48x20 becomes 32x20; the constructors assign the field
		/// directly from SmallIconSize and bypass this cap.
		/// </summary>
		[DefaultValue(typeof(Size), "16, 16")]
		private Size ImageSize
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._ImageSize;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				if (value != this._ImageSize)
				{
					this._ImageSize = value;
					if (this._ImageSize.Width > 32)
					{
						this._ImageSize.Width = 32;
					}
					if (this._ImageSize.Height > 32)
					{
						this._ImageSize.Height = 32;
					}
				}
			}
		}
		/// <summary>
		/// Accepts 0 to 1 inclusive and throws outside that range; any value below 1 turns on the
		/// screen capture in Popup and the translucent painting in Draw.
		/// </summary>
		[DefaultValue(1.0), TypeConverter(typeof(OpacityConverter)), Category("Skin"), Description("透明度。")]
		public new double Opacity
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._Opacity;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				if (value < 0.0)
				{
					throw new ArgumentOutOfRangeException("Opacity");
				}
				if (value > 1.0)
				{
					throw new ArgumentOutOfRangeException("Opacity");
				}
				this._Opacity = value;
			}
		}
		protected new IntPtr Handle
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
                if (this.DesignMode)
                {
                    return IntPtr.Zero;
                }
                // ToolTip keeps its window handle non-public, so it is read through reflection; in
                // design mode, or where ToolTip has no such property, zero is returned and no
                // capture or copy happens.
                PropertyInfo property = typeof(System.Windows.Forms.ToolTip).GetProperty("Handle", BindingFlags.Instance | BindingFlags.NonPublic);
                return property == null ? IntPtr.Zero : (IntPtr)property.GetValue(this, null);
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			// Managed cleanup runs only when disposing is true. The snapshot and title font are
			// released, and the caller-supplied Image is dropped without being disposed.
			base.Dispose(disposing);
			if (disposing)
			{
				if (this.bgImgDc != null)
				{
					this.bgImgDc.Dispose();
					this.bgImgDc = null;
				}
				if (this._TitleFont != null && !this._TitleFont.IsSystemFont)
				{
					this._TitleFont.Dispose();
				}
				this._TitleFont = null;
				this._Image = null;
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SetStyle()
		{
			// Delays are in milliseconds.
			base.ReshowDelay = 800;
			base.InitialDelay = 500;
			base.Popup += this.ToolTip_Popup;
			base.Draw += this.ToolTip_Draw;
			// Without OwnerDraw the base tooltip paints itself and ToolTip_Draw is never raised.
			base.OwnerDraw = true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ToolTip_Popup(object sender, PopupEventArgs e)
        {         
            // A fully opaque tooltip covers its backdrop, so no capture is needed.
            if (this._Opacity < 1.0)
            {
                CaptureScreen();
            }
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ToolTip_Draw(object sender, DrawToolTipEventArgs e)
        {
            Graphics graphics = e.Graphics;
            graphics.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
            Rectangle rect = e.Bounds;
            // Alpha for every color and brush, for example Opacity 0.5 gives (int)127.5 = 127.
            int gAlpha = (int)(this._Opacity * 255);
            int imgLeft = 5;
            int titleHeight = 20;
            int textMargin = 5;
            int textTop = 3;
            // The snapshot is copied to the top left of the drawing surface before the translucent
            // fill, so the alpha layers blend over the captured desktop pixels rather than over a
            // blank background.
            if (this.Handle != IntPtr.Zero && this._Opacity < 1.0)
            {
                IntPtr hdc = graphics.GetHdc();
                NativeMethods.BitBlt(hdc, 0, 0, rect.Width, rect.Height, this.bgImgDc.Hdc, 0, 0, SrcCopy);
                graphics.ReleaseHdc(hdc);
            }
            Color color = Color.FromArgb(gAlpha, this.BackColor);
            Color color2 = Color.FromArgb(gAlpha, this.BackColor2);
            Color border = Color.FromArgb(gAlpha, this.Border);
            using (LinearGradientBrush linearGradientBrush = new LinearGradientBrush(rect, color, color2, LinearGradientMode.Vertical))
            {
                graphics.FillRectangle(linearGradientBrush, rect);
            }
            ControlPaint.DrawBorder(graphics, rect, border, ButtonBorderStyle.Solid);
            // Remains empty when no icon is drawn; the title and text layout test IsEmpty to
            // decide where they start.
            Rectangle imgRect = Rectangle.Empty;
            if (base.ToolTipIcon != ToolTipIcon.None)
            {
                // With an icon shown, the text starts below the 20-pixel title band instead of 3
                // pixels from the top.
                textMargin = imgLeft;
                textTop = titleHeight;
                // The icon is centered within the title band. At 16x16 it lands at X+5,
                // Y+(20-16)/2+2 = Y+4, and at 32x32 the X offset is 5-(32-16)/2 = -3.
                imgRect = new Rectangle(rect.X + imgLeft - (this.ImageSize.Width - 16) / 2, rect.Y + (titleHeight - this._ImageSize.Height) / 2 + 2, this._ImageSize.Width, this._ImageSize.Height);
                Image image = this._Image;
                bool imgOut = false;
                // Without a custom Image, the matching system icon is drawn. The bitmap made from
                // it is disposed after use, which imgOut tracks, while a caller's Image is left
                // alone.
                if (image == null)
                {
                    Icon toolTipIcon = this.GetToolTipIcon();
                    if (toolTipIcon != null)
                    {
                        image = toolTipIcon.ToBitmap();
                        imgOut = true;
                    }
                }
                if (image != null)
                {
                    using (new InterpolationModeGraphics(graphics))
                    {
                        if (this._Opacity < 1.0)
                        {
                            // Opacity also applies to the icon, so it fades along with the
                            // background.
                            ImageDrawer.DrawImageTransparent(graphics, image, imgRect, (float)this._Opacity);
                        }
                        else
                        {
                            graphics.DrawImage(image, imgRect, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel);
                        }
                    }
                    if (imgOut)
                    {
                        image.Dispose();
                    }
                }
            }
            // The title is centered vertically inside its 20-pixel band.
            StringFormat stringFormat = new StringFormat();
            stringFormat.LineAlignment = StringAlignment.Center;
            if (!string.IsNullOrEmpty(base.ToolTipTitle))
            {
                textMargin = imgLeft;
                textTop = titleHeight;
                // The title starts 3 pixels right of the icon, or 5 pixels in from the left when
                // there is none, and it sets the text top to the band height even without an icon.
                int titleLeft = imgRect.IsEmpty ? imgLeft : imgRect.Right + 3;
                Rectangle rectTitle = new Rectangle(titleLeft, rect.Y + 2, rect.Width - titleLeft, titleHeight);
                using (SolidBrush brush = new SolidBrush(Color.FromArgb(gAlpha, this.TitleFore)))
                {
                    graphics.DrawString(base.ToolTipTitle, this.TitleFont, brush, rectTitle, stringFormat);
                }
            }
            if (!string.IsNullOrEmpty(e.ToolTipText))
            {
                // With no icon and no title, textMargin is 5 and textTop is 3, which gives a text
                // rectangle of (X+5, Y+3, Width-10, Height-3).
                int textLeft = imgRect.IsEmpty ? rect.X + textMargin : imgRect.Right + 3;
                Rectangle rectText = new Rectangle(textLeft, rect.Y + textTop, rect.Width - textMargin * 2, rect.Height - textTop);
                // The centered format used for the title is released before the tip text is drawn
                // with GenericTypographic.
                stringFormat.Dispose();
                stringFormat = StringFormat.GenericTypographic;
                using (SolidBrush brush = new SolidBrush(Color.FromArgb(gAlpha, this.TipFore)))
                {
                    graphics.DrawString(e.ToolTipText, e.Font, brush, rectText, stringFormat);
                }
            }
            stringFormat.Dispose();
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
        private void CaptureScreen()
        {
            // Returns zero in design mode or when the handle cannot be read, and in that case no
            // snapshot is taken.
            IntPtr handle = Handle;
            // 有时可能会出现句柄无效
            if (handle == IntPtr.Zero)
            {
                return;
            }
            RECT rect = new RECT();
            NativeMethods.GetWindowRect(handle, ref rect);
            // The snapshot size equals the tooltip window's size in screen pixels, matching the
            // area Draw later copies back.
            Size size = new Size(rect.Right - rect.Left, rect.Bottom - rect.Top);
            // Any earlier snapshot is disposed so each popup holds only one buffer.
            if (bgImgDc != null)
            {
                bgImgDc.Dispose();
            }
            bgImgDc = new ImageDc(size.Width, size.Height);
            // The pixels come from the desktop window's DC at the tooltip's screen coordinates,
            // and that DC is released straight after the copy.
            IntPtr dcDesktop = NativeMethods.GetDesktopWindow();
            IntPtr dcSource = NativeMethods.GetDC(dcDesktop);
            NativeMethods.BitBlt(bgImgDc.Hdc, 0, 0, size.Width, size.Height, dcSource, rect.Left, rect.Top, SrcCopy);
            NativeMethods.ReleaseDC(dcDesktop, dcSource);
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		private Icon GetToolTipIcon()
		{
			// Maps the icon mode to a system icon. None, or any other mode, returns null, and in
			// that case Draw skips the image.
			switch (base.ToolTipIcon)
			{
			case ToolTipIcon.Info:
				return SystemIcons.Information;
			case ToolTipIcon.Warning:
				return SystemIcons.Warning;
			case ToolTipIcon.Error:
				return SystemIcons.Error;
			default:
				return null;
			}
		}
    }
}
