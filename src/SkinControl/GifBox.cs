/*
 * Shows one image scaled or centred in the control, plays it through ImageAnimator when it has
 * several frames, and draws a solid border in BorderColor on top. Setting Image stops the old
 * animation, clears the cached draw rectangle and starts the new animation outside the designer.
 * ImageAnimator then calls OnFrameChanged, which invalidates the image area. OnPaint moves to the
 * current frame before drawing. The draw rectangle is computed lazily and cleared on every image
 * or size change.
 */
#pragma warning disable 1591

namespace CCWin.SkinControl
{
    using System;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Windows.Forms;

    public class GifBox : Control
    {
        public GifBox()
        {
            // Double-buffered user painting that repaints fully on resize, with a transparent
            // BackColor allowed.
            SetStyle(ControlStyles.UserPaint
                     | ControlStyles.ResizeRedraw
                     | ControlStyles.SupportsTransparentBackColor
                     | ControlStyles.AllPaintingInWmPaint
                     | ControlStyles.CacheText
                     | ControlStyles.OptimizedDoubleBuffer, true);
            // Not opaque, so the background is painted first and the border lies on it.
            SetStyle(ControlStyles.Opaque, false);
            this.Cursor = Cursors.Arrow;
        }

        public Image Image
        {
            get { return this.image; }
            set
            {
                // Must run before the field changes, because StopAnimation uses the old image and
                // its canAnimate flag; otherwise the old image would keep raising frame changes.
                this.StopAnimation();
                this.image = value;
                // Empty is the cache-miss marker, so GetImageRectangle recomputes for the new
                // size.
                this.imageRectangle = Rectangle.Empty;
                if (value != null)
                {
                    this.canAnimate = ImageAnimator.CanAnimate(this.image);
                }
                else
                {
                    this.canAnimate = false;
                }

                this.Invalidate(this.GetImageRectangle());
                // The designer shows a still first frame.
                if (!this.DesignMode)
                {
                    this.StartAnimation();
                }
            }
        }

        public System.Drawing.Color BorderColor
        {
            get { return this.borderColor; }
            set
            {
                this.borderColor = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Oversized images shrink to fit, keeping their aspect ratio and anchored top-left;
        /// smaller ones are centred at natural size. Example: image 200x50 in a 100x50 control
        /// becomes (0,0,100,25), while an image of 40x20 gets (30,15,40,20).
        /// </summary>
        private Rectangle GetImageRectangle()
        {
            if (this.imageRectangle == Rectangle.Empty && this.image != null)
            {
                if (this.Image.Width > this.Width || this.Image.Height > this.Height)
                {
                    // Cross-multiplying compares the aspect ratios in integers; 200*50 = 10000 >
                    // 50*100 = 5000, so width is the limit.
                    if (this.Image.Width * this.Height > this.Image.Height * this.Width)
                    {
                        int scaledHeight = this.Width * this.image.Height / this.image.Width;
                        this.imageRectangle = new Rectangle(0, 0, this.Width, scaledHeight);
                    }
                    else
                    {
                        // Reached when the image is relatively taller than the control.
                        int scaledWidth = this.Height * this.image.Width / this.image.Height;
                        this.imageRectangle = new Rectangle(0, 0, scaledWidth, this.Height);
                    }
                }
                else
                {
                    // Integer division rounds the offset down.
                    this.imageRectangle.X = (this.Width - this.image.Width) / 2;
                    this.imageRectangle.Y = (this.Height - this.image.Height) / 2;
                    this.imageRectangle.Width = this.image.Width;
                    this.imageRectangle.Height = this.image.Height;
                }
            }

            return this.imageRectangle;
        }

        private bool IsAnimatable()
        {
            return this.canAnimate;
        }

        /// <summary>
        /// Created once and reused, so Animate and StopAnimate get the same handler.
        /// </summary>
        private EventHandler GetFrameChangedHandler()
        {
            if (this.frameChangedHandler == null)
            {
                this.frameChangedHandler = new EventHandler(OnFrameChanged);
            }

            return this.frameChangedHandler;
        }

        protected override void OnSizeChanged(System.EventArgs e)
        {
            // Placement depends on the control size; ResizeRedraw then repaints with the new
            // rectangle.
            this.imageRectangle = Rectangle.Empty;
            base.OnSizeChanged(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (this.image != null)
            {
                // Without this, the animated image would keep showing the same frame.
                this.UpdateFrames();
                e.Graphics.DrawImage(this.image, this.GetImageRectangle(), 0, 0, this.image.Width,
                                     this.image.Height, GraphicsUnit.Pixel);
            }

            ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle, this.borderColor, ButtonBorderStyle.Solid);
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if (disposing)
            {
                this.frameChangedHandler = null;
                // With the flag cleared, later Start, Stop and UpdateFrames calls do nothing.
                this.canAnimate = false;
                if (this.image != null)
                {
                    this.image = null;
                }
            }
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);
            // Ends frame callbacks once no window exists to invalidate.
            this.StopAnimation();
        }

        private void StartAnimation()
        {
            if (this.IsAnimatable())
            {
                ImageAnimator.Animate(this.image, this.GetFrameChangedHandler());
            }
        }

        private void StopAnimation()
        {
            if (IsAnimatable())
            {
                ImageAnimator.StopAnimate(this.image, this.GetFrameChangedHandler());
            }
        }

        private void UpdateFrames()
        {
            if (IsAnimatable())
            {
                ImageAnimator.UpdateFrames(this.image);
            }
        }

        private void OnFrameChanged(object sender, EventArgs e)
        {
            // Only the image area is repainted, leaving the rest of the control untouched.
            this.Invalidate(this.GetImageRectangle());
        }

        private System.Drawing.Image image;
        private System.Drawing.Rectangle imageRectangle;
        private System.EventHandler frameChangedHandler;
        private bool canAnimate;
        /// <summary>
        /// Transparent by default, so no border shows until a colour is set.
        /// </summary>
        private System.Drawing.Color borderColor = System.Drawing.Color.Transparent;
    }
}
