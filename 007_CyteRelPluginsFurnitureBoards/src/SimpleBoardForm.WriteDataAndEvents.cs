/*
 * Saves the simple-board dialog's state and handles its edge, corner, texture and undo/redo
 * events. writeData stores two flags in the registry, rebuilds edge and segment data from the
 * controls, pushes the settings into _board and writes a fixed-order settings file, then has
 * writeCommonBoardData write a second file of materials and edges. Edge editing uses
 * _sellectedRows, a flag array that refreshListViewRow maps onto grid rows, and curEdge, which
 * tVEdgeType_afterSelect fills from the chosen edge section. Undo and redo counters decide whether
 * their buttons are enabled.
 */
#region USING DIRECTIVES

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

using CyteRel.bCAD4;

using fo;
using fo.ui;
using fo.Edges;
using fo.material;


using drarebex.util;
using drarebex.sys;
using drarebex.util.editor;
using CyteRel.UILibrary;
using CyteRel.Plugins.Furniture.Boards.Properties;

using AutoCode;

using bCAD_Controls;

#endregion

namespace CyteRel.Plugins.Furniture.Boards
{
    public partial class SimpleBoardForm : Form
    {
        #region CONSTRUCTOR

        /// <summary>
        /// Settings file name, appended to the directory from getINITdir; writeData recreates this
        /// file on every save, and as a mutable static a new value applies to every form.
        /// </summary>
        public static string INIFILENAME = "SmpBoard.ini";

        /// <summary>
        /// Name of the second file written by writeCommonBoardData; null, or the same name as
        /// INIFILENAME, turns that second write off.
        /// </summary>
        public static string INIFILENAME_PANEL_MATERIALS = "SmpBoardPanelMaterials.ini";

        #endregion CONSTRUCTOR

        #region DECLARE

        /// <summary>
        /// Writes, in order: core, face and back material (an absent face or back writes
        /// emptyMaterial so the slots stay fixed), an edge count, one material per edge, then a
        /// second count and each edge's data written against matList.
        /// </summary>
        public virtual void writeCommonBoardData() {

            //write the last core, face and back material to ini
            if ((INIFILENAME_PANEL_MATERIALS != null) && (!(INIFILENAME == INIFILENAME_PANEL_MATERIALS))) {
                SupportClass.File mainIni = null;

                try {
                    mainIni = SupportClass.File.Create(drarebex.sys.baseDir.getINITdir() + INIFILENAME_PANEL_MATERIALS);

                    _board.CoreMaterial.writeMaterial(mainIni);

                    if (_board.FaceMaterial != null) {
                        _board.FaceMaterial.writeMaterial(mainIni);
                    } else {
                        emptyMaterial.writeMaterial(mainIni);
                    }
                    if (_board.BackMaterial != null) {
                        _board.BackMaterial.writeMaterial(mainIni);
                    } else {
                        emptyMaterial.writeMaterial(mainIni);
                    }

                    //get index and write
                    MaterialsList matList = new MaterialsList();

                    //material list
                    for (int j = 0; j < _board.BoardEdges.Length; j++) {

                        // matList gets one entry per edge in edge order; an edge without its own
                        // material falls back to the face material for F_THICK or the back
                        // material for B_THICK, and any other type still adds a null mat.
                        Edge e = _board.BoardEdges[j];
                        Material mat = e._material;

                        if (mat == null) {
                            if (e.material_type == Edge.F_THICK) {
                                mat = _board.FaceMaterial;
                            } else if (e.material_type == Edge.B_THICK) {
                                mat = _board.BackMaterial;
                            }
                        }
                        matList.addMaterial(mat);
                    }


                    //board edges
                    mainIni.WriteInt(_edge.Length);

                    // Each edge writes exactly one material record: its own material, else
                    // faceMaterial or backMaterial by type, else emptyMaterial.
                    for (int i = 0; i < _board.BoardEdges.Length; i++) {

                        Edge e = _board.BoardEdges[i];
                        Material mat = e._material;

                        if (mat != null) {
                            mat.writeMaterial(mainIni);
                        } else if (e.material_type == Edge.F_THICK) {
                            faceMaterial.writeMaterial(mainIni);
                        } else if (e.material_type == Edge.B_THICK) {
                            backMaterial.writeMaterial(mainIni);
                        } else {
                            emptyMaterial.writeMaterial(mainIni);
                        }

                    }

                    mainIni.WriteInt(_board.BoardEdges.Length);
                    for (int i = 0; i < _board.BoardEdges.Length; i++)
                        _board.BoardEdges[i].writeData(mainIni, matList);
                }
                catch (Exception) { }
                finally {
                    // Any exception above is discarded; a created file is still flushed and
                    // closed.
                    if (mainIni != null) {
                        mainIni.Flush();
                        mainIni.Close();
                        mainIni = null;
                    }
                }


            }

        }

