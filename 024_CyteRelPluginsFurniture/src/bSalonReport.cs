/*
 * Runs the salon report tool inside the CAD host. It asks which boards to collect, shows the
 * report form modally, and acts on the state the form closes with. Showing model objects and
 * inserting the report as a drawn table are each handed to a nested editor whose stop handler
 * calls ShowReportForm again, so the form reopens after each such action. When the form closes in
 * any other state, the tool ends through StopTool, which reverts the context saved at start,
 * closes the form and clears marks and the temporary buffer.
 */
namespace CyteRel.Plugins.Furniture
{
    using drarebex.geom;
    using drarebex.util.editor;
    using CyteRel.bCAD4;
    using CyteRel.Plugins.Furniture.FurReport;
    using System;
    using System.Collections.Generic;
    using System.Collections;
    using System.Threading;
    using System.Windows.Forms;
    using fo.ui;
    using drarebex.geom.g3D;
    using System.Globalization;
    using drarebex.util;
    using fo;

    [CyteRel.bCAD4.Plugin("Furniture.bSalonReport")]
    public class bSalonReport : CyteRel.bCAD4.bCADEditor
    {
        /// <summary>
        /// Layers passed to setLayer by showItemObjects; edtShow_OnRestore sets each of them again
        /// when the show editor stops.
        /// </summary>
        List<string> hidden_layers = new List<string>();
        public FurReport_MainForm _reportForm;
        String annotation = Strings.IDS_ANNOTATION;
        private CurEditor edShow = null;
        private drarebex.ContextSaver _saver;


        public override IEnumerable<ToolUIEnrty> GetUIInfo(int langID, int usedTools)
        {
            // The language is applied to the host and to the thread's UI culture before the
            // captions are read, so the single entry carries localized text.
            bCAD.LanguageID = langID;
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(langID);

            yield return new ToolUIEnrty(
                bcadVers.Salon,
                foStrings.SalonCategoty,
                foStrings.PanelEdit,
                foStrings.ID_CAP_REPORT_SALON,
                foStrings.ID_CAP_REPORT_SALON,
                null,
                CyteRel.Plugins.Furniture.Properties.Resources.FurnitureReport_32
                );
        }

        private int _undoSteps = 0;

        private int _redoSteps = 0;

        private InsertObjectMulti _editorInsert;

        protected override void OnEditorStarted()
        {
            // The context is captured before anything changes so StopTool can revert it.
            _saver = new drarebex.ContextSaver();
            // A form left from an earlier pass is reused; only a new form asks for the import
            // mode.
            if (this._reportForm == null)
            {
                ImportModeForm proxyForm = new ImportModeForm();
                proxyForm.init(foStrings.ID_BOARDS_CAP, true, false, false, ChangeCodeNameSettings.Default);
                if (proxyForm.ShowDialog() != DialogResult.OK)
                {
                    // Cancelling the mode dialog ends the tool before any report form is built.
                    this.StopTool();
                    return;
                }

                // Mode flags: 1 for all boards, 2 for visible, 4 for selected, and 0 if none of
                // the options is set.
                int importObjectMode = 0;
                if (proxyForm.AllBoard)
                {
                    importObjectMode = 1;
                }
                else if (proxyForm.VisibleBoard)
                {
                    importObjectMode = 2;
                }
                else if (proxyForm.SelectedBoard)
                {
                    importObjectMode = 4;
                }
                this._reportForm = new FurReport_MainForm(this, importObjectMode, 3, proxyForm.DisassembleMode, false);
            }
            this._undoSteps = 0;
            this._redoSteps = 0;
            this.ShowReportForm();
        }


        void ShowReportForm()
        {
            try
            {
                // The state is reset before each showing, so a form closed without choosing an
                // action falls to the else branch and stops the tool.
                this._reportForm.State = MainFormState.Common;
                this.ShowModalForm(this._reportForm);
                if (this._reportForm.State == MainFormState.ViewBCAD_State)
                {
                    this.showItemObjects(this._reportForm.ObjSelected);
                }
                else if (this._reportForm.State == MainFormState.InsertTableState)
                {
                    String[][] table = this._reportForm.InsertTable;
                    // The annotation layer is created and set current before the table is drawn.
                    bCAD.createLayer(annotation);
                    bCAD.setLayer(annotation, true, true);
                    this.createTable(table);
                }
                else
                {
                    this.StopTool();
                }
            }
            catch (Exception ex)
            {
                // Any failure is traced by exception type and message, and the tool is then
                // stopped.
                bCAD.traceMessage(ex.GetType().FullName);
                bCAD.traceMessage(ex.Message);
                this.StopTool();
            }
        }

