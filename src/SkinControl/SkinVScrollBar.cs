/*
 * Supplies a vertical scroll bar for the designer toolbox by inheriting SkinScrollBarBase and
 * overriding only its orientation, which is fixed at Vertical.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace CCWin.SkinControl
{
    [ToolboxItem(true)]
    public class SkinVScrollBar : SkinScrollBarBase
    {
        /// <summary>
        /// Any setup comes from the base class's parameterless constructor, which runs implicitly.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SkinVScrollBar()
        {
        }

        protected override Orientation BarOrientation
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return Orientation.Vertical; }
        }
    }
}
