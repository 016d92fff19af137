using System.ComponentModel;
using System.Drawing;

namespace CCWin.SkinControl
{
    /// <summary>
    /// SkinListBox 的一行：文字和可选的图标。
    /// </summary>
    public class SkinListBoxItem
    {
        public SkinListBoxItem()
        {
        }

        public SkinListBoxItem(string text)
        {
            Text = text;
        }

        /// <summary>
        /// 行的文字
        /// </summary>
        [DefaultValue("")]
        public string Text { get; set; } = string.Empty;

        /// <summary>
        /// 行的图标
        /// </summary>
        [DefaultValue(null)]
        public Image Image { get; set; }

        public override string ToString()
        {
            return Text;
        }
    }
}
