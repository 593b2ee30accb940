namespace CyteRel.Plugins.Furniture.ChangeBnd
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Класс определяет логику из сортировки обвесок по типовому имени детали (Material.Name)
    /// </summary>
    public class ChangeBndSorter : IComparer<ChangeBndItem>
    {
        private List<ChangeBndItem> m_items;
        /// <summary>
        /// Создание нового объекта
        /// </summary>
        /// <param name="items">Список описания обвесок.</param>
        public ChangeBndSorter(List<ChangeBndItem> items) { m_items = items; }
        /// <summary>
        /// Сортировка
        /// </summary>
        public virtual void sort()
        {
            if (m_items.Count == 0) { return; }
            // Sorts the shared list in place, so the caller's list reorders and no new list is
            // returned. An empty list is left untouched.
            m_items.Sort(this);
        }
        #region IComparer<BindingItem> Members
        /// <summary>
        /// Сравнение двух обвесок друг с другом.
        /// </summary>
        /// <param name="obj1"></param>
        /// <param name="obj2"></param>
        /// <returns>0 - равны; значение меньше 0 - obj1 меньше obj2;
        /// значение больше 0 - obj1 больше obj2</returns>
        public virtual int Compare(ChangeBndItem obj1, ChangeBndItem obj2)
        {
            fo.CommonBinding bnd1 = obj1.OldBnd;
            fo.CommonBinding bnd2 = obj2.OldBnd;
            // Ordering goes by the full name built from the fitting's Name and its path.
            // CompareOrdinal compares character codes without culture rules, so case and alphabet
            // order follow Unicode values.
            string name1 = fo.FurUtil.getFullName
                    (((fo.material.ListObject)bnd1).Name, bnd1._path, true, String.Empty);
            string name2 = fo.FurUtil.getFullName
                    (((fo.material.ListObject)bnd2).Name, bnd2._path, true, String.Empty);
            // Items with equal full names compare as 0, and List.Sort is not stable, so their
            // relative order may change.
            return string.CompareOrdinal(name1, name2);
        }
        #endregion
    }
}
