using System;
using System.Collections;

namespace CCWin.SkinControl
{
    public class ChatListItemCollection : IList, ICollection, IEnumerable
    {
        private int _count;

        /// <summary>        /// Gets the number of elements actually contained in the ChatListItemCollection.        /// </summary>
        public int Count
        {
            get { return _count; }
        }

        private ChatListItem[] _items;

        //Controle propriétaire
        private ChatListBox _owner;

        /// <summary>        /// Creates an empty collection.        /// </summary>
        public ChatListItemCollection(ChatListBox owner)
        {
            _owner = owner;
        }

        /// <summary>        /// Préparation du tableau d'items en vue d'un ajout de nouveaux items        /// </summary>
        private void PrepareArray(int ItemsToAdd)
        {
            ChatListItem[] buffer;

            // The first allocation holds at least four slots, or the whole batch if it is larger.
            if (_items == null)
            {
                _items = new ChatListItem[Math.Max(ItemsToAdd, 4)];
                return;
            }

            // Growth at least doubles the array. With 4 items in 4 slots, adding 1 gives Max(5, 8)
            // = 8 slots.
            if (_count + ItemsToAdd <= _items.Length) return;
            buffer = new ChatListItem[Math.Max(_count + ItemsToAdd, _items.Length * 2)];

            _items.CopyTo(buffer, 0);
            _items = buffer;
        }

        /// <summary>        /// Determines the index of a specific item in the ChatListItemCollection.        /// </summary>
        public int IndexOf(ChatListItem item)
        {
            if (_items == null) return -1;
            // This searches every slot, not just the first _count. Unused slots are null and
            // callers never pass null, so only live entries can match.
            return Array.IndexOf(_items, item);
        }

        /// <summary>        /// Adds an item to the collection.        /// </summary>
        public void Add(ChatListItem item)
        {
            if (item == null) throw new ArgumentNullException("item");

            PrepareArray(1);

            // Duplicates are ignored silently, so the list never holds the same entry twice. The
            // array may still have grown by then.
            if (-1 != IndexOf(item)) return;
            // The entry is tied to its owner before it is stored, so it is already owned when the
            // list repaints.
            item.OwnerChatListBox = _owner;
            _items[_count++] = item;
            _owner.Invalidate();
        }

        /// <summary>        /// Adds an array of items to the collection.        /// </summary>
        public void AddRange(ChatListItem[] items)
        {
            if (items == null) throw new ArgumentNullException("items");
            // Room is reserved for the whole batch up front, so the loop never grows the array.
            // Skipped duplicates only leave spare slots.
            PrepareArray(items.Length);

            try
            {
                foreach (ChatListItem item in items)
                {
                    // A null found mid-batch throws after the earlier entries are already stored.
                    // They stay in the list, and the finally block still repaints.
                    if (null == item) throw new ArgumentNullException("item");

                    if (-1 != IndexOf(item)) continue;
                    item.OwnerChatListBox = _owner;
                    _items[_count++] = item;
                }
            }
            finally
            {
                _owner.Invalidate();
            }
        }

        /// <summary>        /// Removes an item from the ChatListItemCollection.        /// </summary>
        public void Remove(ChatListItem item)
        {
            int index;

            if (-1 != (index = IndexOf(item)))
            {
                RemoveAt(index);
            }
        }

        /// <summary>        /// Removes an item at the selected index from the ChatListItemCollection.        /// </summary>
        public void RemoveAt(int index)
        {
            int i;

            if (index < 0 || index >= _count) throw new IndexOutOfRangeException("index");
            _count--;
            // Removing shifts all later entries one place left, keeping live entries packed in
            // slots 0 to Count - 1.
            for (i = index; i < _count; i++)
            {
                _items[i] = _items[i + 1];
            }
            // Clearing the freed last slot keeps IndexOf from finding a stale copy of the entry
            // that was shifted down.
            _items[_count] = null;
            _owner.Invalidate();
        }

        /// <summary>        /// Clears the contents of the ChatListItemCollection.        /// </summary>
        public void Clear()
        {
            // Dropping the array also releases its capacity. The next add starts again at the
            // minimum size.
            _items = null;
            _count = 0;
            _owner.Invalidate();
        }

