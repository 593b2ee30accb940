using System;
using System.Collections.Generic;

namespace CyteRel
{
    namespace Plugins.ESKD.Specification
    {
        /// <summary>
        /// Класс - представляет один раздел документа спецификации.
        /// </summary>
        public class SpecListPart
        {
            /// <summary>
            /// The header row, the blank row under it and the blank closing row are framing rows of
            /// this section. They live in the shared SpecList next to the item rows but are never
            /// part of items.
            /// </summary>
            SpecListItem m_headerItem;  // Запись-заголовок раздела
            SpecListItem m_emptyHeaderItem; // Пустая запись-заголовок
            SpecListItem m_emptyEndItem;    // Пустая запись для завершения раздела
            /// <summary>
            /// Stays null while the section is detached. Every method that touches the shared list
            /// checks it first.
            /// </summary>
            SpecList m_specList;            // Спецификация

            /// <summary>
            /// Возвращает сводный список всех записей списка 
            /// </summary>
            public List<SpecListItem> Items
            {
                get { return items; }
            }
            private string m_name = string.Empty; // Наименование раздела
            /// <summary>
            /// Holds only the section's own item rows, in display order. Each item's index here is
            /// its offset after the blank header row in the shared list.
            /// </summary>
            private List<SpecListItem> items = new List<SpecListItem>();

            private int beginRow = -1;  // Позиция начала раздела (строки таблицы документа)

            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="name">Header or partition name</param>
            public SpecListPart(string name)
            {
                // A null name becomes an empty string, so the header row always has a non-null
                // Name.
                m_name = (name == null) ? string.Empty : name;
                initHeader();
            }

            /// <summary>
            /// Инициализация записей-заголовков
            /// </summary>
            private void initHeader()
            {
                // The header and blank header rows are created once and reused. removeAllItems
                // sets them to null, and ResetSpecList then recreates them through this method.
                m_headerItem = new SpecListItem(this, SpecListItemType.PartitionHeader);
                m_headerItem.Name = m_name;
                m_emptyHeaderItem = new SpecListItem(this, SpecListItemType.EmptyHeader);
            }

            /// <summary>
            /// Позиция(строка таблицы документа) после заголовка.
            /// </summary> 
            public int Position
            {
                get
                {
                    if (m_specList != null && m_headerItem != null)
                    {
                        // While linked, the value is recomputed each time from the header row's
                        // place in the shared list, which skips the header and the blank row. With
                        // the header at row 5, this gives 7. While detached, it returns the last
                        // stored or assigned value, which starts at -1.
                        beginRow = m_specList.IndexOf(m_headerItem) + 2;
                    }
                    return beginRow;
                }
                set
                {
                    beginRow = value;
                }
            }

            /// <summary>
            /// Возвращает истину, если обект активен (подключен к спецификации)
            /// </summary>
            public bool Active
            {
                get { return m_specList != null; }
            }

            /// <summary>
            /// Имя раздела.
            /// </summary>
            public string Header
            {
                get { return m_name; }
                set { m_name = value; if (m_headerItem != null) m_headerItem.Name = value; }
            }

            /// <summary>
            /// Добавляет запись в конец списка.
            /// </summary>
            public virtual void addItem(SpecListItem item)
            {
                // Appending is an insert at position Count, so the shared list gets the same
                // layout either way.
                insertItem(items.Count, item);
            }

            /// <summary>
            /// Вставляет запись по указанному индексу.
            /// </summary>
            public virtual void insertItem(int index, SpecListItem item)
            {
                // The local list is updated even while detached or while removeAllItems has taken
                // the header rows out. The shared list catches up in ResetSpecList.
                items.Insert(index, item);
                if (m_specList != null && m_emptyHeaderItem != null)
                {
                    // The shared row is the blank header row's index plus the item's offset plus
                    // one. With the blank header at row 6, offset 0 goes to row 7 and offset 2 to
                    // row 9.
                    int i = m_specList.IndexOf(m_emptyHeaderItem);
                    i += index + 1;
                    m_specList.Insert(i, item);

                    // A section with items ends in a blank closing row. An empty section has none.
                    // The first item therefore creates that row right after itself.
                    if (items.Count == 1)  // Это первая добавка в подписаны, вставляем символ конца
                    {
                        m_emptyEndItem = new SpecListItem(this, SpecListItemType.EmptyEnd); // Вставляем пустую запись завершения раздела
                        m_specList.Insert(i + 1, m_emptyEndItem);
                    }
                }
            }

