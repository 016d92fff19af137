using System.Windows.Forms;

namespace CCWin.SkinControl
{
    /// <summary>
    /// Holds the form whose MDI client area it looks after.
    /// </summary>
    public class MdiClientController
    {
        /// <summary>
        /// 所属的窗体
        /// </summary>
        public Form ParentForm { get; set; }
    }
}
