/*
 * Event handlers and helpers of the simple board dialog that move data between its controls, the
 * board data object and the drawing. setEdgeData is the central step: it reads the board data from
 * the controls, passes it to _board and rebuilds the _edge array so that each side, and each
 * corner with a nonzero state, has its own edge. OnSaveData, the save-to-file button and the
 * insert button all call setEdgeData after reading the edges with getEdge and before writing them
 * back to the board. Insert either updates the boards being edited in the drawing, or prepares a
 * new board, sets InsertState to 1, 2 or 3 and closes. The edge grid keeps per-row selections and
 * marks in fixed slot arrays, whose mapping to grid rows depends on which entries of _cornerType
 * are nonzero.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using System.Collections.Generic;
using CyteRel.bCAD4;
using drarebex.sys;
using drarebex.geom;
using AutoCode;
using InsBoard;

using fo;
using fo.Edges;
using drarebex.geom.g3D;
using drarebex.util.editor;

namespace CyteRel.Plugins.Furniture.Boards
{
    public partial class SimpleBoardForm : System.Windows.Forms.Form  
    {
        #region setEdgeData
        /// <summary>
        /// Re-reads the board data from the controls and rebuilds _edge to match the new corners.
        /// For the corners in the order RB, RT, LT, LB, the array holds one side edge, followed by
        /// a corner edge when that corner's ObjState is nonzero. Its length is therefore 4 plus the
        /// number of such corners. The old and new state of each corner decide whether its edge
        /// entry is copied, dropped, inserted or replaced. Nothing is rebuilt when _edge is null or
        /// has fewer than four entries.
        /// </summary>
        private void setEdgeData()
        {
            // A copy is taken so that the old corners survive the reassignment of _smpData two
            // steps below.
            SmpBoardData tmpBoardData = new SmpBoardData(_smpData);
            Corner[] oldCorner = new Corner[4];
            oldCorner[0] = new Corner(tmpBoardData.cnRB);
            oldCorner[1] = new Corner(tmpBoardData.cnRT);
            oldCorner[2] = new Corner(tmpBoardData.cnLT);
            oldCorner[3] = new Corner(tmpBoardData.cnLB);
            _smpData = new SmpBoardData(getBoardData());

            if (_board != null)
            {
                // _board receives the new data before the edges are rebuilt; a null _board is
                // simply skipped here.
                _board.setSmpBoardData(_smpData);
            } // End if

            Corner[] tmpCorner = new Corner[4];
            tmpCorner[0] = new Corner(_smpData.cnRB);
            tmpCorner[1] = new Corner(_smpData.cnRT);
            tmpCorner[2] = new Corner(_smpData.cnLT);
            tmpCorner[3] = new Corner(_smpData.cnLB);
            // cornerState is rotated one place to [LB, RB, RT, LT], so index 0 holds the last
            // corner. setCornerType gets this order, and the same array is refilled later in RB,
            // RT, LT, LB order.
            int[] cornerState = new int[4];
            cornerState[0] = tmpCorner[3].ObjState;
            for (int i = 0; i < cornerState.Length - 1; i++)
                cornerState[i + 1] = tmpCorner[i].ObjState;

            setBoardSize(_smpData.aSize, _smpData.bSize, _smpData.thickness);
            setCornerType(cornerState);
            if ((_edge != null) && (_edge.Length > 3))
            {
                // Example: with only RB and LT nonzero, edgeQty is 4 + 2 = 6, laid out as side, RB
                // corner, side, side, LT corner, side.
                int edgeQty = 4;
                int i;
                for (i = 0; i < cornerState.Length; i++)
                {
                    if (cornerState[i] != 0)
                        edgeQty++;
                }
                // Template used for a corner edge that is new, or whose corner changed to a
                // different nonzero state.
                Edge simpEdge = SimpleEdge.getEdge();
                Edge[] newEdge = new Edge[edgeQty];
                int newEdgeIndex = 0;
                int edgeIndex = 0;
                // newEdgeIndex walks the new layout and edgeIndex walks the old one. The two drift
                // apart each time a corner edge is added or dropped.
                for (i = 0; i < 4; i++)
                {
                    newEdge[newEdgeIndex] = new Edge(_edge[edgeIndex]);
                    newEdgeIndex++;
                    edgeIndex++;
                    // Same corner or same state: the old corner edge, if there is one, is carried
                    // over unchanged.
                    if ((tmpCorner[i].equals(oldCorner[i]))
                      || (tmpCorner[i].ObjState == oldCorner[i].ObjState))
                    {
                        if (tmpCorner[i].ObjState != 0)
                        {
                            newEdge[newEdgeIndex] = new Edge(_edge[edgeIndex]);
                            newEdgeIndex++;
                            edgeIndex++;
                        } // End if
                    }
                    else if ((tmpCorner[i].ObjState != 0) && (oldCorner[i].ObjState == 0))
                    {
                        newEdge[newEdgeIndex] = new Edge(simpEdge);
                        if (newEdge[newEdgeIndex]._material == null)
                            if (newEdgeIndex > 0)
                                newEdge[newEdgeIndex]._material = newEdge[newEdgeIndex - 1]._material;
                        newEdgeIndex++;
                    }
                    else if ((oldCorner[i].ObjState != 0) && (tmpCorner[i].ObjState == 0))
                    {
                        edgeIndex++;
                    }
                    else
                    {
                        // Both states are nonzero but differ: the old corner edge is consumed and
                        // replaced by a fresh simple edge, with the same material fallback.
                        newEdge[newEdgeIndex] = new Edge(simpEdge);
                        if (newEdge[newEdgeIndex]._material == null)
                            if (newEdgeIndex > 0)
                                newEdge[newEdgeIndex]._material = newEdge[newEdgeIndex - 1]._material;
                        newEdgeIndex++;
                        edgeIndex++;
                    }
                } // End for

                // Positions in newEdge: e1, e2, e4 and e6 are the sides before RB, RT, LT and LB,
                // and k, e3, e5 and e7 are the corner edges of those corners. An absent corner
                // leaves its index at 0, pointing at e1, but every access below is guarded by that
                // corner's state.
                newEdgeIndex = 0;
                int k = 0;
                int e1 = 0;
                int e2 = 0;
                int e3 = 0;
                int e4 = 0;
                int e5 = 0;
                int e6 = 0;
                int e7 = 0;
                e1 = newEdgeIndex;
                newEdgeIndex++;
                // These assignments refill cornerState in RB, RT, LT, LB order, so from here on
                // index 0 is RB rather than LB.
                if ((cornerState[0] = tmpCorner[0].ObjState) != 0)
                {
                    k = newEdgeIndex;
                    newEdgeIndex++;
                }

                e2 = newEdgeIndex;
                newEdgeIndex++;
                if ((cornerState[1] = tmpCorner[1].ObjState) != 0)
                {
                    e3 = newEdgeIndex;
                    newEdgeIndex++;
                }

                e4 = newEdgeIndex;
                newEdgeIndex++;
                if ((cornerState[2] = tmpCorner[2].ObjState) != 0)
                {
                    e5 = newEdgeIndex;
                    newEdgeIndex++;
                }

                e6 = newEdgeIndex;
                newEdgeIndex++;
                if ((cornerState[3] = tmpCorner[3].ObjState) != 0)
                    e7 = newEdgeIndex;

                // A corner of state 1 with a simple edge copies that edge to its two neighbouring
                // sides. The copying continues around the ring through each adjacent corner of
                // state 1, first one way and then the other, and the ring wraps from e7 to e1.
                // Example: RB and RT at 1, the others 0, and a simple RB edge: e1, e2, e3 and e4
                // become copies of it, and the second pass stops because LB is not 1.
                if ((cornerState[0] == 1) && (newEdge[k].isSimpleEdge()))
                {
                    newEdge[e1] = new Edge(newEdge[k]);
                    newEdge[e2] = new Edge(newEdge[k]);
                    if (cornerState[1] == 1)
                    {
                        newEdge[e3] = new Edge(newEdge[k]);
                        newEdge[e4] = new Edge(newEdge[k]);
                        if (cornerState[2] == 1)
                        {
                            newEdge[e5] = new Edge(newEdge[k]);
                            newEdge[e6] = new Edge(newEdge[k]);
                            if (cornerState[3] == 1)
                                newEdge[e7] = new Edge(newEdge[k]);
                        }
                    }

                    if (cornerState[3] == 1)
                    {
                        newEdge[e7] = new Edge(newEdge[k]);
                        newEdge[e6] = new Edge(newEdge[k]);
                        if (cornerState[2] == 1)
                        {
                            newEdge[e5] = new Edge(newEdge[k]);
                            newEdge[e4] = new Edge(newEdge[k]);
                            if (cornerState[1] == 1)
                                newEdge[e3] = new Edge(newEdge[k]);
                        }
                    }
                }

                // The four blocks run for RB, RT, LT and LB in turn, so a later simple corner
                // overwrites what an earlier one spread. newEdge[e3] may itself already be a copy
                // made by the RB block.
                if ((cornerState[1] == 1) && (newEdge[e3].isSimpleEdge()))
                {
                    newEdge[e4] = new Edge(newEdge[e3]);
                    newEdge[e2] = new Edge(newEdge[e3]);
                    if (cornerState[2] == 1)
                    {
                        newEdge[e5] = new Edge(newEdge[e3]);
                        newEdge[e6] = new Edge(newEdge[e3]);
                        if (cornerState[3] == 1)
                        {
                            newEdge[e7] = new Edge(newEdge[e3]);
                            newEdge[e1] = new Edge(newEdge[e3]);
                            if (cornerState[0] == 1)
                                newEdge[k] = new Edge(newEdge[e3]);
                        }
                    }

                    if (cornerState[0] == 1)
                    {
                        newEdge[k] = new Edge(newEdge[e3]);
                        newEdge[e1] = new Edge(newEdge[e3]);
                        if (cornerState[3] == 1)
                        {
                            newEdge[e7] = new Edge(newEdge[e3]);
                            newEdge[e6] = new Edge(newEdge[e3]);
                            if (cornerState[2] == 1)
                                newEdge[e5] = new Edge(newEdge[e3]);
                        }
                    }

                }

                if ((cornerState[2] == 1) && (newEdge[e5].isSimpleEdge()))
                {
                    newEdge[e4] = new Edge(newEdge[e5]);
                    newEdge[e6] = new Edge(newEdge[e5]);
                    if (cornerState[3] == 1)
                    {
                        newEdge[e7] = new Edge(newEdge[e5]);
                        newEdge[e1] = new Edge(newEdge[e5]);
                        if (cornerState[0] == 1)
                        {
                            newEdge[k] = new Edge(newEdge[e5]);
                            newEdge[e2] = new Edge(newEdge[e5]);
                            if (cornerState[1] == 1)
                                newEdge[e3] = new Edge(newEdge[e5]);
                        }
                    }
                    if (cornerState[1] == 1)
                    {
                        newEdge[e3] = new Edge(newEdge[e5]);
                        newEdge[e2] = new Edge(newEdge[e5]);
                        if (cornerState[0] == 1)
                        {
                            newEdge[k] = new Edge(newEdge[e5]);
                            newEdge[e1] = new Edge(newEdge[e5]);
                            if (cornerState[3] == 1)
                                newEdge[e7] = new Edge(newEdge[e5]);
                        }
                    }
                }

                if ((cornerState[3] == 1) && (newEdge[e7].isSimpleEdge()))
                {
                    newEdge[e6] = new Edge(newEdge[e7]);
                    newEdge[e1] = new Edge(newEdge[e7]);
                    if (cornerState[0] == 1)
                    {
                        newEdge[k] = new Edge(newEdge[e7]);
                        newEdge[e2] = new Edge(newEdge[e7]);
                        if (cornerState[1] == 1)
                        {
                            newEdge[e3] = new Edge(newEdge[e7]);
                            newEdge[e4] = new Edge(newEdge[e7]);
                            if (cornerState[2] == 1)
                                newEdge[e5] = new Edge(newEdge[e7]);
                        }
                    }
                    if (cornerState[2] == 1)
                    {
                        newEdge[e5] = new Edge(newEdge[e7]);
                        newEdge[e4] = new Edge(newEdge[e7]);
                        if (cornerState[1] == 1)
                        {
                            newEdge[e3] = new Edge(newEdge[e7]);
                            newEdge[e2] = new Edge(newEdge[e7]);
                            if (cornerState[0] == 1)
                                newEdge[k] = new Edge(newEdge[e7]);
                        }
                    }
                }
                // setEdge takes the array by ref, so _edge ends up as whatever array setEdge
                // leaves in newEdge.
                setEdge(ref newEdge);
                _edge = newEdge;
            } // End if
        }
        #endregion setEdgeData

        #region ControlEvents

        /// <summary>
        /// Edits the auto-code parameters in a modal dialog, whose prefix file lies in the user
        /// data folder. m_autoCodeParam is replaced only on OK, so Cancel keeps the current
        /// parameters.
        /// </summary>
        private void butCodeParam_click(object sender, System.EventArgs e)
        {
            var prfpath = baseDir.getUserDataDir();
            string pref_file_name = prfpath + "AutoNumPref.dat";

            ConstCodePartForm frm = new ConstCodePartForm();
            frm.setPrefixFileName(pref_file_name);
            frm.setAutoCodeParam(m_autoCodeParam);

            fo.util.Utils.setModalFormLocation(frm, this);
            if (frm.ShowDialog(this) == DialogResult.OK)
            {
                m_autoCodeParam = frm.getAutoCodeParam;
            } // End if
        }

        #region ButtonSave
        /// <summary>
        /// Saves the board to a file that the user chooses. The steps follow OnSaveData, with two
        /// additions. getEdge runs a second time, after setEdgeData has rebuilt and set the edges,
        /// so the controls are read again before setBoardEdgesFromCtrl. The colour from btnColor is
        /// also applied.
        /// </summary>
        [Browsable(false)]
        private void butSave_click(object sender, System.EventArgs e)
        {
            _edge = getEdge();
            setEdgeData();
            _smpData.setSegmentQty(_segm);
            _edge = getEdge();
            setBoardEdgesFromCtrl();
            _board.ObjectColor = ((bCAD_Controls.ColorNumberButton)(btnColor)).ColorNumber;
            _board.setSmpBoardData(_smpData);
            // A board that fails checkBoard is not written; only a trace message with the corner
            // error is shown.
            if (!checkBoard())
            {
                bCAD.traceMessage((string)foStrings.IDS_CORNER_ERROR);
                return;
            } // End if

            string filename = _smpData.name;
            var prfpath = baseDir.getUserDataDir();

            // Files are kept in the Save subfolder of the user data directory, and the board name
            // is offered as the default file name.
            string path = prfpath + @"Save\";

            FileSelector fs = new FileSelector(filename, path, "", 7, false);
            string file = fs.SelectFile();
            // The form is activated again after the file dialog. This can run OnActivated, which
            // reloads the name, code and comment fields from _board.
            Activate();
            // An empty result means that no file was chosen.
            if (string.IsNullOrEmpty(file))
                return;
            SupportClass.File strm = null;
            // A write error is shown. The stream is still flushed and closed when it was opened.
            try
            {
                strm = SupportClass.File.Create(file);
                strm.WriteBytes(_board.writeData());
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, foStrings.IDS_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                if (null != strm)
                {
                    strm.Flush();
                    strm.Close();
                    strm = null;
                }
            }
        } // End butSave_click
        #endregion ButtonSave

        #region ButtonRead
        /// <summary>
        /// Loads a board from a file in the same Save folder. When readData accepts the bytes, the
        /// whole form is refilled from _board. A rejected file and any exception while reading both
        /// show the same error message.
        /// </summary>
        [Browsable(false)]
        private void butRead_click(object sender, System.EventArgs e)
        {
            string edtFile = string.Empty;
            var prfpath = baseDir.getUserDataDir();
            string path = prfpath + @"Save\";

            FileSelector fs = new FileSelector(edtFile, path, "", 7, true);
            string file = fs.SelectFile();
            Activate();
            if (string.IsNullOrEmpty(file))
                return;
            SupportClass.File strm = null;
            try
            {
                strm = SupportClass.File.OpenRead(file);
                // The file is read whole, with its length cast to int.
                if (_board.readData(strm.ReadBytes((int)strm.Length)))
                {
                    // The setting is read before chkFavorite is unchecked. OnFavoriteChanged, when
                    // bound to that box, writes the box's state straight back to the setting, so
                    // reading later would return false. The box stays unchecked while setEditBoard
                    // refills the form and then gets the stored value back.
                    bool useFavorites = BoardsSettings.Default.SmpBoardUseFavorites;

                    chkFavorite.Checked = false;
                    setEditBoard(_board, true);
                    chkFavorite.Checked = useFavorites;
                }
                else
                {
                    MessageBox.Show(this, foStrings.IDS_ERROR1, foStrings.IDS_ERROR,
                       MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            catch (Exception)
            {
                MessageBox.Show(this, foStrings.IDS_ERROR1, foStrings.IDS_ERROR,
                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                if (strm != null)
                    strm.Close();
                strm = null;
            }
        }
        #endregion ButtonRead

        #region ButtonCancel
        /// <summary>
        /// Setting Cancel before closing makes OnFormClosing skip writeData.
        /// </summary>
        private void btnCancel_click(object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
        #endregion ButtonCancel

        #region Activate and Deactivate
        /// <summary>
        /// Each time the form becomes active, refreshes the name, code and comment fields from
        /// _board and sets the favorites icon from the stored setting. chkFavorite is unchecked
        /// first. It is checked again from the setting only when the extended name box is in use;
        /// otherwise it stays unchecked, and OnDeactivate later stores that state.
        /// </summary>
        [Browsable(false)]
        protected override void OnActivated(EventArgs e)
        {
            bool useFavorites = BoardsSettings.Default.SmpBoardUseFavorites;

            chkFavorite.Checked = false;

            if (_board != null)
            {
                if (_comboBoxEx)
                {
                    // string.Copy gives the control its own string instance.
                    this.nameBoadEx.Text = string.Copy(_board.Name);
                    this.nameBoadEx.SelectedText = "";
                }
                else
                {
                    this.nameBoad.Text = string.Copy(_board.Name);
                    this.nameBoad.SelectedText = "";
                } // End if

                this.edtCode.Text = _board.Code;
                this.edtComment.Text = _board.Comment;
            }
            chkFavorite.Image = useFavorites ? Properties.Resources.Favorites_x16 : Properties.Resources.NoFavorites_x16;

            if (_comboBoxEx)
            {
                // The drop-down of the extended box is emptied only on the first activation, after
                // which firsTime is cleared.
                if (nameBoadEx.firsTime)
                {
                    this.nameBoadEx.emptyDropDown();
                    nameBoadEx.firsTime = false;
                }

                chkFavorite.Checked = useFavorites;
                this.nameBoadEx.IsActivated();

                // use for redraw
                this.nameBoadEx.Visible = true;
            }
        }

        /// <summary>
        /// Counterpart of OnActivated. Each time the form loses activation, it writes the name,
        /// code and comment fields back to _board and saves the favorites state in the settings.
        /// </summary>
        [Browsable(false)]
        private void OnDeactivate(object sender, System.EventArgs e)
        {
            if (_board != null)
            {
                if (_comboBoxEx)
                    _board.Name = string.Copy(this.nameBoadEx.Text);
                else
                    _board.Name = string.Copy(this.nameBoad.Text);

                _board.Code = this.edtCode.Text;
                _board.Comment = this.edtComment.Text;
            } // End if
            BoardsSettings.Default.SmpBoardUseFavorites = chkFavorite.Checked;
            BoardsSettings.Default.Save();
        }

        /// <summary>
        /// Moves all control data into _board in the order the steps need. Edges are read first, so
        /// that setEdgeData can rebuild them against the new corners. The segment count then goes
        /// onto the new _smpData that setEdgeData created. Only after that are the control edges
        /// and the data applied to _board, which must not be null here.
        /// </summary>
        [Browsable(false)]
        public void OnSaveData()
        {
            _edge = getEdge();
            setEdgeData();
            _smpData.setSegmentQty(_segm);
            this.setBoardEdgesFromCtrl();
            _board.setSmpBoardData(_smpData);
        }

        /// <summary>
        /// Asks whether the holes listed in _board._holeList may be deleted, and returns true at
        /// once when the list is null or empty. On OK, each listed hole is removed from
        /// _board._holes, and the array becomes null when none remain; on Cancel the holes stay.
        /// The list is cleared in both cases, and the result tells whether the user agreed.
        /// </summary>
        private bool ClearHoles()
        {
            if (_board._holeList == null || _board._holeList.Count == 0)
                return true;

            List<BoardHole> listTemp = _board._holeList;
            // The message lists each hole by m_name between two fixed texts.
            string boldMsg = BoardStrings.NotValidHoles + "\r\n\r\n";
            for (int i = 0; i < listTemp.Count; ++i)
            {
                BoardHole hh = listTemp[i];
                boldMsg += hh.m_name + "\r\n\r\n";
            }
            boldMsg += BoardStrings.DeleteHoles + "\r\n\r\n";

            DialogResult dlgRes = MessageBox.Show(this,
                boldMsg,
                foStrings.IDS_ERROR, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);

            if (dlgRes == DialogResult.OK)
            {
                List<BoardHole> aHoles = new List<BoardHole>();
                aHoles.AddRange(_board._holes);
                for (int i = 0; i < listTemp.Count; ++i)
                {
                    BoardHole h1 = listTemp[i];
                    // Remove deletes only the first matching entry for each listed hole.
                    aHoles.Remove(h1);
                }

                if (aHoles.Count > 0)
                    _board._holes = aHoles.ToArray();
                else
                    _board._holes = null;
            }
            _board._holeList.Clear();
            return dlgRes == DialogResult.OK;
        }

        private bool ClearMilling()
        {
            return true;
        }

        #region btnInsert_click
        /// <summary>
        /// Applies the form to the drawing. canLeaveFromUserCtrl must return 1, and any material
        /// error stops the action. In edit mode the board, and each other id in m_boardID, is
        /// updated in place, and the dialog closes with InsertState 0. For a new board, either a
        /// border board is prepared (InsertState 2 or 3), or a temporary board is created and an
        /// EditorInsertBoard is set up for placing it (InsertState 1).
        /// </summary>
        [Browsable(false)]
        private void btnInsert_click(object sender, System.EventArgs e)
        {
            if (canLeaveFromUserCtrl() != 1)
                return;

            ChangeCodeNameSettings.Default.Save();
            
            OnSaveData();

            string s = BoardUtil.getMaterialErrorString(_board);
            if (!string.IsNullOrEmpty(s))
            {
                MessageBox.Show(this, s, foStrings.IDS_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (isEdit)
            {
                // In edit mode, the warning from getMaterialGabaritErrorString can be overridden
                // with Yes; No leaves the dialog open.
                string s2 = BoardUtil.getMaterialGabaritErrorString(_board);
                if (!string.IsNullOrEmpty(s2))
                {
                    if (MessageBox.Show(this, s2, foStrings.IDS_ERROR, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        return;
                }

                if (!checkBoard())
                {
                    bCAD.traceMessage((string)foStrings.IDS_CORNER_ERROR);
                    return;
                } // End if

                // Base points are fetched from the drawing object before the update. The id after
                // updateBoard is read separately as newBoardID, and that is the id kept in
                // m_boardID.
                _board.basePoints = bCAD.getObjectVertices(_board.ObjID, StdGuids.BoardBasepointsGuid);
                int bID = (int)_board.ObjID;
                int editedID = bID;

                _board.ObjectColor = ((bCAD_Controls.ColorNumberButton)(btnColor)).ColorNumber;
                
                _board.updateBoard(true, true);
                int newBoardID = (int)_board.ObjID;
                // m_changeBoard and InsertState 0 mark that existing boards were changed rather
                // than a new one inserted.
                m_changeBoard = true;
                InsertState = 0;
                DialogResult = System.Windows.Forms.DialogResult.OK;

                // The same panel data are applied to every other selected object. editedID skips
                // the object that was already updated, and boardID collects the object ids as they
                // stand after each update.
                if ((null != m_boardID) && (m_boardID.Count > 0))
                {
                    List<int> boardID = new List<int>();
                    boardID.Add(newBoardID);

                    for (int p = 0; p < m_boardID.Count; p++)
                    {
                        if (m_boardID[p] != editedID)
                        {
                            // _board is reused for each other id: ObjID, base points and colour
                            // are reassigned before updateBoard writes the panel data to that
                            // object.
                            _board.ObjID = m_boardID[p];
                            _board.basePoints = bCAD.getObjectVertices((int)m_boardID[p], StdGuids.BoardBasepointsGuid);
                            _board.ObjectColor = ((bCAD_Controls.ColorNumberButton)(btnColor)).ColorNumber;

                            bID = (int)_board.ObjID;

                            _board.updateBoard(true, true);
                            boardID.Add((int)_board.ObjID);
                        }
                    } // End for

                    m_boardID = boardID;
                }
                // One more undo step is counted, and the redo count is reset.
                _undoSteps++;
                _redoSteps = 0;

                bCAD.fixState(0);
                this.Close();
                return;
            } // End if

            // New board: the colour is taken from btnColor, and the layer named by IDS_3D_PAN is
            // created and made current before either insert path runs.
            _board.ObjectColor = ((bCAD_Controls.ColorNumberButton)(btnColor)).ColorNumber;
            createLayer();

            int borderState = getBorderState();
            // Bits 1 and 2 of getBorderState select the border path. With both set, the Back and
            // Front case, InsertState is 3; with only one set, it is 2. The board gets the view
            // transform when getByView is true, and an identity Tform otherwise.
            if (((borderState & 1) > 0) || ((borderState & 2) > 0))
            {
                // Create 3D-board with rotation in viewport
                brdInsertData = new InsBoard.Board(_ctxt);

                if (getByView())
                {
                    brdInsertData.bCAD_Tform = bCAD.getViewTform();
                }
                else
                {
                    brdInsertData.bCAD_Tform = new Tform();
                }
                if (((borderState & 1) > 0) && ((borderState & 2) > 0))
                {
                    // Back and Front
                    InsertState = 3;
                }
                else
                {
                    InsertState = 2;
                }
                DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                // Plain insert: the size warning and checkBoard run only here, not on the border
                // path.
                string s3 = BoardUtil.getMaterialGabaritErrorString(_board);
                if (!string.IsNullOrEmpty(s3))
                {
                    // Answering No resets ObjID to -1 and keeps the dialog open.
                    if (MessageBox.Show(s3, Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                    {
                        _board.ObjID = -1;
                        return;
                    }
                }
                if (!checkBoard())
                {
                    bCAD.traceMessage((string)foStrings.IDS_CORNER_ERROR);
                    return;
                }

                // tf carries the alignment and view placement for the editor, while the board
                // itself is created under an identity transform. org starts at the origin and is
                // passed to createBoard and getBaseVert.
                Tform tf = getTform(getAlign(), getByView());
                bCAD.setTformIdentity();
                double[] org = new double[3];
                int[] oID = new int[1];

                // The board is created as a temporary object, and setTemp is switched off again
                // straight after.
                bCAD.setTemp(true);
                oID[0] = _board.createBoard(org);
                bCAD.setTemp(false);

                // The base vertices are computed for an identity transform, and org is then set to
                // the first of them.
                double[][] baseVert = getBaseVert(org, new Tform(), _smpData);
                org[0] = baseVert[0][0];
                org[1] = baseVert[0][1];
                org[2] = baseVert[0][2];
                this.edtInsert = new EditorInsertBoard(_ctxt);

                edtInsert.UseOrtho = OrthoTypes.Ortho;
                edtInsert.BasePointsLayersList.LoadData(baseVert, 4, new CoordinateSystem());
                edtInsert.KeepSet = false;
                edtInsert.SetsListCycled = false;
                edtInsert.ObjsID = oID;
                edtInsert.Copy = true;
                edtInsert.CoordinateSystemUser = new TformExt(tf, true);
                edtInsert.SetsDirectionFace = _board.botNorm;

                InsertState = 1;
                DialogResult = DialogResult.OK;
                this.Close();
            }
            // Reached only on a new-board path that did not return early, so the name is added to
            // the extended box list after Close has already been called.
            if (_comboBoxEx)
            {
                nameBoadEx.addString();
            }
        }
        #endregion btnInsert_click
        #endregion Activate and Deactivate

        /// <summary>
        /// The getter returns a copy, so callers cannot change m_boardID through it, and it returns
        /// an empty list when no ids are stored. The setter ignores null and empty lists, so it can
        /// never clear the stored ids.
        /// </summary>
        public List<int> BoardsID
        {
            get
            {
                List<int> boardID = new List<int>();
                if (m_boardID == null)
                    return boardID;
                boardID.AddRange(m_boardID);
                return boardID;
            }
            set
            {
                if (value == null)
                    return;
                if (value.Count == 0)
                    return;
                m_boardID = value;
            }
        }

        private void createLayer()
        {
            bCAD.createLayer((string)foStrings.IDS_3D_PAN);
            bCAD.setLayer((string)foStrings.IDS_3D_PAN, true, true);
        }
        #region Border control events
        private void butBorderFrontBack_checkedChanged(object sender, System.EventArgs e)
        {
            setBorderData();
        }

        #endregion Border

        /// <summary>
        /// Selects the whole text on entry; the sender must be a TextBox, or the cast throws.
        /// </summary>
        private void edt_enter(object sender, System.EventArgs e)
        {
            ((TextBox)sender).SelectAll();
        }

        #endregion ControlEvents

        #region Favorites
        /// <summary>
        /// With the extended name box, the favorites state also switches its UseTextChanged. The
        /// icon follows the box, and the state is saved at once. So, when this handler is bound to
        /// the box, every change of chkFavorite.Checked is written to the settings, including the
        /// temporary unchecking in butRead_click and OnActivated.
        /// </summary>
        private void OnFavoriteChanged(object sender, System.EventArgs e)
        {
            if (_comboBoxEx)
                this.nameBoadEx.UseTextChanged = chkFavorite.Checked;
            chkFavorite.Image = chkFavorite.Checked ? Properties.Resources.Favorites_x16 : Properties.Resources.NoFavorites_x16;
            BoardsSettings.Default.SmpBoardUseFavorites = chkFavorite.Checked;
            BoardsSettings.Default.Save();
        }

        /// <summary>
        /// A core material change alters the thickness. setThickness runs first so that
        /// _data.thickness is current before it is passed to m_rootEdge and simp. The texture
        /// controls are refreshed as well, since the core material is the fallback when no face
        /// material is set.
        /// </summary>
        private void selCoreMat_matChangeEvent(object sender, EventArgs e)
        {
            _data.materialCore = this.selCoreMat.getMaterial();
            _board.CoreMaterial=_data.materialCore;
            setThickness();
            SetTextureButtonState();
            m_rootEdge.setBoardThickness(_data.thickness);
            simp.setBoardThickness(_data.thickness);
        }

        /// <summary>
        /// Before a material changes: the change goes ahead (cancel stays as raised).
        /// </summary>
        private void selMat_matBeforeChangeEvent(object sender, fo.ui.MatBeforeChangeEvent e)
        {
        }

        private void selEdgeMat_matBeforeChangeEvent(object sender, fo.ui.MatBeforeChangeEvent e)
        {
        }

        /// <summary>
        /// Face material: each edge whose material_type is 1 takes the new face material. Null
        /// entries in _edge are skipped, but _edge itself must not be null.
        /// </summary>
        private void selFaceMat_matChangeEvent(object sender, EventArgs e)
        {
            _data.materialFace = this.selFaceMat.getMaterial();
            _board.FaceMaterial=_data.materialFace;
            setThickness();
            SetTextureButtonState();
            
            // Update materials in controls
            setMaterialToControls();

            // Update materials of edges
            for (int i = 0; i < _edge.Length; i++)
            {
                if (_edge[i] != null)
                {
                    if (_edge[i].material_type == 1)
                    {
                        _edge[i]._material =  _board.FaceMaterial;
                    }
                }
            }
        }

        /// <summary>
        /// Back material: each edge whose material_type is 2 follows it. The texture controls are
        /// not refreshed, since SetTextureButtonState looks only at the face and core materials.
        /// </summary>
        private void selBackMat_matChangeEvent(object sender, EventArgs e)
        {
            _data.materialBack = this.selBackMat.getMaterial();
            _board.BackMaterial=_data.materialBack;
            setThickness();

            // Update materials in controls
            setMaterialToControls();
            
            // Update materials of edges
            for (int i = 0; i < _edge.Length; i++)
            {
                if (_edge[i] != null)
                {
                    if (_edge[i].material_type == 2)
                    {
                        _edge[i]._material =  _board.BackMaterial;
                    }
                }
            }
        }

        #endregion Favorites

        #region Material
        /// <summary>
        /// Enables the texture controls according to the face material, or the core material when
        /// no face is set; with neither set, the controls keep their state. For an untextured
        /// material, texture-by-length is unchecked and _textureState is set to 2 before
        /// textureImage runs, and both controls are disabled.
        /// </summary>
        private void SetTextureButtonState()
        {
            Material _mat = _data.materialFace;
            if (_mat == null)
                _mat = _data.materialCore;
            if (_mat == null)
                return;

            bool enable = Textured(_mat);

            if (!enable)
            {
                _textureState = 2;
                chkTextureByLen.Checked = false;
                textureImage();
            }

            this.chkTextureByLen.Enabled = enable;
            this.btnTexture.Enabled = enable;
        }

        #endregion Material

        #region DataGrid and Edges
        /// <summary>
        /// Switches the Material column's bound property between the short and the full material
        /// name. A column named Material must exist.
        /// </summary>
        public void OnResetNames(bool shortNames)
        {
            if (shortNames)
            {
                // Edge material name
                lVEdge.Columns["Material"].DataPropertyName = "MaterialName";
            }
            else
            {
                lVEdge.Columns["Material"].DataPropertyName = "MaterialFullName";
            }
        }

        /// <summary>
        /// The short-name choice is applied to all four material selectors and to the edge grid.
        /// </summary>
        private void OnShortNames(object sender, EventArgs e)
        {
            bool shortNames = chkShortNames.Checked;
            this.selBackMat.ShortNames = shortNames;
            this.selFaceMat.ShortNames = shortNames;
            this.selCoreMat.ShortNames = shortNames;
            this.selEdgeMat.ShortNames = shortNames;

            OnResetNames(shortNames);
            chkShortNames.Image = shortNames ? Properties.Resources.layout_x32 : Properties.Resources.layout_content_x32;
        }

        /// <summary>
        /// Maps a grid row index to its slot in _sellectedRows. Rows run in this order: slot 7;
        /// slot 8 when _cornerType[1] is nonzero; slot 5; slot 2 when _cornerType[2] is nonzero;
        /// slot 1; slot 0 when _cornerType[3] is nonzero; slot 3; slot 6 when _cornerType[0] is
        /// nonzero. Example: with only _cornerType[1] nonzero, rows 0 to 4 map to slots 7, 8, 5, 1,
        /// 3. An index that matches no row gives false. The grid must have at least as many rows as
        /// are probed, or indexing throws.
        /// </summary>
        private bool getSelection(int index)
        {
            int relIndex = 0;

            if (lVEdge.Rows[relIndex++].Index == index)
                return _sellectedRows[7];

            if (_cornerType[1] != 0)
                if (lVEdge.Rows[relIndex++].Index == index)
                    return _sellectedRows[8];

            if (lVEdge.Rows[relIndex++].Index == index)
                return _sellectedRows[5];

            if (_cornerType[2] != 0)
                if (lVEdge.Rows[relIndex++].Index == index)
                    return _sellectedRows[2];

            if (lVEdge.Rows[relIndex++].Index == index)
                return _sellectedRows[1];

            if (_cornerType[3] != 0)
                if (lVEdge.Rows[relIndex++].Index == index)
                    return _sellectedRows[0];

            if (lVEdge.Rows[relIndex++].Index == index)
                return _sellectedRows[3];

            if (_cornerType[0] != 0)
                if (lVEdge.Rows[relIndex++].Index == index)
                    return _sellectedRows[6];

            return false;
        }

        /// <summary>
        /// Sets Rotated on the EdgeRow bound to row pos, then advances pos, so consecutive calls
        /// walk the grid in row order.
        /// </summary>
        private void checkRow(ref int pos, bool check)
        {
            DataGridViewRow gridRow = lVEdge.Rows[pos];
            EdgeRow rowEdge = (EdgeRow)gridRow.DataBoundItem;
            rowEdge.Rotated = check;
            pos++;
        }
        /// <summary>
        /// Copies the stored marks from _markedRows back onto the bound rows, using the same
        /// row-to-slot order as getSelection. The number of grid rows must match that layout.
        /// </summary>
        private void restoreChecks()
        {
            int pos = 0;

            checkRow(ref pos, _markedRows[7]);
                
            if (_cornerType[1] != 0)
                checkRow(ref pos, _markedRows[8]);

            checkRow(ref pos, _markedRows[5]);

            if (_cornerType[2] != 0)
                checkRow(ref pos, _markedRows[2]);

            checkRow(ref pos, _markedRows[1]);

            if (_cornerType[3] != 0)
                checkRow(ref pos, _markedRows[0]);

            checkRow(ref pos, _markedRows[3]);

            if (_cornerType[0] != 0)
                checkRow(ref pos, _markedRows[6]);
        }

        /// <summary>
        /// Shows column 2 of every row as the checked image when its EdgeRow is Rotated, and as the
        /// empty image otherwise.
        /// </summary>
        private void OnCheckRows()
        {
            for (int i = 0; i < lVEdge.Rows.Count; i++)
            {
                DataGridViewRow gridRow = lVEdge.Rows[i];
                EdgeRow rowEdge = (EdgeRow)gridRow.DataBoundItem;


                Image image =  foIMG.empty; 
                if (rowEdge.Rotated)
                {
                    image = foIMG._checked;
                }
                gridRow.Cells[2].Value = image;
            }
        }

        /// <summary>
        /// Stores the mark of one grid row in its _markedRows slot, using the same mapping as
        /// getSelection. All positions are still probed after a match, but only the row with the
        /// matching index is written.
        /// </summary>
        private void storeChecks(DataGridViewRow gridRow, bool check)
        {
            int relIndex = 0;

            if (lVEdge.Rows[relIndex++].Index == gridRow.Index)
                _markedRows[7] = check;
            if (_cornerType[1] != 0)
                if (lVEdge.Rows[relIndex++].Index == gridRow.Index)
                    _markedRows[8] = check;
            if (lVEdge.Rows[relIndex++].Index == gridRow.Index)
                _markedRows[5] = check;
            if (_cornerType[2] != 0)
                if (lVEdge.Rows[relIndex++].Index == gridRow.Index)
                    _markedRows[2] = check;
            if (lVEdge.Rows[relIndex++].Index == gridRow.Index)
                _markedRows[1] = check;
            if (_cornerType[3] != 0)
                if (lVEdge.Rows[relIndex++].Index == gridRow.Index)
                    _markedRows[0] = check;
            if (lVEdge.Rows[relIndex++].Index == gridRow.Index)
                _markedRows[3] = check;
            if (_cornerType[0] != 0)
                if (lVEdge.Rows[relIndex++].Index == gridRow.Index)
                    _markedRows[6] = check;
        }

        /// <summary>
        /// Reads a row's mark from _markedRows using the same mapping; an index that matches no row
        /// gives false.
        /// </summary>
        private bool getChecks(int index)
        {
            int relIndex = 0;

            if (lVEdge.Rows[relIndex++].Index == index)
                return _markedRows[7];

            if (_cornerType[1] != 0)
                if (lVEdge.Rows[relIndex++].Index == index)
                    return _markedRows[8];

            if (lVEdge.Rows[relIndex++].Index == index)
                return _markedRows[5];

            if (_cornerType[2] != 0)
                if (lVEdge.Rows[relIndex++].Index == index)
                    return _markedRows[2];

            if (lVEdge.Rows[relIndex++].Index == index)
                return _markedRows[1];

            if (_cornerType[3] != 0)
                if (lVEdge.Rows[relIndex++].Index == index)
                    return _markedRows[0];

            if (lVEdge.Rows[relIndex++].Index == index)
                return _markedRows[3];

            if (_cornerType[0] != 0)
                if (lVEdge.Rows[relIndex++].Index == index)
                    return _markedRows[6];

            return false;
        }

        /// <summary>
        /// Toggles the selection of the group that the current row belongs to, as returned by
        /// edgesGroup. A click on an image cell also flips the row's mark and gives it to the whole
        /// group, both on the bound EdgeRows and in _markedRows, and such a click always selects.
        /// The row comes from CurrentCell, not from the event arguments.
        /// </summary>
        private void OnCellClick(System.Object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            DataGridViewRow gridRow = lVEdge.CurrentCell.OwningRow;

            bool select = !getSelection(gridRow.Index);

            EdgeRow rowEdge = (EdgeRow)gridRow.DataBoundItem;

            List<EdgeRow> group = edgesGroup(rowEdge);

            DataGridViewImageCell imageCell = lVEdge.CurrentCell as DataGridViewImageCell;
            if (imageCell != null)
            {
                bool check = !getChecks(gridRow.Index);
                // Each group member gets the clicked row's new mark, and storeChecks runs for the
                // grid row bound to that member, found by reference.
                for (int i = 0; i < group.Count; i++)
                {
                    EdgeRow rowEdg = group[i];
                    rowEdg.Rotated = check;
                    foreach (DataGridViewRow groupRow in lVEdge.Rows)
                        if (ReferenceEquals(groupRow.DataBoundItem, rowEdg))
                            storeChecks(groupRow, check);
                }
                curEdge.ResetBindings();
                select = true;
            }

            SelectRows(group, select, !chkDeselect.Checked);

            // The stored marks are copied back onto the bound rows after the selection changes.
            restoreChecks();
        }
        #endregion DataGrid and Edges

        #region FormEvents
        /// <summary>
        /// Form data are written on every close except Cancel. A close that leaves DialogResult at
        /// any other value, not only OK, still writes them.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (this.DialogResult != DialogResult.Cancel)
                writeData();

            base.OnFormClosing(e);
        }

        #endregion FormEvents

    } // End SimpleBoardForm class.
} // End Boards namespace.
