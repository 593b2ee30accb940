/*
 * Runs the cash desk tool inside bCAD. The host asks GetUIInfo for the toolbar entry, then
 * OnEditorStarted opens the database, builds the cash desk data and shows the dialog. When the
 * dialog returns an insert editor, control passes to it, and onRestoreInsert then either reopens
 * the dialog or ends the tool through StopTool. The connection held in AppSpecific.db is shared
 * state: it is opened at start and closed only in StopTool.
 */
using System.Collections.Generic;
using Microsoft.Win32;
using CyteRel.bCAD4;

using drarebex.sydevia.cashdesk;
using drarebex.sydevia.nonfood;
using drarebex.sydevia.shelving;
using drarebex.sydevia;
using BlocksAlias = drarebex.sydevia.cashdesk.BlocksAlias;


namespace SydeVia
{
    [CyteRel.bCAD4.Plugin("SydeVia.CashDesk")]
    public class bCashDesk : CyteRel.bCAD4.bCADEditor
    {
        private CashDeskData cashDeskData;
        private drarebex.sydevia.InsertEditor _editInsert = null;
        private CashdeskForm _form = null;

        /*
         * Apllication specific entry point
         * Returns information about tool in UI and current application
         */
        public override IEnumerable<ToolUIEnrty> GetUIInfo(int langID, int usedTools)
        {
            // The language goes to both bCAD and the thread UI culture before the resource strings
            // below are read, so the entry's captions come out in that language.
            CyteRel.bCAD4.bCAD.LanguageID = langID;
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(langID);
            yield return new ToolUIEnrty(
                bcadVers.Standard,
                Properties.Strings.SydeVia,
                Properties.Strings.Shelving,
                "",
                Properties.Strings.CashDeskToolTip,
                null,
                (System.Drawing.Bitmap)Properties.Resources.CashDesk_32);
        }

        /*
         * Apllication specific entry
         * Executes when c# code is executed in bCAD
         */
        protected override void OnEditorStarted()
		{
            AppSpecific.setAppType(2);
            AppSpecific.db = new DBAccess();
            AppSpecific.db.openConnection(true);

            BlocksAlias.PATH = CyteRel.bCAD4.bCAD.getAppletDir() + "Briririx\\blocks\\";


            InitCashDeskData initializer = new InitCashDeskData();
            // The same data object is passed to every dialog shown in the insert loop.
            cashDeskData = initializer._data;

            CyteRel.bCAD4.bCAD.setTformIdentity();
            OnShowForm();
		}

        /*
         * Invokes UI
         */
        private void OnShowForm()
        {
            _form = new CashdeskForm(this, cashDeskData);
            System.Windows.Forms.DialogResult result = ShowModalForm(_form);
            // A cancelled dialog ends the tool, and so does a dialog that produced no insert
            // editor.
            if (result != System.Windows.Forms.DialogResult.OK)
            {
                StopTool();
                return;
            }

            if (_form._editor == null)
            {
                StopTool();
                return;
            }

            _editInsert = _form._editor;
            // The handler is attached before runEditor so that the end of the insert comes back to
            // onRestoreInsert.
            _editInsert.OnEditorStopped += new Editor.EditorStoppedHandler(onRestoreInsert);
            _editInsert.runEditor(this);
        }

        /*
         * User's action on Insert's completion 
         */
        private void onRestoreInsert(Editor prev, int res)
        {
            // A newly built delegate for the same method and target compares equal to the one
            // added in OnShowForm, so this undoes that subscription.
            prev.OnEditorStopped -= new Editor.EditorStoppedHandler(onRestoreInsert);

            int insID = _editInsert.ObjID;
            // The object whose id the insert editor holds is deleted only when that id is
            // positive.
            if (insID > 0)
            {
                bCAD.deleteObject(insID);
            }

            OnEditorStopped(prev, 0);
            _editInsert = null;

            CyteRel.bCAD4.bCAD.objectUnMarkAll();
            CyteRel.bCAD4.bCAD.clearTempBuf();

            // A result of -1 ends the tool, and 0 or 1 reopens the dialog for another insert. Any
            // other value leaves the tool running with no dialog.
            if (res == -1)
            {
                StopTool();
            }

            if (res == 0 || res == 1)
            {
                OnShowForm();
            }
        }

        /*
         * Executes on tool completion 
         */
        public override void StopTool()
		{
            // Closes the connection opened in OnEditorStarted.
            AppSpecific.db.closeConnection();
			CyteRel.bCAD4.bCAD.clearTempBuf();
            base.StopTool();
            System.GC.Collect();
		}
    }//class bCashDesk
}//namespace SydeVia
