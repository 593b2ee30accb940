/*
 * Runs an interactive fastener-insertion tool as a chain of modal forms and sub-editors, where
 * each editor's stop callback leads back into the chain. OnShowBindingForm shows the binding form.
 * On OK it either hands control to a single-insert editor, whose callback returns to the binding
 * form, or opens the placer form through OnRuleForm. Confirming the placer form starts an
 * edge-selection editor, and each successful placement starts a new selection, so the loop repeats
 * until a form or editor is cancelled. Undo and redo counters are copied into each form before it
 * is shown and read back afterwards. Every stop path sets _toolStopped before calling StopTool,
 * which does nothing otherwise.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;


using System.Windows.Forms;
using drarebex;
using drarebex.util;
using drarebex.util.editor;

using fo;

using fo.bnd;

using CyteRel.UILibrary;
using CyteRel.Plugins.Furniture.FurBnd;
using CyteRel.Plugins.Furniture.FurBnd.BndPlacer;
using CyteRel.Plugins.Furniture.FurBnd.BndPlacer.BndSmartIns;

using bCAD = CyteRel.bCAD4.bCAD;
using CyteRel.bCAD4;

namespace CyteRel.Plugins.Furniture.FurBinding
{
    [PluginAttribute("Furniture.bFurBinding")]
    public class bFurBinding : bCADEditor
    {
        /// <summary>
        /// Kept across tool runs and created only when null; it is set to null when the binding
        /// form is cancelled and in StopTool.
        /// </summary>
        public Binding_Form _bindingForm;
        // placeholder for saving the tool, while executing tool
        private ContextSaver _saver;
        /// <summary>
        /// Undo and redo counts are passed into every modal form before it opens and read back
        /// after it closes. A successful placement adds one undo step and a single insert adds one
        /// per copy, each time resetting redo to 0.
        /// </summary>
        private int _undoSteps;
        private int _redoSteps;
        /// <summary>
        /// Insert editor taken from the binding form on the single-insert path;
        /// onRestoreInsertBinding reads its ids and then clears this field.
        /// </summary>
        private InsertObjectMulti _edtInsert;
        private PlacerForm placerForm;
        private SelectEdgeEditor _edgeSelector;

        /// <summary>
        /// Read from the placer form after each showing; StartSelectEdge takes OppositeEdge from
        /// it, so OnRuleForm must have run first.
        /// </summary>
        private CommonPlacerParam _param;
        /// <summary>
        /// StopTool returns at once unless this is true, and StopTool itself resets it to false.
        /// </summary>
        bool _toolStopped;

        /// <summary>
        /// The language id is applied to bCAD and to the thread's UI culture before the entries are
        /// built. Because this is an iterator, the body runs only when the result is enumerated.
        /// Both entries use the same fastener caption and image, in two categories.
        /// </summary>
        public override IEnumerable<ToolUIEnrty> GetUIInfo(int langID, int usedTools)
        {
            bCAD.LanguageID = langID;
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(langID);

            yield return new ToolUIEnrty(bcadVers.Salon,
                        foStrings.EngineeringCategory, foStrings.ID_ACCESSORIES,
                        foStrings.RIBBON_FASTENERS_INSERT, foStrings.ID_CAPTION_FASTENERS, null,
                        foIMG.bFurBinding);


            yield return new ToolUIEnrty(bcadVers.Salon,
                        foStrings.DataBankCategory, foStrings.PanelDataBank,
                        foStrings.ID_CAPTION_FASTENERS, foStrings.ID_CAPTION_FASTENERS, null,
                        foIMG.bFurBinding);

        }

        /// <summary>
        /// placerForm is cleared so each run builds a new placer form from the binding form's
        /// current settings. Any exception while locking or showing the form ends the tool.
        /// </summary>
        protected override void OnEditorStarted()
        {
            placerForm = null;
            _saver = new ContextSaver();
            _undoSteps = 0;
            _redoSteps = 0;

            try
            {
                // lockBD is called on both binding readers before the binding form is created or
                // shown.
                ReadWriteBinding.lockBD();
                SimpleBnd.ReadWriteSmpBinding.lockBD();

                if (_bindingForm == null)
                {
                    _bindingForm = new Binding_Form(this);
                }
                OnShowBindingForm();
            }
            catch (Exception)
            {
                _toolStopped = true;
                StopTool();
            }
        }

        private void OnShowBindingForm()
        {
            if (FurBindingSettings.Default.FindPrevItem)
            {
                _bindingForm.lastSelectedNode = FurBindingSettings.Default.LastInserted;
                _bindingForm.SelectLast();
            }

            _bindingForm.UndoSteps = _undoSteps;
            _bindingForm.RedoSteps = _redoSteps;


            // Modal call: everything after it runs once the form closes, using the counters the
            // form may have changed.
            DialogResult res = this.ShowModalForm(_bindingForm);

            _undoSteps = _bindingForm.UndoSteps;
            _redoSteps = _bindingForm.RedoSteps;

            // Any result other than OK ends the tool. The field is nulled first, so StopTool does
            // not close or dispose the form.
            if (res != DialogResult.OK)
            {
                _toolStopped = true;
                _bindingForm = null;
                StopTool();
                return;
            }

            // The chosen node is stored only when non-empty, so an empty selection keeps the
            // previously saved node.
            if (FurBindingSettings.Default.FindPrevItem)
            {
                string selectNode = _bindingForm.lastSelectedNode;
                if (!string.IsNullOrEmpty(selectNode))
                {
                    FurBindingSettings.Default.LastInserted = selectNode;
                    FurBindingSettings.Default.Save();
                }
            }

            // Both type branches subscribe the same handler. The insert editor then runs on its
            // own, and onRestoreInsertBinding continues the loop when it stops.
            if (_bindingForm.InsertState == Binding_Form.InsertType.SingleInsert)
            {
                _edtInsert = _bindingForm.edtInsert;

                if (_edtInsert is EditorInsertInRoom)
                {
                    _edtInsert.OnEditorStopped += onRestoreInsertBinding;
                }
                else
                {
                    _edtInsert.OnEditorStopped += onRestoreInsertBinding;
                }

                _edtInsert.OnExitToDo = OnExitBehaviour.DoNothing;
                _edtInsert.runEditor(this);
            }
            else if (_bindingForm.InsertState == Binding_Form.InsertType.Binding)
            {
                OnRuleForm();
            }


        }

        /// <summary>
        /// The placer form is created once per run and then reused with the new node. Abort ends
        /// the tool, any other non-OK result returns to the binding form, and OK starts edge
        /// selection. _param is read even when the form was cancelled.
        /// </summary>
        private void OnRuleForm()
        {
            DialogResult res;
            BndTreeNode bindingNode = _bindingForm.getTreeNode();

            _bindingForm.setBindingLayer(bindingNode);

            if (placerForm == null)
            {
                placerForm = new PlacerForm(this, bindingNode,
                                            _bindingForm.DrawAxesFlag,
                                            _bindingForm.BodyColor,
                                            _bindingForm.AxesColor);
            }
            else
            {
                placerForm.bndNode = bindingNode;
            }

            placerForm.UndoSteps = _undoSteps;
            placerForm.RedoSteps = _redoSteps;

            res = this.ShowModalForm(placerForm);

            _undoSteps = placerForm.UndoSteps;
            _redoSteps = placerForm.RedoSteps;

            _param = placerForm.getCommonPlacerParam();

            if (res != DialogResult.OK)
            {

                if (res == DialogResult.Abort)
                {
                    _toolStopped = true;
                    StopTool();
                    return;
                }

                OnShowBindingForm();
                return;
            }

            bool askEdges = placerForm.AskEdges;
            StartSelectEdge(askEdges);
           
        }

        /// <summary>
        /// A new selector is built for every selection round. With askEdges false it picks a single
        /// object, and its stop callback is selectEdge_OnEditorStopped.
        /// </summary>
        private void StartSelectEdge(bool askEdges)
        {
            _edgeSelector = new SelectEdgeEditor(this);
            _edgeSelector.OnEditorStopped += selectEdge_OnEditorStopped;
            _edgeSelector.MsgObjectFirst = foStrings.ID_SEL_EDGE_ARRANGE;
            _edgeSelector.UseApply = false;
            _edgeSelector.SingeObjectSelect = !askEdges;
            _edgeSelector.DontAsk          = true;
            _edgeSelector._oppositeEdge = _param.OppositeEdge;
            _edgeSelector.IgnorePreSelected = true;


            _edgeSelector.runEditor(this);
        }


        /// <summary>
        /// Lets the user choose among several edge ids; returns -1 when the dialog is not
        /// confirmed.
        /// </summary>
        private int selectEdge(List<int> id)
        {
            SelObjForm selForm = new SelObjForm(this);
            selForm.setEdgesId(id);

            if (selForm.ShowDialog() == DialogResult.OK)
            {
                return selForm.getSelectedEdgeId();
            }
            return -1;
        }

        /// <summary>
        /// The handler is detached first because each round subscribes a fresh selector. A result
        /// of -1 ends the tool and 1 goes back to the placer form; any other result places a
        /// fastener on the chosen edge.
        /// </summary>
        private void selectEdge_OnEditorStopped(Editor prev, int res)
        {
            prev.OnEditorStopped -= selectEdge_OnEditorStopped;

            if (res == -1)
            {

                _toolStopped = true;
                StopTool();
                return;
            }
            else if (res == 1)
            {
                OnEditorStopped(prev, res);
                OnRuleForm();
                return;
            }

            int edgeId = -1;
            List<int> edge = _edgeSelector.ObjectsList;

            // With several candidates, e.g. ObjectsList [12, 15], a dialog picks one. Cancelling
            // it cancels this selector and starts a new selection round.
            if (edge.Count > 1)
            {
                edgeId = selectEdge(edge);
                if (edgeId == -1)
                {
                    _edgeSelector.OnCancel();
                    StartSelectEdge(placerForm.AskEdges);
                    return;
                }
                _edgeSelector.SetSelectItem(edgeId);
            }
            else
            {
                edgeId = edge[0];
            }

            // When the rule cannot be added, another edge selection starts.
            bool res1 = _edgeSelector.AddBuRule(edgeId);
            if (!res1)
            {
                _edgeSelector.OnCancel();
                StartSelectEdge(placerForm.AskEdges);
                return;
            }

            // The fastener layer is created and set before the placer runs.
            string layerName = foStrings.ID_LAYERNAME_FASSTENERS;
            bCAD.createLayer(layerName);
            bCAD.setLayer(layerName, true, true);

            BindingPlacer placer = new BindingPlacer(this, placerForm.bndNode,
                                                     placerForm.Axes,
                                                     placerForm.colorBnd,
                                                     placerForm.colorAxis);

            bool isGroup = placerForm.Group;

            res = placer.placeBnd(_param, isGroup, _edgeSelector, edgeId);
            // On success the selection is confirmed and a new round starts at once, so placement
            // repeats until the user stops. On failure a warning is shown and the placer form
            // reopens.
            if (res == 1)
            {
                _edgeSelector.OnOK();

                bool askEdges = placerForm.AskEdges;
                StartSelectEdge(askEdges);
                _undoSteps++;
                _redoSteps = 0;
            }
            else
            {
                MessageBox.Show(foStrings.ID_CHANGE_DATA, placerForm.Text,
                                  MessageBoxButtons.OK, MessageBoxIcon.Warning);
                _edgeSelector.OnCancel();
                OnRuleForm();

            }

        }

        // Restoring editor
        private void onRestoreInsertBinding(Editor prev, int res)
        {
            // Detached before anything else, since the next single insert subscribes again. The
            // counter gains one undo step per copy, e.g. three copies add 3. ObjsID[0] is set to
            // -1 before its object is deleted, if its id is positive, and the editor field is then
            // released.
            prev.OnEditorStopped -= onRestoreInsertBinding;

            int objId = _edtInsert.ObjsID[0];
            int[] copyId = _edtInsert.ObjsCopyID;
            if (copyId != null)
            {
                _undoSteps += copyId.Length;
                _redoSteps = 0;
            }

            _edtInsert.ObjsID[0] = -1;
            if (objId > 0)
            {
                bCAD.deleteObject(objId);
            }

            OnEditorStopped(prev, 0);
            _edtInsert = null;

            bCAD.objectUnMarkAll();
            bCAD.clearTempBuf();

            // -1 ends the tool and 0 or 1 return to the binding form; any other result does
            // neither.
            if (res == -1)
            {
                _toolStopped = true;
                StopTool();
            }

            if (res == 0 ||
                res == 1)
            {
                OnShowBindingForm();
            }

        }

        /// <summary>
        /// Resetting the flag first makes a second call return early. The saved context is
        /// reverted, a still-modal binding form is closed and any other one disposed, and marks and
        /// the temporary buffer are cleared. The base stop then runs before a forced garbage
        /// collection.
        /// </summary>
        public override void StopTool()
        {
            if (!_toolStopped)
            {
                return;
            }

            _saver.revert();
            _toolStopped = false;

            if (_bindingForm != null)
            {
                if (_bindingForm.Modal)
                {
                    _bindingForm.Close();
                }
                else
                {
                    _bindingForm.Dispose();
                }

                _bindingForm = null;
            }

            bCAD.objectUnMarkAll();
            bCAD.clearTempBuf();

            base.StopTool();
            GC.Collect();
        }

    }// End of class bFurBinding
}
