/*
 * Holds two ChatListSubItem references, the one under the mouse and the selected one, set once by
 * the constructor and readable only through getters.
 */
namespace CCWin.SkinControl
{
    public class ChatListEventArgs
    {
        private ChatListSubItem _mouseonsubitem = default(ChatListSubItem);
        private ChatListSubItem _selectsubitem = default(ChatListSubItem);
        public ChatListSubItem MouseOnSubItem
        {
            get
            {
                return _mouseonsubitem;
            }
        }
        public ChatListSubItem SelectSubItem
        {
            get
            {
                return _selectsubitem;
            }
        }
        /// <summary>
        /// Both arguments are stored as given, with no null check, and nothing here can change them
        /// afterwards.
        /// </summary>
        public ChatListEventArgs(ChatListSubItem mouseonsubitem,ChatListSubItem selectsubitem)
        {
            _mouseonsubitem = mouseonsubitem;
            _selectsubitem = selectsubitem;
        }
    }
}