        /// <summary>
        /// _edge, the edge data and the segment count must be set before setSmpBoardData hands
        /// _smpData to _board, because _board is serialized into the ini afterwards.
        /// </summary>
        public virtual void writeData()
		{
            // These two flags go to the registry under MEB_SUB_KEY, apart from the ini file
            // written below.
            drarebex.sys.reg.setBoolean(drarebex.sys.reg.MEB_SUB_KEY, "drawBoardCenter", _smpData.drawCenterLine);
			drarebex.sys.reg.setBoolean(drarebex.sys.reg.MEB_SUB_KEY, "BoardTextureAlong", this.chkTextureByLen.Checked);

            //画示意图需要用边的数据
            _edge = getEdge();
			setEdgeData();
            _smpData.setSegmentQty(_segm);//为序号处理设定分段锯属性

            setBoardEdgesFromCtrl();


			//设置板件数据
            _board.setSmpBoardData(_smpData);

			//写板件INI
			//==================================
			SupportClass.File mainIni = null;

            try
            {
                mainIni = SupportClass.File.Create(drarebex.sys.baseDir.getINITdir() + INIFILENAME);

                // Field order: color number, alignment, by-view flag, border state, the deltas
                // left, right, front, back, then the center-line flag; a reader has to follow the
                // same order.
                mainIni.WriteInt(btnColor.ColorNumber);
                mainIni.WriteInt(getAlign());
				mainIni.WriteBoolean(getByView());
				mainIni.WriteInt(getBorderState());
				mainIni.WriteDouble(DeltaLeft);
				mainIni.WriteDouble(DeltaRight);
				mainIni.WriteDouble(DeltaFront);
				mainIni.WriteDouble(DeltaBack);
				mainIni.WriteBoolean(_smpData.drawCenterLine);

                //把编辑的孔保存不进ini
                BoardHole[] hs = _board._holes;
                // The holes, form milling and both straight saw cuts are detached so
                // _board.writeData serializes the board without them, then reattached in the inner
                // finally.
                FormMilling formMilling = _board.formMilling;
                StraightSawcut straightSawcut = _board.straightSawcut;
                StraightSawcut straightSawcut1 = _board.straightSawcut1;
                _board._holes = null;
                _board.formMilling = null;
                _board.straightSawcut = null;
                _board.straightSawcut1 = null;

                // If writeData throws, the catch below swallows it, and the four machining fields
                // are put back on _board first.
                try
                {
                    mainIni.WriteBytes(_board.writeData());
                }
                finally
                {
                    _board._holes = hs;
                    _board.formMilling = formMilling;
                    _board.straightSawcut = straightSawcut;
                    _board.straightSawcut1 = straightSawcut1;
                }

                // The name combo saves its drop-down entries only when _comboBoxEx is set.
                if (this._comboBoxEx)
                {
                    this.nameBoadEx.saveDropDownData();
                }
            }
            catch (Exception) { }
            finally
            {
                // Exceptions from any write are discarded; the file is still closed, and the steps
                // after this block run regardless.
                if (mainIni != null)
                {
                    mainIni.Flush();
                    mainIni.Close();
                    mainIni = null;
                }
            }

            writeCommonBoardData();

			//写常用板件库
			//==================================
            if (_readBank)
            {
                fo.material.ReadWriteMaterial.writeFavouriteData(m_favList);
            }

			//AutoCode参数
			if ( butCodeParam.Visible )
			{
				// AutoCode parameters are saved only while their button is visible, stored through
				// bCAD.setObjectData under AutoCodeParamGuid with object id -2.
				IDataStream _dataParam = m_autoCodeParam.setParamToStream();
				CyteRel.bCAD4.bCAD.setObjectData(-2, drarebex.sys.StdGuids.AutoCodeParamGuid, FurUtil.getBytes(_dataParam));
			}
		}
		#endregion DECLARE
        #region GET/SET

