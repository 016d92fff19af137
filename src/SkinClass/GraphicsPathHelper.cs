using System.Drawing;
using System.Drawing.Drawing2D;

namespace CCWin.SkinClass
{
    /// <summary>
    /// 建立带圆角的路径。
    /// </summary>
    public static class GraphicsPathHelper
    {
        /// <summary>
        /// The outline of rect, the corners named by style rounded by radius and the others
        /// square. With correction the right and bottom edges sit one pixel inside rect, as a
        /// region built from the path needs.
        /// </summary>
        public static GraphicsPath CreatePath(Rectangle rect, int radius, RoundStyle style, bool correction)
        {
            GraphicsPath path = new GraphicsPath();
            int right = correction ? rect.Right - 1 : rect.Right;
            int bottom = correction ? rect.Bottom - 1 : rect.Bottom;
            int diameter = radius * 2;
            if (radius <= 0)
            {
                style = RoundStyle.None;
            }

            if ((style & RoundStyle.TopLeft) != 0)
                path.AddArc(rect.X, rect.Y, diameter, diameter, 180, 90);
            else
                path.AddLine(rect.X, rect.Y, rect.X, rect.Y);

            if ((style & RoundStyle.TopRight) != 0)
                path.AddArc(right - diameter, rect.Y, diameter, diameter, 270, 90);
            else
                path.AddLine(right, rect.Y, right, rect.Y);

            if ((style & RoundStyle.BottomRight) != 0)
                path.AddArc(right - diameter, bottom - diameter, diameter, diameter, 0, 90);
            else
                path.AddLine(right, bottom, right, bottom);

            if ((style & RoundStyle.BottomLeft) != 0)
                path.AddArc(rect.X, bottom - diameter, diameter, diameter, 90, 90);
            else
                path.AddLine(rect.X, bottom, rect.X, bottom);

            path.CloseFigure();
            return path;
        }
    }
}
