using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CCWin.SkinClass;

namespace CCWin.SkinControl
{
    /// <summary>
    /// 按钮；DrawType 为 DrawStyle.Img 时按状态绘制 NormlBack、MouseBack 或 DownBack，再绘制文字。
    /// </summary>
    public class SkinButton : Button
    {
        private ControlState controlState = ControlState.Normal;
        private DrawStyle drawType = DrawStyle.None;
        private Image normlBack;
        private Image mouseBack;
        private Image downBack;

        public SkinButton()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer, true);
        }

        /// <summary>
        /// 控件的状态
        /// </summary>
        [Category("Skin")]
        [Description("控件的状态")]
        public ControlState ControlState
        {
            get { return controlState; }
            set
            {
                controlState = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 绘制方式
        /// </summary>
        [Category("Skin")]
        [DefaultValue(typeof(DrawStyle), "None")]
        [Description("绘制方式")]
        public DrawStyle DrawType
        {
            get { return drawType; }
            set
            {
                drawType = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 正常时的图片
        /// </summary>
        [Category("Skin")]
        [Description("正常时的图片")]
        public Image NormlBack
        {
            get { return normlBack; }
            set
            {
                normlBack = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 悬浮时的图片
        /// </summary>
        [Category("Skin")]
        [Description("悬浮时的图片")]
        public Image MouseBack
        {
            get { return mouseBack; }
            set
            {
                mouseBack = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 按下时的图片
        /// </summary>
        [Category("Skin")]
        [Description("按下时的图片")]
        public Image DownBack
        {
            get { return downBack; }
            set
            {
                downBack = value;
                Invalidate();
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            ControlState = ControlState.Hover;
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            ControlState = ControlState.Normal;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left)
            {
                ControlState = ControlState.Pressed;
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            ControlState = ClientRectangle.Contains(e.Location) ? ControlState.Hover : ControlState.Normal;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (drawType != DrawStyle.Img)
            {
                base.OnPaint(e);
                return;
            }
            OnPaintBackground(e);
            Image image = controlState == ControlState.Pressed ? downBack
                : controlState == ControlState.Hover ? mouseBack : normlBack;
            if (image != null)
            {
                e.Graphics.DrawImage(image, ClientRectangle);
            }
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
        }
    }
}
