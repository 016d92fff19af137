/*
 * Wraps one Color as event data and declares the handler delegate that receives it; the
 * constructor sets the colour, which stays read-only afterwards.
 */
using System;
using System.Drawing;

namespace CCWin.SkinControl
{
    /// <summary>
    /// ColorBox 选中的颜色。
    /// </summary>
    public class ColorChangedEventArgs : EventArgs
    {
        private Color color;

        public ColorChangedEventArgs(Color color)
        {
            this.color = color;
        }

        /// <summary>
        /// With no setter, every handler sees the colour passed to the constructor.
        /// </summary>
        public Color Color
        {
            get { return color; }
        }
    }

    /// <summary>
    /// ColorBox 的 ColorChanged 事件。
    /// </summary>
    public delegate void ColorChangedHandler(object sender, ColorChangedEventArgs e);
}
