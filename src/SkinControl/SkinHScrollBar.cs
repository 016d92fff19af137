/*
 * Horizontal skinned scroll bar that changes SkinScrollBarBase only by reporting a horizontal
 * BarOrientation.
 */
using System.ComponentModel;


using System.Drawing.Design;

using System.Windows.Forms;



namespace CCWin.SkinControl

{
    /// <summary>
    /// Lets the Windows Forms designer list this control in the toolbox.
    /// </summary>
    [ToolboxItem(true)]

    public class SkinHScrollBar : SkinScrollBarBase

    {
        protected override Orientation BarOrientation
        {
            get
            {
                return Orientation.Horizontal;
            }
        }

        public SkinHScrollBar()
        {
        }
    }
}