        /// <summary>
        /// The four delta setters put raw text into their edit boxes; no parsing or range check
        /// happens here.
        /// </summary>
        public void setEdtDeltaRight(String txt)
		{
			this.edtDeltaRight.Text = txt;
		}


        public void setEdtDeltaLeft(String txt)
		{
			this.edtDeltaLeft.Text = txt;
		}


		public void setEdtDeltaFront(String txt)
		{
			this.edtDeltaFront.Text = txt;
		}


		public void setEdtDeltaBack(String txt)
		{
			this.edtDeltaBack.Text = txt;
		}

		#endregion GET/SET

		#region FUNCTION

        /// <summary>
        /// Maps _sellectedRows onto grid rows in display order: slot 7, corner slot 8, slot 5,
        /// corner slot 2, slot 1, corner slot 0, slot 3, corner slot 6. A corner row exists only
        /// when its _cornerType entry is non-zero, so i advances only for those. Example: all
        /// corner types zero gives four rows taking slots 7, 5, 1 and 3.
        /// </summary>
        public void refreshListViewRow()
        {
            int i = 0;
            lVEdge.Rows[i++].Selected = this._sellectedRows[7]; //左
            if (_cornerType[1] != 0) lVEdge.Rows[i++].Selected = this._sellectedRows[8];
            lVEdge.Rows[i++].Selected = this._sellectedRows[5]; //左
            if (_cornerType[2] != 0) lVEdge.Rows[i++].Selected = this._sellectedRows[2];

            lVEdge.Rows[i++].Selected = this._sellectedRows[1];  //上边
            if (_cornerType[3] != 0) lVEdge.Rows[i++].Selected = this._sellectedRows[0];

            lVEdge.Rows[i++].Selected = this._sellectedRows[3];//下边
            if (_cornerType[0] != 0) lVEdge.Rows[i++].Selected = this._sellectedRows[6];
        }

        /// <summary>
        /// Enables the edge-material button only while at least one grid row is selected, and only
        /// then runs materialSelection.
        /// </summary>
        private void selectTreeViewItem()
        {
            lVEdge.GetCellCount(DataGridViewElementStates.Selected);
            DataGridViewSelectedRowCollection cs = this.lVEdge.SelectedRows;
            if ((cs == null) || (cs.Count == 0))
            {
                selEdgeMat.Enabled = false;
                return;
            }
            else
            {
                selEdgeMat.Enabled = true;
            }

            materialSelection();
        }

        #endregion FUNCTION
        #region EVENT HANDLER

        /// <summary>
        /// Flips every selection flag, repaints the preview through a new Graphics from
        /// CreateGraphics, then pushes the flags to the grid rows and updates the material button.
        /// </summary>
        private void butInverse_click(object sender, System.EventArgs e)
        {
            for (int i = 0; i < this._sellectedRows.Length; ++i)
            {
                if (this._sellectedRows[i] == true)
                    this._sellectedRows[i] = false;
                else
                    this._sellectedRows[i] = true;
            }
            this.panel_pre_paint(this.panel_pre, new PaintEventArgs(panel_pre.CreateGraphics(), panel_pre.ClientRectangle));

            this.refreshListViewRow();
            this.selectTreeViewItem();
        }


