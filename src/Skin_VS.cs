/*
 * A preset skinned window that subclasses TalteNiaMain, with a dark body, light caption, square
 * corners and caption button images loaded from resources.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CCWin
{
    public class Skin_VS : TalteNiaMain
    {
        private IContainer components;

        public Skin_VS()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Disposes the component container only when disposing explicitly, then lets the base form
        /// clean up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            AutoScaleDimensions = new SizeF(6f, 12f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(42, 58, 86);
            BorderColor = Color.Black;
            CaptionBackColorBottom = Color.FromArgb(214, 219, 233);
            CaptionBackColorTop = Color.FromArgb(214, 219, 233);
            CaptionFont = new Font("微软雅黑", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 134);
            CaptionHeight = 35;
            ClientSize = new Size(292, 263);
            CloseBoxSize = new Size(45, 20);
            CloseDownBack = CCWin.Properties.Resources.Icon_Close_Down();
            CloseMouseBack = CCWin.Properties.Resources.Icon_Close_Mouse();
            CloseNormlBack = CCWin.Properties.Resources.Icon_Clom();
            ControlBoxOffset = new Point(8, 8);
            ControlBoxSpace = 2;
            EffectCaption = TitleType.Title;
            ICoOffset = new Point(3, 0);
            MaxDownBack = CCWin.Properties.Resources.Icon_Max_down();
            MaxMouseBack = CCWin.Properties.Resources.Icon_Max_Mouse();
            MaxNormlBack = CCWin.Properties.Resources.Icon_Max();
            MaxSize = new Size(25, 20);
            MiniDownBack = CCWin.Properties.Resources.Icon_Mini_down();
            MiniMouseBack = CCWin.Properties.Resources.Icon_Mini_Mouse();
            MiniNormlBack = CCWin.Properties.Resources.Icon_Mini();
            MiniSize = new Size(26, 20);
            Name = "Skin_VS";
            Padding = new Padding(4, 0, 4, 4);
            RestoreDownBack = CCWin.Properties.Resources.Icon_Restore_down();
            RestoreMouseBack = CCWin.Properties.Resources.Icon_Restore_Mouse();
            RestoreNormlBack = CCWin.Properties.Resources.Icon_Restore();
            RoundStyle = CCWin.SkinClass.RoundStyle.None;
            ShowSystemMenu = true;
            StartPosition = FormStartPosition.CenterScreen;
            TitleColor = Color.FromArgb(40, 40, 40);
            this.ResumeLayout(false);
        }
    }
}
