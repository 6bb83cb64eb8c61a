/*
 * Keeps an ordered, growable list of CmSysButton objects for one TalteNiaMain owner, stored in an
 * array that may be longer than the number of buttons in use. Add, AddRange and Insert give each
 * new button OwnerForm = owner, and Add, AddRange, Insert, RemoveAt and Clear call
 * owner.Invalidate so the owner repaints. Add and AddRange skip a button already in the list. The
 * non-generic IList and ICollection members check the element type and then pass the call to the
 * typed methods.
 */
using System;
using System.Collections;
using System.Collections.Generic;
namespace CCWin
{
    public class CustomSysButtonCollection : IList
    {
        /// <summary>
        /// Number of slots in use; only items[0.._count-1] belong to the list, whatever the array
        /// length.
        /// </summary>
        private int _count = 0;
        /// <summary>
        /// Stays null until the first add and goes back to null after Clear; other members check
        /// for null before reading it.
        /// </summary>
        private CmSysButton[] items = null;
        private TalteNiaMain owner = null;
        public int Count
        {
            get { return _count; }
        }

        public CustomSysButtonCollection(TalteNiaMain owner)
        {
            this.owner = owner;
        }
        #region "Priavte Methods""

        /// <summary>
        /// Makes sure addCount more items fit. The first allocation is at least 4 slots; after that
        /// the array at least doubles. For example, with length 4 and count 4, adding 1 gives
        /// Max(5, 8) = 8, and AddRange of 10 onto an empty list gives Max(10, 4) = 10.
        /// </summary>
        private void CheckAddCapacity(int addCount)
        {
            if (items == null)
            {
                items = new CmSysButton[Math.Max(addCount, 4)];
            }
            else
            {
                if (_count + addCount > items.Length)
                {
                    CmSysButton[] newitems = new CmSysButton[Math.Max(_count + addCount, items.Length * 2)];
                    items.CopyTo(newitems, 0);
                    items = newitems;
                }
            }
        }

        #endregion

        #region  "IList Members"

        public int IndexOf(CmSysButton item)
        {
            if (items == null)
            {
                return -1;
            }
            // The count limit keeps the search away from slots past _count that are unused or
            // stale.
            return Array.IndexOf(items, item, 0, _count);
        }

        public void Add(CmSysButton item)
        {
            if (item == null)
            {
                throw new ArgumentNullException("item");
            }
            // Space is reserved before the duplicate check, so a duplicate may still make the
            // array grow.
            CheckAddCapacity(1);
            if (-1 == IndexOf(item))
            {
                item.OwnerForm = owner;
                this.items[_count++] = item;
                owner.Invalidate();
            }
        }

        public void AddRange(CmSysButton[] items)
        {
            if (items == null)
            {
                throw new ArgumentNullException("value");
            }
            // Space for the whole array is reserved up front, so the loop never grows the array.
            CheckAddCapacity((items.Length));
            try
            {
                foreach (CmSysButton item in items)
                {
                    if (item == null)
                    {
                        // Buttons before the null one stay added; the finally block still repaints
                        // the owner.
                        throw new ArgumentNullException("item value");
                    }
                    // This checks against items already added, including earlier ones from the
                    // same array, so a button repeated in the argument is added once.
                    if (-1 == IndexOf(item))
                    {
                        item.OwnerForm = owner;
                        this.items[_count++] = item;
                    }
                }

            }
            finally
            {
                owner.Invalidate();
            }
        }

        public void Remove(CmSysButton item)
        {
            int index = IndexOf(item);

            if (-1 != index)
            {
                this.RemoveAt(index);
            }
        }

        public void RemoveAt(int index)
        {
            if (index >= 0)
            {
                if ((index < this._count))
                {
                    // Shifts the later items down one slot. For example, with count 3, removing
                    // index 0 sets count to 2, items[0] to old items[1] and items[1] to old
                    // items[2].
                    this._count = (this._count - 1);
                    int itemCount = _count;
                    while (index < itemCount)
                    {
                        this.items[index] = (this.items[(index + 1)]);
                        index = (index + 1);
                    }

                    owner.Invalidate();
                }

                else
                {
                    throw new IndexOutOfRangeException("不能删除不存在的元素。");
                }
            }

            else
            {
                throw new IndexOutOfRangeException("不能删除不存在的元素。");
            }
        }

