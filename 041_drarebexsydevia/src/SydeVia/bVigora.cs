/*
 * Runs the refrigerator insertion tool as a loop between a modal VigoraForm and an InsertEditor.
 * On start it sets the application type to REFRIGERATOR, opens the shared database connection,
 * resets the transform and sets the block path, then shows the form. If the form returns OK and
 * supplies an editor, that editor runs, and onRestoreInsert runs when it stops. onRestoreInsert
 * deletes any object the editor left, clears marks and temporary data, then stops the tool on -1
 * or reopens the form on 0 or 1.
 */
using System;
using System.Collections;
using System.Threading;
using System.Windows.Forms;
using CyteRel.bCAD4;
using SydeVia.Properties;
using drarebex.sydevia;
using drarebex.sydevia.refrigerator;

namespace SydeVia {
	[Plugin("SydeVia.VigoraRefrigerator")]
	public class bVigora: bCADEditor {

		public override System.Collections.Generic.IEnumerable<ToolUIEnrty> GetUIInfo(int langID, int usedTools) {
			bCAD.LanguageID = langID;
			Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(langID);

			yield return new ToolUIEnrty(
				bcadVers.Standard,
                Strings.SydeVia,
				Strings.Refrigerators,
				Strings.Vigora,
				Strings.VigoraToolTip,
				null,
				Resources.RefrVigora
				);
		}

		private VigoraForm _form;
		private InsertEditor _editInsert;

		protected override void OnEditorStarted() {
			AppSpecific.setAppType(AppSpecific.REFRIGERATOR);
			AppSpecific.db = new DBAccess();
			AppSpecific.db.openConnection(true);

			bCAD.setTformIdentity();
			
			BlocksAlias.PATH = bCAD.getAppletDir() + "Briririx\\blocks\\";
			OnShowForm();
		}
		
		private void OnShowForm() {
			this._form = new VigoraForm(this);
			var res = ShowModalForm(_form);
			if (res != DialogResult.OK) {
				StopTool();
				return;
			}
			
			if(this._form._editor == null) {
				StopTool();
				return;
			}
			
			_editInsert = _form._editor;
			_editInsert.OnEditorStopped += onRestoreInsert;
			_editInsert.runEditor(this);
		}
		
		private void onRestoreInsert(Editor prev, int res) {
			// Detaches first, so the next editor started from OnShowForm does not also call this
			// handler.
			prev.OnEditorStopped -= onRestoreInsert;
			
			int objID = _editInsert.ObjID;
			if(objID > 0) { // have inserted
				bCAD.deleteObject(objID);				
			}
			this.OnEditorStopped(prev, 0);
			_editInsert = null;
			
			bCAD.objectUnMarkAll();
			bCAD.clearTempBuf();
			
			if (res == -1) {
				this.StopTool();
			}
			
			if (res == 0 || res == 1) {
				OnShowForm();
			}			
		}
		
		public override void StopTool() {
			AppSpecific.db.closeConnection();
			bCAD.clearTempBuf();
			base.StopTool();
			GC.Collect();
		}		
	}
}
