/*
 * Turns a board object into a report row that has two edge-quantity columns per customer edge
 * material, next to the size, material and count columns. One CastomerEdgeMaterials set through
 * setCastomerEdgeMaterials is shared by all boards. That call also locks the list and rebuilds the
 * static SORT_PRIORITY column map, so it must come before init. init counts each board's edges per
 * material into m_edgeQty, and the report, sort and header methods then use the same order: eight
 * fixed columns, the edge pairs, then edge abbreviation, three materials, texture, count and
 * price.
 */
using System;
using CyteRel.Plugins.Furniture.FurReport;
using drarebex.util;

namespace CyteRel.Plugins.Furniture.CustomersReport
{
    public class CustomerBoard : BoardItem
    {
        /// <summary>
        /// Static, so every board uses the same material list and index order; it stays null until
        /// setCastomerEdgeMaterials runs.
        /// </summary>
        private static CastomerEdgeMaterials m_edgeMat;
        /// <summary>
        /// One row per material index, each holding two counts: slot 0 for top and bottom edges,
        /// slot 1 for left and right edges.
        /// </summary>
        private int[][] m_edgeQty;

        public static CustomerBoard init(fo.BoardObject board) {
            // Without materials there would be no edge columns and m_edgeQty would be empty, so
            // init refuses to build a board.
            if (m_edgeMat == null || m_edgeMat.MaterialCount == 0) {
                throw new SystemException("First of all initialize CastomerEdgeMaterials and add at least one material");
            }
            CustomerBoard b = new CustomerBoard(board);
            b.fillEdgeQtyData();

            return b;
        }

        private CustomerBoard(fo.BoardObject board) : base(board) { }
        
        private static void createApplicationBoardColumnProp() {
            // The new length is built from the current SORT_PRIORITY length, which is then
            // replaced, so a second run would add another set of edge columns;
            // setCastomerEdgeMaterials allows only one call.
            int boardQty = BoardItem.SORT_PRIORITY.Length +
                           2 * m_edgeMat.MaterialCount;
            ItemsUtils.setBoardColumnsCount(boardQty);
            BoardItem.SORT_PRIORITY = new int[boardQty];

            // Example with one material: positions 0 to 6 keep 0 to 6, 7 gets 10, edge positions 8
            // and 9 get 11 and 12, then 10 gets 13, 11 to 13 get 7, 8 and 9, and later positions
            // map to themselves.
            int i = 0;
            for (; i < 7; i++) {
                BoardItem.SORT_PRIORITY[i] = i;
            }

            BoardItem.SORT_PRIORITY[7] = 10;
            i = 8;
            for (; i < 8 + 2 * m_edgeMat.MaterialCount; i++) {
                BoardItem.SORT_PRIORITY[i] = i + 3;
            }

            // The index i++ is evaluated before the right side, so the stored value is the old i
            // plus 3, continuing the pattern of the loop above.
            BoardItem.SORT_PRIORITY[i++] = i + 2;
            BoardItem.SORT_PRIORITY[i++] = 7;
            BoardItem.SORT_PRIORITY[i++] = 8;
            BoardItem.SORT_PRIORITY[i++] = 9;

            for (; i < BoardItem.SORT_PRIORITY.Length; i++) {
                BoardItem.SORT_PRIORITY[i] = i;
            }
        }

        public static void setCastomerEdgeMaterials(CastomerEdgeMaterials mat) {
            // A second call throws, which keeps the column map and material indices fixed for
            // every board.
            if (m_edgeMat != null) throw new SystemException("Only once you can set CastomerEdgeMaterials object");
            m_edgeMat = mat;
            // Closes the list before the columns are built, since a later addition would change
            // MaterialCount and shift every column after the square.
            m_edgeMat.setUpdateEnable(false);
            createApplicationBoardColumnProp();
        }

        private void initEdgeQtyData() {
            m_edgeQty = new int[m_edgeMat.MaterialCount][];
            for (int i = 0; i < m_edgeMat.MaterialCount; i++) {
                m_edgeQty[i] = new int[2];
            }

            for (int i = 0; i < m_edgeQty.Length; i++) {
                m_edgeQty[i][0] = m_edgeQty[i][1] = 0;
            }
        }

        private void addToEdgeQty(int idx, fo.Edge e) {
            // Edges without a material are not counted.
            if (e == null || e.material == null) return;

            // A name missing from the list gives -1, the array access throws and the catch drops
            // it, so such an edge adds to no column.
            int matIdx = m_edgeMat.getMaterialNameIndex(e.material.m_name);
            try {
                m_edgeQty[matIdx][idx]++;
            } catch (Exception) { }
        }

