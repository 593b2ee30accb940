/*
 * Collects drawing object ids in one list, in the order they are added. Callers add ids singly or
 * in batches, then read, count or clear them.
 */
using System.Collections.Generic;

namespace drarebex.format
{
    // Хранение идентификаторов объектов чертежа
    public class IdObjectStore
    {
        private List<int> _list;
        public IdObjectStore()
        {
            _list = new List<int>();
        }

        // Получить список
        public virtual List<int> getList()
        {
            return _list;
        }
        
		// Количество
		public virtual int Count()
		{
			return _list.Count;
		}

        // Очистить
        public virtual void Clear()
        {
            _list.Clear();
        }

        // Добавить
        public virtual void writeInt(int id)
        {
            // -1 is dropped here. writeInts below adds array entries as they are, -1 included.
            if (id != -1) _list.Add(id);
        }

        public virtual  void writeInts(int[] id)
        {
            if (id == null || id.Length == 0)
                return;

            _list.AddRange(id);
        }
    }
}
