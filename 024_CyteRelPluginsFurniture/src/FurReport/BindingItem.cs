/*
 * Wraps one CommonBinding as a row of the bindings report. Further bindings of the same type are
 * merged into it by summing their counts and collecting the creators' object IDs. The static init
 * methods copy name, path, code, comment and producer out of the binding once, so later changes to
 * the binding show up only through setName. createReportRow rebuilds the report cells from these
 * fields each time getReportString or createSortItem runs, placing them at the column positions
 * given by the ParamFormData passed in. addBinding and setBindingCount also patch the count cell
 * of a row that is already built.
 */
using fo;
using fo.util;
using fo.material;
using drarebex.util;
namespace CyteRel.Plugins.Furniture.FurReport {
    public class BindingItem : ReportItem {

        internal string m_name = string.Empty;
        internal string[] m_path;
        internal string m_code = string.Empty;
        internal string m_comment = string.Empty;
        internal string _produser = string.Empty;
        internal int m_count;
        internal CommonBinding m_bnd;
        /// <summary>
        /// Calls init(bnd) to fill the fields, then replaces the constructor's default count of 1
        /// with the given count.
        /// </summary>
        public static BindingItem init(CommonBinding bnd, int count) {
            BindingItem b = init(bnd);
            b.m_count = count;
            return b;
        }
        public static BindingItem init(CommonBinding bnd) {
            if (bnd == null) {
                return null;
            } else {
                BindingItem b = new BindingItem(bnd);
                b.m_name = FurUtil.getString(((ListObject)bnd).Name);
                b.m_path = FurUtil.getStrings(bnd._path);
                b.m_code = FurUtil.getString(bnd.code);
                b.m_comment = FurUtil.getString(bnd.comment);
                b._produser = FurUtil.getString(bnd.produser);
                return b;

            }

        }

        /// <summary>
        /// Starts with a count of 1 and records the creator's ObjID, or -1 when the binding has no
        /// creator, so every item carries at least one object ID.
        /// </summary>
        public BindingItem(CommonBinding bnd) {
            _reportRow = null;
            this.m_bnd = bnd;
            this.m_count = 1;
            if (bnd.creator == null) {
                this.addObjectID(-1);
            } else {
                this.addObjectID(((CommentedObject)bnd.creator).ObjID);
            }
        }
        /// <summary>
        /// The five cells are placed at the binding indices from data, which must be distinct
        /// values from 0 to 4. The count is written by string concatenation, so 3 becomes "3".
        /// </summary>
        void createReportRow(ParamFormData data) {
            this._reportRow = new string[5];
            this._reportRow[data.bindingNameIndex] = ItemsUtils.getMaterialFullName(m_name, m_path, ItemsUtils.SHOW_BND_PATH);
            this._reportRow[data.bindingCodeIndex] = m_code;
            this._reportRow[data.bindingCountIndex] = "" + (m_count);
            this._reportRow[data.bindingProduserIndex] = _produser;
            this._reportRow[data.bindingCommentIndex] = m_comment;

        }
        /// <summary>
        /// Merges only when count is positive and the stored binding reports equalsByType. A
        /// matching binding without a creator is refused, so every added count has a recorded
        /// object ID. For example, an item with count 2 that absorbs count 3 becomes 5, and an
        /// already built row then shows "5".
        /// </summary>
        public virtual bool addBinding(CommonBinding bnd, int count, ParamFormData data) {
            if (count > 0) {
                if (m_bnd.equalsByType(bnd)) {
                    if (bnd.creator == null) {
                        return false;
                    }
                    this.addObjectID(((CommentedObject)bnd.creator).ObjID);
                    this.m_count += count;
                    if (_reportRow != null) {
                        _reportRow[data.bindingCountIndex] = "" + (this.m_count);
                    }
                    return true;
                }
            }
            return false;
        }
        public virtual bool addBinding(CommonBinding bnd, ParamFormData data) {
            return this.addBinding(bnd, 1, data);
        }

        public override string Name {
            get {
                return m_name;
            }
        }
        /// <summary>
        /// Renames both this item and the underlying binding, then rebuilds the row so the name
        /// cell shows the new name.
        /// </summary>
        public virtual void setName(string name, ParamFormData data) {
            this.m_name = FurUtil.getString(name);
            ((ListObject)this.m_bnd).Name = FurUtil.getString(name);
            createReportRow(data);
        }

        public virtual CommonBinding getCommonBinding() {
            return m_bnd;
        }
        public int BindingCount {
            get {
                return m_count;
            }
        }
        public void setBindingCount(int val, ParamFormData data) {
            this.m_count = val;
            if (_reportRow != null) {
                _reportRow[data.bindingCountIndex] = "" + (this.m_count);
            }
        }
        public override string getNameString() {
            return ItemsUtils.getMaterialFullName(this.m_name, this.m_path, ItemsUtils.SHOW_BND_PATH);
        }
        /// <summary>
        /// Copies only the columns flagged in BND_VISIBLE_COLUMNS, keeping their order. With flags
        /// true, false, true, true, false, the row name, code, count, producer, comment yields
        /// name, count, producer. BND_VISIBLE_COLUMNS_COUNT must equal the number of true flags.
        /// </summary>
        public override System.String[] getReportString(ParamFormData data) {
            this.createReportRow(data);
            string[] reportString = new string[ItemsUtils.BND_VISIBLE_COLUMNS_COUNT];
            int q = 0;
            for (int i = 0; i < this._reportRow.Length; i++) {
                if (ItemsUtils.BND_VISIBLE_COLUMNS[i]) {
                    reportString[q++] = this._reportRow[i];
                }
            }
            return reportString;
        }

        internal protected override void createSortItem(ParamFormData data) {
            createReportRow(data);

            // The count column sorts numerically through IntItem, while the other columns sort as
            // strings.
            _sortItem = new SortItem[5];
            this._sortItem[data.bindingNameIndex] = new StringItem(_reportRow[data.bindingNameIndex]);
            _sortItem[data.bindingCodeIndex] = new StringItem(_reportRow[data.bindingCodeIndex]);
            _sortItem[data.bindingCountIndex] = new IntItem(m_count);
            _sortItem[data.bindingProduserIndex] = new StringItem(_produser);
            _sortItem[data.bindingCommentIndex] = new StringItem(m_comment);
        }

        /// <summary>
        /// Lists the column indices in the fixed sequence name, code, count, producer, comment,
        /// wherever data places those columns.
        /// </summary>
        protected internal override int[] getSortOrder(ParamFormData data) {
            int[] order = new int[5];
            order[0] = data.bindingNameIndex;
            order[1] = data.bindingCodeIndex;
            order[2] = data.bindingCountIndex;
            order[3] = data.bindingProduserIndex;
            order[4] = data.bindingCommentIndex;

            return order;
        }


    }

}