        private void createTable(String[][] table)
        {
            // An empty or null table draws nothing and simply reopens the form.
            if (table == null || table.Length == 0)
            {
                this.ShowReportForm();
                return;
            }
            DrawTable dt = new DrawTable(table);
            double[] pos = new double[3];
            pos[0] = pos[1] = pos[2] = 0;

            // The table is drawn at the origin with an identity transform while temporary mode is
            // on, and the line width read beforehand is set back afterwards.
            bCAD.setTformIdentity();
            double lw = bCAD.getLineWidth();
            bCAD.setTemp(true);
            int obj = dt.drawTable(pos);
            bCAD.setTemp(false);
            bCAD.setLineWidth(lw);
            int[] objs = new int[] { obj };
            this._editorInsert = new InsertObjectMulti(this);
            this._editorInsert.OnEditorStopped += new CyteRel.bCAD4.Editor.EditorStoppedHandler(this.onRestoreInsertObjs);
            this._editorInsert.ObjsID = objs;
            // With Copy set, the insert editor places copies of the drawn table, taking base
            // points from the minimum corner of its bounding box; onRestoreInsertObjs later
            // deletes the drawn original.
            this._editorInsert.Copy = true;
            this._editorInsert.BasePointsLayersList = BoundingBox.BoundingBoxDirectionPointSet(
                                this._editorInsert.ObjsID, BoxDirectionEnum.Min, false);
            this._editorInsert.runEditor(this);


        }

        /// <summary>
        /// Runs when the insert editor stops. It unsubscribes, deletes the drawn template table so
        /// only inserted copies remain, fixes the host state, counts an undo step and reopens the
        /// form.
        /// </summary>
        public void onRestoreInsertObjs(CyteRel.bCAD4.Editor prev, int res)
        {
            prev.OnEditorStopped -= new CyteRel.bCAD4.Editor.EditorStoppedHandler(this.onRestoreInsertObjs);
            bCAD.deleteObject(this._editorInsert.ObjsID[0]);
            bCAD.fixState(0);
            this._undoSteps++;
            this.OnEditorStopped(prev, 0);
            this._editorInsert = null;
            this.ShowReportForm();
        }

        void showItemObjects(List<int> objID)
        {
            // Nothing to show, or a negative first ID, returns straight to the form.
            if (objID == null || objID.Count == 0 || objID[0] < 0)
            {
                this.ShowReportForm();
                return;
            }
            for (int i = 0; i < objID.Count; i++)
            {
                OBJECT objs = OBJECT.attach(this, objID[i]);
                // For each object whose layer state has bit 1 clear, the layer is recorded and
                // passed to setLayer(layer, false, true); a layer is recorded once per such
                // object.
                if ((bCAD.getLayerState(objs.layer) & 1) == 0)
                {
                    this.hidden_layers.Add(objs.layer);
                    bCAD.setLayer(objs.layer, false, true);
                }
            }
            this.edShow = new CurEditor(this);
            this.edShow.StatusString = foStrings.ID_REPORT_RET;
            this.edShow.ShowCursor = PluginCursors.IDC_SIZEALL;
            this.edShow.OnEditorStopped += new CyteRel.bCAD4.Editor.EditorStoppedHandler(this.edtShow_OnRestore);
            // The cursor editor only waits for the user; its stop handler brings the report back.
            this.edShow.OnExitToDo = OnExitBehaviour.DoNothing;
            this.edShow.runEditor(this);
        }

        private void edtShow_OnRestore(Editor prev, int res)
        {
            prev.OnEditorStopped -= new Editor.EditorStoppedHandler(this.edtShow_OnRestore);
            this.OnEditorStopped(prev, 0);
            this.edShow = null;
            // Each recorded layer is set with setLayer(layer, false, false), and the form's
            // selection is cleared before the form reopens.
            for (int i = 0; i < hidden_layers.Count; i++)
            {
                bCAD.setLayer(hidden_layers[i], false, false);
            }
            this._reportForm.ObjSelected.Clear();
            this.ShowReportForm();
        }

        public override void StopTool()
        {
            // Reverting first restores the host context captured in OnEditorStarted, before the
            // form is closed and marks and temporary objects are cleared.
            _saver.revert();
            if (this._reportForm != null)
            {
                this._reportForm.Close();
                this._reportForm = null;
            }
            bCAD.objectUnMarkAll();
            bCAD.clearTempBuf();
            base.StopTool();
            GC.Collect();
        }
    }
}
