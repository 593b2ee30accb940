/*
 * Adds property-based sorting to BindingList<T> for data-bound controls. ApplySortCore records the
 * property and direction, sorts the inner list in place and raises a Reset notification. The sort
 * state lives in three fields that the Core properties report back. EndNew re-applies the sort
 * when a newly added row is committed at the end.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;

namespace drarebex.util
{
  [Serializable]
  public class SortableBindingList<T> : BindingList<T>
  {

    bool _isSorted;
    ListSortDirection _sortDirection;
    PropertyDescriptor _sortProperty;

    public SortableBindingList()
    {
    }

    public SortableBindingList(T[] objArray)
    {
      AddRange(objArray);
    }

    /// <summary>
    /// Fills the list with count default values of T, which are null for reference types.
    /// </summary>
    public SortableBindingList(int count)
    {
      T[] objArray = new T[count];
      AddRange(objArray);
    }

    public void AddRange(T[] objArray)
    {
      if (objArray != null && objArray.Length > 0)
      {
        for (uint baseindex = 0; baseindex < objArray.Length; baseindex++)
        {
          // Adds to the wrapped Items list directly, so no ListChanged event is raised for each
          // item.
          Items.Add(objArray[baseindex]);
        }
      }

    }

    protected override bool SupportsSortingCore
    {
      get { return true; }
    }

    protected override bool IsSortedCore
    {
      get { return _isSorted; }
    }

    protected override ListSortDirection SortDirectionCore
    {
      get { return _sortDirection; }
    }

    protected override PropertyDescriptor SortPropertyCore
    {
      get { return _sortProperty; }
    }

    public override void EndNew(int itemIndex)
    {
      // Re-sorts only when a sort property is set and the committed item is at the last index,
      // beyond the first.
      if (_sortProperty != null && itemIndex > 0 && itemIndex == this.Count - 1)
      {
        ApplySortCore(_sortProperty, _sortDirection);
      }

      base.EndNew(itemIndex);
    }

    protected override void RemoveSortCore()
    {
      _sortDirection = ListSortDirection.Ascending;
      _sortProperty = null;
    }

    protected override void
    ApplySortCore(PropertyDescriptor prop, ListSortDirection direction)
    {
      _sortProperty = prop;
      _sortDirection = direction;

      if (_sortProperty == null)
        return;

      // Sorting needs the wrapped list to be a List<T>, which the parameterless BindingList
      // constructor provides; otherwise the call returns without sorting.
      List<T> list = Items as List<T>;
      if (list == null)
        return;

      list.Sort(delegate(T lhs, T rhs)
      {
        object lhsValue = lhs == null ? null : _sortProperty.GetValue(lhs);
        object rhsValue = rhs == null ? null : _sortProperty.GetValue(rhs);
        int result = 0;
        // Null items or values sort before non-null ones. Values that are not IComparable and not
        // equal are ordered by their ToString text, and Descending negates the result.
        if (lhsValue == null && rhsValue == null)
          result = 0;
        else if (lhsValue == null)
          result = -1;
        else if (rhsValue == null)
          result = 1;
        else if (lhsValue is IComparable)
          result = ((IComparable)lhsValue).CompareTo(rhsValue);
        else if (!lhsValue.Equals(rhsValue))
          result = lhsValue.ToString().CompareTo(rhsValue.ToString());

        if (_sortDirection == ListSortDirection.Descending)
          result = -result;

        return result;
      });

      _isSorted = true;
      OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
    }
  }
}