        /// <summary>
        /// Ignores events from other senders and group edges; with no rows selected nothing
        /// changes, and an edge unsuited to _thickness is refused with a warning.
        /// </summary>
        private void tVEdgeType_afterSelect(object sender, System.EventArgs e)
        {
            if (sender != selectEdgeSection)
                return;
            IEdge selEdge = ((EdgeSectionSelectArgs)e).EdgeSelected;
            if (selEdge.GroupEdge) return;

            //得到选中的板件
            DataGridViewSelectedRowCollection cs = this.lVEdge.SelectedRows;
            if ((cs == null) || (cs.Count == 0))
            {
                return;
            }
            if (!selEdge.isSuitableForThickness(_thickness))
            {
                MessageBox.Show(foStrings.IDS_EDGE_ERROR2, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            EdgeRow erT, erM;
            // Each selected row's curEdge entry gets a Copy of the picked edge while keeping that
            // row's material and material type.
            foreach (DataGridViewRow dR in cs) {
                erM = (EdgeRow)dR.DataBoundItem;
                erT = curEdge[dR.Index];
                erT.Edge = selEdge.Copy();
                erT.Material = erM.Material;
                erT.MaterialType = erM.MaterialType;
                curEdge[dR.Index] = erT;
            }
            // After the update, checks are restored, the grid redrawn and the geometry-change
            // handler run with the same sender and args.
            this.restoreChecks();
            this.lVEdge.Refresh();
            edgeCtrl_EdgeGeomChange(sender, e);
        }

        /// <summary>
        /// Copies chamfers and radius from the notified corner: type 0 to cnLB, 1 to cnLT, 2 to
        /// cnRB, 3 to cnRT. setEdgeData runs even when corner is null or type is outside 0 to 3.
        /// </summary>
        public void OnNotify(int type, int state, CornerStruct corner)
		{
            if (corner != null)
            {
                if (type == 0)
                {
                    _smpData.cnLB.ChamferH = corner._corner.ChamferH;
                    _smpData.cnLB.ChamferV = corner._corner.ChamferV;
                    _smpData.cnLB.Radius = corner._corner.Radius;
                }
                else if (type == 1)
                {
                    _smpData.cnLT.ChamferH = corner._corner.ChamferH;
                    _smpData.cnLT.ChamferV = corner._corner.ChamferV;
                    _smpData.cnLT.Radius = corner._corner.Radius;
                }
                else if (type == 2)
                {
                    _smpData.cnRB.ChamferH = corner._corner.ChamferH;
                    _smpData.cnRB.ChamferV = corner._corner.ChamferV;
                    _smpData.cnRB.Radius = corner._corner.Radius;
                }
                else if (type == 3)
                {
                    _smpData.cnRT.ChamferH = corner._corner.ChamferH;
                    _smpData.cnRT.ChamferV = corner._corner.ChamferV;
                    _smpData.cnRT.Radius = corner._corner.Radius;
                }
            }
			setEdgeData();
		}

		private void butTexture_click(System.Object sender, System.EventArgs e)
		{
            if (!btnTexture.Enabled) return;

            // Cycles 0, 1, 2 and back to 0; for example 2 becomes (2+1)%3 = 0.
            _textureState = (_textureState + 1) % 3;
            textureImage();

		}

		private void chBoxTexByLen_checkedChanged(System.Object sender, System.EventArgs e)
		{
            setTextureAlong();
            // The texture button is enabled only while the by-length box is unchecked.
            btnTexture.Enabled = !this.chkTextureByLen.Checked;
		}

        /// <summary>
        /// Escape sets DialogResult to Abort and closes the form, returning false; every other key
        /// goes to the base handler.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                this.DialogResult = DialogResult.Abort;
                this.Close();
            }
            else
            {
                return base.ProcessDialogKey(keyData);
            }
            return false;
        }
        #endregion EVENT HANDLER

