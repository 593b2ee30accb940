/*
 * A named specification section that keeps an ordered list of items. It also holds three flags
 * telling whether the section has format, position and designation columns. The flags stay true
 * unless the four-argument constructor sets them. Items are read and changed by zero-based index
 * through List semantics.
 */
using System.Collections.Generic;

namespace CyteRel.Plugins.ESKD
{
	/// <summary>
	/// Description of SpecPartition.
	/// </summary>
  public class SpecPartition
  {
    string name;
    bool _active;
    List<SpecPartitionItem> items;
    bool format = true;
    bool position = true;
    bool designation = true;
    /// <summary>
    /// A value of -1 means the start row has not been set yet.
    /// </summary>
    int beginRow = -1;

    public SpecPartition(string name)
    {
      this.name = name;
      items = new List<SpecPartitionItem>();
    }

    public SpecPartition(string name, bool haveFormat,
                         bool havePosition, bool haveDesignation)
        : this(name)
    {
      this.format = haveFormat;
      this.position = havePosition;
      this.designation = haveDesignation;
    }

    //Позиция начала раздела. Нужно заполнять, если используются диапазоны.
    public int Position
    {
      get { return beginRow; }
      set { beginRow = value; }
    }

    public bool Active
    {
      get { return this._active; }
      set { this._active = value; }
    }

    public bool HaveFormat
    {
      get { return format; }
    }

    public bool HavePosition
    {
      get { return position; }
    }

    public bool HaveDesignation
    {
      get { return designation; }
    }

    public string Header
    {
      get { return name; }
      set { name = value; }
    }

    public virtual void addItem(SpecPartitionItem item)
    {
      items.Add(item);
    }

    /// <summary>
    /// The index may equal ItemCount, which appends the item. Any larger index, or a negative one,
    /// throws ArgumentOutOfRangeException.
    /// </summary>
    public virtual void insertItem(int index, SpecPartitionItem item)
    {
      items.Insert(index, item);
    }

    /// <summary>
    /// Unlike insertItem, the index here must be below ItemCount, so a partition with no items
    /// rejects every index.
    /// </summary>
    public virtual void replaceItem(int index, SpecPartitionItem item)
    {
      items[index] = item;
    }

    public virtual SpecPartitionItem getItem(int index)
    {
      return items[index];
    }

    public virtual void removeItem(int index)
    {
      items.RemoveAt(index);
    }

    public virtual void removeAllItems()
    {
      items.Clear();
    }

    public int ItemCount
    {
      get { return items.Count; }
    }
  }
}
