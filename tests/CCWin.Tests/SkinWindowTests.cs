/*
 * Tests two skinned borderless forms by painting them to bitmaps and feeding them synthetic mouse
 * events. MouseVS subclasses Skin_VS only to reach its protected mouse handlers, so presses,
 * clicks, drags and hovers run through the form's own handling without real input. Pixel checks
 * compare the painted caption, border and control-box images against expected colours and images.
 * The second test checks Skin_DevExpress defaults, and that its Region is created, rebuilt on
 * resize and cleared as RoundStyle and Size change.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CCWin.SkinClass;
using Xunit;

namespace CCWin.Tests
{
    public class SkinWindowTests
    {
        /// <summary>
        /// Builds a one-click event at p with no wheel delta. The button defaults to left, so the
        /// event counts as a press unless None is passed.
        /// </summary>
        private static MouseEventArgs At(Point p, MouseButtons button = MouseButtons.Left)
        {
            return new MouseEventArgs(button, 1, p.X, p.Y, 0);
        }

        private class MouseVS : Skin_VS
        {
            /// <summary>
            /// A buttonless move is sent before the down event so the form sees the pointer over p
            /// before the press, as it would with real input.
            /// </summary>
            public void Press(Point p) { OnMouseMove(At(p, MouseButtons.None)); OnMouseDown(At(p)); }
            public void ClickAt(Point p) { Press(p); OnMouseUp(At(p)); }
            public void Drag(Point from, Point to) { OnMouseDown(At(from)); OnMouseMove(At(to)); OnMouseUp(At(to)); }
            public void Hover(Point p) { OnMouseMove(At(p, MouseButtons.None)); }
        }

        /// <summary>
        /// Counts the pixels in area whose HSL brightness is below 0.4, as a measure of how much
        /// dark caption text was drawn there.
        /// </summary>
        private static int CountDark(Bitmap shot, Rectangle area)
        {
            int count = 0;
            for (int y = area.Top; y < area.Bottom; y++)
                for (int x = area.Left; x < area.Right; x++)
                    if (shot.GetPixel(x, y).GetBrightness() < 0.4f) count++;
            return count;
        }

        /// <summary>
        /// Pumps messages in 20 ms steps until done returns true or 5 seconds pass. It does not
        /// fail on timeout, so the caller asserts afterwards.
        /// </summary>
        private static void Wait(Func<bool> done)
        {
            DateTime end = DateTime.Now.AddSeconds(5);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }

        [Fact]
        public void SkinVSWindowPaintsItsCaptionAndItsControlBoxWorks()
        {
            using (MouseVS form = new MouseVS { Text = "皮肤 Skin" })
            {
                Assert.Equal(FormBorderStyle.None, form.FormBorderStyle);
                Assert.Equal(35, form.CaptionHeight);
                Assert.Equal(RoundStyle.None, form.RoundStyle);
                Assert.True(form.ShowSystemMenu);
                form.Show();
                Application.DoEvents();
                Assert.Null(form.Region);

                // Button centres are measured from the right edge at y 18, inside the 35 px
                // caption. Close is 8 + 22 px in, maximize is 22 + 2 + 13 further left, and
                // minimize is 12 + 2 + 13 left of that. For a width of 300 that gives x 270, 233
                // and 206.
                Point close = new Point(form.Width - 8 - 22, 18), max = new Point(close.X - 22 - 2 - 13, 18), mini = new Point(max.X - 12 - 2 - 13, 18);
                Rectangle title = new Rectangle(22, 2, 60, 31);
                using (Bitmap shot = Screenshot.Of(form))
                {
                    // Point (150, 30) lies in the caption band and (0, 100) on the left border, so
                    // these two pixels fix the caption fill and border colours.
                    Assert.Equal(Color.FromArgb(214, 219, 233).ToArgb(), shot.GetPixel(150, 30).ToArgb());
                    Assert.Equal(Color.Black.ToArgb(), shot.GetPixel(0, 100).ToArgb());
                    // With the default EffectCaption the title area holds more than 20 dark
                    // pixels. Setting EffectCaption to None must remove every one of them.
                    Assert.True(CountDark(shot, title) > 20);
                    Assert.Equal(((Bitmap)form.CloseNormlBack).GetPixel(0, 0).ToArgb(), shot.GetPixel(close.X, close.Y).ToArgb());
                }
                form.EffectCaption = TitleType.None;
                using (Bitmap shot = Screenshot.Of(form))
                {
                    Assert.Equal(0, CountDark(shot, title));
                }

                // A press with no release must switch the close button to its CloseDownBack image.
                form.Press(close);
                using (Bitmap shot = Screenshot.Of(form))
                {
                    Assert.Equal(((Bitmap)form.CloseDownBack).GetPixel(0, 0).ToArgb(), shot.GetPixel(close.X, close.Y).ToArgb());
                }
                // The pointer moves off the buttons before any mouse-up, so the pending close
                // press does not close the form when the maximize click follows.
                form.Hover(new Point(150, 100));
                Rectangle normal = form.Bounds;
                // Maximize must fill the working area of the form's screen. The button then shows
                // RestoreNormlBack at Width - 8 - 45 - 2 - 13 px.
                form.ClickAt(max);
                Assert.Equal(Screen.FromControl(form).WorkingArea, form.Bounds);
                form.Hover(new Point(150, 100));
                using (Bitmap shot = Screenshot.Of(form))
                {
                    Assert.Equal(((Bitmap)form.RestoreNormlBack).GetPixel(0, 0).ToArgb(), shot.GetPixel(form.Width - 8 - 45 - 2 - 13, 18).ToArgb());
                }
                // A caption drag while maximized must leave the bounds unchanged. After restore,
                // the same drag moves the form by (50, 30). A drag that starts at y 100, below the
                // caption, moves nothing.
                form.Drag(new Point(150, 10), new Point(200, 40));
                Assert.Equal(Screen.FromControl(form).WorkingArea, form.Bounds);
                form.ClickAt(new Point(form.Width - 8 - 45 - 2 - 13, 18));
                Assert.Equal(normal, form.Bounds);

                form.Drag(new Point(150, 10), new Point(200, 40));
                Assert.Equal(new Point(normal.X + 50, normal.Y + 30), form.Location);
                form.Drag(new Point(150, 100), new Point(200, 140));
                Assert.Equal(new Point(normal.X + 50, normal.Y + 30), form.Location);

                form.ClickAt(mini);
                // The effect of the minimize click is awaited with Wait before asserting, and the
                // restore back to Normal is awaited the same way before the close checks.
                Wait(() => form.WindowState == FormWindowState.Minimized);
                Assert.Equal(FormWindowState.Minimized, form.WindowState);
                form.WindowState = FormWindowState.Normal;
                Wait(() => form.WindowState == FormWindowState.Normal);

                bool closed = false;
                form.FormClosed += (s, e) => closed = true;
                // Pressing close and then moving off it must not raise FormClosed. Only a full
                // click on the button closes the form.
                form.Press(close);
                form.Hover(new Point(150, 100));
                Assert.False(closed);
                form.ClickAt(close);
                Assert.True(closed);
            }
        }

        [Fact]
        public void SkinDevExpressWindowOpensWithItsThemeAndItsRegionFollowsRoundStyle()
        {
            using (Skin_DevExpress form = new Skin_DevExpress())
            {
                Assert.Equal("Skin_DevExpress", form.Text);
                Assert.True(form.TitleCenter);
                Assert.Equal(30, form.CaptionHeight);
                form.Show();
                Application.DoEvents();
                using (Bitmap shot = Screenshot.Of(form))
                {
                    // The first column has the (0, 144, 198) border colour and the next is already
                    // white, so the border is one pixel wide.
                    Assert.Equal(Color.FromArgb(0, 144, 198).ToArgb(), shot.GetPixel(0, 100).ToArgb());
                    Assert.Equal(Color.White.ToArgb(), shot.GetPixel(1, 100).ToArgb());
                    int middle = form.Width / 2;
                    // With TitleCenter, the dark title pixels appear in an 80 px band around the
                    // middle and none appear at the left, where an uncentred title would start.
                    Assert.True(CountDark(shot, new Rectangle(middle - 40, 2, 80, 26)) > 20);
                    Assert.Equal(0, CountDark(shot, new Rectangle(22, 2, 30, 26)));
                }
                Assert.Null(form.Region);
                // With Radius 8 and RoundStyle.All, the top-left corner pixel falls outside the
                // region while the centre stays inside.
                form.Radius = 8;
                form.RoundStyle = RoundStyle.All;
                using (Graphics g = form.CreateGraphics())
                {
                    Assert.False(form.Region.IsVisible(0, 0, g));
                    Assert.True(form.Region.IsVisible(form.Width / 2, form.Height / 2, g));
                    // Resizing must rebuild the region for the new size. At 400 by 300 the far
                    // corner (399, 299) is cut off, while (380, 280), 20 px in from each edge,
                    // stays visible.
                    form.Size = new Size(400, 300);
                    Assert.False(form.Region.IsVisible(399, 299, g));
                    Assert.True(form.Region.IsVisible(380, 280, g));
                    // Switching back to RoundStyle.None removes the region, matching the null
                    // Region seen after Show.
                    form.RoundStyle = RoundStyle.None;
                    Assert.Null(form.Region);
                }
            }
        }
    }
}
