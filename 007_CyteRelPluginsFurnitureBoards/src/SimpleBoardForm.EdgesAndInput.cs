/*
 * Handles the edge list, the edge preview grid and the size fields of a board dialog, then turns
 * the edited data into board objects. Clicks on the 3x3 preview panel flip flags in
 * _sellectedRows, which are mapped to rows of lVEdge and selected there. setEdge fills curEdge by
 * looking up each Edge in the m_rootEdge tree, and getEdge reads curEdge back into Edge values.
 * editLeave parses and checks typed values and writes them into _data and _cornersControl. The
 * conversion handler then pushes _edge and _smpData into _board and, while editing, replaces the
 * drawn object with a FigBoard.
 */
#region Using directives

using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

using bCAD_Controls;
using AutoCode;
using fo;
using drarebex.sys;
using CyteRel.bCAD4;
using fo.ui;
using drarebex.ui;
using fo.Edges;

#endregion

namespace CyteRel.Plugins.Furniture.Boards
{
	/// <summary>
	/// Description of SimpleBoardForm.
	/// </summary>
    public partial class SimpleBoardForm : Form
	{
        #region ---------Methods---------

        /// <summary>
        /// Re-applies the stored flags to the grid, walking the preview cells around the rim:
        /// bottom 7, bottom-right 8, right 5, top-right 2, top 1, top-left 0, left 3 and
        /// bottom-left 6. A corner cell is visited only when its _cornerType entry is nonzero, the
        /// same rule setEdge uses when it adds a corner row.
        /// </summary>
        private void restoreSelection()
        {
            // One counter is passed by reference through every selectRow call in this walk, so the
            // order of the calls matters.
            int v = 0;
            selectRow(ref v, _sellectedRows[7]);
            if (_cornerType[1] != 0)
                selectRow(ref v, _sellectedRows[8]);
            selectRow(ref v, _sellectedRows[5]);
            if (_cornerType[2] != 0)
                selectRow(ref v, _sellectedRows[2]);
            selectRow(ref v, _sellectedRows[1]);
            if (_cornerType[3] != 0)
                selectRow(ref v, _sellectedRows[0]);
            selectRow(ref v, _sellectedRows[3]);
            if (_cornerType[0] != 0)
                selectRow(ref v, _sellectedRows[6]);
            materialSelection();
        }

        /// <summary>
        /// Enables the edge material selector only if at least one grid flag is set. With no flags
        /// set, or an empty array, it stays disabled.
        /// </summary>
        void setEnableMaterials()
        {
            bool v = false;

            for (int i = 0; i < _sellectedRows.Length; ++i)
                if (_sellectedRows[i])
                {
                    v = true;
                    break;
                }

            selEdgeMat.Enabled = v;
        }

        /// <summary>
        /// Selects or deselects the lVEdge rows bound to the EdgeRow objects in list, then repaints
        /// the preview and syncs the flags and the material selector. Rows are matched by
        /// reference, so an equal but separate EdgeRow instance doesn't match.
        /// </summary>
        void SelectRows(List<EdgeRow> list, bool select, bool right)
        {
            // A true right behaves like a held Ctrl key: the current selection is kept and the
            // listed rows are added to it or removed from it.
            bool ctrlPressed = right || drarebex.sys.win32.getKbdCtrlPressed();
            if (!ctrlPressed)
            {
                // The grid is cleared first only when selecting without Ctrl. Deselecting touches
                // only the listed rows.
                if (select)
                {
                    for (int i = 0; i < lVEdge.Rows.Count; ++i)
                    {
                        DataGridViewRow grow = lVEdge.Rows[i];

                        grow.Selected = false;
                        storeSelection(grow, false);
                    }
                }
            }
            
            for (int i = 0; i < lVEdge.Rows.Count; ++i)
            {
                DataGridViewRow grow = lVEdge.Rows[i];
                for (int k = 0; k < list.Count; ++k)
                {
                    EdgeRow erow = list[k];
                    // The cast throws if a row is bound to anything other than an EdgeRow.
                    if (object.ReferenceEquals(erow, (EdgeRow)grow.DataBoundItem))
                    {
                        grow.Selected = select;
                        storeSelection(grow, select);
                    }
                }
            }

            // Paints the preview straight onto a fresh Graphics instead of waiting for a paint
            // message, so it is up to date before restoreSelection runs.
            panel_pre_paint(panel_pre, new PaintEventArgs(panel_pre.CreateGraphics(), panel_pre.ClientRectangle));
            restoreSelection();
            setEnableMaterials();
        }

        /// <summary>
        /// Handles left clicks on the preview. Other mouse buttons are ignored.
        /// </summary>
        private void panel_pre_mouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
                return;

