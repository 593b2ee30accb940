/*
 * Runs the furniture estimate as a bCAD editor tool. On start it asks which boards to include,
 * builds an EstimateForm and shows it modally. When the form ends in the insert-table state, its
 * strings are drawn as a temporary table on the annotation layer and passed to a multi-object
 * insert editor for placement. When that editor stops, the temporary table is deleted and the form
 * is shown again. The tool loops between report and placement until the form ends in another state
 * or throws, which stops the tool.
 */
using System;
using System.Threading;
using System.Collections.Generic;
using drarebex;
using fo;
using fo.ui;
using drarebex.util;
using drarebex.geom.g3D;
using drarebex.util.editor;
using CyteRel.bCAD4;

namespace CyteRel.Plugins.Furniture.Estimate
{
    [PluginAttribute("Furniture.Estimate")]
    public class bEstimate: bCADEditor
    {
        private EstimateForm _reportForm;
        private int _usedTools;
        private ContextSaver _saver;

        string annotation = Strings.IDS_ESTIMATE;

        public override IEnumerable<ToolUIEnrty> GetUIInfo(int langID, int usedTools)
        {
            bCAD.LanguageID = langID;
            Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(langID);
            // Kept for OnEditorStarted, which passes whether it equals 3 to EstimateForm.init.
            _usedTools = usedTools;
            yield return new ToolUIEnrty(bcadVers.Salon, foStrings.EngineeringCategory, foStrings.PanelEdit, foStrings.ID_ESTIMATE, foStrings.ID_ESTIMATE, null, foIMG.bEstimate_x32);
        }

        protected override void OnEditorStarted()
        {
            // Created first because StopTool reverts it, so StopTool only works after the editor
            // has started.
            _saver = new ContextSaver();
            var impmode = new ImportModeForm();
            impmode.init(foStrings.ID_BOARDS_CAP, true, false, false, ChangeCodeNameSettings.Default);
            if(impmode.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // The dialog choice maps to 1 (all boards), 2 (visible) or 4 (selected). Any other
                // result throws.
                int impType = 0;
                if(impmode.AllBoard)
                {
                    impType = 1;
                }
                else if(impmode.VisibleBoard)
                {
                    impType = 2;
                }
                else if(impmode.SelectedBoard)
                {
                    impType = 4;
                }
                else throw new ApplicationException("Unknown result");

                _reportForm = EstimateForm.init(this, impType, impmode.DisassembleMode, _usedTools == 3);
                // When init returns null, nothing is shown and StopTool is not called here.
                if(_reportForm != null)
                {
                    ShowReportForm();
                }
            } else
            {
                StopTool();
            }
        }
        private void ShowReportForm()
        {
            try
            {
                _reportForm._state = MainFormState.Common;
                ShowModalForm(_reportForm);
                if(_reportForm._state == MainFormState.InsertTableState)
                {
                    string[][] table = _reportForm.tableStrings;
                    createLayer(annotation);
                    setLayer(annotation, true, true);
                    createTable(table);
                }
                else StopTool();
            }
            catch(Exception e)
            {
                traceMessage(e.GetType().FullName);
                traceMessage(e.Message);
                StopTool();
            }
        }
        private void createTable(string[][] table)
        {
            // An empty table is not drawn; the report form is reopened instead.
            if(table == null || table.Length == 0)
            {
                ShowReportForm();
                return;
            }
            DrawTable drawer = new DrawTable(table);
            double[] offset = new double[3];
            offset[0] = offset[1] = offset[2] = 0;
            bCAD.setTformIdentity();
            double currLineWidth = bCAD.getLineWidth();
            // The table is drawn in temporary mode at the origin with an identity transform. The
            // line width that was current before drawing is restored afterwards.
            bCAD.setTemp(true);
            int tableID = drawer.drawTable(offset);
            bCAD.setTemp(false);
            bCAD.setLineWidth(currLineWidth);
            int[] objIDs = {tableID};
            _editorInsert = new InsertObjectMulti(this);
            _editorInsert.OnEditorStopped += onRestoreInsertObjs;
            _editorInsert.ObjsID = objIDs;
            _editorInsert.Copy = true;
            // The drawn table is the only object handed to the insert editor. Its base points come
            // from that object's bounding box, taken back to front.
            _editorInsert.BasePointsLayersList = BoundingBox.BoundingBoxDirectionPointSet(_editorInsert.ObjsID, BoxDirectionEnum.BackToFront, false);
            _editorInsert.runEditor(this);
        }

        private InsertObjectMulti _editorInsert;
        public void onRestoreInsertObjs(Editor prev, int res)
        {
            prev.OnEditorStopped -= onRestoreInsertObjs;
            // The first ObjsID entry is the temporary table drawn in createTable, and it is
            // removed before the form reappears.
            bCAD.deleteObject(_editorInsert.ObjsID[0]);
            bCAD.fixState(0);
            OnEditorStopped(prev, 0);
            _editorInsert = null;
            // Reopening the form closes the loop: the user can insert another table or leave,
            // which stops the tool.
            ShowReportForm();
        }
        public override void StopTool()
        {
            // Reverts the context saved at editor start, then releases the form, the object marks
            // and the temporary buffer before the base editor stops.
            _saver.revert();
            if(_reportForm != null)
            {
                _reportForm.Close();
                _reportForm = null;
            }
            bCAD.objectUnMarkAll();
            bCAD.clearTempBuf();
            base.StopTool();
            GC.Collect();
        }

    }
}
