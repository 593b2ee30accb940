/*
 * Represents one material line of the product's material table, holding totals of area, length,
 * piece count and volume for a single Material. init checks the type and copies name, path, code,
 * comment and density out of the material, using empty strings and zero density when it has no
 * property block. addMaterial then accumulates further amounts for the same material.
 * createReportRow and createSortItem both pick the displayed quantity from the material's measure
 * code and compute a weight, and getReportString filters the eight cells down to the visible
 * core-material columns. Object IDs are inherited from the BoardItem the material came from.
 */
using System;
using System.Collections.Generic;
using drarebex.util;
using fo;
using fo.util;
using fo.material;

namespace CyteRel.Plugins.Furniture.FurReport {
    /// <summary>
    /// Класс, представляющий одну запись в таблице всех материалов изделия
    /// </summary>
    public class MaterialItem : ReportItem {

        /// <summary>
        /// Type codes checked by typeValid; only the first two are accepted there.
        /// </summary>
        public const int CORE_MATERIAL = 0;
        public const int FACE_MATERIAL = 1;
        public const int EDGE_TYPE = 2;

        internal int m_type;
        internal string m_name = "";
        internal string m_code = "";
        internal string m_comment = "";
        internal string[] m_path;
        internal double m_thickness;
        internal double _density;
        internal double m_square;
        internal int _count;
        internal double _meters;
        internal double _volume;
        /// <summary>
        /// Returns null for a null material or for a type other than CORE_MATERIAL or
        /// FACE_MATERIAL, so callers must handle a null result.
        /// </summary>
        public static MaterialItem init(BoardItem boardItem, Material material, double square, double len, int count, double volume, int type) {
            if (material == null || !typeValid(type)) {
                return null;
            } else {
                MaterialItem m = new MaterialItem(boardItem, material);
                m.m_name = FurUtil.getString(material.m_name);
                m.m_path = FurUtil.getStrings(((FurObjectMat)material).m_path);
                if (((FurObjectMat)material).m_matProp != null) {
                    m.m_code = FurUtil.getString(((FurObjectMat)material).m_matProp.code);
                    m.m_comment = FurUtil.getString(((FurObjectMat)material).m_matProp.comments);
                    m._density = ((FurObjectMat)material).m_matProp.density;
                } else {
                    m.m_code = string.Empty;
                    m.m_comment = string.Empty;
                    m._density = 0;
                }
                m.m_type = type;
                m.m_thickness = material.m_thickness;
                m.m_square = square;
                m._meters = len;
                m._count = count;
                m._volume = volume;
                return m;
            }

        }
        internal Material m_material;
        /// <summary>
        /// Copies the board's object IDs, skipping any already present so each ID appears once.
        /// </summary>
        public MaterialItem(BoardItem boardItem, Material material) {
            this.m_material = material;
            List<int> lst = boardItem.ObjectsID;
            for (int i = 0; i < lst.Count; i++) {
                if (!this._objectID.Contains(lst[i])) {
                    _objectID.Add(lst[i]);
                }
            }
        }
        /// <summary>
        /// EDGE_TYPE and every other value return false.
        /// </summary>
        public static bool typeValid(int type) {
            if (type == CORE_MATERIAL ||
                type == FACE_MATERIAL) {
                return true;
            } else {
                return false;
            }
        }
        void createReportRow(ParamFormData data) {
            // The producer name falls back to an empty string when the material, its property
            // block or its producer is null.
            string produser = (m_material == null || ((FurObjectMat)m_material).m_matProp == null || ((FurObjectMat)m_material).m_matProp.producer == null) ? "" : ((FurObjectMat)m_material).m_matProp.producer.Name;
            char delimeter = Round.delimeter();


            this._reportRow = new string[8];
            this._reportRow[data.matNameIndex] = ItemsUtils.getMaterialFullName(m_name, m_path, ItemsUtils.SHOW_MAT_PATH);
            this._reportRow[data.matCodeIndex] = m_code;
            this._reportRow[data.matThickIndex] = Round.round(m_thickness, 1, delimeter, true);
            // The quantity column shows whichever total matches the measure code: 1 selects
            // length, 4 piece count and 3 volume. Any other code, or a missing property block,
            // keeps the area.
            double square = m_square;
            if (((FurObjectMat)m_material).m_matProp != null) {
                if (((FurObjectMat)m_material).m_matProp.measure == 1) {
                    square = _meters;
                } else if (((FurObjectMat)m_material).m_matProp.measure == 4) {
                    square = _count;
                } else if (((FurObjectMat)m_material).m_matProp.measure == 3) {
                    square = _volume;
                }
            }
            this._reportRow[data.matSquareIndex] = Round.round(square, 5, delimeter, true);
            this._reportRow[data.matProduserIndex] = produser;
            this._reportRow[data.matCommentIndex] = m_comment;

            // Weight always uses the area, whatever quantity was chosen above. With area 2,
            // thickness 16 and density 700 it is 2 * 16 * 700 * 0.001 = 22.4, and it is 0 whenever
            // density is 0.
            double weight = m_square * m_thickness * _density * 0.001;

            this._reportRow[data.matWeightIndex] = Round.round(weight, 2, delimeter, true);
            string unit = m_material == null || ((FurObjectMat)m_material).m_matProp == null ? string.Empty : MeasureUnits.getMainMeasure(((FurObjectMat)m_material).m_matProp.measure);
            this._reportRow[data.matUnitIndex] = unit;

        }
        /// <summary>
        /// Matches by Equals on the stored Material and, on a match, adds all four amounts at once.
        /// The cached report row is not touched, so it shows the new totals only after the next
        /// rebuild.
        /// </summary>
        public virtual bool addMaterial(Material mat, double square, double len, int count, double volume) {
            if (this.m_material.Equals(mat)) {
                m_square += square;
                _meters += len;
                _count += count;
                _volume += volume;
                return true;
            } else {
                return false;
            }
        }
        public override string getNameString() {
            return ItemsUtils.getMaterialFullName(m_name, m_path, ItemsUtils.SHOW_MAT_PATH);
        }
        /// <summary>
        /// Keeps the cells flagged in CORE_MAT_VISIBLE_COLUMNS in their original order.
        /// CORE_MAT_VISIBLE_COLUMNS_COUNT must equal the number of true flags: with more flags the
        /// copy runs out of range, and with fewer the trailing cells stay null.
        /// </summary>
        public override string[] getReportString(ParamFormData saveParam) {
            createReportRow(saveParam);
            int countColumns = ItemsUtils.CORE_MAT_VISIBLE_COLUMNS_COUNT;
            bool[] visible = ItemsUtils.CORE_MAT_VISIBLE_COLUMNS;
            string[] reportString = new string[countColumns];
            int q = 0;
            for (int i = 0; i < this._reportRow.Length; i++) {
                if (visible[i]) {
                    reportString[q++] = this._reportRow[i];
                }
            }
            return reportString;
        }

