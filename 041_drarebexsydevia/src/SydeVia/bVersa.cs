/*
 * Refrigerator insertion tool that alternates between a selection form and an insert editor. It
 * opens the shared database connection and shows VersaForm. If the user confirms and the form
 * supplies an InsertEditor, that editor runs nested under this tool. When the editor stops,
 * onRestoreInsert deletes the object it drew, clears marks and the temp buffer, then stops the
 * tool on result -1 or reopens the form on 0 or 1.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using CyteRel.bCAD4;

using drarebex.sydevia;
using drarebex.sydevia.cashdesk;
using drarebex.sydevia.refrigerator;
using BlocksAlias = drarebex.sydevia.refrigerator.BlocksAlias;

namespace SydeVia
{
	[Plugin("SydeVia.VersaRefrigerator")]
	public class bVersa : bCADEditor
	{
		private VersaForm _form;
		private drarebex.sydevia.InsertEditor _editInsert;

		public override IEnumerable<ToolUIEnrty> GetUIInfo(int langID, int usedTools)
		{
			bCAD.LanguageID = langID;
			System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(langID);

			yield return new ToolUIEnrty(bcadVers.Standard,
				Properties.Strings.SydeVia, Properties.Strings.Refrigerators,
				Properties.Strings.Versa, Properties.Strings.VersaToolTip,
				null, Properties.Resources.Cross_x32);
		}

		protected override void OnEditorStarted()
		{
			drarebex.sydevia.AppSpecific.setAppType(3);
			drarebex.sydevia.AppSpecific.db = new DBAccess();
			drarebex.sydevia.AppSpecific.db.openConnection(true);

			bCAD.setTformIdentity();
			BlocksAlias.PATH = bCAD.getAppletDir()+"Shtrih\\blocks\\";

			OnShowForm();
		}

		private void OnShowForm()
		{
			_form = new VersaForm(this);

			var res = ShowModalForm(_form);

			// Cancel and a missing editor both end the tool.
			if (res != System.Windows.Forms.DialogResult.OK)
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
			_editInsert.OnEditorStopped += onRestoreInsert;
			_editInsert.runEditor(this);

		}

		private void onRestoreInsert(Editor prev, int res)
		{
			// Unsubscribed first, so the editor started again from OnShowForm does not receive
			// this handler twice.
			prev.OnEditorStopped -= onRestoreInsert;

			int drawObjID = _editInsert.ObjID;

			if (drawObjID > 0)
			{
				bCAD.deleteObject(drawObjID);
			}

			OnEditorStopped(prev, 0);
			_editInsert = null;

			bCAD.objectUnMarkAll();
			bCAD.clearTempBuf();

			if (res == -1)
			{
				StopTool();
			}

			if (res == 0 || res == 1)
			{
				OnShowForm();
			}
		}

		public override void StopTool()
		{
			drarebex.sydevia.AppSpecific.db.closeConnection();

			bCAD.clearTempBuf();
			
			base.StopTool();
			GC.Collect();
		}

	}



}
