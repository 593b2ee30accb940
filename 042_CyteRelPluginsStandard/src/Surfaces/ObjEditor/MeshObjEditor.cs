/*
 * Mesh-editing tool that first runs a SelObjs sub-editor limited to meshes, then opens an
 * EditorObjForm on the result. select_OnEditorStopped is the hand-off point. On result 1 or an
 * empty selection it stops the tool; otherwise it shows the form. StopTool closes the form,
 * unmarks the objects and clears the temporary buffer.
 */
namespace CyteRel.Plugins.Standard.Surfaces.ObjEditor
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Windows.Forms;

	using CyteRel.bCAD4;
	using drarebex.util.editor;
  using drarebex;

	[Plugin("Standard.MeshObjEditor")]
	public class MeshObjEditor : bCADEditor
	{
		private SelObjs _editor;
		private EditorObjForm _mainForm;
		private int[] objs;

		public override IEnumerable<ToolUIEnrty> GetUIInfo(int langID, int usedTools)
		{
             bCAD.LanguageID = langID;
			 System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(langID);

			 // Returns no entries list.
			 return null;
		}

		protected override void OnEditorStarted()
		{
			objs = null;
			_mainForm = null;
			_editor = new SelObjs(this, false);
            _editor.OnEditorStopped += new Editor.EditorStoppedHandler(select_OnEditorStopped);
			_editor.SingeObjectSelect = false;
			_editor.DontAsk = false;
			_editor.UseFrame = true;
			_editor.UseApply = false;
			_editor.ObjectsType = bCAD.pickMesh;
			_editor.runEditor(this);
		}

		private void select_OnEditorStopped(Editor prev, int res)
		{
			// Detaches the handler so this selector's stop is handled only once.
			prev.OnEditorStopped -= new Editor.EditorStoppedHandler(select_OnEditorStopped);
			if (res == 1)
			{
				OnEditorStopped(prev, res);
				StopTool();
				return;
			}
			
			objs = _editor.Objects;
			OnEditorStopped(prev, res);
			_editor = null;
			
			// An accepted but empty selection ends the tool instead of opening an empty form.
			if ( objs == null || objs.Length == 0 )
			{
				OnEditorStopped(prev, res);
				StopTool();
				return;
			}

			objs = SelObjsUtils.splitGroups(objs, false);

			_mainForm = new EditorObjForm(this, objs);
			bCAD.setCursor(PluginCursors.IDC_ARROW);
            ShowForm(_mainForm);
		}

		public override void StopTool()
		{
			if (_mainForm != null)
			{
				_mainForm.Close();
				_mainForm = null;
				bCAD.objectUnMark(objs);
			}
			objs = null;
			bCAD.clearTempBuf();
			
			base.StopTool();
			GC.Collect();
		}
	}
}