            /// <summary>
            /// Удаляет запись об обьекте из списка.
            /// </summary>
            public virtual void RemoveItem(SpecListItem item)
            {
                // In both branches the closing row is dropped when the last item leaves, which
                // keeps the rule that only non-empty sections have one.
                if (m_specList != null)
                {
                    items.Remove(item);
                    m_specList.Remove(item);

                    if (items.Count < 1)  // Это удалили последнюю запись, удаляем пустую запись конца
                    {
                        m_specList.Remove(m_emptyEndItem);
                        m_emptyEndItem = null;
                    }
                }
                else
                {
                    items.Remove(item);
                    if (items.Count < 1)  // Это удалили последнюю запись, удаляем пустую запись конца
                        m_emptyEndItem = null;
                }
            }
            /// <summary>
            /// Добавляет записи в конец списка.
            /// </summary>
            public virtual void addItemRange(ICollection<SpecListItem> itemsRange)
            {
                insertItemRange(items.Count, itemsRange);
            }

            /// <summary>
            /// Вставляет записи по указанному индексу.
            /// </summary>
            public virtual void insertItemRange(int index, ICollection<SpecListItem> itemsRange)
            {
                // This must be taken before InsertRange, because afterwards Count no longer shows
                // whether the section was empty. Adding an empty range to an empty section must
                // not create a closing row.
                bool isEmpty = items.Count == 0 && (itemsRange.Count > 0);

                items.InsertRange(index, itemsRange);
                foreach (SpecListItem item in itemsRange)
                {
                    // Every inserted item is pointed back at this section.
                    item.ParentPatition = this;
                }

                if (m_specList != null && m_emptyHeaderItem != null)
                {
                    int i = m_specList.IndexOf(m_emptyHeaderItem);
                    i += index + 1;
                    // Items keep their order in the range and occupy consecutive rows from i.
                    // After the loop, i is the row just past the last of them.
                    foreach (SpecListItem item in itemsRange)
                        m_specList.Insert(i++, item);

                    if (isEmpty)  // Это первая добавка в подписаны, вставляем символ конца
                    {
                        m_emptyEndItem = new SpecListItem(this, SpecListItemType.EmptyEnd); // Вставляем пустую запись завершения раздела
                        // Placed directly after the newly inserted block, which makes up the whole
                        // section since it was empty before.
                        m_specList.Insert(i, m_emptyEndItem);
                    }
                }
            }

            /// <summary>
            /// Обновляет состав записей в связаной спецификации.
            /// </summary>
            public virtual void ResetSpecList()
            {
                // Recreates the framing rows if removeAllItems dropped them, so a relink always
                // gets a header.
                if (m_headerItem == null)
                {
                    initHeader();
                }

                if (m_specList != null)
                {
                    // Appends the whole section at the end of the shared list in order: header,
                    // blank header, items, then the closing row if there are items. Callers link
                    // sections in the order they should appear.
                    m_specList.Add(m_headerItem);
                    m_specList.Add(m_emptyHeaderItem);

                    for (int i = 0; i < items.Count; i++)
                    {
                        m_specList.Add(items[i]);
                    }

                    if (items.Count > 0)
                    {
                        // Items added while detached made no closing row yet.
                        if (m_emptyEndItem == null)
                            m_emptyEndItem = new SpecListItem(this, SpecListItemType.EmptyEnd);
                        m_specList.Add(m_emptyEndItem);
                    }
                }
            }

            /// <summary>
            /// Соединяет раздел со спицификацией
            /// </summary>
            /// <param name="lst">Спецификация</param>
            public virtual void linkToSpecList(SpecList lst)
            {
                // Setting the list first matters, since ResetSpecList writes rows only when
                // m_specList is not null.
                m_specList = lst;
                ResetSpecList();
            }

