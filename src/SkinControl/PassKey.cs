/*
 * An on-screen keyboard form that types into the TextBox given to its constructor. Key clicks
 * append their caption to that box, and a backspace handler drops its last character. Caps Lock
 * and Shift share one upperCase flag, so each press flips the case of every key tagged "2"; Shift
 * also swaps the captions of keys whose tag starts with "1". Both toggles keep a pressed look by
 * copying DownBack over their normal and hover images, after saving those images for the release.
 * The form moves to the given coordinates when it loads and reshapes its window on every paint.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CCWin.SkinClass;

namespace CCWin.SkinControl
{
    public partial class PassKey : Form
    {
        private TextBox txtTarget;
        /// <summary>
        /// Screen position from the constructor, kept until Load, where it becomes Location.
        /// </summary>
        private int posX, posY;
        /// <summary>
        /// Original normal and hover images of Caps Lock and Shift, held while the key shows as
        /// pressed so they can be put back on release.
        /// </summary>
        private Image capsNormalBack, capsMouseBack, shiftNormalBack, shiftMouseBack;
        /// <summary>
        /// upperCase is shared by both toggles, so pressing Caps Lock and then Shift leaves letters
        /// lowercase again; capsDown and shiftDown track each key's own pressed look.
        /// </summary>
        private bool upperCase = false, capsDown = false, shiftDown = false;

        private System.ComponentModel.IContainer components;
        private SkinButton skinButton1;
        private SkinButton btnCapsLock;
        private SkinButton skinButton3;
        private SkinButton btnShift;
        private SkinButton skinButton5;
        private ToolTip toolTip1;
        private SkinButton skinButton6;
        private SkinButton skinButton7;
        private SkinButton skinButton8;
        private SkinButton skinButton9;
        private SkinButton skinButton10;
        private SkinButton skinButton11;
        private SkinButton skinButton12;
        private SkinButton skinButton13;
        private SkinButton skinButton14;
        private SkinButton skinButton15;
        private SkinButton skinButton16;
        private SkinButton skinButton17;
        private SkinButton skinButton18;
        private SkinButton skinButton19;
        private SkinButton skinButton20;
        private SkinButton skinButton21;
        private SkinButton skinButton22;
        private SkinButton skinButton23;
        private SkinButton skinButton24;
        private SkinButton skinButton25;
        private SkinButton skinButton26;
        private SkinButton skinButton27;
        private SkinButton skinButton28;
        private SkinButton skinButton29;
        private SkinButton skinButton30;
        private SkinButton skinButton31;
        private SkinButton skinButton32;
        private SkinButton skinButton33;
        private SkinButton skinButton34;
        private SkinButton skinButton35;
        private SkinButton skinButton36;
        private SkinButton skinButton37;
        private SkinButton skinButton38;
        private SkinButton skinButton39;
        private SkinButton skinButton40;
        private SkinButton skinButton41;
        private SkinButton skinButton42;
        private SkinButton skinButton43;
        private SkinButton skinButton44;
        private SkinButton skinButton45;
        private SkinButton skinButton46;
        private SkinButton skinButton47;
        private SkinButton skinButton48;
        private SkinButton skinButton49;
        private SkinButton skinButton50;
        private SkinButton skinButton51;

        public PassKey(int x, int y, TextBox txt)
        {
            this.InitializeComponent();
            this.posX = x;
            this.txtTarget = txt;
            this.posY = y;
            this.SetStyle();
        }

        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            // Reapplies a region with all corners rounded, the size of the form, on each paint, so
            // the shape follows any resize.
            RegionHelper.CreateRegion(this, new Rectangle(Point.Empty, Size), 4, RoundStyle.All);
            base.OnPaint(e);
        }

        private void SetStyle()
        {
            // Turns on custom, double-buffered painting that redraws on resize, so the region and
            // skin are drawn without flicker.
            base.SetStyle(((System.Windows.Forms.ControlStyles.UserPaint | System.Windows.Forms.ControlStyles.ResizeRedraw) | System.Windows.Forms.ControlStyles.AllPaintingInWmPaint) | System.Windows.Forms.ControlStyles.DoubleBuffer | System.Windows.Forms.ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();
        }

        private void skinButton21_Click(object sender, System.EventArgs e)
        {
            // Removes the last character of the text, not the one at the caret; empty text is left
            // unchanged, which keeps Substring from getting a length of -1.
            if (this.txtTarget.Text.Length > 0)
            {
                this.txtTarget.Text = this.txtTarget.Text.Substring(0, this.txtTarget.Text.Length - 1);
            }
        }

        private void SkinButton_Click(object sender, System.EventArgs e)
        {
            SkinButton button = (SkinButton)sender;
            // Types whatever the caption currently is, so the case and shift toggles change what
            // gets entered just by rewriting Text.
            this.txtTarget.AppendText(button.Text);
        }

        private void btnCapsLock_Click(object sender, System.EventArgs e)
        {
            upperCase = !upperCase;
            capsDown = !capsDown;
            foreach (SkinButton sb in this.Controls)
            {
                // Tag "2" marks letter keys; only their captions change case.
                if (sb.Tag.ToString() == "2")
                {
                    sb.Text = upperCase ? sb.Text.ToUpper() : sb.Text.ToLower();
                }
            }
            if (capsDown)
            {
                // The images are saved before being overwritten below, or the release branch would
                // restore DownBack instead of the original look.
                capsNormalBack = btnCapsLock.NormlBack;
                capsMouseBack = btnCapsLock.MouseBack;
                btnCapsLock.NormlBack = btnCapsLock.DownBack;
                btnCapsLock.MouseBack = btnCapsLock.DownBack;
            }
            else
            {
                btnCapsLock.NormlBack = capsNormalBack;
                btnCapsLock.MouseBack = capsMouseBack;
            }
        }

        private void btnShift_Click(object sender, EventArgs e)
        {
            upperCase = !upperCase;
            shiftDown = !shiftDown;
            foreach (SkinButton sb in this.Controls)
            {
                if (sb.Tag.ToString() == "2")
                {
                    sb.Text = upperCase ? sb.Text.ToUpper() : sb.Text.ToLower();
                }
            }
            foreach (SkinButton sb in this.Controls)
            {
                string tag = sb.Tag.ToString();
                if (tag.Substring(0, 1) == "1")
                {
                    // Tag "1" keys hold both captions: the second character is the shifted one and
                    // the rest is the unshifted one, so a tag of "1!1" shows "!" while Shift is
                    // down and "1" otherwise.
                    sb.Text = shiftDown ? tag.Substring(1, 1) : tag.Substring(2);
                }
            }
            if (shiftDown)
            {
                // As with Caps Lock, the saved images must be read before DownBack replaces them.
                shiftNormalBack = btnShift.NormlBack;
                shiftMouseBack = btnShift.MouseBack;
                btnShift.NormlBack = btnShift.DownBack;
                btnShift.MouseBack = btnShift.DownBack;
            }
            else
            {
                btnShift.NormlBack = shiftNormalBack;
                btnShift.MouseBack = shiftMouseBack;
            }
        }

        private void skinButton23_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void PassKey_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Animates the window as it closes, with a flag value different from the one used when
            // opening.
            CCWin.Win32.NativeMethods.AnimateWindow(this.Handle, 0, 589824);
        }

        private void PassKey_Load(object sender, EventArgs e)
        {
            // Applies the constructor's coordinates before the opening animation runs, so the
            // window appears at that spot.
            this.Location = new System.Drawing.Point(this.posX, this.posY);
            CCWin.Win32.NativeMethods.AnimateWindow(this.Handle, 0, 786432);
        }


        protected override void Dispose(bool disposing)
        {
            // Frees designer-created components only on an explicit dispose, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
