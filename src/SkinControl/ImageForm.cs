/*
 * Shows an image in a square window sized to it, or maximized when it would not fit the primary
 * screen. Left-button drags move the window using a shared dragging flag and press point. Escape
 * closes it, and so does clicking the small top-right panel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CCWin.SkinControl {
	public partial class ImageForm : Form {
		bool isDragging;
		Point mouseDownLocation;
		IContainer components;
		Panel panel1;
		GifBox gifBox1;

		public ImageForm(Image img) {
			InitializeBase(this);
			InitializeComponent();
			// With no image, the window keeps its designer size and gets no drag or Escape
			// handlers.
			if (img == null) return;
			// The square side is the longer image edge plus a 40-pixel margin, so a 300x200 image
			// gives a 340x340 window.
			int length = (img.Width > img.Height ? img.Width : img.Height) + 40;
			Rectangle bounds = Screen.PrimaryScreen.Bounds;
			if (length > bounds.Width || length > bounds.Height) {
				WindowState = FormWindowState.Maximized;
			} else {
				Size = new Size(length, length);
			}
			gifBox1.Image = img;
			MouseDown += new MouseEventHandler(OnMouseDownHandler);
			MouseUp += new MouseEventHandler(OnMouseUpHandler);
			MouseMove += new MouseEventHandler(OnMouseMoveHandler);
			KeyUp += new KeyEventHandler(OnKeyUpHandler);
			// The image box covers most of the client area, so it needs the same handlers to catch
			// input.
			gifBox1.MouseDown += new MouseEventHandler(OnMouseDownHandler);
			gifBox1.MouseUp += new MouseEventHandler(OnMouseUpHandler);
			gifBox1.MouseMove += new MouseEventHandler(OnMouseMoveHandler);
			gifBox1.KeyUp += new KeyEventHandler(OnKeyUpHandler);
		}

		void OnKeyUpHandler(object sender, KeyEventArgs e) {
			if (e.KeyCode == Keys.Escape) Close();
		}

		void OnMouseMoveHandler(object sender, MouseEventArgs e) {
			if (!isDragging) return;
			int distance = Math.Abs(e.Location.X - mouseDownLocation.X) + Math.Abs(e.Location.Y - mouseDownLocation.Y);
			// Moves under 4 pixels of combined horizontal and vertical distance are ignored.
			if (distance < 4) return;
			Location = new Point(Location.X + e.Location.X - mouseDownLocation.X, Location.Y + e.Location.Y - mouseDownLocation.Y);
		}

		void OnMouseUpHandler(object sender, MouseEventArgs e) {
			if (e.Button != MouseButtons.Left) return;
			isDragging = false;
			Cursor = Cursors.Default;
		}

		void OnMouseDownHandler(object sender, MouseEventArgs e) {
			if (e.Button != MouseButtons.Left) return;
			// A maximized window is not dragged.
			if (WindowState == FormWindowState.Maximized) return;
			isDragging = true;
			mouseDownLocation = e.Location;
			Cursor = Cursors.Hand;
		}

		void ClosePanel_Click(object sender, EventArgs e) {
			Close();
		}

		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		void InitializeComponent() {
			ComponentResourceManager resources = new ComponentResourceManager(typeof(ImageForm));
			panel1 = new Panel();
			gifBox1 = new GifBox();
			SuspendLayout();
			panel1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			panel1.BackgroundImage = (Image)resources.GetObject("panel1.BackgroundImage");
			panel1.BackgroundImageLayout = ImageLayout.Stretch;
			panel1.Location = new Point(379, 2);
			panel1.Name = "panel1";
			panel1.Size = new Size(12, 12);
			panel1.TabIndex = 1;
			panel1.Click += new EventHandler(ClosePanel_Click);
			gifBox1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			gifBox1.BorderColor = Color.Transparent;
			gifBox1.Image = null;
			gifBox1.Location = new Point(12, 12);
			gifBox1.Name = "gifBox1";
			gifBox1.Size = new Size(369, 317);
			gifBox1.TabIndex = 2;
			gifBox1.Text = "gifBox1";
			AutoScaleDimensions = new SizeF(6f, 12f);
			AutoScaleMode = AutoScaleMode.Font;
			BackColor = Color.White;
			ClientSize = new Size(393, 341);
			ControlBox = false;
			Controls.Add(panel1);
			Controls.Add(gifBox1);
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "ImageForm";
			Opacity = 0.95;
			ShowIcon = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
			ResumeLayout(false);
		}
	}
}