        internal protected override void createSortItem(ParamFormData data) {
            createReportRow(data);


            _sortItem = new SortItem[8];
            _sortItem[data.matNameIndex] = new StringItem(_reportRow[data.matNameIndex]);
            _sortItem[data.matCodeIndex] = new StringItem(_reportRow[data.matCodeIndex]);
            // Numeric columns sort through DoubleItem with the same precision arguments used to
            // format the row, so sort order follows the numbers rather than their text.
            this._sortItem[data.matThickIndex] = new DoubleItem(m_thickness, 1);

            // Repeats the measure selection of createReportRow so the sort key matches the
            // displayed quantity.
            double square = m_square;
            if (((FurObjectMat)m_material).m_matProp != null) {
                if (((FurObjectMat)m_material).m_matProp.measure == 1) {
                    square = _meters;
                } else if (((FurObjectMat)m_material).m_matProp.measure == 4) {
                    square = _count;
                } else if (((FurObjectMat)m_material).m_matProp.measure == 3) {
                    square = _volume;
                }
            }
            _sortItem[data.matSquareIndex] = new DoubleItem(square, 5);
            _sortItem[data.matProduserIndex] = new StringItem(_reportRow[data.matProduserIndex]);
            _sortItem[data.matCommentIndex] = new StringItem(m_comment);

            double weight = m_square * m_thickness * _density * 0.001;
            _sortItem[data.matWeightIndex] = new DoubleItem(weight, 2);

            string unit = m_material == null || ((FurObjectMat)m_material).m_matProp == null ? string.Empty : MeasureUnits.getMainMeasure(((FurObjectMat)m_material).m_matProp.measure);
            this._sortItem[data.matUnitIndex] = new StringItem(unit);
        }
        /// <summary>
        /// Fixed column sequence name, code, thickness, quantity, producer, comment, weight, unit.
        /// </summary>
        protected internal override int[] getSortOrder(ParamFormData data) {
            int[] order = new int[8];
            order[0] = data.matNameIndex;
            order[1] = data.matCodeIndex;
            order[2] = data.matThickIndex;
            order[3] = data.matSquareIndex;
            order[4] = data.matProduserIndex;
            order[5] = data.matCommentIndex;
            order[6] = data.matWeightIndex;
            order[7] = data.matUnitIndex;
            return order;
        }

        public override List<int> ObjectsID {
            get { return _objectID; }
        }
    }
}
