/*
 * Lets the user pick a color by clicking on a palette bitmap drawn at a fixed 165x35 size.
 * OnMouseMove records the pointer position and places a hover frame over the cell under it.
 * OnClick then samples the bitmap at that recorded position, stores the color and raises
 * ColorChanged. OnPaint draws the palette, a swatch of the chosen color, and the hover frame.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using CCWin.SkinClass;

namespace CCWin.SkinControl
{
    [Designer(typeof(CCWin.SkinControl.ColorBoxDesginer))]
    public partial class ColorBox : Control
    {
        public ColorBox()
        {
            InitializeComponent();
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            _SelectedColor = Color.Red;
            // Placing the 14x14 frame at -100,-100 keeps it off the visible area until the pointer
            // is over a palette cell.
            Rect = new Rectangle(-100, -100, 14, 14);
        }

       
        Rectangle Rect;
        /// <summary>
        /// Set by OnMouseMove and read by OnClick, so a click samples the last pointer position
        /// seen while moving, not a position taken from the click.
        /// </summary>
        Point mpos;
        Color _SelectedColor;

        public Color SelectedColor
        {
            get { return _SelectedColor; }
        }


        /// <summary>
        /// GetPixel reads this bitmap, so pixel coordinates must line up with the image drawn in
        /// OnPaint.
        /// </summary>
        private Bitmap _SelectColors = CCWin.Properties.Resources.sxNepaC0bq();


        /// <summary>
        /// Holds the last sampled color so the frame is only moved and repainted when the color
        /// under the pointer changes.
        /// </summary>
        private Color _mouseColor;

        private System.ComponentModel.IContainer components = null;

        public event ColorChangedHandler ColorChanged;

        protected virtual void OnColorChanged(ColorChangedEventArgs e)
        {
            if (ColorChanged != null)
            {
                ColorChanged(this, e);
            }
        }


        protected override void OnClick(EventArgs e)
        {
            Color c;
           
                c = _SelectColors.GetPixel(mpos.X, mpos.Y);
                // Pixels of these three exact ARGB values are not selectable: the click passes to
                // the base class with no selection change and no ColorChanged event.
                if (c.ToArgb() == Color.FromArgb(255,254,254,254).ToArgb() || c.ToArgb() == Color.FromArgb(255, 133, 141, 151).ToArgb()|| c.ToArgb() == Color.FromArgb(255, 110, 126, 149).ToArgb())
                {
                    base.OnClick(e);
                    return;
                }

       
            if (_SelectedColor != c)
            {
                _SelectedColor = c;
            }
            this.Invalidate();
            // The event fires on every selectable click, even when the same color is clicked
            // again.
            OnColorChanged(new ColorChangedEventArgs(c));
            base.OnClick(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            Color c;
           
            try
            {

                mpos = e.Location;
                if (!this.ClientRectangle.Contains(mpos))
                    return;

                // Points outside the client area were already rejected above.
                c = _SelectColors.GetPixel(mpos.X, mpos.Y);
                if (c != _mouseColor)
                {
                    if(c.ToArgb()==Color.FromArgb(255,254,254,254 ).ToArgb() || c.ToArgb()==Color.FromArgb(255,133,141,151 ).ToArgb() || c.ToArgb() == Color.FromArgb(255, 110, 126, 149).ToArgb())
                    {
                        Rect.X=Rect.Y=-100;this.Invalidate();
                    }
                    else if (e.X > 39)
                    {
                        // The frame snaps to a 15-pixel grid in two rows, at Y 2 or 17; for
                        // example e.X 70 gives (70-39)/15 = 2, so X = 2*15+38 = 68.
                        Rect.Y = e.Y > 17 ? 17 : 2;
                        Rect.X = (e.X - 39) / 15 * 15 + 38;
                        this.Invalidate();
                    }
                    else
                    {
                        Rect.X=Rect.Y=-100;
                        this.Invalidate();
                    }
                }
                _mouseColor = c;
            }
            finally
            {
                base.OnMouseMove(e);
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            Rect.X = Rect.Y = -100;
            this.Invalidate();
            base.OnMouseLeave(e);
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g =e.Graphics;
            Brush b;
            g.DrawImage(CCWin.Properties.Resources.sxNepaC0bq(), new Rectangle(0, 0, 165, 35));
            g.DrawRectangle(System.Drawing.Pens.SteelBlue, 0, 0, 164, 34);
            b = new System.Drawing.SolidBrush(_SelectedColor);
            // The selected-color swatch fills a 24x24 square at 9,5.
            g.FillRectangle(b, 9, 5, 24, 24);
            b.Dispose();
            g.DrawRectangle(System.Drawing.Pens.DarkCyan, Rect);
            base.OnPaint(e);
        }

        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            // Width and height are always forced to 165x35, matching the drawn image and border,
            // whatever size is requested.
            base.SetBoundsCore(x, y, 165, 35, specified);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ColorBox
            // 
            this.Name = "ColorBox";
            this.Size = new System.Drawing.Size(203, 50);
            this.ResumeLayout(false);

        }
    }
}
