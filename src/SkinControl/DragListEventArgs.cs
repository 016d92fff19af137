/*
 * Holds the two chat list sub-items in a drag: the dragged item and the item it goes before. The
 * constructor sets both, and they are read-only afterward.
 */
using CCWin.SkinControl;

namespace CCWin.SkinControl
{
	/// <summary>
	/// 列表拖动事件
	/// </summary>
	public class DragListEventArgs
	{
		private ChatListSubItem qSubItem;
		private ChatListSubItem hSubItem;

		/// <summary>
		/// 被拖动的Item
		/// </summary>
		public ChatListSubItem QSubItem
		{
			get { return qSubItem; }
		}

		/// <summary>
		/// 要插入到该Item前
		/// </summary>
		public ChatListSubItem HSubItem
		{
			get { return hSubItem; }
		}

		/// <summary>
		/// Both arguments are stored unchecked, so a null reaches the handler as null.
		/// </summary>
		public DragListEventArgs(ChatListSubItem QSubItem, ChatListSubItem HSubItem)
		{
			this.qSubItem = QSubItem;
			this.hSubItem = HSubItem;
		}
	}
}