            // With chkDeselect unchecked, a click adds to the existing selection (it is passed as
            // right to SelectRows). With it checked, a new selection replaces the old one.
            bool cntrKey = !chkDeselect.Checked;
            // Turns the pixel position into a cell and clamps it to the last column and row. For
            // example, with elSize 20 a click at (45, 10) gives column 2, row 0, cell 2
            // (top-right), and x = 70 still gives column 2.
            int iCol = Math.Min(e.X / elSize, 2);
            int iRow = Math.Min(e.Y / elSize, 2);
            int iGlobal = iRow * 3 + iCol;

            // The centre cell toggles every flag at once. If only the centre was set, it turns
            // false, all flags then match it, newValue flips back to true and everything is
            // selected. If all were set, everything is cleared. This branch only repaints and
            // doesn't call SelectRows.
            if (iGlobal == 4)
            {
                bool newValue = !_sellectedRows[4];
                _sellectedRows[4] = newValue;
                int i = 0;
                for (; i < _sellectedRows.Length; ++i)
                    if (_sellectedRows[i] != _sellectedRows[4])
                        break;
                if (i == _sellectedRows.Length)
                    newValue = !newValue;
                for (i = 0; i < _sellectedRows.Length; ++i)
                    _sellectedRows[i] = newValue;
            }
            else
            {
                // Flips the clicked cell's flag and keeps its new value for SelectRows.
                bool newValue = _sellectedRows[iGlobal] = !_sellectedRows[iGlobal];
                List<int> rows = new List<int>();
                // In additive mode a new selection reselects every flagged cell, so earlier picks
                // are applied again. Flagged cells with no grid row are dropped by the findRow
                // check below.
                if (cntrKey)
                {
                    if (newValue)
                    {
                        for (int i = 0; i < _sellectedRows.Length; ++i)
                            if (_sellectedRows[i])
                                rows.Add(i);
                    }
                }
                // A corner with type 0 has no row of its own, so clicking it pulls in its two
                // neighbouring sides. Cell 0 (top-left) adds 3 (left) and 1 (top), cell 2 adds 1
                // and 5, cell 6 adds 3 and 7, and cell 8 adds 5 and 7.
                if (iGlobal == 0 && _cornerType[3] == 0)
                {
                    rows.Add(3);
                    rows.Add(1);
                }
                else if (iGlobal == 2 && _cornerType[2] == 0)
                {
                    rows.Add(1);
                    rows.Add(5);
                }
                else if (iGlobal == 6 && _cornerType[0] == 0)
                {
                    rows.Add(3);
                    rows.Add(7);
                }
                else if (iGlobal == 8 && _cornerType[1] == 0)
                {
                    rows.Add(5);
                    rows.Add(7);
                }
                // Keeps the clicked cell from being listed twice when additive mode already added
                // it.
                if (!rows.Contains(iGlobal))
                    rows.Add(iGlobal);

                List<EdgeRow> sel = new List<EdgeRow>();
                for (int r = 0; r < rows.Count; ++r)
                {
                    // findRow maps a preview cell to a grid row index. A negative result means the
                    // cell has no row and is skipped.
                    int iRRow = findRow(rows[r]);
                    if (iRRow >= 0)
                    {
                        DataGridViewRow grow = lVEdge.Rows[iRRow];
                        EdgeRow erow = (EdgeRow)grow.DataBoundItem;
                        // edgesGroup widens each row into its related EdgeRows, so all of them are
                        // selected together.
                        sel.AddRange(edgesGroup(erow));
                    }
                }
                SelectRows(sel, _sellectedRows[iGlobal], cntrKey);
            }

            // Runs after both branches: repaints, re-applies the flags to the grid, then restores
            // the check states.
            panel_pre_paint(panel_pre, new PaintEventArgs(panel_pre.CreateGraphics(), panel_pre.ClientRectangle));
            restoreSelection();
            restoreChecks();
        }

        // данные для собственного SimpleBoardEditor 
        public virtual fo.Edges.IEdge SimpleEdge	//NOTE access should be made from root edge find EdgeSimpleGuid
        {
			// Looks up the plain edge in the m_rootEdge tree by its fixed id. It serves as the
			// fallback when no matching edge is found, and as the template for
			// butSimpleEdge_click.
			get	{
				return m_rootEdge.find (fo.Edges.EdgeSimple.EdgeSimpleGuid);
			}
		}

        /// <summary>
        /// Exposes the edge tree root. setBoardEdgesFromCtrl passes it to _board.updateHolesEdge.
        /// </summary>
        public virtual fo.Edges.RootEdge getRootEdge
        {
            get { return m_rootEdge; }
        }

