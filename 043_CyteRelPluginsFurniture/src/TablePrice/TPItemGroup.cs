/*
 * A named list of TPItem rows for the price table, built from one of four sources: a material
 * tree, a binding tree, a CommonBinding array or a ListMat of operations. The private constructor
 * sets the shared display state, and each public constructor then fills the list through its init
 * overload. _withPath is false only for the ListMat source. It decides whether items are matched
 * by path and name or by name alone, and whether getListItems adds a header row. getExportStrings
 * puts the group name first in every row, and TPImport later compares that name with Name to route
 * imported rows back here.
 */
namespace CyteRel.Plugins.Furniture.TablePrice
{
    using fo;
	
    using drarebex;
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using fo.material;

    /*
    ** группа одинаковых названий
    */
    public class TPItemGroup : List<TPItem>
    {
        /*
        ** конструктор
        */
        private TPItemGroup(string name, int changeImageIdx, int badImageIdx, int grImage)
        {
            m_name = name;
            m_changeImageIdx = changeImageIdx;
            m_badImageIdx = badImageIdx;
            m_groupImage = grImage;
            // Path mode is the default; only the ListMat constructor turns it off.
            _withPath = true;
        }

        /*
        ** конструктор
        */
        public TPItemGroup(string name, MatTreeNode mt, int changeImageIdx, int badImageIdx, int grImage)
            : this(name, changeImageIdx, badImageIdx, grImage)
        {
            init(mt);
        }

        /*
        ** конструктор
        */
        public TPItemGroup(string name, fo.bnd.BindingTreeNode bt,
                                 int changeImageIdx, int badImageIdx, int grImage)
            : this(name, changeImageIdx, badImageIdx, grImage)
        {
            init(bt);
        }

        public TPItemGroup(string name, CommonBinding[] cb,
                                 int changeImageIdx, int badImageIdx, int grImage)
            : this(name, changeImageIdx, badImageIdx, grImage)
        {
            init(cb);
        }

        /*
        ** конструктор
        */
        public TPItemGroup(string name, ListMat op,
                                 int changeImageIdx, int badImageIdx)
            : this(name, changeImageIdx, badImageIdx, -1)
        {
            // Operations get no group image (-1) and are identified by name only.
            _withPath = false;
            init(op);
        }
		
        /*
        ** Сортировка данных
        */
        public virtual void sort(TPSortColumn mainColumn, SortOrder sortOrder)
        {
            // Sorting is handed to TPItemSorter over this list, using the chosen column and order.
            TPItemSorter itemSorter = new TPItemSorter(mainColumn, sortOrder);
            itemSorter.sort(this);
        }

        /*
        ** Подготовка данных для построения таблицы
        */
        public virtual ListViewItem[] getListItems()
        {
            // Path mode adds one header row before the items. For example, path mode with 3 items
            // gives 4 rows: row 0 is the header and rows 1 to 3 are items 0 to 2. A group without
            // path and with no items returns null, while an empty group in path mode still returns
            // the header alone.
            int je = (_withPath ? 1 : 0) + this.Count;
            if (je == 0)
                return null;

            ListViewItem[] items = new ListViewItem[je];

            if (_withPath)
            {
                ListViewItem item = new ListViewItem(new string[]{m_name});

                // Inserting an empty subitem at position 0 leaves the first column blank and moves
                // the group name to the second column.
                item.SubItems.Insert(0, new ListViewItem.ListViewSubItem(item, ""));

                items[0] = item;
                items[0].ImageIndex = m_groupImage;
            }
            int j1 = 0;
            for (int j = _withPath ? 1 : 0;j < items.Length;j++)
            {
		TPItem xxx = this[j1];
                items[j] = this[j1++].getListItem(_withPath, m_changeImageIdx, m_badImageIdx);
		// Item rows carry their TPItem in Tag; the header row has no Tag.
		items[j].Tag = (Object)xxx;
            }

            return items;
        }

        /*
        ** Создание данных для экспорта
        */
        public virtual string[][] getExportStrings()
        {
            // Each export row is the group name followed by the item's own strings, so {a, b, c}
            // becomes {name, a, b, c}. An empty group gives an empty array.
            string[][] res = new string[Count][];

            for (int j = 0;j < res.Length;j++)
            {
                string[] pp = this[j].getStrings();
                res[j] = new string[pp.Length + 1];

                res[j][0] = m_name;

                for (int j1 = 1;j1 < res[j].Length;j1++)
                {
                    res[j][j1] = pp[j1 - 1];
                }
            }

            return res;
        }

        /*
        ** bean
        */
	public string Name { get { return m_name; } }
	
        public bool WithPath { get { return _withPath; } }

