/*
 * Plugin tool that runs the profile insertion dialog. On start it unmarks the current selection
 * and shows the InsertProfile form modally. After OK, the form's InsertState chooses a drawing
 * sub-editor: object insertion, board selection, or path selection followed by a base point. Each
 * sub-editor's stop handler unsubscribes itself, stores its result in the form and usually calls
 * OnShowForm again, so the tool alternates between the form and the drawing. Undo and redo counts
 * are kept in fields across these reopenings. StopTool closes or disposes the form.
 */
using CyteRel.bCAD4;
using CyteRel.Plugins.Furniture;
////--------------------------------

using drarebex;
using drarebex.sys;
using drarebex.util.editor;
using fo;
using fo.util;
using drarebex.geom;
using drarebex.ui;
////---------------------------------
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
////---------------------------------

using ContBase;

namespace CyteRel.Plugins.Furniture.Prof
{
    [PluginAttribute("Furniture.bProfile")]
    public class bProfile : bCADEditor
    {
        private InsertProfile _profileForm;
        /// <summary>
        /// Undo and redo counts handed to the form on each show; reset to zero when the tool
        /// starts.
        /// </summary>
        private int _undoSteps;
        private int _redoSteps;
        private InsertObjectMulti edtInsert;
        private SelObjs edtSelObj;
        private EditorGetPoint edtPoint;

