using System.ComponentModel;
using System.Windows.Forms;

namespace CCWin.SkinControl
{
    /// <summary>
    /// 带文字特效的 Label；ArtTextStyle.None 绘制普通文字。
    /// </summary>
    public class SkinLabel : Label
    {
        private ArtTextStyle artTextStyle = ArtTextStyle.None;

        /// <summary>
        /// 文字的特效
        /// </summary>
        [Category("Skin")]
        [DefaultValue(typeof(ArtTextStyle), "None")]
        [Description("文字的特效")]
        public ArtTextStyle ArtTextStyle
        {
            get { return artTextStyle; }
            set
            {
                artTextStyle = value;
                Invalidate();
            }
        }
    }
}
