/*
 * Holds the settings a skinned button is drawn with: inner padding, corner rounding style and
 * radius, a per-state color table and a text font. The constructor gives each of these a default.
 * The default color table is built from one base back color, and its hover and pressed shades are
 * derived from that base. Dispose releases the text font, so any font assigned to TextFont is
 * disposed along with this object.
 */
using CCWin.SkinClass;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace CCWin.SkinControl
{
    public partial class SkinButtonThemeBase : IDisposable
    {
        private Padding innerPadding;

        private RoundStyle roundedStyle;

        private int roundedRadius;

        private ButtonColorTable colorTable;

        private Font textFont;

        public Padding InnerPadding
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return innerPadding;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                innerPadding = value;
            }
        }

        public RoundStyle RoundedStyle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return roundedStyle;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                roundedStyle = value;
            }
        }

        public int RoundedRadius
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return roundedRadius;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                roundedRadius = value;
            }
        }

        public ButtonColorTable ColorTable
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return colorTable;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                colorTable = value;
            }
        }

        public Font TextFont
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return textFont;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                textFont = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SkinButtonThemeBase()
        {
            InitializeInstance(this);
            // Padding takes left, top, right, bottom, so text gets 16 px on each side horizontally
            // and 6 px above and below.
            InnerPadding = new Padding(16, 6, 16, 6);
            RoundedStyle = RoundStyle.All;
            RoundedRadius = 4;
            TextFont = new Font("微软雅黑", 9f);
            ColorTable = CreateDefaultColorTable();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private ButtonColorTable CreateDefaultColorTable()
        {
            ButtonColorTable buttonColorTable = new ButtonColorTable();
            // The chained assignment gives the normal, hover and pressed states the same black
            // text, and only the disabled state differs.
            buttonColorTable.ForeColorNormal = buttonColorTable.ForeColorHover = buttonColorTable.ForeColorPressed = Color.Black;
            buttonColorTable.ForeColorDisabled = Color.Gray;
            // All four states share one border color, so the border does not change as the button
            // changes state.
            buttonColorTable.BorderColorNormal = buttonColorTable.BorderColorHover = buttonColorTable.BorderColorPressed = buttonColorTable.BorderColorDisabled = Color.FromArgb(178, 183, 189);
            Color color = Color.FromArgb(231, 236, 242);
            buttonColorTable.BackColorNormal = color;
            // The hover color is the base made lighter by 40 and the pressed color is the base
            // made darker by 10, so pressing is visibly distinct from resting.
            buttonColorTable.BackColorHover = ColorHelper.GetLighterColor(color, 40);
            buttonColorTable.BackColorPressed = ColorHelper.GetDarkerColor(color, 10);
            // The disabled back color is derived from gray rather than from the base color.
            buttonColorTable.BackColorDisabled = ColorHelper.GetLighterColor(Color.Gray, 90);
            return buttonColorTable;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispose()
        {
            Font font = TextFont;
            // A null font is skipped, and so is a system font.
            if (font != null && !font.IsSystemFont)
            {
                font.Dispose();
            }
        }
    }
}