        ////-----------------------------------------------------------
        public override IEnumerable<ToolUIEnrty> GetUIInfo(int langID, int usedTools)
        {
            // Sets the language globally and on the current thread before the localized foStrings
            // captions are read; a single tool entry is yielded.
            bCAD.LanguageID = langID;
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(langID);

            yield return new ToolUIEnrty(bcadVers.Pro
                , foStrings.EngineeringCategory
                , foStrings.GRP_NM_PARTS
                , foStrings.ID_INS_CAPTION, foStrings.ID_INS_CAPTION
                , foIMG.Profile_x16, foIMG.profile_x32);

        }
        protected override void
            OnEditorStarted()
        {
            bool igrnore = reg.getIgnoreGroupFlag();
            int[] selObj = bCAD.getSelectedObjects();
            // The selection is unmarked before the dialog opens and marked again only if the form
            // cannot be created.
            bCAD.remFromMarked(selObj, igrnore);

            // An existing form is reused; StopTool sets the field to null, so the next run builds
            // a new one.
            if (_profileForm == null) {
                _profileForm = InsertProfile.initInsertProfile(this, InsertProfileDialogMode.InsertNew);
            }

            if (_profileForm == null) {
                bCAD.addToMarked(selObj, igrnore);
                StopTool();
                return;
            }

            _undoSteps = 0;
            _redoSteps = 0;

            OnShowForm();
        }
        private void OnShowForm()
        {
            _profileForm.UndoSteps = _undoSteps;
            _profileForm.RedoSteps = _redoSteps;

            var dr = ShowModalForm(_profileForm);
            // The form may change its undo count while open, so it is read back for the next show.
            _undoSteps = _profileForm.UndoSteps;

            if (dr != DialogResult.OK) {
                StopTool();
                return;
            }

            // State 1 runs object insertion, 2 runs board selection and 6 runs path selection; any
            // other state after OK starts nothing further.
            if (_profileForm.InsertState == 1) {
                edtInsert = _profileForm.edtInsert;
                edtInsert.OnEditorStopped += new Editor.EditorStoppedHandler(onRestoreInsertFree);
                edtInsert.runEditor(this);
            }
            else if (_profileForm.InsertState == 2) {
                edtSelObj = _profileForm.edtSelObj;
                edtSelObj.OnEditorStopped += new Editor.EditorStoppedHandler(selectBoard_OnEditorStopped);
                edtSelObj.runEditor(this);
            }
            else if (_profileForm.InsertState == 6) {
                edtSelObj = _profileForm.edtSelObj;
                edtSelObj.UseApply = false;
                edtSelObj.OnEditorStopped += new Editor.EditorStoppedHandler(selectPath_OnEditorStopped);
                edtSelObj.runEditor(this);
            }
        }
        private void selectPath_OnEditorStopped(Editor prev, int res)
        {
            // The editor object belongs to the form and may be run again, so the handler is
            // removed to avoid stacking duplicate subscriptions.
            prev.OnEditorStopped -= new Editor.EditorStoppedHandler(selectPath_OnEditorStopped);
            bCAD.objectUnMarkAll();

            // Result 1 discards the selection and returns straight to the form.
            if (res == 1) {
                OnEditorStopped(prev, res);
                bCAD.objectUnMarkAll();
                OnShowForm();
            }
            else {
                // The selected objects are read before the editor is stopped and released.
                _profileForm._pathObj = edtSelObj.Objects;
                OnEditorStopped(prev, res);
                edtSelObj = null;

                if (_profileForm._pathObj == null) {
                    bCAD.objectUnMarkAll();
                    OnShowForm();
                    return;
                }

                // Asks for one base point (ExitOnPointed), then continues in
                // selectBasePoint_OnEditorStopped.
                edtPoint = new EditorGetPoint(this, foStrings.ID_GET_POINT);
                edtPoint.OnEditorStopped += new Editor.EditorStoppedHandler(selectBasePoint_OnEditorStopped);
                edtPoint.OnExitToDo = OnExitBehaviour.DoNothing;
                edtPoint.ExitOnPointed = true;
                edtPoint.runEditor(this);
            }
        }
        private void selectBasePoint_OnEditorStopped(Editor prev, int res)
        {
            prev.OnEditorStopped -= new Editor.EditorStoppedHandler(selectBasePoint_OnEditorStopped);

            // Any nonzero result drops the path and returns to the form.
            if (res != 0) {
                OnEditorStopped(prev, res);
                bCAD.objectUnMarkAll();
                OnShowForm();
                return;
            }

            // The point is captured before the editor is stopped and released.
            double[] basePnt = edtPoint.PointSnapped.ToTriplet();
            OnEditorStopped(prev, res);
            edtPoint = null;

            Tform tf = bCAD.getViewTform();

            // mainType 1 selects main mode, so createContour replaces tf's dir and inv with the
            // transform derived from the path; the base point below is mapped with that updated
            // tf.
            Contour cont = ProfileUtil.createContour(this, _profileForm._pathObj, 1, tf);

            bCAD.objectUnMarkAll();

            if (cont == null) {
                MessageBox.Show(this, foStrings.ID_ERR_PATH_CR, foStrings.ID_ERR_CAP,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                OnShowForm();
                return;
            }

            // The base point is mapped into the contour's plane and its z dropped; the same array
            // is then zeroed in x and y and passed as StartPoint.
            tf.tformVector(basePnt, basePnt, false);
            basePnt[2] = 0;
            cont.setBasePoint(basePnt);

            basePnt[0] =
            basePnt[1] = 0;
            cont.StartPoint = basePnt;

            // The form keeps a copy of the contour and its transform, and its path preview is
            // redrawn.
            _profileForm.m_bCAD_Path = new Contour(cont);
            _profileForm.m_bCAD_Path_tf = tf;

            Utils.drawProfile(_profileForm.m_bCAD_Path, _profileForm.picBox_bCAD_Path,
                               _profileForm.chBoxByObj.Checked);

            OnShowForm();
        }

        private void selectBoard_OnEditorStopped(Editor prev, int res)
        {
            prev.OnEditorStopped -= new Editor.EditorStoppedHandler(selectBoard_OnEditorStopped);
            bool ok = false;

            // Result 1 leaves the board unchanged, but the form reopens either way.
            if (res != 1) {
                int[] objs = edtSelObj.Objects;
                if (objs != null && objs.Length > 0) {
                    BoardObject bo = null;
                    // Only the first selected object is checked. A simple board gets one selection
                    // flag per edge, all set true; a figure board gets a single true flag.
                    if (SmpBoard.isThisType(objs[0])) {
                        SmpBoard smp = new SmpBoard(this);
                        if (smp.fromBCAD(objs[0])) {
                            ok = _profileForm.createSmpBoardCont(smp);
                            if (ok) {
                                _profileForm.m_sel = new bool[smp.BoardEdges.Length];
                                _profileForm.setBoolArrayVal(_profileForm.m_sel, true);
                                bo = smp;
                            }
                        }
                    }
                    else if (FigBoard.isThisType(objs[0])) {
                        FigBoard fig = new FigBoard(this);
                        if (fig.fromBCAD(objs[0])) {
                            // The preview size is passed by ref, so createFigBoardCont may change
                            // it.
                            System.Drawing.Point viewSize = new System.Drawing.Point(_profileForm.picBoxBoard.ClientSize);
                            ok = _profileForm.createFigBoardCont(fig, ref viewSize);
                            if (ok) {
                                _profileForm.m_sel = new bool[] { true };
                                bo = fig;
                            }
                        }
                    }

                    // The form's board is replaced only when a contour was built.
                    if (ok) {
                        _profileForm.m_board = bo;
                        _profileForm.drawBoard();
                    }
                }
            }

            OnEditorStopped(prev, res);
            edtSelObj = null;
            OnShowForm();
        }

        public void onRestoreInsertFree(Editor prev, int res)
        {
            prev.OnEditorStopped -= new Editor.EditorStoppedHandler(onRestoreInsertFree);
            // Deletes the first object in ObjsID; each copy in ObjsCopyID then adds one undo step
            // and redo is cleared, so three copies on undo count 2 give 5.
            bCAD.deleteObject(edtInsert.ObjsID[0]);

            int[] newObjs = edtInsert.ObjsCopyID;
            if (_profileForm != null) {
                var n = newObjs != null ? newObjs.Length : 0;
                // The chained assignment updates the form and the field together.
                _undoSteps = _profileForm.UndoSteps += n;
                _redoSteps = _profileForm.RedoSteps = 0;
            }

            edtInsert = null;

            OnEditorStopped(prev, res);
            edtInsert = null;

            // Only results 0 and 1 reopen the form; any other result ends without it.
            if (res == 0 || res == 1) {
                OnShowForm();
            }
        }

        public static Profile pickProfile(bCADEditor ctxt)
        {
            Profile prof = null;
            return prof;
        }

        ///----------------------------------------
        public override void StopTool()
        {
            // A modal form is closed, any other form disposed; the field is then cleared so the
            // next run creates a new form.
            if (_profileForm != null) {
                if (_profileForm.Modal)
                    _profileForm.Close();
                else
                    _profileForm.Dispose();

                _profileForm = null;
            }

            base.StopTool();
            GC.Collect();
        }
    }
}