            /// <summary>
            /// Удаляет раздел из спицификации
            /// </summary>
            public virtual void removeFromSpecList()
            {
                // Takes all of this section's rows out of the shared list, but keeps the local
                // items and framing rows, so the section can be linked again later.
                if (Active)
                {
                    for (int i = 0; i < Count; i++)
                    {
                        m_specList.Remove(items[i]);
                    }

                    if (m_headerItem != null)
                        m_specList.Remove(m_headerItem);
                    if (m_emptyHeaderItem != null)
                        m_specList.Remove(m_emptyHeaderItem);
                    if (m_emptyEndItem != null)
                        m_specList.Remove(m_emptyEndItem);
                }
                // Cleared even when already detached, so Active is false afterwards in every case.
                m_specList = null;
            }

            /// <summary>
            /// Очищает список раздела от записей обьектов.
            /// </summary>
            public virtual void Clear()
            {
                // Removes the item rows and the closing row, but keeps the header and blank header
                // rows. The section stays in the document as an empty heading.
                if (m_specList != null)
                {
                    foreach (SpecListItem item in items)
                    {
                        m_specList.Remove(item);
                    }
                    m_specList.Remove(m_emptyEndItem);
                }
                items.Clear();
                m_emptyEndItem = null;
            }

            /// <summary>
            ///  Очищает список и удаляет записи.
            /// </summary>
            public virtual void removeAllItems()
            {
                // Unlike Clear, this also removes the header rows and sets them to null. A later
                // ResetSpecList rebuilds them from the current name.
                if (m_specList != null)
                {
                    foreach (SpecListItem item in items)
                    {
                        m_specList.Remove(item);
                    }

                    m_specList.Remove(m_headerItem);
                    m_specList.Remove(m_emptyHeaderItem);
                    m_specList.Remove(m_emptyEndItem);
                }

                items.Clear();

                m_headerItem = m_emptyHeaderItem = null;
                m_emptyEndItem = null;
            }

            /// <summary>
            /// Возвращает позицию(строку) обьекта в связаной спецификации.
            /// </summary>
            public virtual int getItemListNomber(SpecListItem item)
            {
                // Returns -1 both for an item not in this section and for a detached section. The
                // result is a row in the shared list, not an index in items.
                if (!items.Contains(item) || !Active)
                    return -1;

                return m_specList.IndexOf(item);
            }

            /// <summary>
            /// Возвращает количество записей об обьектах в списке.
            /// </summary>
            public int Count
            {
                get
                {
                    return items.Count;
                }
            }

            /// <summary>
            /// Присваивает номера позиций записям с обьектов в списке.
            /// </summary>
            /// <param name="startPos">Номер, с которого начинается последовательное присвоение.</param>
            public void countPositions(ref int startPos)
            {
                // startPos is passed by reference, so the next section continues the numbering.
                // Starting at 3 with two items gives "3" and "4" and leaves startPos at 5. An
                // empty section leaves it unchanged.
                for (int i = 0; i < items.Count; i++)
                {
                    SpecListItem item = items[i];
                    item.Position = (startPos++).ToString();
                }
            }

            /// <summary>
            /// Очищает атрибут Position для всех записей в списке.
            /// </summary>
            public void clearPositions()
            {
                foreach (SpecListItem item in items)
                {
                    item.Position = string.Empty;
                }
            }

            /// <summary>
            /// Очищает список от пустых записей об обьектах.
            /// </summary>
            /// <returns> Возвращает истину, если была удалена хотя бы одна запись</returns>
            public virtual bool RemoveEmpty()
            {
                bool isDeletedSmthng = false;
                // i holds the current item count and is refreshed after each removal.
                for (int i = items.Count, j = 0; j < i; j++)
                {
                    if (items[j].Empty())
                    {
                        // Removal shifts the later items down by one. j-- re-checks the same
                        // index, so the item that moved into it is not skipped.
                        RemoveItem(items[j]);
                        i = items.Count;
                        j--;
                        isDeletedSmthng = true;
                    }
                }

                return isDeletedSmthng;
            }
        }
    }
}
