/*
 * Builds a new TabPage and copies a fixed list of the source page's layout, appearance, image-list
 * and state properties onto it, so a page can be duplicated without reusing the original control
 * instance. Any property not assigned below, including the page's child controls, keeps the
 * default of a freshly constructed TabPage.
 */
using System.Windows.Forms;

namespace CCWin.SkinControl
{
    public static class CloneObj
    {
        /// <summary>
        /// Extension method called as page.Clone(); a null page throws NullReferenceException at
        /// the first property read.
        /// </summary>
        public static TabPage Clone(this TabPage p)
        {
            TabPage result = new TabPage();
            result.Name= p.Name;
            result.AutoScroll = p.AutoScroll;
            result.AutoScrollMargin = p.AutoScrollMargin;
            result.AutoScrollMinSize = p.AutoScrollMinSize;
            result.Padding = p.Padding;
            result.Margin = p.Margin;
            result.Size = p.Size;
            result.BackgroundImage = p.BackgroundImage;
            result.BackgroundImageLayout = p.BackgroundImageLayout;
            result.BorderStyle = p.BorderStyle;
            result.Cursor = p.Cursor;
            result.Font = p.Font;
            result.ForeColor = p.ForeColor;
            result.RightToLeft = p.RightToLeft;
            result.Anchor = p.Anchor;
            result.AutoSize = p.AutoSize;
            result.AutoSizeMode = p.AutoSizeMode;
            result.BackColor = p.BackColor;
            result.Dock = p.Dock;
            result.Enabled = p.Enabled;
            result.ImageIndex = p.ImageIndex;
            result.ImageKey = p.ImageKey;
            result.Location = p.Location;
            result.MaximumSize = p.MaximumSize;
            result.MinimumSize = p.MinimumSize;
            result.TabIndex = p.TabIndex;
            result.TabStop = p.TabStop;
            result.Text = p.Text;
            result.ToolTipText = p.ToolTipText;
            result.UseVisualStyleBackColor = p.UseVisualStyleBackColor;
            result.Visible = p.Visible;
            result.Tag = p.Tag;
            // The copy is not added to any TabControl, so the caller must insert it wherever it is
            // needed.
            return result;
        }
    }
}
