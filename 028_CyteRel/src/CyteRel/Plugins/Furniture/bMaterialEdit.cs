/*
 * Runs the material-bank tool as a chain of modal dialogs. On start it locks four databases and
 * shows the material dialog. Retry or Yes there opens the visual-property dialog. Retry in that
 * dialog starts a single-mesh pick in the drawing, whose stop handler reopens the visual-property
 * dialog; any other result returns to the material dialog. Any other material-dialog result, or an
 * exception at start, calls StopTool, which unlocks the databases and closes whichever dialog is
 * still modal.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using fo.bnd;
using fo.material;
using drarebex.sys;
using drarebex.util.editor;
using CyteRel.bCAD4;
using CyteRel.Plugins.Furniture.MaterialEditor;

namespace CyteRel.Plugins.Furniture
{
	[Plugin ("Furniture.bMaterialEdit")]
	public class bMaterialEdit : bCADEditor
	{
		private EditMaterial _editMaterial;
		private EditVisualProp _editVisualProp;
		private SelObjs _editor;
		/// <summary>
		/// Holds the last pick with its groups split. It is null after a pick that ended with res
		/// 1.
		/// </summary>
		private int[] _objs;

		public bMaterialEdit ()
		{
		}

		public override IEnumerable<ToolUIEnrty> GetUIInfo (int langID, int usedTools)
		{
			// Because this is an iterator, these settings take effect only when enumeration
			// starts. They come before the foStrings texts of the entry are read.
			CyteRel.bCAD4.bCAD.LanguageID = langID;
			Thread.CurrentThread.CurrentUICulture = new CultureInfo (langID);
			yield return new ToolUIEnrty (bcadVers.Salon, foStrings.DataBankCategory, foStrings.PanelDataBank,
				foStrings.IDS_MATERIAL_BANK, foStrings.IDS_MATERIAL_BANK, (Bitmap)null, foIMG.bMaterialEdit_x32);
		}
		//=============================================
		protected override void OnEditorStarted ()
		{
			try {
				// StopTool releases these same four locks, also when construction or the first
				// dialog throws.
				ReadWriteMaterial.lockBD ();
				ReadWriteBinding.lockBD ();
				SimpleBnd.ReadWriteSmpBinding.lockBD ();
				ContBase.ContourTreeNode.lockBD ();
				_editMaterial = new EditMaterial (this);
				OnEditMaterial ();
			} catch (Exception ex) {
				baseDir.traceErrorMessage ("bMaterialEdit::OnEditorStarted", ex);
				StopTool ();
			}
		}
		//=============================================
		private void OnEditMaterial ()
		{
			DialogResult result = ShowModalForm (_editMaterial);
			// Every other result ends the tool.
			if (result == DialogResult.Retry || result == DialogResult.Yes) {
				OnVisualProp ();
				return;
			}
			StopTool ();
		}
		//=============================================
		private void OnVisualProp ()
		{
			// The dialog is created once and reused, so its list copies and _selectedIndex survive
			// repeated visits.
			if (_editVisualProp == null)
				_editVisualProp = new EditVisualProp (this);

			ListMat visualPropList = _editMaterial.VisualPropList;
			ListMat textureList = _editMaterial.TextureList;
			MatTreeNode materialTree = _editMaterial.MaterialTree;
			_editVisualProp.setMaterialTree (materialTree);
			_editVisualProp.setTextureList (textureList);
			_editVisualProp.setVisualPropList (visualPropList);

			// -1 means no remembered row. In that case the row whose text exactly matches the edit
			// button's text, or else the material name, is selected. FindStringExact returns -1
			// when nothing matches, and that clears the selection.
			if (_editVisualProp._selectedIndex == -1) {
				string itemName;
				if (_editMaterial._editButton != null)
					itemName = _editMaterial._editButton.Text;
				else
					itemName = _editMaterial.MaterialName;

				if (!string.IsNullOrEmpty (itemName)) {
					int index = _editVisualProp.listBoxItems.FindStringExact (itemName);
					_editVisualProp.listBoxItems.SelectedIndex = index;
				}
			} else {
				_editVisualProp.listBoxItems.SelectedIndex = _editVisualProp._selectedIndex;
			}

			DialogResult result = ShowModalForm (_editVisualProp);
			// This method is entered again from OnSelectStopped when picking ends.
			if (result == DialogResult.Retry) {
				OnSelectStarted ();
				return;
			}
			// The chosen item is written back only when an edit button exists. Either way the
			// material dialog reopens.
			if (_editMaterial.EditButton != null) {
				VisualProp current = _editVisualProp.getCurrentItem ();
				_editMaterial._editProp = current;
			}
			OnEditMaterial ();
		}
		//=============================================
		private void OnSelectStarted ()
		{
			_objs = null;
			_editor = new SelObjs (this, true);
			// The handler is detached in OnSelectStopped, so it fires once per pick.
			_editor.OnEditorStopped += new Editor.EditorStoppedHandler (OnSelectStopped);
			_editor.SingeObjectSelect = true;
			_editor.DontAsk = false;
			_editor.UseFrame = true;
			_editor.UseApply = false;
			_editor.ObjectsType = CyteRel.bCAD4.bCAD.pickMesh;
			_editor.runEditor (this);
		}
		//=============================================
		private void OnSelectStopped (Editor prev, int res)
		{
			prev.OnEditorStopped -= new Editor.EditorStoppedHandler (OnSelectStopped);
			if (res == 1) {
				OnEditorStopped (prev, res);
				_objs = null;
			} else {
				// The objects are read before the selection editor is stopped and its reference
				// cleared.
				_objs = _editor.Objects;
				OnEditorStopped (prev, res);
				_editor = null;
				if (_objs == null || _objs.Length == 0)
					OnEditorStopped (prev, res);
				else
					_objs = SelObjsUtils.splitGroups (_objs, false);
			}
			// When _objs is null, _editObj keeps its earlier value.
			if (_objs != null)
				_editVisualProp._editObj = _objs;
			OnVisualProp ();
		}
		//=============================================
		public override void StopTool ()
		{
			// Releases the four locks taken in OnEditorStarted, in the same order.
			ReadWriteMaterial.unlockBD ();
			ReadWriteBinding.unlockBD ();
			SimpleBnd.ReadWriteSmpBinding.unlockBD ();
			ContBase.ContourTreeNode.unlockBD ();
			// Only a dialog that is still shown modally is closed and its reference dropped.
			if (_editMaterial != null && _editMaterial.Modal) {
				_editMaterial.Close ();
				_editMaterial = null;
			}
			if (_editVisualProp != null && _editVisualProp.Modal) {
				_editVisualProp.Close ();
				_editVisualProp = null;
			}
			CyteRel.bCAD4.bCAD.objectUnMarkAll ();
			base.StopTool ();
			GC.Collect ();
		}
	}
}
