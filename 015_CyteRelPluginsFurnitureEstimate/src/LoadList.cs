using System;
using System.Collections.Generic;
using CyteRel.bCAD4;

namespace CyteRel.Plugins.Furniture.Estimate
{
	//класс элемента списка
	
	public class LoadItem
	{
		public int _qty = 0;
		public string _name= String.Empty;
		public string _full= String.Empty;

		public LoadItem(string name, string full, int qty)
		{
			_qty = qty;
			_name = name;
			_full = full;
		}

		/// <summary>
		/// Two items match when both name and full text are equal, ordinal and case-sensitive;
		/// quantity is ignored so that matching entries can be merged.
		/// </summary>
		public bool Equal(LoadItem other)
		{
			return _name==other._name && _full==other._full;
		}
	}

	//класс общего списка
	public class LoadList
	{
		public List<LoadItem> _list ;

		public LoadList()
		{
			_list = new List<LoadItem>();
		}
		
		// основная функция - не добавляет дубликаты,
		// а увеличивает количество в уже имеющейся строке
		public void AddItem(LoadItem item)
		{
			// Linear scan, so adding n items costs O(n²); the first match absorbs the quantity and
			// the incoming item is dropped.
			foreach (LoadItem it in _list)
			{
				if(it.Equal(item))
				{
					it._qty+=item._qty;
					return;
				}
			}
			_list.Add(item);

		}


	}
}
