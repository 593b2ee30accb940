/*
 * A bCAD tool that alternates between a modal shelving form and the insert editor that form
 * produces. OnEditorStarted sets the application type and opens the shared database connection in
 * AppSpecific.db. It also points BlocksAlias.PATH at the applet's blocks folder and then shows the
 * form. When the insert editor stops, onRestoreInsert deletes the object it left and clears marks
 * and the temporary buffer. It then stops the tool on result -1, or shows the form again on result
 * 0 or 1. StopTool closes the connection that OnEditorStarted opened.
 */
namespace SydeVia
{
	using System;
	using System.Windows.Forms;
	using CyteRel.bCAD4;
	using drarebex.sydevia.shelving;
	using drarebex.sydevia.nonfood;
	using drarebex.sydevia;
	using SydeVia.Properties;
	using System.Drawing;

	[Plugin("SydeVia.ShelvingInsular")]
	public class bShelvingInsular : bCADEditor
	{
		private InsularShelvingForm _form;
		private drarebex.sydevia.InsertEditor _editInsert;

		public override System.Collections.Generic.IEnumerable<ToolUIEnrty> GetUIInfo(int langID, int usedTools)
		{
			bCAD.LanguageID = langID;

			// Setting the UI culture makes the resource lookups for Strings.* below return text in
			// the requested language.
			System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(langID);

			yield return new ToolUIEnrty(bcadVers.Standard,
				Strings.SydeVia,
				Strings.Shelving,
				"",
				Strings.ShelvingInsularToolTip,
				(Bitmap)null,
				Resources.stell_ostr_32);
		}

		protected override void OnEditorStarted()
		{
			AppSpecific.setAppType(AppSpecific.SHELVING);
			AppSpecific.db = new DBAccess();
			AppSpecific.db.openConnection(true);
			bCAD.setTformIdentity();

			BlocksAlias.PATH = bCAD.getAppletDir() + "Briririx\\blocks\\";
			OnShowForm();
		}

		private void OnShowForm()
		{
			_form = new InsularShelvingForm(this);
			DialogResult res = base.ShowModalForm(_form);
			BlocksAlias.LOADER.clear();
			if(res != DialogResult.OK)
			{
				StopTool();
				return;
			}
			// The form can close with OK without building an editor; the tool then ends the same
			// way as on cancel.
			if(_form._editor == null)
			{
				StopTool();
				return;
			}
			_editInsert = _form._editor;
			// onRestoreInsert removes this handler again on entry, so each show/insert cycle has
			// exactly one subscription on the editor.
			_editInsert.OnEditorStopped += new Editor.EditorStoppedHandler(onRestoreInsert);
			_editInsert.runEditor(this);
		}

		private void onRestoreInsert(Editor prev, int res)
		{
			prev.OnEditorStopped -= new Editor.EditorStoppedHandler(onRestoreInsert);
			// A positive ObjID means the insert editor left an object in the drawing, and that
			// object is deleted before the form is reopened.
			int objID = _editInsert.ObjID;
			if (objID > 0)
			{
				bCAD.deleteObject(objID);
			}

			OnEditorStopped(prev, 0);
			_editInsert = null;

			bCAD.objectUnMarkAll();
			bCAD.clearTempBuf();
			// Any result other than -1, 0 or 1 neither stops the tool nor reopens the form.
			if (res == (-1))
			{
				StopTool();
			}
			if (((res == 0) || (res == 1)))
			{
				OnShowForm();
			}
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
