/*
 * Runs a refrigerator tool in bCAD. Start-up sets shared AppSpecific state, opens a database
 * connection and shows VentaForm. An InsertEditor taken from the form runs next, and its stop
 * event brings control back here to reopen the form or end the tool. StopTool closes the
 * connection opened at start.
 */
using System;
using System.Collections;
using bCAD = CyteRel.bCAD4.bCAD;
using ToolUIEnrty = CyteRel.bCAD4.ToolUIEnrty;
using drarebex.sydevia.refrigerator;
using System.Threading;
using CyteRel.bCAD4;
using System.Windows.Forms;
using drarebex.sydevia;

namespace SydeVia
{
	[CyteRel.bCAD4.Plugin("SydeVia.VentaRefrigerator")]
	public class bVenta : bCADEditor
	{
		private VentaForm _form;
        private InsertEditor _editInsert;

        /// <summary>
        /// Because this method is an iterator, the language and UI culture are set only when the
        /// caller starts enumerating, just before the single entry reads its localized strings.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<ToolUIEnrty> GetUIInfo(int langID, int usedTools)
		{
			bCAD.LanguageID = langID;
			Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(langID);
			yield return new ToolUIEnrty(bcadVers.Standard, Properties.Strings.SydeVia,
											   Properties.Strings.Refrigerators, Properties.Strings.Venta,
											   Properties.Strings.VentaToolTip, null, Properties.Resources.RefrVenta);
		}

		protected override void OnEditorStarted()
		{
			AppSpecific.setAppType(AppSpecific.REFRIGERATOR);
			AppSpecific.db = new DBAccess();
			AppSpecific.db.openConnection(true);
			bCAD.setTformIdentity();
			BlocksAlias.PATH = bCAD.getAppletDir() + "Briririx\\blocks\\";
			OnShowForm();
		}

		private void OnShowForm()
		{
			_form = new VentaForm(this);
			DialogResult dr = ShowModalForm(_form);
			if (dr != DialogResult.OK)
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
			// The handler is added for each run and removed again in onRestoreInsert, so each
			// insert run triggers it once.
			_editInsert.OnEditorStopped += onRestoreInsert;
			_editInsert.runEditor(this);
		}

		private void onRestoreInsert(Editor prev, int res)
		{
			prev.OnEditorStopped -= onRestoreInsert;
			// A positive ObjID is deleted from the document. Zero or negative means there is
			// nothing to remove.
			int insID = _editInsert.ObjID;
			if (insID > 0)
                bCAD.deleteObject(insID);
            OnEditorStopped(prev, _REST_);
			_editInsert = null;
			bCAD.objectUnMarkAll();
			bCAD.clearTempBuf();
			if (res == _EXIT_)
				StopTool();
			// _EXIT_ ends the tool, and _REST_ or _FUNC_ loop back to the form. Any other result
			// does neither.
			if ((res == _REST_) || (res == _FUNC_))
				OnShowForm();
		}

		public override void StopTool()
		{
			AppSpecific.db.closeConnection();
			bCAD.clearTempBuf();
			base.StopTool();
            GC.Collect();
		}
	}
}