        /// <summary>        /// Inserts an item into the ChatListItemCollection at the specified index.        /// </summary>
        public void Insert(int index, ChatListItem item)
        {
            int i;

            // The index must point at an existing entry, so Insert cannot append at the end (index
            // == Count). Use Add for that.
            if (index < 0 || index >= _count) throw new IndexOutOfRangeException("index");
            if (item == null) throw new ArgumentNullException("item");

            PrepareArray(1);

            // Entries shift one place right, starting from the top so nothing is overwritten.
            // PrepareArray has guaranteed a free slot at _count.
            for (i = _count; i > index; i--)
            {
                _items[i] = _items[i - 1];
            }
            item.OwnerChatListBox = _owner;
            _items[index] = item;
            _count++;
            _owner.Invalidate();
        }

        /// <summary>        /// Determines whether a specified item is located within the ChatListItemCollection.        /// </summary>
        public bool Contains(ChatListItem item)
        {
            return (IndexOf(item) != -1);
        }

        /// <summary>        /// Copies the ChatListItemCollection elements to an existing one-dimensional System.Array, starting at the specified array index.        /// </summary>
        public void CopyTo(Array array, int index)
        {
            if (array == null)
            {
                throw new ArgumentNullException("array");
            }
            // An empty collection has nothing to copy, and the target array is left untouched.
            if (_items == null) return;
            Array.Copy(_items, 0, array, index, _count);
        }

        /// <summary>        /// Gets or sets the items in a collection in the ChatListItemCollection based on the specified index.        /// </summary>
        public ChatListItem this[int index]
        {
            get
            {
                if (index < 0 || index >= _count)
                {
                    throw new IndexOutOfRangeException("index");
                }
                return _items[index];
            }
            set
            {
                if (index < 0 || index >= _count)
                {
                    throw new IndexOutOfRangeException("index");
                }
                _items[index] = value;
            }
        }

        int IList.Add(object value)
        {
            if (!(value is ChatListItem))
            {
                throw new ArgumentException("Pas un ChatListItem");
            }
            Add(((ChatListItem)value));
            // The index is looked up after adding, so adding an existing entry returns its earlier
            // position.
            return this.IndexOf((ChatListItem)value);
        }

        void IList.Clear()
        {
            this.Clear();
        }

        bool IList.Contains(object value)
        {
            if (!(value is ChatListItem))
            {
                throw new ArgumentException("Pas un ChatListItem");
            }
            return Contains((ChatListItem)value);
        }

        int IList.IndexOf(object value)
        {
            if (!(value is ChatListItem))
            {
                throw new ArgumentException("Pas un ChatListItem");
            }
            return IndexOf((ChatListItem)value);
        }

        void IList.Insert(int index, object value)
        {
            if (!(value is ChatListItem))
            {
                throw new ArgumentException("Pas un ChatListItem");
            }
            this.Insert(index, (ChatListItem)value);
        }

        object IList.this[int index]
        {
            get
            {
                return this[index];
            }
            set
            {
                if (!(value is ChatListItem))
                {
                    throw new ArgumentException("Pas un ChatListItem");
                }
                this[index] = (ChatListItem)value;
            }
        }

        bool IList.IsFixedSize
        {
            get { return false; }
        }

        bool IList.IsReadOnly
        {
            get { return false; }
        }

        void IList.Remove(object value)
        {
            if (!(value is ChatListItem))
            {
                throw new ArgumentException("Pas un ChatListItem");
            }
            Remove((ChatListItem)value);
        }

        void IList.RemoveAt(int index)
        {
            this.RemoveAt(index);
        }

        void ICollection.CopyTo(Array array, int index)
        {
            this.CopyTo(array, index);
        }

        /// <summary>
        /// Gets the number of items in the System.Collections.ICollection.
        /// </summary>
        int ICollection.Count
        {
            get { return _count; }
        }

        bool ICollection.IsSynchronized
        {
            get { return false; }
        }

        object ICollection.SyncRoot
        {
            get { return this; }
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            // The count is captured when enumeration starts. Entries added later are not visited.
            int i = 0; int max = this._count;
            while (i < max)
            {
                yield return _items[i];
                i++;
            }
        }
    }
}
