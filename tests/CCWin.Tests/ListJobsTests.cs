/*
 * Renders the skinned list box and list view on a shown form, captures them and checks pixel
 * colours at known rows and columns. Flat, distinct colours are set first so each colour found
 * points to a single rule: row colour, hover, selection, header, image placement or background.
 * The list box test also sends mouse input through a subclass and checks right-click selection and
 * the rounded region. The list view tests switch between Details, List and Tile views and capture
 * the inner header and item controls read from private fields.
 */
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using CCWin.SkinClass;
using CCWin.SkinControl;
using Xunit;

namespace CCWin.Tests
{
    public class ListJobsTests
    {
        /// <summary>
        /// Exposes the protected mouse handlers so the test can hover and press at chosen points.
        /// </summary>
        private class MouseListBox : SkinListBox
        {
            public void MoveTo(int x, int y) { OnMouseMove(new MouseEventArgs(MouseButtons.None, 0, x, y, 0)); }
            public void Down(MouseButtons button, int x, int y) { OnMouseDown(new MouseEventArgs(button, 1, x, y, 0)); }
        }

        /// <summary>
        /// The caller owns the returned bitmap and disposes it.
        /// </summary>
        private static Bitmap Filled(int width, int height, Color color)
        {
            Bitmap bitmap = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(bitmap)) g.Clear(color);
            return bitmap;
        }

        /// <summary>
        /// Compares ARGB values, because Color equality also compares whether a colour is named,
        /// which captured pixels never are.
        /// </summary>
        private static void AssertPixel(Color expected, Bitmap shot, int x, int y)
        {
            Assert.Equal(expected.ToArgb(), shot.GetPixel(x, y).ToArgb());
        }

        [Fact]
        public void SkinListBoxDrawsRowsSelectionHoverImagesRegionAndBackground()
        {
            Color row1 = Color.FromArgb(10, 20, 30), row2 = Color.FromArgb(40, 50, 60);
            Color selected = Color.FromArgb(0, 0, 200), hover = Color.FromArgb(200, 0, 0), green = Color.FromArgb(0, 128, 0);
            // With ItemHeight 20 the rows run y 0 to 19, 20 to 39, 40 to 59 and 60 to 79, so y =
            // 10, 30, 50 and 70 hit items 0 to 3.
            using (Form form = new Form())
            using (MouseListBox box = new MouseListBox { Size = new Size(200, 150), ItemHeight = 20, Parent = form })
            using (Bitmap icon = Filled(16, 16, green))
            {
                // Borders and glass are turned off so each row paints as one flat colour that can
                // be matched exactly.
                box.ItemBorderVisble = box.ItemGlassVisble = false;
                box.RowBackColor1 = row1;
                box.RowBackColor2 = row2;
                box.SelectedColor = selected;
                box.MouseColor = hover;
                box.Items.Add(new SkinListBoxItem("零") { Image = icon });
                box.Items.AddRange(new[] { new SkinListBoxItem("一"), new SkinListBoxItem("二"), new SkinListBoxItem("三") });
                form.Show();
                box.SelectedIndex = 2;
                box.MoveTo(100, 30);
                using (Bitmap shot = Screenshot.Of(box))
                {
                    // Item 0 shows RowBackColor2, item 1 the hover colour, item 2 the selection
                    // colour and item 3 RowBackColor1, and item 0's icon is drawn at its left.
                    AssertPixel(row2, shot, 100, 10);
                    AssertPixel(hover, shot, 100, 30);
                    AssertPixel(selected, shot, 100, 50);
                    AssertPixel(row1, shot, 100, 70);
                    AssertPixel(green, shot, 10, 10);
                }
                Assert.Equal("二", box.SelectedItem.ToString());

                // With ImagePoint off, the icon moves to the right end of the row and the left end
                // shows the row colour.
                box.ImagePoint = false;
                using (Bitmap shot = Screenshot.Of(box))
                {
                    int right = box.GetItemRectangle(0).Right;
                    AssertPixel(green, shot, right - 10, 10);
                    AssertPixel(row2, shot, 10, 1);
                }

                // A right click selects the row under it while RightSelect is on; once it is off,
                // a right click leaves the selection at 3.
                box.Down(MouseButtons.Right, 100, 70);
                Assert.Equal(3, box.SelectedIndex);
                box.RightSelect = false;
                box.Down(MouseButtons.Right, 100, 10);
                Assert.Equal(3, box.SelectedIndex);

                // A rounded style gives the box a region that cuts its corner at (0,0) and keeps
                // the middle.
                box.RoundStyle = RoundStyle.All;
                using (Graphics g = box.CreateGraphics())
                {
                    Assert.False(box.Region.IsVisible(0, 0, g));
                    Assert.True(box.Region.IsVisible(100, 75, g));
                }

                // A 30 by 30 blue image with a yellow 10 by 10 block in its bottom-right corner.
                using (Bitmap back = Filled(30, 30, Color.Blue))
                {
                    using (Graphics g = Graphics.FromImage(back))
                        g.FillRectangle(Brushes.Yellow, 20, 20, 10, 10);
                    box.Back = back;
                    box.Palace = true;
                    // Removing items by index and by reference leaves 2 items, so y = 100 lies
                    // below the rows and shows the background.
                    box.Items.RemoveAt(3);
                    box.Items.Remove(box.Items[2]);
                    Assert.Equal(2, box.Items.Count);
                    using (Bitmap shot = Screenshot.Of(box))
                    {
                        Rectangle client = box.ClientRectangle;
                        // The yellow corner lands in the client's bottom-right corner while the
                        // middle of the bottom edge and y = 100 are blue, so the image is spread
                        // over the whole client area.
                        AssertPixel(Color.Yellow, shot, client.Right - 5, client.Bottom - 5);
                        AssertPixel(Color.Blue, shot, client.Width / 2, client.Bottom - 5);
                        AssertPixel(Color.Blue, shot, client.Width / 2, 100);
                    }
                }
            }
        }

