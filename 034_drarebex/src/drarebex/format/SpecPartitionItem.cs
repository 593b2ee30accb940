/*
 * Models the rows of a specification split into eight fixed partitions. Each item holds seven text
 * columns and a row position. createAllPartition builds the partitions with flags for which of
 * format, position and designation apply. setPartitionsPos then numbers the header and item rows
 * of the active partitions.
 */
using System;
using System.Collections.Generic;


namespace drarebex.format {
    public class SpecPartitionItem 	{
        public int position;
        /// <summary>
        /// Seven text columns, all empty strings until filled; position stays -1 until
        /// setPartitionsPos assigns it.
        /// </summary>
        public String[] column = new String[7];

        public SpecPartitionItem () {
            for (int i = 0; i < column.Length; i++) {
                column[i] = String.Empty;
            }
            position = -1;
        }

        public override String ToString () {
            // An empty column 4 gives a one-character string holding 0xFFFF instead of an empty
            // string.
            if (column[4].Length == 0) {
                return String.Concat((char) 0xFFFF);
            }
            return column[4];
        }
    }

    public class SpecPartition 	{
        private String name;
        private bool active;
        private List<SpecPartitionItem> items;

        /// <summary>
        /// Constructor flags are format, position and designation in that order. None of the
        /// partitions starts active, because active defaults to false.
        /// </summary>
        public static SpecPartition[] createAllPartition() {
            SpecPartition[] result = new SpecPartition[8];
            result[0] = new SpecPartition("Документация", true, false, true);
            result[1] = new SpecPartition("Комплексы", true, true, true);
            result[2] = new SpecPartition("Сборочные единицы", true, true, true);
            result[3] = new SpecPartition("Детали", true, true, true);
            result[4] = new SpecPartition("Стандартные изделия", false, true, false);
            result[5] = new SpecPartition("Прочие изделия", false, true, false);
            result[6] = new SpecPartition("Материалы", false, true, false);
            result[7] = new SpecPartition("Комплекты", true, false, true);
            return result;
        }

        /// <summary>
        /// Row numbering starts at 2. Each active partition takes a header row followed by a gap
        /// row, then consecutive item rows, then one extra row only when it has items. Example: an
        /// active partition with two items gets Position 2 and items 4 and 5, and the next
        /// partition starts at 7. Inactive partitions keep their old positions.
        /// </summary>
        public static void setPartitionsPos(SpecPartition[] partition) {
            int beginPos = 2;
            for (int i = 0; i < partition.Length; i++) {
                SpecPartition set = partition[i];
                if (set.Active) {
                    set.Position = beginPos;
                    beginPos += 2;
                    int size = set.ItemCount;
                    if (size > 0) {
                        for (int j = 0; j < size; j++) {
                            set.getItem(j).position = beginPos++;
                        }
                        beginPos++;
                    }
                }
            }
        }

        private bool format = true;
        private bool position = true;
        private bool designation = true;
        /// <summary>
        /// Header row from setPartitionsPos; -1 until assigned.
        /// </summary>
        private int beginRow = -1;

        public SpecPartition (String name) {
            this.name = name;
            items = new List<SpecPartitionItem>();
        }

        public SpecPartition (String name, bool haveFormat, bool havePosition, 
                              bool haveDesignation) : this(name) {
            format = haveFormat;
            position = havePosition;
            designation = haveDesignation;
        }

        public int Position {
            get { return beginRow; }
            set { beginRow = value; }
        }

        public bool Active {
            get { return active; }
            set { active = value; }
        }

        public bool HaveFormat {
            get { return format; }
        }

        public bool HavePosition {
            get { return position; }
        }

        public bool HaveDesignation {
            get { return designation; }
        }

        public String Header {
            get { return name; }
            set { name = value; }
        }

        public virtual void addItem (SpecPartitionItem item) {
            items.Add(item);
        }

        public virtual void insertItem (int index, SpecPartitionItem item) {
            items.Insert(index, item);
        }

        public virtual void replaceItem (int index, SpecPartitionItem item) {
            items[index] = item;
        }

        public virtual SpecPartitionItem getItem (int index) {
            return items[index];
        }

        public virtual void removeItem (int index) {
            items.RemoveAt(index);
        }

        public virtual void removeAllItems () {
            items.Clear();
        }

        /// <summary>
        /// Returns null rather than an empty array when there are no items; otherwise a new array.
        /// </summary>
        public virtual SpecPartitionItem[] getItems () {
            if (items.Count == 0) {
                return null;
            }
            return items.ToArray();
        }

        public int ItemCount {
            get { return items.Count; }
        }
    }
}
