/*
 * Inherits ExpandableObjectConverter unchanged, letting property grids expand an object's
 * properties into nested rows.
 */
using System.ComponentModel;

namespace CCWin.SkinControl
{
    public class ChatListSubItemConverter : ExpandableObjectConverter
    {
        public ChatListSubItemConverter()
        {
        }
    }
}
