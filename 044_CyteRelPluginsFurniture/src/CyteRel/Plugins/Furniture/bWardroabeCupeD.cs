/*
 * Runs a furniture plugin in two stages: a modal wardrobe form in design mode, then an object
 * insertion editor taken from that form. The form and the insert editor are held in fields between
 * these stages. When the insert editor stops, the handler unhooks itself, clears marks, passes the
 * stop on to this editor's own listeners and ends the tool. StopTool disposes the form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;

using CyteRel.bCAD4;
using drarebex.util.editor;

namespace CyteRel.Plugins.Furniture
{
    [Plugin("Furniture.bWardroabeCupeD")]
    public class bWardroabeCupeD : bCADEditor
    {

        private WardrobeCupe_Form _mainForm = null;
        private drarebex.util.editor.InsertObjectSingle edtInsert;

        public override IEnumerable<ToolUIEnrty> GetUIInfo(int langID, int usedTools)
        {
            bCAD.LanguageID = langID;
            // Sets the thread's UI culture from the same language ID, so localized resources
            // loaded later on this thread follow it.
            Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(langID);
            return null; // BOX_INFO use default values
        }

        // start the Furniture and do job (See example_code at Help menu 
        protected override void OnEditorStarted() {
            DialogResult dr = DialogResult.Ignore;
            try {
                _mainForm = new WardrobeCupe_Form(this, WardrobeCupe_Form.MODE_DESIGN);
                bCAD.setLineWidth(0.1);
                dr = ShowModalForm(_mainForm);

                // Any result other than OK, such as Cancel or closing the window, ends the tool
                // before any insertion.
                if (dr != DialogResult.OK) {
                    StopTool(); return;
                }
                edtInsert = _mainForm._edtInsert;
                if (edtInsert != null) {
                    //Set the Handler for Complete (Stop) Editor
                    edtInsert.OnEditorStopped += onRestoreInsert;
                    edtInsert.runEditor(this);
                }
                else
                    StopTool(); // Run editor may be not worked
                    
            }
            catch (Exception e) {
                bCAD.traceMessage(e.GetType().FullName); bCAD.traceMessage(e.Message);
            }
        }

        // After complete Editor the Plugin's Work is finished too.
        public void onRestoreInsert(Editor prev, int res) {
            // Unsubscribing first keeps this plugin from being called again by the same editor
            // after it has finished.
            prev.OnEditorStopped -= onRestoreInsert;
            bCAD.objectUnMarkAll();

            drarebex.util.editor.InsertObjectSingle tmp = (drarebex.util.editor.InsertObjectSingle)prev;

            // Passes the insert editor and its result code on to this plugin's own stop
            // subscribers.
            OnEditorStopped(prev, res); // notify event

            edtInsert = null;
            StopTool();
        }

        public override void StopTool() {
            // The null check makes a second StopTool call harmless, because the form is disposed
            // once and the field is cleared.
            if (_mainForm != null) {
                _mainForm.Dispose();
                _mainForm = null;
            }
            base.StopTool();
            GC.Collect();
        }


    } // of Wardrobe_Cupe

}
