/*
 * Switches a Graphics object's smoothing mode for a while and puts the earlier mode back on
 * Dispose, so it fits a using block around drawing code.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace CCWin.SkinControl
{
    public class SmoothingModeGraphics : IDisposable
    {
        /// <summary> 图形上下文 </summary>
        private Graphics graphics;
        /// <summary> 平滑模式 </summary>
        private SmoothingMode mode;

        public SmoothingModeGraphics(Graphics graphics)
            : this(graphics, SmoothingMode.AntiAlias)
        {            
        }

        public SmoothingModeGraphics(Graphics graphics, SmoothingMode newMode)
        {
            this.graphics = graphics;
            // The current mode is saved before the change so Dispose can restore it. The
            // one-argument constructor uses AntiAlias.
            mode = graphics.SmoothingMode;
            graphics.SmoothingMode = newMode;
        }

        public void Dispose()
        {
            graphics.SmoothingMode = mode;
        }
    }
}