        public void Clear()
        {
            _count = 0;
            // Drops the array, so the next add allocates a new one of at least 4 slots.
            items = null;
            owner.Invalidate();
        }

        public void Insert(int index, CmSysButton item)
        {
            if ((index < 0))
            {
                throw new IndexOutOfRangeException();
            }

            // Index must name an existing item; inserting at index == Count throws, so appending
            // goes through Add. Unlike Add, this path does no duplicate check.
            if ((index < _count))
            {
                if (item == null)
                {
                    throw new ArgumentNullException("value");
                }

                this.CheckAddCapacity(1);
                int itemCount = _count;
                // Walks from the end toward index so that each item moves into the free slot above
                // it before its own slot is overwritten.
                while (itemCount > index)
                {
                    this.items[itemCount] = this.items[(itemCount - 1)];
                    itemCount = (itemCount - 1);
                }

                item.OwnerForm = owner;
                this.items[index] = item;
                this._count = (this._count + 1);
                owner.Invalidate();
            }

            else
            {
                throw new IndexOutOfRangeException();
            }
        }
        public bool Contains(CmSysButton item)
        {
            return IndexOf(item) != -1;
        }

        public void CopyTo(Array array, int index)
        {
            if (array == null)
            {
                throw new ArgumentNullException("dest");
            }

            // An empty list that has never had an array copies nothing and leaves the destination
            // unchanged.
            if (items == null) return;
            // Copies exactly Count items into array starting at index.
            Array.Copy(items, 0, array, index, _count);
        }
        #endregion
        #region "Indexer"

        public CmSysButton this[int index]
        {
            get
            {
                if ((index < 0 || index >= _count))
                {
                    throw new IndexOutOfRangeException();
                }

                return this.items[index];
            }
            set
            {
                if ((index < 0))
                {
                    throw new IndexOutOfRangeException();
                }

                // Replaces the slot directly; unlike Add it neither sets OwnerForm nor invalidates
                // the owner.
                if ((index < this._count))
                {
                    this.items[index] = value;
                }
                else
                {
                    throw new IndexOutOfRangeException();
                }
            }
        }
        #endregion
        #region "Implements Interface"

        int IList.Add(object value)
        {
            if (!(value is CmSysButton))
            {
                throw new ArgumentException();
            }
            this.Add((CmSysButton)value);
            // A duplicate is not added, so this returns the position of the copy already in the
            // list.
            return this.IndexOf((CmSysButton)value);
        }

        void IList.Clear()
        {
            this.Clear();
        }

        bool IList.Contains(object value)
        {
            if (!(value is CmSysButton))
            {
                throw new ArgumentException();
            }
            return this.Contains((CmSysButton)value);
        }

        int IList.IndexOf(object value)
        {
            if (!(value is CmSysButton))
            {
                throw new ArgumentException();
            }
            return this.IndexOf((CmSysButton)value);
        }

        void IList.Insert(int index, object value)
        {
            if (!(value is CmSysButton))
            {
                throw new ArgumentException();
            }
            this.Insert(index, (CmSysButton)value);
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
            if (!(value is CmSysButton))
            {
                throw new ArgumentException();
            }
            this.Remove((CmSysButton)value);
        }

        void IList.RemoveAt(int index)
        {
            this.RemoveAt(index);
        }

        object System.Collections.IList.this[int index]
        {
            get
            {
                return this[index];
            }
            set
            {
                if (!(value is CmSysButton))
                {
                    throw new ArgumentException();
                }
                this[index] = (CmSysButton)value;
            }
        }

        void ICollection.CopyTo(Array array, int index)
        {
            this.CopyTo(array, index);
        }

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
            // The collection itself is the lock object for callers who synchronize on SyncRoot.
            get { return this; }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            // The count is read once, when enumeration starts, so items added later are not
            // visited.
            int count = _count;
            for (int i = 0; i < count; i++)
            {
                yield return items[i];
            }
        }
        #endregion
    }

}
