/*
 * Draws a single horizontal line in a double-buffered control with a transparent background.
 * LineHeight sets the pen width and resizes the control, LineColor sets the pen colour, and each
 * change repaints the control. OnPaint builds a fresh brush and pen from those values on every
 * paint and disposes of them before handing on to the base class.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace CCWin.SkinControl
{
    public class SkinLine : Control
    {
        private IContainer components = null;

        public SkinLine()
        {
            SetStyles();
            Height = 1;
            InitializeComponent();
        }

        /// <summary>
        /// The styles must be set before the transparent BackColor is assigned, because
        /// SupportsTransparentBackColor is what lets the control accept a transparent colour.
        /// </summary>
        private void SetStyles()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
            BackColor = Color.Transparent;
            UpdateStyles();
        }

        private int _lineHeight = 1;
 
        public int LineHeight
        {
            get { return _lineHeight; }
            set 
            {
                _lineHeight = value;
                // The line is drawn on y = 1, so the control is one pixel taller than the line.
                Height = value + 1;
                Invalidate();
            }
        }

        private Color _lineColor = Color.Black;

        public Color LineColor
        {
            get { return _lineColor; }
            set 
            {
                _lineColor = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Pen objet for draw the line
        /// </summary>
        Pen lp;
        /// <summary>
        /// brush object for get the pen color and set the pen width
        /// </summary>

        SolidBrush bs;
 
        protected override void OnPaint(PaintEventArgs e)
        {
            bs = new SolidBrush(_lineColor);
            lp = new Pen(bs, LineHeight);
            // The line runs from x = 1 to Width - 1 along y = 1, so a width of 166 spans 1 to 165,
            // and the pen width LineHeight is centred on that row.
            e.Graphics.DrawLine(lp, new Point(1, 1), new Point(Width - 1, 1));
            lp.Dispose();
            bs.Dispose();
            base.OnPaint(e);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            Invalidate();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Name = "SkinLine";
            this.Size = new System.Drawing.Size(166, 10);
            this.ResumeLayout(false);
        }
    }
}