        /// <summary>
        /// Copies the name, code, comment and texture setting from the controls into _data, then
        /// returns a new SmpBoardData built from it with the size fallbacks, minimum sizes,
        /// centre-line flag and _edge applied.
        /// </summary>
        public virtual SmpBoardData getBoardData()
        {
            // A failure while reading the name is only traced, so the remaining fields are still
            // filled in.
            try
            {
                if (_comboBoxEx)
                {
                    _data.name = string.Copy(nameBoadEx.Text);
                }
                else
                {
                    _data.name = string.Copy(nameBoad.Text);
                }
            }
            catch (Exception ex)
            {
                bCAD.traceMessage(ex.Message);
            }

            _data.code = edtCode.Text;
            _data.comment = edtComment.Text;

            // Maps _textureState 0, 1 and 2 to an angle of 0.0, TEXTURECROSS or TEXTURENONE. Any
            // other state leaves textureAngle as it was.
            if (_textureState == 0)
                _data.textureAngle = 0.0;
            else if (_textureState == 1)
                _data.textureAngle = BoardObject.TEXTURECROSS;
            else if (_textureState == 2)
                _data.textureAngle = BoardObject.TEXTURENONE;

            SmpBoardData board = new SmpBoardData(_data);

            // Double.MaxValue marks a size that hasn't been set. The copy gets m_oldA/m_oldB
            // instead, while _data keeps the marker.
            if (_data.aSize == Double.MaxValue)
                board.aSize = m_oldA;
            if (_data.bSize == Double.MaxValue)
                board.bSize = m_oldB;

            // The minimum sizes are set equal to the final sizes.
            board.aMin = board.aSize;
            board.bMin = board.bSize;

            board.drawCenterLine = chkDrawCenter.Checked;
            // Uses the _edge array stored by the last getEdge call, not one read fresh from the
            // grid.
            board.edge = _edge;

            return board;
        }

        public void setEdges(fo.Edges.IEdge[] groove)
        {
            m_rootEdge.setEdges(groove);
        }

        /// <summary>
        /// Builds _edgeCount Edge values from the curEdge rows, which setEdge fills with exactly
        /// _edgeCount rows. The thickness is pushed into each edge first, so the Edge it returns
        /// reflects the current board thickness.
        /// </summary>
        public virtual Edge[] getEdge()
        {
            Edge[] res = new Edge[_edgeCount];

            for (int i = 0; i < _edgeCount; ++i)
            {
                curEdge[i].Edge.setBoardThickness(_thickness);
                res[i] = curEdge[i].Edge.getEdge();
                res[i].material_type = curEdge[i].MaterialType;
                // material_type 1 takes the board's face material and 2 its back material, so
                // those rows follow later changes to the board. Any other type keeps the row's own
                // material.
                if (res[i].material_type == 1)
                    res[i]._material = _board.FaceMaterial;
                else if (res[i].material_type == 2)
                    res[i]._material = _board.BackMaterial;
                else
                    res[i]._material = curEdge[i].Material;
            }

            return res;
        }

        // Установка картинки при загрузке данных
        void textureImage()
        {
            // Picks the texture button image from _textureState. Any value outside 0..2 shows the
            // unknown image.
            if (_textureState == 0)
                btnTexture.Image = global::CyteRel.Plugins.Furniture.Boards.Properties.Resources.TextureAlong;
            else if (_textureState == 1)
                btnTexture.Image = global::CyteRel.Plugins.Furniture.Boards.Properties.Resources.TextureCross;
            else if (_textureState == 2)
                btnTexture.Image = global::CyteRel.Plugins.Furniture.Boards.Properties.Resources.TextureNone;
             else
                btnTexture.Image = global::CyteRel.Plugins.Furniture.Boards.Properties.Resources.TextureUnknown;
        }

        // Установка картинки при изменении размера
        void setTextureAlong()
        {
            // When texture by length is off or disabled, only the image for the current state is
            // shown and the state isn't recomputed.
            if (!chkTextureByLen.Checked || !chkTextureByLen.Enabled)
            {
                textureImage();
                return;
            }

            // The front/back pair counts only while the back border button is enabled.
            bool borderLeftRight = btnBorderLeft.Checked && btnBorderRight.Checked;
            bool borderFrontBack = btnBorderFront.Checked && btnBorderBack.Checked && btnBorderBack.Enabled;

            // левый и правый бортик одновременно, или передний и задний одновременно
            if (borderLeftRight || borderFrontBack)
            {
                // Opposite borders on both sides give state 2, the same state as no texture in
                // getBoardData, but the image shown is the unknown one.
                btnTexture.Image = global::CyteRel.Plugins.Furniture.Boards.Properties.Resources.TextureUnknown;
                _textureState = 2;
                return;
            }

            // The longer side decides the grain. With a = 400 and b = 600 the texture runs across
            // (state 1). With a = 600 and b = 400, or with equal sizes, it runs along (state 0).
            if (_data.bSize > _data.aSize)
            {
                btnTexture.Image = global::CyteRel.Plugins.Furniture.Boards.Properties.Resources.TextureCross;
                _textureState = 1;
                return;
            }
            
            btnTexture.Image = global::CyteRel.Plugins.Furniture.Boards.Properties.Resources.TextureAlong;
            _textureState = 0;
        }

