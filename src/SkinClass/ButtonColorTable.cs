/*
 * Twelve colours for a button: foreground, border and background, each for the normal, hover,
 * pressed and disabled states. The class only stores them. Properties left unset keep Color.Empty.
 */
using System.Drawing;

namespace CCWin.SkinClass
{
    /// <summary>
    /// 按钮在各个状态下的前景色、边框色和背景色。
    /// </summary>
    public class ButtonColorTable
    {
        public Color ForeColorNormal { get; set; }
        public Color ForeColorHover { get; set; }
        public Color ForeColorPressed { get; set; }
        public Color ForeColorDisabled { get; set; }

        public Color BorderColorNormal { get; set; }
        public Color BorderColorHover { get; set; }
        public Color BorderColorPressed { get; set; }
        public Color BorderColorDisabled { get; set; }

        public Color BackColorNormal { get; set; }
        public Color BackColorHover { get; set; }
        public Color BackColorPressed { get; set; }
        public Color BackColorDisabled { get; set; }
    }
}
