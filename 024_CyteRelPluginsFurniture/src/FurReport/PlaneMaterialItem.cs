/*
 * A MaterialItem variant for sheet materials with seven report columns and no unit column, using
 * the plane indices of ParamFormData instead of the mat indices. Its quantity column always shows
 * the area, with no switch on the measure code. init leaves length and count at zero. It declares
 * its own private createReportRow, which the base class never calls, so its overridden
 * getReportString and createSortItem are the paths that build its rows.
 */
using System.Collections.Generic;
using fo;
using fo.util;
using drarebex.util;

namespace CyteRel.Plugins.Furniture.FurReport {
    public class PlaneMaterialItem : MaterialItem {
        /// <summary>
        /// Same checks and copying as MaterialItem.init, but takes only area and volume; returns
        /// null for a null material or an invalid type.
        /// </summary>
        public static PlaneMaterialItem init(BoardItem boardItem, Material material, double square, double volume, int type) {
            if (material == null || !typeValid(type)) {
                return null;
            } else {
                PlaneMaterialItem m = new PlaneMaterialItem(boardItem, material);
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
                m._volume = volume;
                return m;
            }
        }
		
        /// <summary>
        /// The base constructor has already copied the board's IDs, and the Contains check keeps
        /// this loop from adding them again, so each ID stays unique.
        /// </summary>
        private PlaneMaterialItem(BoardItem boardItem, Material material)
            : base(boardItem, material) {
            this.m_material = material;
            System.Collections.Generic.List<int> lst = boardItem.ObjectsID;
            for (int i = 0; i < lst.Count; i++) {
                if (!this._objectID.Contains(lst[i])) {
                    this._objectID.Add(lst[i]);
                }
            }
        }

        public override List<int> ObjectsID {
            get { return _objectID; }
        }

        internal protected override void createSortItem(ParamFormData data) {
            createReportRow(data);

            // Seven entries placed at the plane indices, which must be distinct values from 0 to
            // 6.
            _sortItem = new SortItem[7];
            _sortItem[data.planeNameIndex] = new StringItem(_reportRow[data.planeNameIndex]);
            _sortItem[data.planeCodeIndex] = new StringItem(_reportRow[data.planeCodeIndex]);
            _sortItem[data.planeThickIndex] = new DoubleItem(m_thickness, 1);
            _sortItem[data.planeSquareIndex] = new DoubleItem(m_square, 5);
            _sortItem[data.planeProduserIndex] = new StringItem(_reportRow[data.planeProduserIndex]);
            _sortItem[data.planeCommentIndex] = new StringItem(_reportRow[data.planeCommentIndex]);

            // Weight as in the base class, area × thickness × density × 0.001; for example 1.5 ×
            // 18 × 600 × 0.001 = 16.2.
            double weight = m_square * m_thickness * _density * 0.001;
            _sortItem[data.planeWeightIndex] = new DoubleItem(weight, 2);
        }

        private void createReportRow(ParamFormData data) {
            string produser = (m_material == null || ((FurObjectMat)m_material).m_matProp == null || ((FurObjectMat)m_material).m_matProp.producer == null) ? "" : ((FurObjectMat)m_material).m_matProp.producer.Name;
            char delimeter = Round.delimeter();
            _reportRow = new string[7];
            _reportRow[data.planeNameIndex] = ItemsUtils.getMaterialFullName(m_name, m_path, ItemsUtils.SHOW_MAT_PATH);
            _reportRow[data.planeCodeIndex] = m_code;
            _reportRow[data.planeThickIndex] = Round.round(m_thickness, 1, delimeter, true);
            _reportRow[data.planeSquareIndex] = Round.round(m_square, 5, delimeter, true);
            _reportRow[data.planeProduserIndex] = produser;
            _reportRow[data.planeCommentIndex] = m_comment;
            double weight = m_square * m_thickness * _density * 0.001;
            _reportRow[data.planeWeightIndex] = Round.round(weight, 2, delimeter, true);
        }

        /// <summary>
        /// Filters by FACE_MAT_VISIBLE_COLUMNS, whose count constant must equal its number of true
        /// flags.
        /// </summary>
        public override string[] getReportString(ParamFormData saveParam) {
            createReportRow(saveParam);
            int countColumns = ItemsUtils.FACE_MAT_VISIBLE_COLUMNS_COUNT;
            bool[] visible = ItemsUtils.FACE_MAT_VISIBLE_COLUMNS;

            string[] reportString = new string[countColumns];
            int q = 0;
            for (int i = 0; i < this._reportRow.Length; i++) {
                if (visible[i]) {
                    reportString[q++] = _reportRow[i];
                }
            }
            return reportString;
        }

        /// <summary>
        /// Fixed sequence name, code, thickness, area, producer, comment, weight.
        /// </summary>
        protected internal override int[] getSortOrder(ParamFormData data) {
            int[] order = new int[7];
            order[0] = data.planeNameIndex;
            order[1] = data.planeCodeIndex;
            order[2] = data.planeThickIndex;
            order[3] = data.planeSquareIndex;
            order[4] = data.planeProduserIndex;
            order[5] = data.planeCommentIndex;
            order[6] = data.planeWeightIndex;
            return order;
        }

    }
}
