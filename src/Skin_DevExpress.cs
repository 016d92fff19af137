/*
 * Sets up a skinned form: the constructor applies caption, border, control-box sizes and the down,
 * mouse and normal button images from resources in one suspended layout pass.
 */
using CCWin.Properties;
using CCWin.SkinClass;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace CCWin
{
    [ComVisible(true)]
    public class Skin_DevExpress : TalteNiaMain
    {
		private IContainer components;
		public Skin_DevExpress()
        {
            InitializeComponent();
        }

		private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            BorderColor = Color.FromArgb(0, 144, 198);
            CaptionHeight = 30;
            this.ClientSize = new System.Drawing.Size(284, 262);
            CloseBoxSize = new Size(45, 20);
            CloseDownBack = Resources.DevExpressCloseDown;
            CloseMouseBack = Resources.DevExpressCloseMouse;
            CloseNormlBack = Resources.DevExpressCloseNormal;
            ControlBoxOffset = new Point(8, 8);
            ControlBoxSpace = 2;
            EffectCaption = TitleType.Title;
            ICoOffset = new Point(1, 0);
            MaxDownBack = Resources.DevExpressMaxDown;
            MaxMouseBack = Resources.DevExpressMaxMouse;
            MaxNormlBack = Resources.DevExpressMaxNormal;
            MaxSize = new Size(25, 20);
            MiniDownBack = Resources.DevExpressMiniDown;
            MiniMouseBack = Resources.DevExpressMiniMouse;
            MiniNormlBack = Resources.DevExpressMiniNormal;
            MiniSize = new Size(26, 20);
            InnerBorderColor = Color.White;
            this.Name = "Skin_DevExpress";
            RestoreDownBack = Resources.DevExpressRestoreDown;
            RestoreMouseBack = Resources.DevExpressRestoreMouse;
            RestoreNormlBack = Resources.DevExpressRestoreNormal;
            Radius = 1;
            RoundStyle = RoundStyle.None;
            Shadow = false;
            this.Text = "Skin_DevExpress";
            TitleCenter = true;
            this.ResumeLayout(false);
        }

		/// <summary>
		/// Managed components are released only when disposing is true, before the base form cleans
		/// up.
		/// </summary>
		protected override void Dispose(bool disposing)
        {
				if (disposing) {
					if (components != null) components.Dispose();
				}
				base.Dispose(disposing);
        }
	}
}
