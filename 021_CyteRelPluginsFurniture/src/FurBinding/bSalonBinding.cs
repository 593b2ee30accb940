/*
 * Holds two data-bank plugin tools. bSalonBinding runs the same loop of binding form, placer form,
 * edge selection and single insert as the fastener tool. It differs in its category and its
 * remembered-node setting, locks only ReadWriteBinding, and traces exceptions instead of ending
 * the tool. bCryptBindingMCR asks for a Yes/No confirmation, then reads the material and binding
 * data and converts each .mcr block in the block folder to a .mcrc file, renaming the block
 * entries to match. It writes the binding data back under lockBD and deletes the converted .mcr
 * sources; both tools finish through StopTool.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using fo;

using drarebex;
using drarebex.sys;
using drarebex.util.editor;

using fo.bnd;
using fo.material;

using CyteRel.Plugins.Furniture.FurBnd;
using CyteRel.Plugins.Furniture.FurBnd.BndPlacer;
using CyteRel.Plugins.Furniture.FurBnd.BndPlacer.BndSmartIns;
using CyteRel.bCAD4;
using bCAD = CyteRel.bCAD4.bCAD;

using System.Threading;
using System.Globalization;

namespace CyteRel.Plugins.Furniture.FurBinding
{
    [PluginAttribute("Furniture.bSalonBinding")]
    public class bSalonBinding : bCADEditor
    {
        /// <summary>
        /// Created with a second argument of 2 and kept across runs while not null; it is nulled on
        /// cancel and in StopTool.
        /// </summary>
        public Binding_Form _mainForm;

        // placeholder for saving the tool, while executing tool
        private ContextSaver _saver;
        /// <summary>
        /// Passed into each modal form before it opens and read back after it closes. A placement
        /// or a copied insert adds undo steps and resets redo to 0.
        /// </summary>
        private int _undoSteps;
        private int _redoSteps;
        private InsertObjectMulti _edtInsert;

        private PlacerForm placerForm;
        private CommonPlacerParam _param;
        private SelectEdgeEditor _edgeSelector;

        /// <summary>
        /// StopTool does nothing unless this is set; the stop paths in this class set it right
        /// before calling StopTool.
        /// </summary>
        bool _toolStopped;

        /// <summary>
        /// Registers one entry in the salon category with the block image; language and UI culture
        /// are set when the iterator is enumerated.
        /// </summary>
        public override IEnumerable<ToolUIEnrty> GetUIInfo(int langID, int usedTools)
        {
            bCAD.LanguageID = langID;
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(langID);

            yield return new ToolUIEnrty(bcadVers.Salon,
                        foStrings.SalonCategoty, foStrings.ID_ACCESSORIES,
                        foStrings.ID_ACCESSORIES, foStrings.ID_ACCESSORIES, null,
                        foIMG.FurnitureBlock);
        }

        /// <summary>
        /// Unlike bFurBinding, placerForm is not cleared here, so an existing placer form is reused
        /// with the new node. An exception is only traced, without setting _toolStopped.
        /// </summary>
        protected override void OnEditorStarted()
        {
            _saver = new ContextSaver();
            _undoSteps = 0;
            _redoSteps = 0;

            try
            {
                // Only ReadWriteBinding.lockBD is called before the form is created or shown.
                ReadWriteBinding.lockBD();
                if (_mainForm == null)
                {
                    _mainForm = new Binding_Form(this, 2);
                }
                OnShowBindingForm();
            }
            catch (Exception exc)
            {
                baseDir.traceErrorMessage(exc);
            }

        }

        private void OnShowBindingForm()
        {
            if (FurBindingSettings.Default.FindPrevItemSalon)
            {
                _mainForm.lastSelectedNode = FurBindingSettings.Default.LastSalonInserted;
                _mainForm.SelectLast();
            }

            _mainForm.UndoSteps = _undoSteps;
            _mainForm.RedoSteps = _redoSteps;


            // Modal: the counters are read back after the form closes, and any result other than
            // OK ends the tool.
            DialogResult res = this.ShowModalForm(_mainForm);

            _undoSteps = _mainForm.UndoSteps;
            _redoSteps = _mainForm.RedoSteps;


            if (res != DialogResult.OK)
            {
                _toolStopped = true;
                _mainForm = null;
                StopTool();
                return;
            }

            // The last node is stored only on the single-insert path, and here without checking
            // FindPrevItemSalon; an empty name leaves the stored one unchanged.
            if (_mainForm.InsertState == Binding_Form.InsertType.SingleInsert)
            {
                string selectNode = _mainForm.lastSelectedNode;
                if (!string.IsNullOrEmpty(selectNode))
                {
                    FurBindingSettings.Default.LastSalonInserted = selectNode;
                    FurBindingSettings.Default.Save();
                }

                // Both type branches subscribe onRestoreInsert; the insert editor then runs on its
                // own and the callback continues the loop.
                _edtInsert = _mainForm.edtInsert;

                if (_edtInsert is EditorInsertInRoom)
                {
                    _edtInsert.OnEditorStopped += onRestoreInsert;
                }
                else
                {
                    _edtInsert.OnEditorStopped += onRestoreInsert;
                }


                _edtInsert.OnExitToDo = OnExitBehaviour.DoNothing;
                _edtInsert.runEditor(this);
            }
            else if (_mainForm.InsertState == Binding_Form.InsertType.Binding)
            {
                OnRuleForm();
            }

        }

        /// <summary>
        /// Abort ends the tool, another non-OK result goes back to the binding form, and OK starts
        /// edge selection. The placer form is reused with the new node when it already exists.
        /// </summary>
        private void OnRuleForm()
        {
            DialogResult res;

            BndTreeNode bindingNode = _mainForm.getTreeNode();

            _mainForm.setBindingLayer(bindingNode);

            if (placerForm == null)
            {
                placerForm = new PlacerForm(this, bindingNode,
                                            _mainForm.DrawAxesFlag,
                                            _mainForm.BodyColor,
                                            _mainForm.AxesColor);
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
        /// Each round gets a new selector. UseApply and IgnorePreSelected are left at their
        /// defaults here, and _param must already be set by OnRuleForm.
        /// </summary>
        private void StartSelectEdge(bool askEdges)
        {
            _edgeSelector = new SelectEdgeEditor(this);
            _edgeSelector.OnEditorStopped += select_OnEditorStopped;
            _edgeSelector.MsgObjectFirst = foStrings.ID_SEL_EDGE_ARRANGE;
            _edgeSelector.SingeObjectSelect = !askEdges;
            _edgeSelector.DontAsk = true;
            _edgeSelector._oppositeEdge = _param.OppositeEdge;

            _edgeSelector.runEditor(this);
        }


        /// <summary>
        /// Returns the id picked in the dialog, or -1 if it was not confirmed.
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
        /// A result of 1 returns to the placer form; every other result goes on to placement,
        /// starting from the first listed edge. With several edges, e.g. [12, 15], the dialog's
        /// pick replaces it and is passed to SetSelectItem. No fastener layer is created on this
        /// path.
        /// </summary>
        private void select_OnEditorStopped(Editor prev, int res)
        {
            prev.OnEditorStopped -= select_OnEditorStopped;
            if (res == 1)
            {
                OnEditorStopped(prev, res);
                OnRuleForm();
                return;
            }

            List<int> edge = _edgeSelector.ObjectsList;

            int edgeId = edge[0];
            if (edge.Count > 1)
            {
                edgeId = selectEdge(edge);
                _edgeSelector.SetSelectItem(edgeId);
            }


            BindingPlacer placer = new BindingPlacer(this, placerForm.bndNode,
                                                     placerForm.Axes,
                                                     placerForm.colorBnd,
                                                     placerForm.colorAxis);

            // The placer parameters are read again from the form here instead of using _param.
            CommonPlacerParam param = placerForm.getCommonPlacerParam();

            bool isGroup = placerForm.Group;

            res = placer.placeBnd(param, isGroup, _edgeSelector, edgeId);
            // On success the selection is confirmed, a new round starts and one undo step is
            // counted. Otherwise a warning is shown and the placer form reopens.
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
        private void onRestoreInsert(Editor prev, int res)
        {
            // Detached first, since the next insert subscribes again. Undo steps grow by the
            // number of copies, e.g. 2 copies add 2, and redo resets to 0. ObjsID[0] is cleared to
            // -1 before its object is deleted, when the id is positive.
            prev.OnEditorStopped -= onRestoreInsert;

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
            // -1 ends the tool, 0 or 1 reopen the binding form, and other results do neither.
            // Unlike the fastener tool, the temporary buffer is not cleared here.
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
        /// Returns early unless _toolStopped is set, and resets it so a repeated call does nothing.
        /// After reverting the saved context and closing or disposing the form, it calls
        /// bCAD.fetchEditor and clears object marks. It then runs the base stop and a garbage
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

            if (_mainForm != null)
            {
                if (_mainForm.Modal)
                {
                    _mainForm.Close();
                }
                else
                {
                    _mainForm.Dispose();
                }

                _mainForm = null;
            }

            bCAD.fetchEditor();
            bCAD.objectUnMarkAll();
            base.StopTool();
            GC.Collect();
        }

    }// End of class bSalonBinding

    // Crypt MCR blocks of the data bank
    [PluginAttribute("Furniture.bCryptBindingMCR")]
    public class bCryptBindingMCR : bCADEditor
    {
        #region Members

        /// <summary>
        /// Set in OnEditorStarted, where the block and material folders are appended to the data
        /// bank folder by plain concatenation. The later bindingDIR + blkName relies on the
        /// trailing backslash added there.
        /// </summary>
        internal string dataDIR = string.Empty;
        internal string materialDIR = string.Empty;
        internal string bindingDIR = string.Empty;

        /// <summary>
        /// Filled by initBindingData and written back with only the block entry names changed by
        /// the conversion loop.
        /// </summary>
        private ListMat m_currency;
        private ListMat m_producer;
        private ListMat m_block;
        private ListMat m_operation;
        private BindingTreeNode m_bndtree;
        private BindingTreeNode m_componentry;
        /// <summary>
        /// Full paths of the .mcr files converted in this run; their sources are deleted only after
        /// the binding data has been written.
        /// </summary>
        private List<string> blkConverted;

        #endregion Members

        /// <summary>
        /// Registers one encryption entry in the data bank category with the key image.
        /// </summary>
        public override IEnumerable<ToolUIEnrty> GetUIInfo(int langID, int usedTools)
        {
            bCAD.LanguageID = langID;
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(langID);

            yield return new ToolUIEnrty(bcadVers.Salon,
                        foStrings.DataBankCategory, foStrings.HDR_Cripting,
                        foStrings.TTL_CriptDataBank, Properties.Resources.key);

        }

        /// <summary>
        /// Ctor
        /// </summary>
        public bCryptBindingMCR()
        {

        }

        /// <summary>
        /// Start command
        /// </summary>
        protected override void OnEditorStarted()
        {
            // Get save dir
            dataDIR = baseDir.getDataBankDir();
            materialDIR = dataDIR + @"material\";
            bindingDIR = dataDIR + @"block\";

            // if cancel
            DialogResult dres = MessageBox.Show(
                foStrings.MSG_CriptDataBankBlocks,
                foStrings.TTL_CriptDataBank,
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Warning);


            // Answering No stops the tool before anything is read or changed.
            if (dres == DialogResult.No)
            {
                this.StopTool();
                return;
            }

            try
            {
                // Stays false and is assigned to ReadWriteBinding.CreateBakFile before the write.
                Boolean createBak = false;

                initBindingData();

                // Save Blocks - crypted
                blkConverted = new List<string>(); // full paths of blocks

                // Only entries ending in .mcr or .mcrc, in any letter case, are handled; others
                // are left as they are.
                for (int i = 0; i < m_block.Count; i++)
                {
                    BlockObject blk = (BlockObject)m_block.getItem(i);

                    string fsrc = blk.Name;

                    string extFrom = Path.GetExtension(blk.Name).ToLower();
                    if (extFrom != ".mcrc" && extFrom != ".mcr")
                        continue;

                    // A crypted block is skipped if present, otherwise its MCR source is taken
                    if (".mcrc".ToUpper() == Path.GetExtension(blk.Name).ToUpper())
                    {               
                        // For a .mcrc entry whose file exists, nothing is done. If only the
                        // matching .mcr exists, the entry is renamed to .mcr so the conversion
                        // below picks it up. If neither exists, the checks below trace it as not
                        // found.
                        fsrc = Path.Combine(bindingDIR, blk.Name);
                        if (File.Exists(fsrc)) continue;

                        string blkName = Path.ChangeExtension(blk.Name, ".mcr");
                        fsrc = Path.Combine(bindingDIR, blkName);  // mcr
                        if (File.Exists(fsrc)) { blk.Name = blkName; }
                    }

                    // (1) block full path name
                    fsrc = Path.Combine(bindingDIR, blk.Name);
                    // Trace for entry a.mcr with a.mcr present: reloadBlock writes a.mcrc into the
                    // block folder. A return of 0 records the source path and renames the entry to
                    // a.mcrc; any other return is traced as a conversion error and the entry keeps
                    // its name.
                    if (File.Exists(fsrc))
                    {
                        // Replace extension to MCRC
                        string blkName = Path.ChangeExtension(blk.Name, ".mcrc"); // 54387e.mcrc
                        if (reloadBlock(fsrc, bindingDIR + blkName) == 0)
                        {
                            blkConverted.Add(fsrc);      // full name in list 
                            blk.Name = blkName;
                        }
                        else
                        {
                            var m = foStrings.ERR_CONVERT;
                            bCAD.traceMessage(m + fsrc);
                        }
                    }
                    else
                    {
                        // (2) if MCR changed to MCRC
                        string ext = Path.GetExtension(blk.Name).ToLower();
                        // The source file is missing, so an .mcr entry is switched to its .mcrc
                        // name when that file already exists; otherwise the path is traced as not
                        // found.
                        if (ext == ".mcr")
                        {
                            // Change name from MCR -> MCRC, it should be present in array
                            string novName = Path.ChangeExtension(blk.Name, ".mcrc"); // 54387e.mcrc
                            string fileName = Path.Combine(bindingDIR, novName); // 54387e.mcrc
                            if (File.Exists(fileName))
                            {
                                blk.Name = novName;
                            }
                            else
                            {
                                var m = foStrings.ERR_FNF;
                                bCAD.traceMessage(m + fsrc);
                            }

                        }
                        else
                        {
                            var m = foStrings.ERR_FNF;
                            bCAD.traceMessage(m + fsrc);
                        }
                    }
                }

                ReadWriteBinding.CreateBakFile = createBak;
                // Held for the write: once the binding dialog has taken and released the bank, it is written only while held.
                ReadWriteBinding.lockBD();
                // The whole bank is written with the updated entries before any source is deleted,
                // so a write that throws leaves the .mcr files in place.
                ReadWriteBinding.writeBindingData(bindingDIR, m_producer, m_currency, m_block,
                                                m_operation, m_bndtree, m_componentry);
                ReadWriteBinding.unlockBD();


                // Delete MCR-Source upon completion
                deleteFileByList(blkConverted, ".mcr");

                // Completion message
                bCAD.traceMessage(foStrings.MSG_Done);

            }
            catch (System.Exception exc1)
            {
                // Only the exception type and message are traced; StopTool runs afterwards in both
                // outcomes.
                bCAD.traceMessage(exc1.GetType().FullName);
                bCAD.traceMessage(exc1.Message);
            }

            StopTool();
        }

        /// <summary>
        /// Deleting temp files
        /// </summary>
        /// <param name="fileList"></param>
        public static void deleteFileByList(List<string> fileList, string ext)
        {
            // Each path's extension is replaced by ext before deleting, so the files removed are
            // those with ext whatever extension the stored paths carry. File.Delete does not throw
            // when the file is missing from an existing folder.
            for (int i = 0; i < fileList.Count; i++)
            {
                string fullName = fileList[i];
                string fullToDLT = Path.ChangeExtension(fullName, ext);
                File.Delete(fullToDLT);
            }
        }

        /// <summary>
        /// Convert MCR -> MACRIO , (*.mcrc) 
        /// </summary>
        /// <param name="fullNameSrc"></param>
        /// <param name="fullNameDest"></param>
        /// <returns></returns>
        public static int reloadBlock(string fullNameSrc, string fullNameDest)
        {
            // The block is loaded into the temporary buffer at the origin with unit size, and its
            // object kind is read. It is saved to fullNameDest, then the temporary object is
            // deleted. A negative load index is returned as is; otherwise saveBlock's result is
            // returned, which the caller treats as success only when 0.
            double[] pos = new double[3];
            double[] size = new double[3] { 1.0, 1.0, 1.0 };
            double[] scale = new double[3] { 1.0, 0.0, 0.0 };
            int written = 0;

            // Load
            bCAD.setTemp(true);
            // setTemp is switched on only around the load call.
            int eIndx = bCAD.loadBlock(fullNameSrc, pos, size, scale, 0.0, false);
            bCAD.setTemp(false);

            // Error condition, cannot load
            if (eIndx < 0) return eIndx;

            // Save it in else directory
            string kind = bCAD.getObjectKind(eIndx);
            written = bCAD.saveBlock(fullNameDest, kind, pos, eIndx);

            // Delete from temp buf
            bCAD.deleteObject(eIndx);

            return written;
        }

        /// <summary>
        /// New lists and both tree roots are built on every call. Producers are read first, then
        /// currency and operations, since readBindingData takes them as input. An empty producer or
        /// currency list gets one default entry.
        /// </summary>
        private void initBindingData()
        {
            // Update material, block data
            m_currency = new ListMat();
            m_producer = new ListMat();
            m_block = new ListMat();
            m_operation = new ListMat();
            m_bndtree = new BindingTreeNode(BndConst.STR_ARBITRARY);
            m_componentry = new BindingTreeNode(BndConst.STR_COMPONENTRY);

            ReadWriteMaterial.readProducer(materialDIR, m_producer);
            ReadWriteMaterial.readOperation(materialDIR, m_currency, m_operation);
            ReadWriteBinding.readBindingData(bindingDIR, m_producer, m_currency,
                                             m_block, m_operation, m_bndtree, m_componentry);

            if (m_producer.ItemsCount == 0)
            {
                m_producer.addItem(new ListObject("bCAD"));
            }

            if (m_currency.ItemsCount == 0)
            {
                m_currency.addItem(new CurrencyProp("Dollar", "$", "c"));
            }
        }

        /// <summary>
        /// No stop flag is kept here: the base stop runs and a garbage collection is forced.
        /// </summary>
        public override void StopTool()
        {
            base.StopTool();
            GC.Collect();
        }
    }

}
