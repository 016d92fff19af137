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
    }
}
