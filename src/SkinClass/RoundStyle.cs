using System;

namespace CCWin.SkinClass
{
    /// <summary>
    /// 圆角的位置；四个角各占一位，可以组合。
    /// </summary>
    [Flags]
    public enum RoundStyle
    {
        /// <summary>四个角都不是圆角。</summary>
        None = 0,
        /// <summary>左上角为圆角。</summary>
        TopLeft = 1,
        /// <summary>右上角为圆角。</summary>
        TopRight = 2,
        /// <summary>左下角为圆角。</summary>
        BottomLeft = 4,
        /// <summary>右下角为圆角。</summary>
        BottomRight = 8,
        /// <summary>上方两个角为圆角。</summary>
        Top = TopLeft | TopRight,
        /// <summary>四个角都为圆角。</summary>
        All = TopLeft | TopRight | BottomLeft | BottomRight
    }
}
