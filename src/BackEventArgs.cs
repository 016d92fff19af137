/*
 * Carries two images to event handlers, the background before a change and the one after, both
 * fixed at construction and read-only.
 */
using System.Drawing;

namespace CCWin
{
    public class BackEventArgs
    {
        private Image beforeBack;

        private Image afterBack;

        public Image BeforeBack
        {
            get
            {
                return beforeBack;
            }
        }

        public Image AfterBack
        {
            get
            {
                return afterBack;
            }
        }

        /// <summary>
        /// Either image may be null, since both are stored as given without checks.
        /// </summary>
        public BackEventArgs(Image beforeBack, Image afterBack)
        {
            this.beforeBack = beforeBack;
            this.afterBack = afterBack;
        }
    }
}
