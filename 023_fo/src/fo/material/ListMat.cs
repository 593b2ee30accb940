/*
 * Keeps a list of ListObject items, ordered by Name as they are added, with lookups, removal by
 * item or index, and export as an indexed XML list. addItem rejects null and, by default, any item
 * whose Name is already present, then inserts before the first item whose Name sorts after it.
 * insertItemAt and setArray place items without keeping the order or checking names.
 */
namespace fo.material
{
    using System;
    using System.Collections;
    using System.Collections.Generic;

    public class ListMat : IComparer
    {
        public static readonly string defTag = "ListMat";
        private List<ListObject> _list;

        public ListMat()
        {
            this._list = new List<ListObject>();
        }

        public virtual int addItem(ListObject obj)
        {
            return this.addItem(obj, true);
        }

        public virtual int addItem(ListObject obj, bool checkExist)
        {
            return this.addItem(obj, checkExist, false);
        }

        /// <summary>
        /// Returns the new index, or -1 when nothing is added. Example: with "Beam" and "Rod",
        /// adding "Pipe" inserts at index 1. An empty list or addLast appends. An item whose name
        /// compares equal to existing ones goes after them, since only a negative comparison stops
        /// the scan.
        /// </summary>
        public virtual int addItem(ListObject obj, bool checkExist, bool addLast)
        {
            if (obj == null)
            {
                return -1;
            }
            if (checkExist && this.Contains(obj))
            {
                return -1;
            }
            if ((this._list.Count == 0) || addLast)
            {
                this._list.Add(obj);
                return this._list.IndexOf(obj);
            }
            for (int i = 0; i < this._list.Count; i++)
            {
                ListObject item = this._list[i];
                if (string.Compare(obj.Name, item.Name) < 0)
                {
                    this._list.Insert(i, obj);
                    return i;
                }
            }
            this._list.Add(obj);
            return this._list.LastIndexOf(obj);
        }

        /// <summary>
        /// Returns 0 when either side is not a ListObject or has an empty name, so such items count
        /// as equal to anything.
        /// </summary>
        public virtual int Compare(object obj1, object obj2)
        {
            ListObject left = obj1 as ListObject;
            ListObject right = obj2 as ListObject;
            if (((left == null) || string.IsNullOrEmpty(left.Name)) || ((right == null) || string.IsNullOrEmpty(right.Name)))
            {
                return 0;
            }
            return string.Compare(left.Name, right.Name);
        }

        /// <summary>
        /// Matches by Name, not by reference, and skips null entries.
        /// </summary>
        private bool Contains(ListObject find)
        {
            for (int i = 0; i < this._list.Count; i++)
            {
                if ((this._list[i] != null) && (this._list[i].Name == find.Name))
                {
                    return true;
                }
            }
            return false;
        }

        public virtual int Count
        {
            get
            {
                return this._list.Count;
            }
        }

        public virtual ListObject findObject(string name)
        {
            for (int i = 0; i < this._list.Count; i++)
            {
                ListObject item = this._list[i];
                if ((item != null) && (item.Name == name))
                {
                    return this._list[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Matches by Name like Contains and returns the first match.
        /// </summary>
        public virtual int getIndex(ListObject obj)
        {
            if (obj == null)
            {
                return -1;
            }
            for (int i = 0; i < this._list.Count; i++)
            {
                if (obj.Name == this._list[i].Name)
                {
                    return i;
                }
            }
            return -1;
        }

        public virtual ListObject getItem(int index)
        {
            if ((index >= 0) && (index < this._list.Count))
            {
                return this._list[index];
            }
            return null;
        }

        public virtual ListObject[] getArray()
        {
            return this._list.ToArray();
        }

        /// <summary>
        /// An empty list falls through to addItem with its name check, so the result can be -1.
        /// Otherwise idx must be an existing position; Count itself throws, so this method cannot
        /// append.
        /// </summary>
        public virtual int insertItemAt(ListObject obj, int idx)
        {
            if (this._list.Count == 0)
            {
                return this.addItem(obj);
            }
            if ((idx < 0) || (idx >= this._list.Count))
            {
                throw new IndexOutOfRangeException();
            }
            this._list.Insert(idx, obj);
            return idx;
        }

        public bool isEmpty
        {
            get
            {
                return (this._list.Count == 0);
            }
        }

        public virtual int ItemsCount
        {
            get
            {
                return this._list.Count;
            }
        }

        /// <summary>
        /// Returns the live list, not a copy.
        /// </summary>
        public List<ListObject> List
        {
            get
            {
                return this._list;
            }
        }

        public virtual bool removeItem(ListObject obj)
        {
            return this._list.Remove(obj);
        }

        public virtual bool removeItem(int index)
        {
            if ((index < 0) || (index >= this._list.Count))
            {
                return false;
            }
            this._list.RemoveAt(index);
            return true;
        }

        public virtual void removeAll()
        {
            this._list.Clear();
        }

        /// <summary>
        /// Null or an empty array clears the list. Otherwise the items are appended to the existing
        /// ones, unsorted and unchecked.
        /// </summary>
        public virtual void setArray(ListObject[] objects)
        {
            if ((objects == null) || (objects.Length == 0))
            {
                this._list.Clear();
                return;
            }
            this._list.AddRange(objects);
        }

        public virtual void sort()
        {
            this._list.Sort();
        }

        /// <summary>
        /// Returns null for an empty list; each item's XML is stored under its list position.
        /// </summary>
        public virtual drarebex.xml.ListIndex toXML(string tag, string item_tag)
        {
            if (this._list.Count < 1)
            {
                return null;
            }
            drarebex.xml.ListIndex index = new drarebex.xml.ListIndex(tag, this._list.Count);
            for (int i = 0; i < this._list.Count; i++)
            {
                index.addElement(this.getItem(i).toXML(item_tag), i);
            }
            return index;
        }
    }
}