        /// <summary>
        /// Checks a text box when it loses focus and returns false to keep focus on it. Code and
        /// comment boxes are accepted as they are. Every other box is parsed as an arithmetic
        /// expression, and an empty box counts as 0.0.
        /// </summary>
        public virtual bool editLeave(TextBox edt)
        {
            if (object.ReferenceEquals(edt, edtCode) || object.ReferenceEquals(edt, edtComment))
                return true;

            bool ok = true;
            double d = 0.0;
            string msg = string.Empty;	// c# requires initialization
            if (string.IsNullOrEmpty(edt.Text))
            {
                edt.Text = "0.0";
            }
            string str = edt.Text;
            errorProvider.SetError(edt, string.Empty);
            ArithmeticParser p = new ArithmeticParser();
            d = p.Parse(str);
            // The four delta fields accept any parsed value, including zero and negative ones.
            // They store it in the matching _delta field and return before btnInsert is touched.
            if (object.ReferenceEquals(edt, edtDeltaBack) 
                || object.ReferenceEquals(edt, edtDeltaFront)
                || object.ReferenceEquals(edt, edtDeltaLeft)
                || object.ReferenceEquals(edt, edtDeltaRight))
            {
                if (!double.IsNaN(d))
                {
                    // Rounds half away from zero to one decimal. 2.34 gives (int)(23.4 + 0.5) =
                    // 23, so 2.3. -2.36 gives (int)(-24.1) = -24, so -2.4. Subtracting 0.5 for
                    // negatives is needed because the cast truncates toward zero.
                    if (d > 0)
                        d = (int)(d * Math.Pow(10, 1) + 0.5) / (Math.Pow(10, 1));
                    else
                        d = (int)(d * Math.Pow(10, 1) - 0.5) / (Math.Pow(10, 1));
                    
                    if (object.ReferenceEquals(edt, edtDeltaBack))
                    {
                        _deltaBack = d;
                    }
                    else if (object.ReferenceEquals(edt, edtDeltaFront))
                    {
                        _deltaFront = d;
                    }
                    else if (object.ReferenceEquals(edt, edtDeltaLeft))
                    {
                        _deltaLeft = d;
                    }
                    else if (object.ReferenceEquals(edt,edtDeltaRight))
                    {
                        _deltaRight = d;
                    }
                    edt.Text = drarebex.util.Round.round(d, 1);
                }
                else
                {
                    // A NaN result means the parser failed. Its error text is shown next to the
                    // box and focus is put back.
                    edt.SelectAll();
                    ActiveControl = edt;	//another desktop - another beep
                    msg = p.Error;
                    errorProvider.SetError(edt, msg);
                    ok = false;
                }
                return ok;
            }
            // The remaining fields must be positive. Zero, negative and unparsed (NaN) values fall
            // to the error branch because d > 0 is false for them.
            if (d != Double.NaN && d > 0)
            {
                // округление вверх до десятых долей (исключить непонятные значения)
                d = drarebex.util.Round.roundDouble(d, 1);

                // Width A must hold the horizontal corner cut-outs on its top and on its bottom.
                // For example, cnLT 50 plus cnRT 100 gives 150, and cnLB 0 plus cnRB 80 gives 80,
                // so the minimum is 150 and 120 is rejected.
                if (object.ReferenceEquals(edt, sizeA))
                {
                    double min, min1, min2;
                    min1 = _data.cnLT.Hsize + _data.cnRT.Hsize;
                    min2 = _data.cnLB.Hsize + _data.cnRB.Hsize;
                    min = Math.Max(min1, min2);
                    if (d < min)
                    {
                        edt.SelectAll();
                        ActiveControl = edt;	//another desktop - another beep
                        msg = msgGeom[4] + drarebex.util.Round.round(min, 1) + '.';
                        errorProvider.SetError(edt, msg);
                        ok = false;
                    }
                    else
                    {
                        // Keeps the corner editor and _data at the same width before the texture
                        // and the corner limits are recomputed.
                        _cornersControl.xSize = _data.aSize = d;
                        setTextureAlong();
                        _cornersControl.OnInitMax();
                        _cornersControl.UpdateEditorsErrors();
                    }
                }
                else if (object.ReferenceEquals(edt, sizeB))
                {
                    // Height B is checked the same way against the vertical cut-outs on the left
                    // and right sides.
                    double min, min1, min2;
                    min1 = _data.cnLT.Vsize + _data.cnLB.Vsize;
                    min2 = _data.cnRT.Vsize + _data.cnRB.Vsize;
                    min = Math.Max(min1, min2);
                    if (d < min)
                    {
                        edt.SelectAll();
                        ActiveControl = edt;	//another desktop - another beep
                        msg = msgGeom[4] + drarebex.util.Round.round(min, 1) + '.';
                        errorProvider.SetError(edt, msg);
                        ok = false;
                    }
                    else
                    {
                        _cornersControl.ySize = _data.bSize = d;
                        _cornersControl.OnInitMax();
                        setTextureAlong();
                        _cornersControl.UpdateEditorsErrors();
                    }
                }
            }
            else
            {
                //раньше не было edt.SelectAll(); здесь (соответствует реализации под MFC) - поддержим изменения повдением

                edt.SelectAll();
                ActiveControl = edt;	//another desktop - another beep
                msg = msgGeom[2] + "0.";
                errorProvider.SetError(edt, msg);
                ok = false;
            }
            // An accepted value is written back in its rounded one-decimal form. Positive values
            // in other boxes are only reformatted here.
            if (ok)
                edt.Text = drarebex.util.Round.round(d, 1);

            // Insert is enabled only when this check set no message, so one failed field disables
            // it until a later successful check.
            btnInsert.Enabled = string.IsNullOrEmpty(msg);

            return ok;
        }