        /*
        ** Поиск объекта без типа материала
        */
        public virtual TPItem findItem(string name)
        {
            // Name-only lookup is allowed only for groups without path and throws SystemException
            // otherwise; the path-and-name overload has the opposite rule. Both return the first
            // match under FurUtil.compareObjects, or null.
            if (_withPath)
		throw new SystemException();

            int jn = this.Count;
            for (int j = 0;j < jn;j++)
            {
                if (FurUtil.compareObjects(this[j].Name, name))
                {
                    return this[j];
                }
            }
            return null;
        }

        /*
        ** Добавление элемента в данные
        */
        public virtual void addItem(TPItem item)
        {
            // Null items are ignored without error.
            if (item == null)
                return ;

            this.Add(item);
        }

        /*
        ** Поиск объекта с типом материала
        */
        public virtual TPItem findItem(string path, string name)
        {
	    if (!_withPath)
		throw new SystemException();

            int jn = this.Count;

            for (int j = 0;j < jn;j++)
            {
                if (FurUtil.compareObjects(this[j].Path, path) &&
                    FurUtil.compareObjects(this[j].Name, name))
                {
                    return this[j];
                }
            }
            return null;
        }

        public virtual int getItemCount()
        {
            return this.Count;
        }

        /*
        ** инициализация объекта
        */
        private void init(MatTreeNode mt)
        {
            // Items are collected into a temporary list and copied in only when at least one was
            // found; the other init overloads follow the same pattern.
            List<TPItem> tv = new List<TPItem>();
            enumerateMatTreeNode(mt, tv);
            if (tv.Count > 0)
            {
                Clear();
                AddRange(tv);
            }
        }

        /*
        ** инициализация объекта
        */
        private void init(fo.bnd.BindingTreeNode bt)
        {
            List<TPItem> tv = new List<TPItem>();
            enumerateBindingTreeNode(bt, tv);
            if (tv.Count > 0)
            {
                Clear();
                AddRange(tv);
            }
        }

        private void init(CommonBinding[] cb)
        {
            List<TPItem> tv = new List<TPItem>();
            enumerateCommonBinding(cb, tv);
            if (tv.Count > 0)
            {
                Clear();
                AddRange(tv);
            }
        }

        private void init(ListMat lm)
        {
            List<TPItem> tv = new List<TPItem>();
            enumerateListMat(lm, tv);
            if (tv.Count > 0)
            {
                Clear();
                AddRange(tv);
            }
        }

        /*
        ** рекурсия по иерархии объектов материалов
        */
        private void enumerateMatTreeNode(MatTreeNode mt, List<TPItem> vec)
        {
            // Siblings are walked in order. A node that the TPItem constructor rejects with
            // ArgumentException is treated as a folder, and its children are walked recursively;
            // any other exception propagates.
            MatTreeNode mn = mt.FirstNode;
            while (mn != null)
            {
                try
                {
                    TPItem item = new TPItem(mn);
                    vec.Add(item);
                }
                catch (ArgumentException)
                {
                    enumerateMatTreeNode(mn, vec);
                }
                mn = mn.NextNode;
            }
        }

        /*
        ** рекурсия по иерархии объектов оборудования и отделки
        */
        private void enumerateBindingTreeNode(fo.bnd.BindingTreeNode bt, List<TPItem> vec)
        {
            fo.bnd.BindingTreeNode bn = bt.FirstNode;

            while (bn != null)
            {
                // Here folders are recognised by isFolder rather than by a constructor exception.
                if (bn.isFolder)
                    enumerateBindingTreeNode(bn, vec);
                else
                {
                    TPItem item = new TPItem(bn);
                    vec.Add(item);
                }
                bn = bn.NextNode;
            }
        }

        private void enumerateCommonBinding(CommonBinding[] cb, List<TPItem> vec)
        {
            // A null or empty array adds nothing.
            if (cb == null || cb.Length == 0)
                return ;
            for (int j = 0;j < cb.Length; j++)
            {
                TPItem item = new TPItem(cb[j]);
                vec.Add(item);
            }
        }

        /*
        ** Создание данных для прочих настроек
        */
        private void enumerateListMat(ListMat lm, List<TPItem> vec)
        {
            int cnt = lm.ItemsCount;
            for (int j = 0;j < cnt;j++)
            {
                // Every entry must be an OperationProp; any other type throws
                // InvalidCastException.
                TPItem item = new TPItem((OperationProp)lm.getItem(j));
                vec.Add(item);
            }
        }

        /// <summary>
        /// True when items are keyed by path and name. It selects the findItem overload, controls
        /// the header row and is passed to each item's getListItem.
        /// </summary>
        private bool _withPath;


        /// <summary>
        /// Image indexes handed to each item's getListItem; m_groupImage is the image of the
        /// path-mode header row.
        /// </summary>
        private int m_changeImageIdx;
        private int m_badImageIdx;
        private string m_name = string.Empty;
        private int m_groupImage;
    }
}
