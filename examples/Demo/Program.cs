/*
 * Builds one Skin_VS window with a list box, a list view, a colour box, a date picker, a picture
 * box and a line, then runs it as the main form. The picture box's image is drawn in code, so the
 * demo needs no image file.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CCWin;
using CCWin.SkinControl;

namespace Demo
{
    /// <summary>
    /// Opens a Skin_VS window holding one each of the library's controls.
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// Windows Forms needs a single-threaded apartment on the UI thread.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Skin_VS form = new Skin_VS { Text = "CCWin 示例", ClientSize = new Size(520, 330) };

            SkinListBox listBox = new SkinListBox { Location = new Point(12, 45), Size = new Size(160, 100) };
            listBox.Items.Add(new SkinListBoxItem("第一项"));
            listBox.Items.Add(new SkinListBoxItem("第二项"));

            SkinListView listView = new SkinListView { Location = new Point(185, 45), Size = new Size(200, 100), View = View.Details, FullRowSelect = true };
            listView.Columns.Add("名称", 150);
            listView.Items.Add("第一行");
            listView.Items.Add("第二行");

            ColorBox colorBox = new ColorBox { Location = new Point(12, 160) };
            SkinDateTimePicker picker = new SkinDateTimePicker { Location = new Point(185, 160), Text = "单击选择日期" };

            // A 60 x 40 steel-blue bitmap with a 30-pixel gold circle; the GifBox stretches or
            // places it in its 100 x 100 area.
            Bitmap image = new Bitmap(60, 40);
            using (Graphics g = Graphics.FromImage(image))
            {
                g.Clear(Color.SteelBlue);
                g.FillEllipse(Brushes.Gold, 15, 5, 30, 30);
            }
            GifBox gifBox = new GifBox { Location = new Point(400, 45), Size = new Size(100, 100), Image = image, BorderColor = Color.Gray };
            // The line starts at x = 12 and ends at x = 500, leaving 20 pixels before the 520-wide
            // client edge.
            SkinLine line = new SkinLine { Location = new Point(12, 210), Width = 488, LineColor = Color.SteelBlue };

            form.Controls.AddRange(new Control[] { listBox, listView, colorBox, picker, gifBox, line });
            SkinToolTip tip = new SkinToolTip { ToolTipTitle = "颜色" };
            tip.SetToolTip(colorBox, "单击色块选择颜色");

            // Blocks until the form closes.
            Application.Run(form);
        }
    }
}