        /// <summary>
        /// Leave handler shared by the edit boxes. It ignores senders that aren't TextBoxes and
        /// drops the result of editLeave.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        void edit_leave(object sender, EventArgs e)
        {
            TextBox edt = sender as TextBox;
            if (edt == null)
                return;
            editLeave(edt);
        }

        // Close the form onclick sive gabarits button
        void boardSizeClick(object sender, EventArgs e)
        {
            // Closes the dialog with OK and InsertState 4, so the state can be read after the
            // dialog returns.
            this.DialogResult = DialogResult.OK;
            InsertState = 4;
            this.Close();
        }

        void OnSelectBoard(object sender, EventArgs e)
        {
            // Same as the sizes button, but closes with InsertState 15.
            this.DialogResult = DialogResult.OK;
            InsertState = 15;
            this.Close();
        }

        /// <summary>
        /// Custom accessors that store handlers in the sizeEvent delegate.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public virtual event EventHandler BoardSizeClick
        {
            add
            {
                sizeEvent += value;
            }
            remove
            {
                sizeEvent -= value;
            }
        }

        /// <summary>
        /// Raises the sizes event with the form as sender, and does nothing when there are no
        /// subscribers.
        /// </summary>
        protected internal virtual void OnBoardSizeClick(EventArgs event_Renamed)
        {
            if (sizeEvent != null)
                sizeEvent(this, event_Renamed);
        }

        /// <summary>
        /// Unlike boardSizeClick, this only raises the event and leaves the form open.
        /// </summary>
        void butSetGabarit_click(object sender, EventArgs e)
        {
            OnBoardSizeClick(e);
        }


        // Добавление ребра по введеным в диалоге параметрам
		private fo.Edges.IEdge setMissingEdge(fo.Edges.IEdge parent, Edge edge)
		{
            // Creates a blank child edge for the parent, fills it from the dialog Edge, and adds
            // it both to the edge tree and to the parent's tree node. The parent's AttachedObj
            // must be a TreeNodeEdge or the cast throws.
            fo.Edges.IEdge child = parent.getEdgeForParameters();
			child.fromEdge(edge);

            parent.addEdge(child);

            fo.Edges.TreeNodeEdge tParent = (fo.Edges.TreeNodeEdge)parent.AttachedObj;
            fo.Edges.TreeNodeEdge tChild = child.getEdgeTree(true);

            tParent.Nodes.Add(tChild);
            return child;
		}

        private fo.Edges.IEdge setMissingEdge(fo.Edges.IEdge parent, fo.Edges.IEdge edge)
        {
            // Same as the overload above, but the child is a Copy of an existing edge instead of
            // one built from parameters.
            fo.Edges.IEdge child = edge.Copy();
            parent.addEdge(child);
            
            fo.Edges.TreeNodeEdge tParent = (fo.Edges.TreeNodeEdge)parent.AttachedObj;
            fo.Edges.TreeNodeEdge tChild = child.getEdgeTree(true);

            tParent.Nodes.Add(tChild);

            return child;
        }

        /// <summary>
        /// An absent or unnamed material yields null. Otherwise the row gets its own new Material
        /// instead of the one held by the Edge passed in.
        /// </summary>
        private Material getMaterial(Material material)
        {
			if (material == null || string.IsNullOrEmpty(material.m_name))
				return null;
			else return new Material(material);
		}

