using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace CCWin.SkinClass
{
    /// <summary>
    /// Use in a using block: construction saves and switches the interpolation mode, and Dispose
    /// restores the saved one.
    /// </summary>
    public class InterpolationModeGraphics : IDisposable
    {
        private Graphics graphics;
        private InterpolationMode mode;

        public InterpolationModeGraphics(Graphics graphics)
            : this(graphics, InterpolationMode.HighQualityBicubic)
        {
        }

        public InterpolationModeGraphics(Graphics graphics, InterpolationMode newMode)
        {
            this.graphics = graphics;
            mode = graphics.InterpolationMode;
            graphics.InterpolationMode = newMode;
        }

        public void Dispose()
        {
            graphics.InterpolationMode = mode;
        }
    }
}
