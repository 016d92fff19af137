/*
 * Carries the PushPanelItem whose caption was clicked, set and read through Item.
 */
using System;

namespace CCWin.SkinControl
{
    public class PushPanelItemCaptionClickEventArgs : EventArgs
    {
        private PushPanelItem item;

        public PushPanelItem Item
        {
            set { item = value; }
            get { return item; }
        }
    }
}