		public virtual fo.Edges.IEdge getBankEdgeForSet(ref Edge param)
		{
            // Finds the tree edge for param. If nothing matches, the plain edge is used. A group
            // edge is resolved to its child that matches param, and that child is created and
            // added to the tree if it isn't there, so the tree can grow here. The returned edge is
            // the instance from the tree, and setEdge copies it before use.
            fo.Edges.IEdge edge = FurUtil.findEdgeGroup(m_rootEdge, param);
            if (edge == null)
            {
                edge = SimpleEdge;
            }
			else if (edge.GroupEdge)
			{
				fo.Edges.IEdge child = FurUtil.findEdge(edge, param);
				if (child == null) {
					child = setMissingEdge(edge, param);
				}
				edge = child;
			}
            edge.setBoardThickness(_thickness);
            return edge;
        }

        public virtual fo.Edges.IEdge getBankEdgeForSet(fo.Edges.IEdge param)
        {
            // Finds the edge by its id. For a group, each rename pair [from, to] whose from name
            // matches replaces param with the tree edge named by to. Later pairs see the new name,
            // so A to B followed by B to C ends at C. A child missing from the group is added as a
            // copy.
            fo.Edges.IEdge edge = m_rootEdge.find(param.EdgeID);
            if (edge == null)
            {
                edge = SimpleEdge;
            }
            else if (edge.GroupEdge)
            {
                for (int i = 0; i < _renameItems.Count; ++i)
                {
                    IEdge from = _renameItems[i][0];
                    if (from.Name == param.Name)
                    {
                        IEdge to = _renameItems[i][1];
                        param = m_rootEdge.find(to.Name, to.getParameters());
                    }
                }
                fo.Edges.IEdge child = edge.find(param.Name, param.getParameters());
                if (child == null)
                {
                    child = setMissingEdge(edge, param);
                }
                edge = child;
            }
            edge.setBoardThickness(_thickness);
            return edge;
        }

        /// <summary>
        /// Rebuilds curEdge from param. If fewer than _edgeCount edges are passed in, the rest
        /// repeat param[0], so 4 edges with _edgeCount 6 fill slots 4 and 5 from slot 0. The padded
        /// array replaces the caller's through ref.
        /// </summary>
        public virtual void setEdge(ref Edge[] param)
        {
            bool isVertical = false;
            if (_edgeCount > param.Length)
            {
                Edge[] newParam = new Edge[_edgeCount];

                for (int i = 0; i < param.Length; ++i)
                    newParam[i] = param[i];
                for (int i = param.Length; i < _edgeCount; ++i)
                    newParam[i] = param[0];
                param = newParam;
            }

            // List change events are paused during the rebuild and then raised once through
            // ResetBindings, so the grid isn't refreshed for every row.
            curEdge.RaiseListChangedEvents = false;
            curEdge.Clear();

            int c = 0;                // current corner
            int ic = 1;               // corner index

            // Side rows and corner rows take turns. Side rows take even cornerName indices and
            // corner rows odd ones. After a side, a corner with _cornerType 0 has no row, so c
            // skips its name and the next edge is again a side. With all corner types 0, the four
            // rows are named by cornerName 0, 2, 4 and 6.
            for (int i = 0; i < _edgeCount; ++i, ++c)
            {
                if (isVertical)
                {
                    if (_cornerType[ic] == 0)
                    {
                        c++;
                    }
                    else
                    {
                        isVertical = !isVertical;
                    }
                    
                    ++ic; if (ic == 4) ic = 0;
                }
                else
                {
                    isVertical = !isVertical;
                }
                fo.Edges.IEdge edge = getBankEdgeForSet(ref param[i]);

                EdgeRow row = new EdgeRow(edge.Copy(), cornerName[c]);
                // An edge that doesn't fit the current thickness is replaced by the plain edge,
                // while the rotation and material from param are still applied to the row.
                if (!row.Edge.isSuitableForThickness(_thickness))
                {
                    edge = SimpleEdge;
                    row.Edge = edge.Copy();
                }

                row.Edge.Rotated = param[i].rotate;
                
                row.Material = getMaterial(param[i]._material);
                row.MaterialType = param[i].material_type;

                curEdge.Add(row);
            }
            
            curEdge.RaiseListChangedEvents = true;
            curEdge.ResetBindings();
            lVEdge.CurrentRow.Selected = false;
		}

        /// <summary>
        /// Saves the current edges and board data, then resets every edge to the plain edge's
        /// parameters while keeping each edge's material and material type. It reloads the grid and
        /// disables the button, since all edges are now plain.
        /// </summary>
        void butSimpleEdge_click(object sender, EventArgs e)
        {
            _edge = getEdge();
            _smpData = new SmpBoardData(getBoardData());

            Edge param = SimpleEdge.getEdge();
            for (int i = 0; i < _edge.Length; ++i)
            {
                param._material = _edge[i]._material;
                param.material_type = _edge[i].material_type;
                _edge[i] = new Edge(param);
                
                _edge[i]._material = (param._material != null)
                                     ? new Material(param._material)
                                     : null;
                _edge[i].material_type = param.material_type;
            }
            setEdge(ref _edge);

            butSimpleEdge.Enabled = false;
        }

