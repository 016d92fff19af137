using System.Drawing;

namespace CCWin.SkinClass
{
    /// <summary>
    /// 颜色的加亮与加深。
    /// </summary>
    public static class ColorHelper
    {
        /// <summary>
        /// The colour blended toward white by percent (0 keeps it, 100 gives white).
        /// </summary>
        public static Color GetLighterColor(Color color, int percent)
        {
            return Blend(color, Color.White, percent);
        }

        /// <summary>
        /// The colour blended toward black by percent (0 keeps it, 100 gives black).
        /// </summary>
        public static Color GetDarkerColor(Color color, int percent)
        {
            return Blend(color, Color.Black, percent);
        }

        private static Color Blend(Color color, Color target, int percent)
        {
            return Color.FromArgb(
                color.A,
                color.R + (target.R - color.R) * percent / 100,
                color.G + (target.G - color.G) * percent / 100,
                color.B + (target.B - color.B) * percent / 100);
        }
    }
}
