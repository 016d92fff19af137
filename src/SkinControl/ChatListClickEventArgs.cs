namespace CCWin.SkinControl
{
    /// <summary>
    /// 这个类用于在按下列表项的控件时引发 ItemPressed 事件的
    /// </summary>
    public class ChatListClickEventArgs
    {
        private ChatListSubItem subItem;

        /// <summary>
        /// ItemPressed 激发的事件数据的构造方式
        /// </summary>
        /// <param name="selectsubitem">该表项按下的选定子项</param>
        public ChatListClickEventArgs(ChatListSubItem selectsubitem)
        {
            // Stored as given, with no null check, and set only here, so every handler sees the
            // same item.
            this.subItem = selectsubitem;
        }

        /// <summary>
        /// 子项
        /// </summary>
        public ChatListSubItem SelectSubItem
        {
            get { return this.subItem; }
        }
    }
}