        /// <summary>
        /// Reads a private control field from the list view by name and captures that inner
        /// control.
        /// </summary>
        private static Bitmap ShotPart(ListView list, string field)
        {
            return Screenshot.Of((Control)typeof(ListView).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(list));
        }

        /// <summary>
        /// A point 40 pixels in from the item's left edge, at its vertical middle.
        /// </summary>
        private static Point Middle(ListViewItem item)
        {
            Rectangle bounds = item.Bounds;
            return new Point(bounds.X + 40, bounds.Y + bounds.Height / 2);
        }

        [Fact]
        public void SkinListViewDrawsHeaderRowsAndSelectionInItsColours()
        {
            Color row1 = Color.FromArgb(10, 20, 30), row2 = Color.FromArgb(40, 50, 60);
            using (Form form = new Form())
            using (SkinListView list = new SkinListView { Size = new Size(300, 150), View = View.Details, FullRowSelect = true, Parent = form })
            {
                list.HeadColor = Color.FromArgb(200, 0, 0);
                list.SelectedColor = Color.FromArgb(0, 160, 0);
                list.RowBackColor1 = row1;
                list.RowBackColor2 = row2;
                list.Columns.Add("名称", 120);
                list.Columns.Add("值", 120);
                for (int i = 0; i < 3; i++)
                    list.Items.Add(new ListViewItem(new[] { "row " + i, "v" + i }));
                list.Items[2].Selected = true;
                form.Show();
                // Lets pending paint messages run so the captures show the new colours.
                Application.DoEvents();
                using (Bitmap header = ShotPart(list, "header_control"))
                {
                    Color c = header.GetPixel(60, header.Height / 2);
                    // The header is only required to be mostly red, not exactly HeadColor.
                    Assert.True(c.R > 150 && c.G < 120 && c.B < 120, c.ToString());
                }
                using (Bitmap rows = ShotPart(list, "item_control"))
                {
                    Point p0 = Middle(list.Items[0]), p1 = Middle(list.Items[1]), p2 = Middle(list.Items[2]);
                    AssertPixel(row1, rows, p0.X, p0.Y);
                    AssertPixel(row2, rows, p1.X, p1.Y);
                    Color c = rows.GetPixel(p2.X, p2.Y);
                    Assert.True(c.G > 150 && c.R < 120 && c.B < 120, c.ToString());
                }

                // In List view, row 1 still fills its label with RowBackColor2 up to its right
                // edge, and the selected row 2 is mostly green.
                list.View = View.List;
                Application.DoEvents();
                using (Bitmap rows = ShotPart(list, "item_control"))
                {
                    Rectangle label1 = list.Items[1].GetBounds(ItemBoundsPortion.Label);
                    AssertPixel(row2, rows, label1.Right - 2, label1.Y + 1);
                    Rectangle label2 = list.Items[2].GetBounds(ItemBoundsPortion.Label);
                    Color c = rows.GetPixel(label2.X + label2.Width / 2, label2.Y + 2);
                    Assert.True(c.G > 150 && c.R < 120 && c.B < 120, c.ToString());
                }
                // Drawing must leave GenericTypographic's LineAlignment at Near.
                Assert.Equal(StringAlignment.Near, StringFormat.GenericTypographic.LineAlignment);

                list.Items.Clear();
                // In Tile view the item text must draw dark, and the empty red subitem must put no
                // red pixels on screen.
                ListViewItem tile = new ListViewItem(new[] { "tile", "" }) { UseItemStyleForSubItems = false };
                tile.SubItems[1].ForeColor = Color.Red;
                list.Items.Add(tile);
                list.View = View.Tile;
                Application.DoEvents();
                using (Bitmap rows = ShotPart(list, "item_control"))
                {
                    Assert.True(Screenshot.Count(rows, 0, rows.Width, c => c.R < 80 && c.G < 80 && c.B < 80) > 0);
                    Assert.Equal(0, Screenshot.Count(rows, 0, rows.Width, c => c.R > 150 && c.G < 100 && c.B < 100));
                }

                list.Items.Clear();
                list.SmallImageList = new ImageList();
                list.SmallImageList.Images.Add(Filled(16, 16, Color.Orange));
                list.Items.Add(new ListViewItem("WWWW", 0) { ForeColor = Color.Blue });
                list.View = View.Details;
                // Showing column 0 second moves it to x 120 to 240, so the blue text has to appear
                // in the band passed as 140 to 240.
                list.Columns[0].DisplayIndex = 1;
                Application.DoEvents();
                using (Bitmap rows = ShotPart(list, "item_control"))
                {
                    Assert.True(Screenshot.Count(rows, 140, 240, c => c.B > 150 && c.R < 100 && c.G < 100) > 0);
                }
            }
        }
    }
}