        /// <summary>
        /// Saves the short-names flag, window size and deselect flag to BoardsSettings before the
        /// base closing logic runs.
        /// </summary>
        private void OnClosing(object sender, FormClosingEventArgs e)
        {
            BoardsSettings.Default.SimpleBoardShortNames = chkShortNames.Checked;
            BoardsSettings.Default.SimpleBoardWidth = this.Width;
            BoardsSettings.Default.SimpleBoardHeight = this.Height;
            BoardsSettings.Default.DeselectEdges = this.chkDeselect.Checked;
            BoardsSettings.Default.Save();
            base.OnClosing(e);
        }

        /// <summary>
        /// True as soon as any flag is set; an empty array gives false.
        /// </summary>
        private bool haveSelected() {
            for (int i = 0; i < _sellectedRows.Length; ++i) {
                if (_sellectedRows[i]) return true;
            }
            return false;
        }

        /// <summary>
        /// Only a change from the edges tab restores selection and checks; the grid is refreshed in
        /// every case.
        /// </summary>
        private void OnTabChanged(object sender, EventArgs e) {
            if (sender == this.tabPageEdges) {
                this.restoreSelection();
                this.restoreChecks();
            }
            lVEdge.Refresh();
        }

        /// <summary>
        /// Edge-section editing is enabled only while a row is selected, and only then does the
        /// geometry-change handler run.
        /// </summary>
        private void OnSelectionChanged(object sender, EventArgs e) {
            DataGridViewSelectedRowCollection cs = this.lVEdge.SelectedRows;
            if ((cs == null) || (cs.Count == 0)) {
                selectEdgeSection.EditEnabled = false;
                return;
            }
            else {
                selectEdgeSection.EditEnabled = true;
            }

            edgeCtrl_EdgeGeomChange(sender, e);
        }

        /// <summary>
        /// Both step counters refresh their button when set, enabling it only for a count above
        /// zero.
        /// </summary>
        public int UndoSteps { 
            get {
                return _undoSteps;
            }
            set {
                _undoSteps = value;
                this.btnUndo.Enabled = _undoSteps > 0;
            }
        }

        public int RedoSteps {
            get {
                return _redoSteps;
            }
            set {
                _redoSteps = value;
                this.btnRedo.Enabled = _redoSteps > 0;
            }
        }

        /// <summary>
        /// Undoes through a new bCAD Editor on _ctxt, then moves one step from the undo to the redo
        /// counter, setting the fields directly with the same button rule as the properties.
        /// </summary>
        private void OnUndo(object sender, EventArgs e) {
            bCAD4.Editor ed = new bCAD4.Editor(_ctxt);
            ed.onPluginUndo();

            this._undoSteps--;
            this.btnUndo.Enabled = _undoSteps > 0;
            this._redoSteps++;
            this.btnRedo.Enabled = _redoSteps > 0;
        }

        /// <summary>
        /// Same as OnUndo in reverse: redo through the editor and move one step from the redo to
        /// the undo counter.
        /// </summary>
        private void OnRedo(object sender, EventArgs e) {
            bCAD4.Editor ed = new bCAD4.Editor(_ctxt);
            ed.onPluginRedo();

            this._redoSteps--;
            this.btnRedo.Enabled = _redoSteps > 0;
            this._undoSteps++;
            this.btnUndo.Enabled = _undoSteps > 0;
        }

        private void OnDeselectEdges(object sender, EventArgs e) {
            bool deselect = this.chkDeselect.Checked;
            this.chkDeselect.Image =(Image)(deselect ? Resources.DeselectEdges : Resources.NoDeselectEdges);

            string strToolTip = deselect ? BoardStrings.DeselectEdges : BoardStrings.NoDeselectEdges;
            toolTip.SetToolTip(this.chkDeselect, strToolTip);
        }
    }
}