        private void fillEdgeQtyData() {
            initEdgeQtyData();
            // Example: left and right edged in material 0 and top in material 1 give m_edgeQty[0]
            // = {0, 2} and m_edgeQty[1] = {1, 0}.
            fo.Edge edge = m_board.LeftEdge;
            addToEdgeQty(1, edge);
            edge = m_board.RightEdge;
            addToEdgeQty(1, edge);
            edge = m_board.TopEdge;
            addToEdgeQty(0, edge);
            edge = m_board.BottomEdge;
            addToEdgeQty(0, edge);
        }
        
        private void getEdgeString(string[] edgeStr) {
            // Copies the edge columns that start at report position 8; edgeStr must hold 2 ×
            // MaterialCount entries.
            for (int i = 0; i < edgeStr.Length; i++) {
                edgeStr[i] = m_reportStrings[i + 8];    
            }

            // When ItemsUtils.SIZEPOS is 2 and size b with edge exceeds size a, or is 3 and the
            // texture angle is set and not zero, the a and b entries of each material trade
            // places; other values leave the copy as is.
            switch(ItemsUtils.SIZEPOS){
                case 2:
                    if (m_b_withEdge > m_a_withEdge) {
                        // Steps by two so the pairs (0,1), (2,3) and so on swap; counts "" and "2"
                        // become "2" and "".
                        for (int i = 0; i < edgeStr.Length; i += 2) {
                            string tmp = edgeStr[i];
                            edgeStr[i] = edgeStr[i + 1];
                            edgeStr[i + 1] = tmp;
                        }
                    }
                    break;
                case 3:
                    double angle = m_board.TextureAngle;
                    if (!double.IsNaN(angle) && 
                        !(Math.Abs(angle - 0) < fo.FurnitureObject.tolerance)) {
                            for (int i = 0; i < edgeStr.Length; i += 2) {
                                string tmp = edgeStr[i];
                                edgeStr[i] = edgeStr[i + 1];
                                edgeStr[i + 1] = tmp;
                            }
                        }
                    break;
            }
        }

        protected internal override void createReportStrings() {
            // Only the first call builds the whole row; later calls refresh just the three
            // material names, counting six places back from the end of the array.
            if (m_reportStrings == null) {
                m_reportStrings = new string[SORT_PRIORITY.Length];
                m_reportStrings[0] = m_name;
                m_reportStrings[1] = m_code;
                m_reportStrings[2] = Round.round(m_a_withEdge, ItemsUtils.PRECISION_1, '.', true);
                m_reportStrings[3] = Round.round(m_b_withEdge, ItemsUtils.PRECISION_1, '.', true);
                m_reportStrings[4] = Round.round(m_a_withoutEdge, ItemsUtils.PRECISION_1, '.', true);
                m_reportStrings[5] = Round.round(m_b_withoutEdge, ItemsUtils.PRECISION_1, '.', true);
                m_reportStrings[6] = Round.round(m_thickness, ItemsUtils.PRECISION_1, '.', true);
                m_reportStrings[7] = Round.round(m_square, ItemsUtils.PRECISION_5, '.', true);

                // edges
                int idx = 8;
                for (int i = 0; i < m_edgeQty.Length; i++) {
                    for (int j = 0; j < m_edgeQty[i].Length; j++) {
                        // Zero counts become empty cells, so only edge materials in use show a
                        // number.
                        if (m_edgeQty[i][j] == 0) {
                            m_reportStrings[idx++] = "";
                            continue;
                        }
                        m_reportStrings[idx++] = "" + m_edgeQty[i][j];
                    }
                }

                m_reportStrings[idx++] = getEdgeAbbr();
                m_reportStrings[idx++] = ItemsUtils.getMaterialFullName(m_coreMaterialName, m_coreMaterialPath, ItemsUtils.SHOW_MAT_PATH);
                m_reportStrings[idx++] = ItemsUtils.getMaterialFullName(m_faceMaterialName, m_faceMaterialPath, ItemsUtils.SHOW_MAT_PATH);
                m_reportStrings[idx++] = ItemsUtils.getMaterialFullName(m_backMaterialName, m_backMaterialPath, ItemsUtils.SHOW_MAT_PATH);
                m_reportStrings[idx++] = m_textureDir;
                m_reportStrings[idx++] = "" + getCount();
                m_reportStrings[idx++] = "0.0";
}
            else {
                int cnt = m_reportStrings.Length - 6;

                m_reportStrings[cnt++] =
                        ItemsUtils.getMaterialFullName(m_coreMaterialName, m_coreMaterialPath, ItemsUtils.SHOW_MAT_PATH);

                m_reportStrings[cnt++] =
                        ItemsUtils.getMaterialFullName(m_faceMaterialName, m_faceMaterialPath, ItemsUtils.SHOW_MAT_PATH);

                m_reportStrings[cnt++] =
                                ItemsUtils.getMaterialFullName(m_backMaterialName, m_backMaterialPath, ItemsUtils.SHOW_MAT_PATH);
            }
        }        