		/// <summary>
		/// Takes the material from the selector, or the board's face or back material when that
		/// option is chosen (types 1 and 2, which getEdge later resolves from _board). It then tags
		/// the material with its type and applies it to the selected rows.
		/// </summary>
		private void selEdgeMat_matChangeEvent(object sender, System.EventArgs e)
		{
            m_selMaterial = selEdgeMat.getMaterial();
            int matType = 0;
            if (selEdgeMat.FaceSelected)
            {
                m_selMaterial = faceMaterial;
                m_selMaterial = _data.materialFace;
                matType = 1;
            }
            else if (selEdgeMat.BackSelected)
            {
                m_selMaterial = backMaterial;
                m_selMaterial = _data.materialBack;
                matType = 2;
            }
            if (m_selMaterial != null)
            {
                m_selMaterial._type = matType;
            }
            assignMaterials(matType);
		}

        /// <summary>
        /// The selected grid row indexes are used directly as curEdge indexes, which relies on the
        /// grid being bound to curEdge in the same order. Every selected row gets the same Material
        /// instance.
        /// </summary>
        void assignMaterials(int matType)
        {
            DataGridViewSelectedRowCollection sel = lVEdge.SelectedRows;
            if (sel == null || sel.Count == 0)
                return;

            foreach (DataGridViewRow row in sel)
            {
                curEdge[row.Index].Material = m_selMaterial;
                curEdge[row.Index].MaterialType = matType;
            }
            lVEdge.Refresh();
        }

        /// <summary>
        /// Used by canLeaveFromUserCtrl: a board needs a core material.
        /// </summary>
        public virtual bool isMaterialOK()
        {
            return _data.materialCore != null;
        }

        /// <summary>
        /// Used by canLeaveFromUserCtrl: a board needs a positive thickness.
        /// </summary>
        public virtual bool isThicknessOK()
        {
            return _data.thickness > 0;
        }

        /// <summary>
        /// Returns 1 to go on, 0 to stay in the dialog, or -1 after the tool has been stopped. A
        /// focused TextBox is only checked through editLeave and returns right away, so the
        /// material and thickness check runs only when no text box has focus.
        /// </summary>
        [System.ComponentModel.Browsable(false)] 
        public virtual int canLeaveFromUserCtrl()
        {
            Control ctrl = this.ActiveControl;

            if (ctrl is TextBox)
            {
                if (!editLeave((TextBox)ctrl))
                {
                    this.Focus();
                    return 0;
                }
                return 1;
            }

            if (!isMaterialOK() || !isThicknessOK())
            {
                // OK keeps the user in the dialog to fix the data. Cancel stops the tool.
                DialogResult ret = MessageBox.Show(this, foStrings.ID_WRONG_MAT, foStrings.IDS_ERROR, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);

                if (ret == DialogResult.OK)
                {
                    this.Focus();
                    return 0;
                }

                _ctxt.StopTool();
                GC.Collect();
                return -1;
            }

            return 1;
        }

