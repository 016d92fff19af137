/*
 * Checks two helpers. CommonHelperJia hands out bitmap handles, records them in a caller-owned
 * list and later releases everything in that list. SkinToolTip's popup is captured by reading the
 * ToolTip's private tooltip_window field through reflection and painting that window to a bitmap.
 * Exact-colour pixel searches then confirm the border, gradient, title, text and custom image. The
 * test also checks that Opacity rejects out-of-range values and makes painted pixels partly
 * transparent.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace CCWin.Tests
{
    public class Win32JobsTests
    {
        [Fact]
        public void CommonHelperJiaKeepsEachHandleOnceAndReleasesThemAll()
        {
            List<IntPtr> handles = new List<IntPtr>();
            using (Bitmap bitmap = new Bitmap(4, 4))
            {
                // Both overloads append the handle they return to handles, so after two calls the
                // list holds exactly first and then second. DisposeObject must then leave the list
                // empty.
                IntPtr first = CommonHelperJia.GetBitMapInptr(bitmap, handles);
                IntPtr second = CommonHelperJia.GetBitMapInptr(bitmap, Color.White, handles);
                Assert.NotEqual(IntPtr.Zero, first);
                Assert.Equal(new[] { first, second }, handles);
            }
            CommonHelperJia.DisposeObject(handles);
            Assert.Empty(handles);
        }

        private static Bitmap DrawTip(SkinToolTip tip, Control control, string text)
        {
            tip.SetToolTip(control, text);
            tip.Show(text, control);
            // tooltip_window is a non-public field of the Windows Forms ToolTip class. It is read
            // by reflection so the popup can be drawn to a bitmap once Show has run.
            Control window = (Control)typeof(ToolTip).GetField("tooltip_window", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(tip);
            return Screenshot.Of(window);
        }

        private static int Count(Bitmap shot, Color color)
        {
            return Screenshot.Count(shot, 0, shot.Width, c => c.ToArgb() == color.ToArgb());
        }

        [Fact]
        public void SkinToolTipDrawsGradientBorderTitleTextAndImage()
        {
            using (Form form = new Form())
            using (Button button = new Button { Parent = form })
            using (SkinToolTip tip = new SkinToolTip())
            using (Bitmap icon = new Bitmap(16, 16))
            {
                form.Show();
                // Pure colours are used so that each element can be found by exact ARGB: a
                // blue-to-green gradient, a red border, a magenta title and black text.
                tip.BackColor = Color.FromArgb(0, 0, 255);
                tip.BackColor2 = Color.FromArgb(0, 255, 0);
                tip.Border = Color.Red;
                tip.TitleFore = Color.FromArgb(255, 0, 255);
                tip.TipFore = Color.FromArgb(0, 0, 0);
                tip.ToolTipTitle = "标题 Title";
                using (Bitmap shot = DrawTip(tip, button, "WWWW text"))
                {
                    Assert.Equal(Color.Red.ToArgb(), shot.GetPixel(0, 0).ToArgb());
                    Color top = shot.GetPixel(shot.Width - 3, 1), bottom = shot.GetPixel(shot.Width - 3, shot.Height - 2);
                    // Near the right edge the top row is bluer and the bottom row greener, so the
                    // gradient runs from BackColor at the top to BackColor2 at the bottom.
                    Assert.True(top.B > top.G && bottom.G > bottom.B);
                    Assert.True(Count(shot, tip.TitleFore) > 0);
                    Assert.True(Count(shot, tip.TipFore) > 0);
                }

                using (Graphics g = Graphics.FromImage(icon)) g.Clear(Color.FromArgb(255, 255, 0));
                // After Image is assigned, setting Warning still leaves ToolTipIcon reporting
                // Info. The 16 by 16 yellow image must paint at least 100 of its 256 pixels into
                // the tip.
                tip.ToolTipIcon = ToolTipIcon.None;
                tip.Image = icon;
                tip.ToolTipIcon = ToolTipIcon.Warning;
                Assert.Equal(ToolTipIcon.Info, tip.ToolTipIcon);
                using (Bitmap shot = DrawTip(tip, button, "WWWW text"))
                {
                    Assert.True(Count(shot, Color.FromArgb(255, 255, 0)) >= 100);
                }

                // Values above 1 or below 0, such as 1.5 and -0.1, throw. At 0.5, a top-row pixel
                // must have an alpha strictly between 0 and 255.
                Assert.Throws<ArgumentOutOfRangeException>(() => tip.Opacity = 1.5);
                Assert.Throws<ArgumentOutOfRangeException>(() => tip.Opacity = -0.1);
                tip.Opacity = 0.5;
                using (Bitmap shot = DrawTip(tip, button, "WWWW text"))
                {
                    Assert.InRange(shot.GetPixel(shot.Width / 2, 0).A, 1, 254);
                }
            }
        }
    }
}
