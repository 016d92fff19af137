/*
 * Holds one TabPage for event handlers: the constructor stores it, and ColseTabPage returns it
 * with no setter, so it cannot change afterwards.
 */
namespace CCWin.SkinControl
{
    public class TabPageEventArgs
    {

        private System.Windows.Forms.TabPage closeTabPage;

        public System.Windows.Forms.TabPage ColseTabPage
        {
            // NoInlining makes the JIT keep this getter as a separate call instead of inlining it.
            [System.Runtime.CompilerServices.MethodImpl(
System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return closeTabPage;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(
System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TabPageEventArgs(System.Windows.Forms.TabPage ColseTabPage)
        {
            // Nothing is checked here, so a null page is stored and returned as is.
            closeTabPage = ColseTabPage;
        }
    }
}
