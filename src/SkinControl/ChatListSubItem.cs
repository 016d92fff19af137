using System.ComponentModel;

namespace CCWin.SkinControl
{
    /// <summary>
    /// 列表的子项，由事件参数携带。
    /// </summary>
    [TypeConverter(typeof(ChatListSubItemConverter))]
    public class ChatListSubItem
    {
    }
}
