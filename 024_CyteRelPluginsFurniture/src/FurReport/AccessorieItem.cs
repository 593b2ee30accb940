/*
 * Represents one accessory line of the furniture report. An item is created through init from a
 * name or a CommentedObject, and later pieces with a matching name are merged into it by
 * addAccessorie, which adds to the count and records their object IDs. Each call to
 * getReportString or createSortItem rebuilds the five-column row from the current name, code and
 * count. The cells go at the column indexes held in ParamFormData, so a rename or recount shows up
 * on the next read.
 */
namespace CyteRel.Plugins.Furniture.FurReport
{
    using System;
    using fo;
    using drarebex.util;

    public class AccessorieItem : ReportItem
    {
        /// <summary>
        /// Number of pieces merged into this item; the constructors set 1 and init then overwrites
        /// it with the requested count.
        /// </summary>
        private int m_count;
        public CommentedObject m_co;

        /// <summary>
        /// Returns null instead of an item when name is null, so callers must check the result
        /// before adding it to a report.
        /// </summary>
        public static AccessorieItem init(string name, int count)
        {
            if (name == null)
            {
                return null;
            }
            AccessorieItem ai = new AccessorieItem(name);
            ai.m_count = count;
            return ai;
        }

        /// <summary>
        /// Same null rule as the string overload, applied to co.Name; the private constructor
        /// builds its own CommentedObject from co and registers co.ObjID.
        /// </summary>
        public static AccessorieItem init(CommentedObject co, int count) {
            if (co.Name == null)
            {
                return null;
            }
            AccessorieItem ai = new AccessorieItem(co);
            ai.m_count = count;
            return ai;
        }

        private AccessorieItem(string name)
        {
            this._reportRow = null;
            m_co = new CommentedObject(FurUtil.getString(name));
            m_count = 1;
        }
        private AccessorieItem(CommentedObject co)
        {
            this._reportRow = null;
            m_co = new CommentedObject(co);
            this.addObjectID(co.ObjID);
            m_count = 1;
        }

        private void createReportRow(ParamFormData data)
        {
            // Producer and comment cells are always empty for accessories, and the row is always
            // five cells long whatever the indexes in data are.
            this._reportRow = new string[5];
            this._reportRow[data.furnitureNameIndex] = m_co.Name;
            this._reportRow[data.furnitureCodeIndex] = m_co.Code;
            this._reportRow[data.furnitureCountIndex] = m_count + "";
            this._reportRow[data.furnitureProduserIndex] = "";
            this._reportRow[data.furnitureCommentIndex] = "";
        }

        public virtual bool addAccessorie(AccessorieItem accItem)
        {
            return addAccessorie(accItem.m_co);
        }
        public virtual bool addAccessorie(CommentedObject co)
        {
            return addAccessorie(co, 1);
        }
        /// <summary>
        /// Merges only when FurUtil.compareObjects reports the names as matching; then the other
        /// object's ID is recorded and count is added, so an item of 2 merged with count 3 becomes
        /// 5. A false result tells the caller to start a new item.
        /// </summary>
        public virtual bool addAccessorie(CommentedObject co, int count)
        {
            if (FurUtil.compareObjects(m_co.Name, co.Name))
            {
                this.addObjectID(co.ObjID);
                m_count += count;
                return true;
            }
            return false;
        }

        public override String Name
        {
            get
            {
                return m_co.Name;
            }
        }

        public virtual void setName(String name, ParamFormData data)
        {
            m_co.Name = FurUtil.getString(name);
            this.createReportRow(data);
        }

        public int AccessorieCount
        {
            get
            {
                return m_count;
            }
        }

        public void setAccessorieCount(int count, ParamFormData data)
        {
            m_count = count;
            // Only the count cell is patched; if no row exists yet, the next getReportString
            // builds one from m_count anyway.
            if (this._reportRow != null)
            {
                this._reportRow[data.furnitureCountIndex] = m_count + "";
            }
        }

        public override string getNameString() { return m_co.Name; }

        public override String[] getReportString( ParamFormData data)
        {
            this.createReportRow(data);
            // Hidden columns are skipped and the visible ones are packed to the front in order, so
            // visibility flags true, false, true, true, false give columns 0, 2 and 3.
            String[] resArray = new String[ItemsUtils.ACC_VISIBLE_COLUMNS_COUNT];
            int index = 0;
            for (int i = 0; i < this._reportRow.Length; i++)
            {
                if (ItemsUtils.ACC_VISIBLE_COLUMNS[i])
                {
                    resArray[index++] = _reportRow[i];
                }
            }
            return resArray;
        }

        protected internal override void createSortItem(ParamFormData data)
        {
            this.createReportRow(data);
            this._sortItem = new fo.util.SortItem[this._reportRow.Length];
            this._sortItem[data.furnitureNameIndex] = new fo.util.StringItem(this._reportRow[data.furnitureNameIndex]);
            this._sortItem[data.furnitureCodeIndex] = new fo.util.StringItem(this._reportRow[data.furnitureCodeIndex]);
            // The count is wrapped as an integer so it sorts numerically (2 before 10), unlike the
            // text form stored in the row.
            this._sortItem[data.furnitureCountIndex] = new fo.util.IntItem(this.m_count);
            this._sortItem[data.furnitureProduserIndex] = new fo.util.StringItem(this._reportRow[data.furnitureProduserIndex]);
            this._sortItem[data.furnitureCommentIndex] = new fo.util.StringItem(this._reportRow[data.furnitureCommentIndex]);
        }

        protected internal override int[] getSortOrder(ParamFormData data)
        {
            int[] sortOrder = new int[5];
            sortOrder[0] = data.furnitureNameIndex;
            sortOrder[1] = data.furnitureCodeIndex;
            sortOrder[2] = data.furnitureCountIndex;
            sortOrder[3] = data.furnitureProduserIndex;
            sortOrder[4] = 4;
            return sortOrder;
        }
    }
}