        public override string[] getReportString() {
            createReportStrings();
            
            string[] sizeStr = new string[4];
            // Both buffers are filled fresh on each call, so the a/b swap never alters
            // m_reportStrings.
            string[] edgeStr = new string[m_edgeQty.Length * 2];
            getSizeString(sizeStr);
            getEdgeString(edgeStr);

            // Size columns 2 to 5 and the other columns appear only if visible, while edge columns
            // are written whatever their visibility; res is sized by the visible column count.
            string[] res = new string[ItemsUtils.getVisibleBoardColumnsQty()];
            int j = 0;
            for (int i = 0; i < m_reportStrings.Length; i++) {
                if (i >= 2 && i <= 5) {
                    if(ItemsUtils.isBoardColumnVisible(i))                    
                        res[j++] = sizeStr[i - 2];
                } else {
                    if (i >= 8 && i < 8 + m_edgeQty.Length * 2)
                        res[j++] = edgeStr[i - 8];
                    else if (ItemsUtils.isBoardColumnVisible(i))
                        res[j++] = m_reportStrings[i];
                }
            }

            return res;
        }

        /// <summary>
        /// Builds typed sort keys in the same column order, using getSizeValue for sizes and the
        /// swapped edge strings that getReportString also shows.
        /// </summary>
        protected internal override void createSortItem() {
            createReportStrings();

            double[] sizeVal = new double[4];
            string[] edgeStr = new string[m_edgeQty.Length * 2];
            getSizeValue(sizeVal);
            getEdgeString(edgeStr);            

            m_sortItem = new fo.util.SortItem[SORT_PRIORITY.Length];
            m_sortItem[0] = new fo.util.StringItem(m_reportStrings[0]);
            m_sortItem[1] = new fo.util.StringItem(m_reportStrings[1]);

            m_sortItem[2] = new fo.util.DoubleItem(sizeVal[0], ItemsUtils.PRECISION_1);
            m_sortItem[3] = new fo.util.DoubleItem(sizeVal[1], ItemsUtils.PRECISION_1);

            m_sortItem[4] = new fo.util.DoubleItem(sizeVal[2], ItemsUtils.PRECISION_1);
            m_sortItem[5] = new fo.util.DoubleItem(sizeVal[3], ItemsUtils.PRECISION_1);
            m_sortItem[6] = new fo.util.DoubleItem(m_thickness, ItemsUtils.PRECISION_1);
            m_sortItem[7] = new fo.util.DoubleItem(m_square, ItemsUtils.PRECISION_5);

            for (int i = 0; i < edgeStr.Length; i++) {
                m_sortItem[i+8] = new fo.util.StringItem(edgeStr[i]);
            }

            // Fills the text columns between the edges and the last two (edge abbreviation,
            // materials, texture); the final two are the count as an integer and a zero price.
            for (int i = 8 + edgeStr.Length; i < SORT_PRIORITY.Length-2; i++) {
                m_sortItem[i] = new fo.util.StringItem(m_reportStrings[i]);
            }

            m_sortItem[SORT_PRIORITY.Length-2] = new fo.util.IntItem(getCount());
            m_sortItem[SORT_PRIORITY.Length-1] = new fo.util.DoubleItem(0, ItemsUtils.PRECISION_1);

        }

        protected internal override string[] getColumnNames() {
            // Fifteen fixed names plus an " a" and a " b" name per material, in the same material
            // order as m_edgeQty.
            int i=15 + m_edgeMat.MaterialCount * 2;

            int j=0;
            string[] res = new string[i];
            res[j++] = foStrings.ID_TITLE;
            res[j++] = foStrings.ID_CODE;
            res[j++] = foStrings.ID_SIZE_A;
            res[j++] = foStrings.ID_SIZE_B;
            res[j++] = foStrings.ID_SIZE_A_BILLET;
            res[j++] = foStrings.ID_SIZE_B_BILLET;
            res[j++] = foStrings.ID_SIZE_H;
            res[j++] = foStrings.ID_SQUARE;

            // edges
            for (int k = 0; k < m_edgeMat.MaterialCount;k++ ) {
                res[j++] = m_edgeMat.getMaterialName(k)+" a";
                res[j++] = m_edgeMat.getMaterialName(k)+" b";
            }

            res[j++] = foStrings.ID_EDGES;
            res[j++] = foStrings.ID_MAT_CORE;
            res[j++] = foStrings.ID_MAT_FACE;
            res[j++] = foStrings.ID_MAT_BACK;
            res[j++] = foStrings.ID_TEXTURE;
            res[j++] = foStrings.ID_COUNT;
            res[j++] = foStrings.ID_PRICE;
            
            return res;
        }
    }
}
