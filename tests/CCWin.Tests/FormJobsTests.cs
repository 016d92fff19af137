/*
 * Tests two forms-level controls through subclasses that expose their protected input handlers.
 * One test clicks points on a colour grid and checks which clicks change the selected colour and
 * raise ColorChanged. The other opens an image viewer and checks its size and that only Escape
 * closes it.
 */
using System.Drawing;
using System.Windows.Forms;
using CCWin.SkinControl;
using Xunit;

namespace CCWin.Tests
{
    public class FormJobsTests
    {
        /// <summary>
        /// Moves the pointer and then clicks at the same point, so the box sees the same location
        /// in both events.
        /// </summary>
        private class ClickableColorBox : ColorBox
        {
            public void ClickAt(int x, int y)
            {
                OnMouseMove(new MouseEventArgs(MouseButtons.None, 0, x, y, 0));
                OnClick(new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
            }
        }

        [Fact]
        public void ColorBoxClickPicksASwatchAndIgnoresBorders()
        {
            using (ClickableColorBox box = new ClickableColorBox())
            {
                // The box keeps a fixed 165 by 35 size whatever size is asked for.
                box.Size = new Size(10, 10);
                Assert.Equal(new Size(165, 35), box.Size);
                int raised = 0;
                Color reported = Color.Empty;
                box.ColorChanged += (s, e) => { raised++; reported = e.Color; };

                // A click inside a swatch raises ColorChanged once and passes the new
                // SelectedColor in the event.
                box.ClickAt(45, 24);
                Color first = box.SelectedColor;
                Assert.Equal(1, raised);
                Assert.Equal(first, reported);
                Assert.NotEqual(Color.Red.ToArgb(), first.ToArgb());

                box.ClickAt(60, 9);
                Assert.Equal(2, raised);
                Assert.NotEqual(first.ToArgb(), box.SelectedColor.ToArgb());

                Color kept = box.SelectedColor;
                // Clicks on a swatch border or outside the swatch grid, here (38,2), (20,20) and
                // (0,0), raise no event and keep the colour.
                box.ClickAt(38, 2);
                box.ClickAt(20, 20);
                box.ClickAt(0, 0);
                Assert.Equal(2, raised);
                Assert.Equal(kept, box.SelectedColor);
            }
        }

        private class KeyedImageForm : ImageForm
        {
            public KeyedImageForm(Image img) : base(img) { }

            public void Press(Keys key)
            {
                OnKeyUp(new KeyEventArgs(key));
            }
        }

        [Fact]
        public void ImageFormIsSizedToTheImageAndEscapeClosesIt()
        {
            using (Bitmap image = new Bitmap(300, 200))
            using (KeyedImageForm form = new KeyedImageForm(image))
            {
                // A 300 by 200 image still gives a 340 by 340 form.
                Assert.Equal(new Size(340, 340), form.Size);
                bool closed = false;
                form.FormClosed += (s, e) => closed = true;
                form.Show();
                // Keys other than Escape leave the form open; Escape closes it at once, so
                // FormClosed has fired before the next assert.
                form.Press(Keys.A);
                Assert.False(closed);
                form.Press(Keys.Escape);
                Assert.True(closed);
            }
        }
    }
}
