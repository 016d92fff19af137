using System;
using System.Collections;

namespace CCWin.SkinControl
{
    /// <summary>
    /// The rows of a SkinListBox: every call is handed on to the base ListBox's items.
    /// </summary>
    public class SkinListBoxItemCollection : IList
    {
        private SkinListBox owner;

        public SkinListBoxItemCollection(SkinListBox owner)
        {
            this.owner = owner;
        }

        public SkinListBoxItem this[int index]
        {
            get { return (SkinListBoxItem)owner.BaseItems()[index]; }
            set { owner.BaseItems()[index] = value; }
        }

        object IList.this[int index]
        {
            get { return this[index]; }
            set { this[index] = (SkinListBoxItem)value; }
        }

        public int Count
        {
            get { return owner.BaseItems().Count; }
        }

        public int Add(SkinListBoxItem item)
        {
            return owner.BaseItems().Add(item);
        }

        public void AddRange(SkinListBoxItem[] items)
        {
            owner.BaseItems().AddRange(items);
        }

        public void Insert(int index, SkinListBoxItem item)
        {
            owner.BaseItems().Insert(index, item);
        }

        public void Remove(SkinListBoxItem item)
        {
            owner.BaseItems().Remove(item);
        }

        public void RemoveAt(int index)
        {
            owner.BaseItems().RemoveAt(index);
        }

        public void Clear()
        {
            owner.BaseItems().Clear();
        }

        public bool Contains(SkinListBoxItem item)
        {
            return owner.BaseItems().Contains(item);
        }

        public int IndexOf(SkinListBoxItem item)
        {
            return owner.BaseItems().IndexOf(item);
        }

        public IEnumerator GetEnumerator()
        {
            return owner.BaseItems().GetEnumerator();
        }

        public void CopyTo(Array array, int index)
        {
            ((ICollection)owner.BaseItems()).CopyTo(array, index);
        }

        int IList.Add(object value) { return Add((SkinListBoxItem)value); }
        void IList.Insert(int index, object value) { Insert(index, (SkinListBoxItem)value); }
        void IList.Remove(object value) { Remove((SkinListBoxItem)value); }
        bool IList.Contains(object value) { return owner.BaseItems().Contains(value); }
        int IList.IndexOf(object value) { return owner.BaseItems().IndexOf(value); }
        bool IList.IsFixedSize { get { return false; } }
        bool IList.IsReadOnly { get { return false; } }
        bool ICollection.IsSynchronized { get { return false; } }
        object ICollection.SyncRoot { get { return this; } }
    }
}
