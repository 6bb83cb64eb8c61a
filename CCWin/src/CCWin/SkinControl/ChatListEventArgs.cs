/*
 * Holds two chat list subitems, passed in as the mouse-on and the selected subitem, which stay
 * fixed once the object is built.
 */
using System.Windows.Forms;

namespace CCWin.SkinControl
{
	public class ChatListEventArgs
	{
		private ChatListSubItem mouseOnSubItem;

		private ChatListSubItem selectSubItem;

		/// <summary>
		/// There is no setter, so handlers can read the subitem but cannot replace it.
		/// </summary>
		public ChatListSubItem MouseOnSubItem
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return mouseOnSubItem;
			}
		}

		public ChatListSubItem SelectSubItem
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return selectSubItem;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ChatListEventArgs(ChatListSubItem mouseonsubitem, ChatListSubItem selectsubitem)
		{
			// Both arguments are stored as given with no null check, so either property returns
			// null when null was passed.
			mouseOnSubItem = mouseonsubitem;
			selectSubItem = selectsubitem;
		}
	}
}
