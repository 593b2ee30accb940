using System;

// класс фильтра панелей

namespace CyteRel.Plugins.Furniture.paneldrawing
{
    /// <summary>
    /// Класс фильтра панелей для генерации развертки 
    /// </summary>
    public class PanelFilter
    {
        public bool _useDrilling;
        public bool _useSawCut   ;
        public bool _useMilling;
        public bool _useHoles;
        /// <summary>
        /// All three panel kinds start included, while every machining operation starts off.
        /// </summary>
        public bool _useSimpleBoards = true;
        public bool _useFigureBoards = true;
        public bool _useBentBoards = true;
    }
}

// Класс сортировщика по порядку вставки панелей

namespace CyteRel.Plugins.Furniture.paneldrawing
{
    /// <summary>
    /// Class ItemIDSorter.
    /// Класс для сортировки идентификаторов объектов
    /// по порядку их вставки. 
    /// </summary>
    public class ItemIDSorter : System.Collections.IComparer
    {
        public ItemIDSorter() {}
	
        /// <summary>
        /// Sorts the specified items.
        /// Сортировка переданных ID массива
        /// (для внешнего вызова)
        /// </summary>
        /// <param name="items">The items.</param>
        public virtual void sort(ItemID[] items)
		{
			// A null or empty array is left as it is, with no exception.
			if(items == null || items.Length == 0 )
			{
				return;
			}
			// Array.Sort is not stable, so IDs that compare equal may swap places.
			System.Array.Sort(items,this);
		}

        /// <summary>
        /// Compares the specified x.
        /// Сравнение
        /// </summary>
        /// <param name="x">The x.</param>
        /// <param name="y">The y.</param>
        /// <returns>System.Int32.</returns>
        public virtual int Compare(object x, object y)
		{
			int res = 0;
			try
			{
				// Elements that are not ItemID (or are null) leave the result at 0, so they
				// compare equal to everything and can end up anywhere in the sorted order.
				ItemID b1 = x as ItemID;
				ItemID b2 = y as ItemID;
				if(b1!=null && b2!=null)
				{
                    //  сначала по ParentID, затем по ObjectID
					if(b1.ParentID == b2.ParentID)
					{
						if(b1.ObjectID == b2.ObjectID)
						{
							res = 0;
						}
						else if(b1.ObjectID < b2.ObjectID)
						{
							res = -1;
						}
						else
						{
							res = 1;
						}
					}
					else if(b1.ParentID < b2.ParentID)
					{
						res = -1;
					}
					else
					{
						res = 1;
					}
				}
			}
			catch(System.Exception)
			{
				// Any exception thrown while reading the IDs makes the pair compare as equal
				// instead of stopping the sort.
				res = 0;
			}
			return res;
		}
    }
}

// класс перечисления способов генерации сверловки
namespace CyteRel.Plugins.Furniture.paneldrawing
{
    public class DrillingDirXML
    {
        /// <summary>
        /// EDGEDIR = 1
        /// Персверление с торца
        /// </summary>
        public const int EDGEDIR = 1;
        /// <summary>
        /// FACETOBACKDIR = 2
        /// FACEDIR -> BACKDIR - Персверление с лица на оборотную сторону
        /// </summary>
        public const int FACETOBACKDIR = 2;
        /// <summary>
        /// BACKTOFACEDIR = 3
        /// BACKDIR -> FACEDIR -  Персверление с оборотной  на лицевую сторону
        /// </summary>
        public const int BACKTOFACEDIR = 3;

        /// <summary>
        /// Проверка допустимости значения
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public static bool valid(int val)
        {
            // Only EDGEDIR, FACETOBACKDIR and BACKTOFACEDIR pass; 0, negatives and values above 3
            // are rejected.
            return (val >= 1 && val <= 3)?true:false;
        }
    }
}
