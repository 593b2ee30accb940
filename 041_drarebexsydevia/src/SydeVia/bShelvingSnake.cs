/*
 * Runs the shelving snake tool as a loop. On start it selects application type 1, sets the blocks
 * folder, opens a database connection and shows SnakeForm modally. When the form returns OK with
 * an insert editor, that editor runs with onRestoreInsert hooked to its stop event. The handler
 * cleans up and, based on the result code, either reopens the form or stops. StopTool closes the
 * connection opened at start.
 */
using System;
using System.Collections.Generic;
using CyteRel.bCAD4;
using drarebex.sydevia;
using drarebex.sydevia.shelving;

namespace SydeVia
{
    [Plugin("SydeVia.ShelvingSnake")]
    public class bShelvingSnake : bCADEditor
    {
        private SnakeForm _form;
        private InsertEditor _editInsert;
       
       #region overloaded bCADEditor

        public override IEnumerable<ToolUIEnrty> GetUIInfo( int langID, int usedTools)
        {
            bCAD.LanguageID = langID;
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(langID);
            yield return new ToolUIEnrty(bcadVers.Standard,
                Properties.Strings.SydeVia,
                Properties.Strings.Shelving,
                "",
                Properties.Strings.SnakeToolTip,
                null,
                Properties.Resources.steell_snake_32);
        }

        protected override void OnEditorStarted()
        { 
            AppSpecific.setAppType(1);
            bCAD.setTformIdentity();
            BlocksAlias.PATH = bCAD.getAppletDir() + @"Briririx\blocks\";
            AppSpecific.db = new DBAccess();
            AppSpecific.db.openConnection(true);
            OnShowForm();
        }

		#endregion overloaded bCADEditor
        
        private void OnShowForm()
        {
            _form = new SnakeForm(this);

            System.Windows.Forms.DialogResult res = ShowModalForm(_form); 
            // The block cache is cleared whatever the dialog result.
            BlocksAlias.LOADER.clear();
      
            if (res != System.Windows.Forms.DialogResult.OK)
            {
                StopTool();
                return;
            }
            if(_form._editor == null)
            {
                StopTool();
                return;
            }
            _editInsert = _form._editor;
            _editInsert.OnEditorStopped +=new Editor.EditorStoppedHandler(onRestoreInsert);
            _editInsert.runEditor(this);
           
        }

        private void onRestoreInsert(Editor prev, int res)
		{
			// Unhooked first so the handler fires once per insert run; a fresh delegate with the
			// same target and method removes the one that was added.
			prev.OnEditorStopped -= new Editor.EditorStoppedHandler(onRestoreInsert);
			int objID = _editInsert.ObjID;
            if (objID > 0)
            {
				bCAD.deleteObject(objID);
              
            }

			OnEditorStopped(prev, 0);
			_editInsert = null;
            
			bCAD.objectUnMarkAll();
			bCAD.clearTempBuf();

			// A result of -1 stops the tool and 0 or 1 reopens the form for another insert; any
			// other code does neither.
			if (res == -1)
				StopTool();

			if (res == 0 || res == 1)
				OnShowForm();

		}

        public override void StopTool()
        {
            AppSpecific.db.closeConnection();
            bCAD.clearTempBuf();
            base.StopTool();
            System.GC.Collect();
        }
    }
}
