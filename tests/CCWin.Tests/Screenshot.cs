using System;
using System.Drawing;
using System.Windows.Forms;

namespace CCWin.Tests
{
    internal static class Screenshot
    {
        /// <summary>What the control paints, at its own size.</summary>
        public static Bitmap Of(Control control)
        {
            Bitmap shot = new Bitmap(control.Width, control.Height);
            control.DrawToBitmap(shot, new Rectangle(Point.Empty, shot.Size));
            return shot;
        }

        /// <summary>How many pixels of the shot, in the columns from left up to right, match.</summary>
        public static int Count(Bitmap shot, int left, int right, Func<Color, bool> match)
        {
            int count = 0;
            for (int y = 0; y < shot.Height; y++)
                for (int x = left; x < right; x++)
                    if (match(shot.GetPixel(x, y))) count++;
            return count;
        }
    }
}
