using System.Windows.Forms;

namespace CCWin.SkinControl
{
    /// <summary>
    /// 聊天列表框，ChatListItemCollection 的所有者。
    /// </summary>
    public class ChatListBox : Control
    {
    }

    /// <summary>
    /// 聊天列表中的一组（好友分组）。
    /// </summary>
    public class ChatListItem
    {
        /// <summary>
        /// 该组所属的列表框。
        /// </summary>
        public ChatListBox OwnerChatListBox { get; set; }
    }

    /// <summary>
    /// 聊天列表组中的一项（好友）。
    /// </summary>
    public class ChatListSubItem
    {
    }
}
