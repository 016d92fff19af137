/*
 * Tests a set of drawing and utility helpers by calling each one directly and checking its output,
 * with no window shown. They cover a bitmap's average colour, XML serialisation both ways, copying
 * a tab page, rounded control regions, a scope that switches smoothing mode and restores it, and
 * rendered pixels from SkinLine and GifBox. The last test checks a button theme's default colours
 * and that disposing the theme frees only the font it made itself.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using CCWin;
using CCWin.SkinClass;
using CCWin.SkinControl;
using Xunit;

namespace CCWin.Tests
{
    public class BuildJobsTests
    {
        [Fact]
        public void GetImageAverageColorAveragesEveryPixel()
        {
            // A 2 by 1 bitmap gives an average per channel: red (100+0)/2 = 50, green (0+50)/2 =
            // 25, blue (200+100)/2 = 150, alpha stays 255.
            using (Bitmap bitmap = new Bitmap(2, 1))
            {
                bitmap.SetPixel(0, 0, Color.FromArgb(255, 100, 0, 200));
                bitmap.SetPixel(1, 0, Color.FromArgb(255, 0, 50, 100));
                Color average = BitmapHelper.GetImageAverageColor(bitmap);
                Assert.Equal(Color.FromArgb(255, 50, 25, 150).ToArgb(), average.ToArgb());
            }
            // A null bitmap must fail with ArgumentNullException, not return a colour.
            Assert.Throws<ArgumentNullException>(() => BitmapHelper.GetImageAverageColor(null));
        }

        /// <summary>
        /// XmlSerializer needs a public type with a public parameterless constructor and settable
        /// public members, which this class gives it.
        /// </summary>
        public class Point3
        {
            public int X { get; set; }
            public string Name { get; set; }
        }

        [Fact]
        public void XmlSerializationRoundTrips()
        {
            // The output must open with the bare root element, so no XML declaration and no
            // namespace attributes come first by default.
            string xml = XmlSerializationHelper.Serialize(new Point3 { X = 7, Name = "七" });
            Assert.StartsWith("<Point3>", xml);
            // Both the generic reader and the Type-based reader have to rebuild the object,
            // including the non-ASCII Name.
            Point3 back = XmlSerializationHelper.DeSerialize<Point3>(xml);
            Assert.Equal(7, back.X);
            Assert.Equal("七", back.Name);
            Assert.Equal(7, ((Point3)XmlSerializationHelper.Deserialize(typeof(Point3), xml)).X);
            // Passing true is the case that must put namespace declarations into the output.
            Assert.Contains("xmlns", XmlSerializationHelper.Serialize(new Point3(), true));
        }

        [Fact]
        public void CloneCopiesTabPageSettings()
        {
            TabPage page = new TabPage("标签") { Name = "page1", BackColor = Color.Red, Padding = new Padding(3), Tag = 5 };
            // The copy must be a separate instance that still carries the name, text, colour,
            // padding and tag.
            TabPage copy = page.Clone();
            Assert.NotSame(page, copy);
            Assert.Equal("page1", copy.Name);
            Assert.Equal("标签", copy.Text);
            Assert.Equal(Color.Red, copy.BackColor);
            Assert.Equal(new Padding(3), copy.Padding);
            Assert.Equal(5, copy.Tag);
        }

        [Fact]
        public void CreateRegionRoundsTheCornersAndNoneClearsIt()
        {
            using (Control control = new Control { Size = new Size(100, 50) })
            using (Bitmap bitmap = new Bitmap(1, 1))
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                // With radius 10 on a 100 by 50 rectangle, the corner pixel (0,0) is cut away,
                // while the centre (50,25) and the middle of the left edge (1,25) stay inside,
                // because only the corners are rounded.
                RegionHelper.CreateRegion(control, control.ClientRectangle, 10, RoundStyle.All);
                Assert.NotNull(control.Region);
                Assert.False(control.Region.IsVisible(0, 0, g));
                Assert.True(control.Region.IsVisible(50, 25, g));
                Assert.True(control.Region.IsVisible(1, 25, g));

                // With only the top rounded, (1,48) near the bottom-left corner is still inside,
                // so the bottom corners stay square; y = 50 lies past the 50-pixel height.
                RegionHelper.CreateRegion(control, control.ClientRectangle, 10, RoundStyle.Top);
                Assert.False(control.Region.IsVisible(0, 0, g));
                Assert.True(control.Region.IsVisible(1, 48, g));
                Assert.False(control.Region.IsVisible(50, 50, g));

                // RoundStyle.None removes the region entirely instead of setting a plain
                // rectangle.
                RegionHelper.CreateRegion(control, control.ClientRectangle, 10, RoundStyle.None);
                Assert.Null(control.Region);
            }
        }

        [Fact]
        public void SmoothingModeGraphicsRestoresTheMode()
        {
            using (Bitmap bitmap = new Bitmap(1, 1))
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                // Starting from None lets the test tell apart the mode the scope sets from the
                // mode it restores.
                g.SmoothingMode = SmoothingMode.None;
                using (new SmoothingModeGraphics(g))
                {
                    Assert.Equal(SmoothingMode.AntiAlias, g.SmoothingMode);
                }
                Assert.Equal(SmoothingMode.None, g.SmoothingMode);
            }
        }

        [Fact]
        public void SkinLineDrawsItsLine()
        {
            using (SkinLine line = new SkinLine { LineColor = Color.Blue, Width = 50 })
            {
                // Setting the same value twice must still leave Height at 4, one more than
                // LineHeight, rather than growing it again.
                line.LineHeight = 3;
                line.LineHeight = 3;
                Assert.Equal(4, line.Height);
                using (Bitmap bitmap = new Bitmap(line.Width, line.Height))
                {
                    // In the rendered line, row 1 is blue at x = 25 but not at x = 0, so the line
                    // does not reach the control's left edge.
                    line.DrawToBitmap(bitmap, new Rectangle(Point.Empty, bitmap.Size));
                    Assert.Equal(Color.Blue.ToArgb(), bitmap.GetPixel(25, 1).ToArgb());
                    Assert.NotEqual(Color.Blue.ToArgb(), bitmap.GetPixel(0, 1).ToArgb());
                }
            }
        }

        [Fact]
        public void GifBoxFitsALargeImageAndCentresASmallOne()
        {
            // The box is 200 by 100, and each case checks where the picture lands inside it.
            using (GifBox box = new GifBox { Size = new Size(200, 100), BackColor = Color.White })
            using (Bitmap large = new Bitmap(400, 100))
            using (Bitmap small = new Bitmap(50, 50))
            using (Graphics g = Graphics.FromImage(large))
            using (Bitmap shot = new Bitmap(200, 100))
            {
                g.Clear(Color.Red);
                // A 400 by 100 image is scaled by 0.5 to 200 by 50 and drawn from the top, so
                // (199,49) is red and (100,51), just below it, is not.
                box.Image = large;
                box.DrawToBitmap(shot, new Rectangle(0, 0, 200, 100));
                Assert.Equal(Color.Red.ToArgb(), shot.GetPixel(199, 49).ToArgb());
                Assert.NotEqual(Color.Red.ToArgb(), shot.GetPixel(100, 51).ToArgb());

                using (Bitmap square = new Bitmap(400, 400))
                {
                    using (Graphics gs = Graphics.FromImage(square)) gs.Clear(Color.Red);
                    // A 400 by 400 image is scaled to 100 by 100 and drawn from the left, so
                    // (50,98) is red and (150,50) is not.
                    box.Image = square;
                    box.DrawToBitmap(shot, new Rectangle(0, 0, 200, 100));
                    Assert.Equal(Color.Red.ToArgb(), shot.GetPixel(50, 98).ToArgb());
                    Assert.NotEqual(Color.Red.ToArgb(), shot.GetPixel(150, 50).ToArgb());
                }

                using (Graphics gs = Graphics.FromImage(small)) gs.Clear(Color.Green);
                // A 50 by 50 image is not scaled but centred: x = (200-50)/2 = 75 and y =
                // (100-50)/2 = 25, so (75,25) is green and (74,25) just left of it is not.
                box.Image = small;
                box.DrawToBitmap(shot, new Rectangle(0, 0, 200, 100));
                Assert.Equal(Color.Green.ToArgb(), shot.GetPixel(75, 25).ToArgb());
                Assert.NotEqual(Color.Green.ToArgb(), shot.GetPixel(74, 25).ToArgb());
            }
        }

        [Fact]
        public void SkinButtonThemeBaseHasItsColourTableAndOwnsOnlyItsFont()
        {
            SkinButtonThemeBase theme = new SkinButtonThemeBase();
            Assert.Equal(RoundStyle.All, theme.RoundedStyle);
            Assert.Equal(Color.FromArgb(231, 236, 242), theme.ColorTable.BackColorNormal);
            // The hover and pressed colours are compared by ARGB value, because Color equality
            // also compares how the colour was made.
            Assert.Equal(Color.FromArgb(240, 243, 247).ToArgb(), theme.ColorTable.BackColorHover.ToArgb());
            Assert.Equal(Color.FromArgb(208, 213, 218).ToArgb(), theme.ColorTable.BackColorPressed.ToArgb());
            Assert.Equal(Color.FromArgb(178, 183, 189), theme.ColorTable.BorderColorDisabled);
            // The default font belongs to the theme, so disposing the theme disposes it and a
            // later GetHeight throws ArgumentException.
            Font own = theme.TextFont;
            theme.Dispose();
            Assert.Throws<ArgumentException>(() => own.GetHeight());

            Font system = SystemFonts.DefaultFont;
            // A font assigned from outside is not the theme's own, so it must still work after the
            // theme is disposed.
            theme = new SkinButtonThemeBase { TextFont = system };
            theme.Dispose();
            Assert.True(system.GetHeight() > 0);
        }
    }
}
