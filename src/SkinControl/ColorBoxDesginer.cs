using System.Windows.Forms.Design;

namespace CCWin.SkinControl
{
    /// <summary>
    /// ColorBox fixes its own size in SetBoundsCore, so the designer offers no resize handles.
    /// </summary>
    public class ColorBoxDesginer : ControlDesigner
    {
        public override SelectionRules SelectionRules
        {
            get { return SelectionRules.Moveable | SelectionRules.Visible; }
        }
    }
}
