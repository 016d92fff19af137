/*
 * Carries the form a theme change produced; it is set once at construction and read through
 * AfterTheme.
 */
namespace CCWin
{
    public class ThemeEventArgs
    {
        private TalteNiaMain afterTheme;

        public TalteNiaMain AfterTheme
        {
            get
            {
                return afterTheme;
            }
        }

        public ThemeEventArgs(TalteNiaMain afterTheme)
        {
            this.afterTheme = afterTheme;
        }
    }
}