        /// <summary>
        /// True when every edge is plain, which includes an empty array.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        private bool isAllSimpleEdge(Edge[] edge)
        {
            for (int i = 0; i < edge.Length; ++i)
            {
                if (!edge[i].isSimpleEdge())
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Two null arrays count as equal and one null array as unequal. Otherwise the arrays must
        /// have the same length and be equal element by element.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        private bool isEdgesEqual(Edge[] edge, Edge[] edgeNew)
        {
            if ((edge == null) != (edgeNew == null))
                return false;
            if (edge == null)
                return true;

            if (edge.Length != edgeNew.Length)
                return false;
            for (int i = 0; i < edge.Length; ++i)
            {
                if (!edge[i].Equals(edgeNew[i]))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Reads the edges from the grid, sets the simple flag and segment fields in _smpData, and
        /// hands the edges to _board. The first edge stays first and the rest are reversed, so [e0,
        /// e1, e2, e3] becomes [e0, e3, e2, e1]. The board's holes and milling are then updated to
        /// match.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        private void setBoardEdgesFromCtrl()
        {
            _edge = getEdge();

            bool allSimple = isAllSimpleEdge(_edge);
            butSimpleEdge.Enabled = !allSimple;

            _smpData.simple = allSimple;
            _smpData.edgeSeg = 6;
            _smpData.serNum = -1;
            Edge [] edgeNew = new Edge[_edge.Length];
            edgeNew[0] = _edge[0];
            int k = _edge.Length-1;
            for (int i = 1; i < _edge.Length; ++i)
            {
                edgeNew[k] = _edge[i];
                --k;
            }
            _board.setEdges(edgeNew);

            _board.updateHolesEdge(getRootEdge);
            _board.updateFormMillingEdge();
        }

		#endregion

		#region ---------Handlers---------

        /// <summary>
        /// Converts the board to a FigBoard. It first checks the focused input, then pushes the
        /// edges and segment data into _board and stops on a material error. The conversion itself
        /// runs only while editing, after the user confirms the data loss, answers any size warning
        /// and passes checkBoard.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
		private void btnConvertToFigBoard_click(object sender, System.EventArgs e)
		{
            if (canLeaveFromUserCtrl() != 1)
                return;

            _edge = getEdge();
            setEdgeData();
            _smpData.setSegmentQty(_segm);

            setBoardEdgesFromCtrl();
			
            _board.setSmpBoardData (_smpData);

            string msg = fo.BoardUtil.getMaterialErrorString(_board);
            if (!string.IsNullOrEmpty(msg))
            {
                MessageBox.Show(this, msg, foStrings.IDS_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                bCAD.traceMessage(msg);
                return;
            }

			if (isEdit)
            {
				DialogResult yesno = MessageBox.Show (this, foStrings.ID_W_NONREVERSIBLE_DATA_LOSS, foStrings.ID_CAP_CONVERT_SMPBOARD_TO_FIG, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
				if (yesno == DialogResult.No) {
					return;
				}
                msg = fo.BoardUtil.getMaterialGabaritErrorString(_board);
                if (!string.IsNullOrEmpty(msg))
                {
                    yesno = MessageBox.Show(this, msg, foStrings.IDS_ERROR, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (yesno == DialogResult.No)
                        return;
                }
                if (!checkBoard())
                {
                    bCAD.traceMessage(foStrings.IDS_CORNER_ERROR);
                    return;
                }
				
				FigBoard board = _board.ConvertToFigBoard();
				board.setContour(board.getContour());
				board.ObjectColor = btnColor.ColorNumber;
				
				// Keeps the base points already stored on the object, and creates new ones only
				// when the test fails.
				board.basePoints = bCAD.getObjectVertices (_board.ObjID, StdGuids.BoardBasepointsGuid);
				if (!board.TestBasePoints())	//	no basepoints yet
					board.iniBasePoints(true);	//	silent mode
                board.updateBoard(true);

                // The original object is deleted once the converted board has been updated.
                bCAD.deleteObject(_board.ObjID);

                if (m_boardID == null || m_boardID.Count == 0)
                    bCAD.fixState(0);

                m_changeBoard = true;
                
                if (m_boardID == null || m_boardID.Count == 0)
                {
                    DialogResult = DialogResult.OK;
                    if (_comboBoxEx)
                    {
                        nameBoadEx.addString();
                    }
                }
                else
                {

                    // The original id is already handled, so only the other boards are left. Each
                    // one takes the same FigBoard: its base points are read, its object is
                    // deleted, and the board is updated under its id.
                    m_boardID.Remove(_board.ObjID);
                    for (int i = 0; i < m_boardID.Count; ++i)
                    {
                        board.basePoints = bCAD.getObjectVertices(m_boardID[i], StdGuids.BoardBasepointsGuid);
                        if (!board.TestBasePoints())	//	no basepoints yet
                        {
                            board.iniBasePoints(true);	//	silent mode
                            board.updateBoard(true);
                            bCAD.objectMark(board.ObjID);
                        }

                        bCAD.deleteObject(m_boardID[i]);
                        board.ObjID = m_boardID[i];
                        board.updateBoard(true);
                    }

                    bCAD.fixState(0);
                    DialogResult = DialogResult.OK;
                }
			}
		}
 
		#endregion

        /// <summary>
        /// Fills the code box with the next automatic code, then advances the counter. A prefix
        /// type other than the two handled throws. The counter wraps to 1 once it passes
        /// MaxCodeIndex: with a maximum of 999, index 999 is used, goes to 1000, and is reset to 1.
        /// </summary>
        private void butNextCode_click(object sender, EventArgs e)
        {
            if (m_autoCodeParam==null)
                return;
            string prefix;
            if (m_autoCodeParam.codePrefixType == CodePrefixTypeEnum.Identical)
                prefix = m_autoCodeParam.prefixIdentical;
            else if (m_autoCodeParam.codePrefixType == CodePrefixTypeEnum.SeparateByDetail)
                prefix = m_autoCodeParam.prefixSmpBoard;
            else
                throw new ApplicationException();

            edtCode.Text = prefix + m_autoCodeParam.getStringCodeRepresentation(m_autoCodeParam.firstIndex);
            m_autoCodeParam.firstIndex++;
            if (m_autoCodeParam.MaxCodeIndex < m_autoCodeParam.firstIndex)
                m_autoCodeParam.firstIndex = 1;
        }
	}
}
