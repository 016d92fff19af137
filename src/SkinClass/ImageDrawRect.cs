using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace CCWin.SkinClass
{
    /// <summary>
    /// 九宫绘图：四个角按原尺寸绘制，四条边和中间拉伸。
    /// </summary>
    public static class ImageDrawRect
    {
        /// <summary>
        /// Draws frame index (1-based) of Totalindex equal frames laid side by side in img over r
        /// in nine parts; lr holds the left, top, right and bottom margins.
        /// </summary>
        public static void DrawRect(Graphics g, Bitmap img, Rectangle r, Rectangle lr, int index, int Totalindex)
        {
            if (img == null || Totalindex < 1)
            {
                return;
            }
            int width = img.Width / Totalindex;
            Rectangle frame = new Rectangle(width * (index - 1), 0, width, img.Height);
            int left = lr.Left, top = lr.Top, right = lr.Right, bottom = lr.Bottom;
            int[] srcX = { frame.X, frame.X + left, frame.Right - right, frame.Right };
            int[] srcY = { frame.Y, frame.Y + top, frame.Bottom - bottom, frame.Bottom };
            int[] dstX = { r.X, r.X + left, r.Right - right, r.Right };
            int[] dstY = { r.Y, r.Y + top, r.Bottom - bottom, r.Bottom };
            // Tiling at the source's edges keeps a stretched part from sampling past its piece.
            using (ImageAttributes attributes = new ImageAttributes())
            {
                attributes.SetWrapMode(WrapMode.TileFlipXY);
                for (int row = 0; row < 3; row++)
                {
                    for (int col = 0; col < 3; col++)
                    {
                        Rectangle dst = Rectangle.FromLTRB(dstX[col], dstY[row], dstX[col + 1], dstY[row + 1]);
                        Rectangle src = Rectangle.FromLTRB(srcX[col], srcY[row], srcX[col + 1], srcY[row + 1]);
                        if (dst.Width > 0 && dst.Height > 0 && src.Width > 0 && src.Height > 0)
                        {
                            g.DrawImage(img, dst, src.X, src.Y, src.Width, src.Height, GraphicsUnit.Pixel, attributes);
                        }
                    }
                }
            }
        }
    }
}
