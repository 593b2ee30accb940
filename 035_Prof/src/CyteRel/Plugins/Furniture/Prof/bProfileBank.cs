/*
 * Runs a profile-bank tool that keeps showing the EditProfile dialog until the user cancels or
 * picks a final action. Each OK result starts one of three paths, and each path ends by showing
 * the dialog again. The first path runs an object selection, and for one insert state it then asks
 * for a base point, before passing the result to the form. The second draws the form's exported
 * contour as temporary objects and lets the user place a copy. The third marks the original
 * selection again and ends the tool. The selection taken at start and the contour lock stay in
 * place until StopTool.
 */
using CyteRel.bCAD4;
using fo;
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Windows.Forms;

using drarebex.util;
using drarebex.geom.g3D;
using drarebex.sys;
using drarebex.util.editor;
using ContBase;


namespace CyteRel.Plugins.Furniture.Prof
{
	[Plugin("Furniture.bProfileBank")]
	public class bProfileBank : bCADEditor
	{
		public override IEnumerable<ToolUIEnrty> GetUIInfo(int langID, int usedTools)
		{
			bCAD.LanguageID = langID;
			System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(langID);
			yield return new ToolUIEnrty(bcadVers.Pro, foStrings.DataBankCategory, foStrings.PanelDataBank, foStrings.ID_CAPTION_PROF_BANK, foStrings.ID_CAPTION_PROF_BANK, null, foIMG.bProfileBank_x32);
		}


		/// <summary>
		/// Read once per instance and passed to both remFromMarked and addToMarked, so the first
		/// selection is unmarked and marked again under the same flag.
		/// </summary>
		bool _splitGrp = reg.getIgnoreGroupFlag();
		EditProfile _mainForm;

		bool firstInsert = true;

		drarebex.util.editor.SelObjs edtSelObj;
		private int []_selObj;
		protected override void OnEditorStarted()
		{
			 // The selection present at start is saved and unmarked here. Only the final OK branch
			 // of OnShowForm marks it again.
			 _selObj = bCAD.getSelectedObjects();
			 bCAD.remFromMarked(_selObj, _splitGrp);
			 // Paired with unlockBD in StopTool, which is the only exit from the dialog loop.
			 ContourTreeNode.lockBD();

			 OnShowForm();
		}
		void OnShowForm()
		{
			// The form is created once and reused for every round of the loop. StopTool closes it
			// and sets it back to null.
			if (_mainForm == null)
			{
				_mainForm = new EditProfile(this);
			}
			else
			{
				_mainForm.Visible = false;
				// Mono keeps the last result through ShowDialog: Exit (Close) would give the last OK again.
				_mainForm.DialogResult = DialogResult.None;
			}

			var dlgRes = ShowModalForm(_mainForm);

			if (dlgRes == DialogResult.OK)
			{
				// Both selection states first run the same object selection. They differ only in
				// selectPath_OnEditorStopped, where SelectContour also asks for a base point.
				if (_mainForm.InsertState == (int)FormResultProfBank.SelectContour ||
						_mainForm.InsertState == (int)FormResultProfBank.SelectContour2)
				{
					edtSelObj = new drarebex.util.editor.SelObjs(this, false);
					edtSelObj.OnEditorStopped += selectPath_OnEditorStopped;
					edtSelObj.runEditor(this);
				}
				else
					if (_mainForm.InsertState == (int)FormResultProfBank.NewContour)
					{
						// Drawing is wrapped in setTemp(true/false) and uses the view transform.
						// new double[3] puts the contour at the origin (0,0,0) in the current
						// color.
						bCAD.setTformByView();
						bCAD.setTemp(true);
						int color = bCAD.getColor();
						
						Contour cnt = _mainForm.ExportContour;
						List<int> objs = cnt.draw(this, new double[3], color);
						
						bCAD.setTemp(false);

						// If nothing was drawn, the dialog is shown again at once instead of
						// starting the insert editor.
						if (objs.Count > 0)
						{
							if (firstInsert)
							{
								firstInsert = false;
								// Called only before the first insert that actually draws objects.
								// Later inserts in the same tool run skip it.
								bCAD.fixState(0);
							}

							// The drawn objects go to the temp buffer, which StopTool clears.
							bCAD.toTempBuf(objs);

							double[] point = new double[3];
							// The base point is the zero origin, the same point the contour was
							// drawn at, so the picked location becomes the contour's offset.
							_edtInsert = new InsertObjectSingle(this);
							_edtInsert.BasePointsLayersList.LoadData(point);
							_edtInsert.KeepSet = false;
							_edtInsert.SetsListCycled = false;
							_edtInsert.ObjsID = objs.ToArray();
							_edtInsert.Copy = true;
							_edtInsert.CoordinateSystemUser = new TformExt();
							_edtInsert.OnEditorStopped += onRestoreInsert;
							_edtInsert.runEditor(this);
						}
						else
							OnShowForm();
					}
					else
					{
						bCAD.addToMarked(_selObj, _splitGrp);
						StopTool();
					}

			}
			else
				StopTool();

		}

		InsertObjectSingle _edtInsert;
		/// <summary>
		/// On OK the placed objects are made visible. On any other result the objects drawn for
		/// this insert are deleted one by one. Either way the dialog is shown again.
		/// </summary>
		public void onRestoreInsert(Editor prev, int res)
		{
			// Detaching first means a later stop of the same editor does not call this handler
			// again.
			prev.OnEditorStopped -= onRestoreInsert;

			bCAD.objectUnMarkAll();

			bool ok = _edtInsert.Result == EditorResult.OK;
			if (ok)
			{
				FurUtil.setObjectVisibility(this, _edtInsert.ObjsID, true);
			}
			else
			{
				for (int i = 0; i < _edtInsert.ObjsID.Length; ++i)
					bCAD.deleteObject(_edtInsert.ObjsID[i]);

				//sets are destroyed, svst is corrupted => use restore
				bCAD.fixState(1);
			}

			OnEditorStopped(prev, res);

			_edtInsert = null;

			OnShowForm();
		}

		int[] _pathObj;
		/// <summary>
		/// NotDefine returns to the dialog and Cancel ends the whole tool. Any other result takes
		/// the selected objects and, depending on the insert state, either passes them on at once
		/// or asks for a base point first.
		/// </summary>
		private void selectPath_OnEditorStopped(Editor prev, int res)
		{
			prev.OnEditorStopped -= selectPath_OnEditorStopped;
			bCAD.objectUnMarkAll();
			if (res == (int)EditorResult.NotDefine)
			{
				OnEditorStopped(prev, res);
				bCAD.objectUnMarkAll();
				OnShowForm();
			}
			else
				if (res == (int)EditorResult.Cancel)
				{
					OnEditorStopped(prev, res);
					bCAD.objectUnMarkAll();
					StopTool();
				}
				else
				{
					// Objects are read before OnEditorStopped and before edtSelObj is set to null.
					_pathObj = edtSelObj.Objects;

					OnEditorStopped(prev, res);
					edtSelObj = null;

					if (_pathObj == null)
					{
						bCAD.objectUnMarkAll();
						OnShowForm();
					}
					else
					

				if (_mainForm.InsertState == (int)FormResultProfBank.SelectContour2)
				{
					// SelectContour2 skips the point prompt and uses the origin as the base point.
					_mainForm.afterSelectContour(_pathObj, new double[] { 0,0,0});
					OnShowForm();
			
			
				}
						else //old select contour
						{

					// Point selection for the plain SelectContour state. Its result is handled in
					// selectBasePoint_OnEditorStopped.
					edtPoint = new EditorGetPoint(this, foStrings.ID_GET_POINT);
					edtPoint.OnEditorStopped += selectBasePoint_OnEditorStopped;
					edtPoint.OnExitToDo = OnExitBehaviour.DoNothing;
					edtPoint.ExitOnPointed = true;
					edtPoint.runEditor(this);
				}
				}
		}

		EditorGetPoint edtPoint;
		/// <summary>
		/// Any result other than OK returns to the dialog without calling afterSelectContour, so
		/// the selected path is discarded.
		/// </summary>
		private void selectBasePoint_OnEditorStopped(Editor prev, int res)
		{
			prev.OnEditorStopped -= selectBasePoint_OnEditorStopped;

			if (res != (int)EditorResult.OK)
			{
				OnEditorStopped(prev, res);
				bCAD.objectUnMarkAll();
				OnShowForm();
				return;
			}

			// The snapped point is copied before OnEditorStopped runs and before edtPoint is set
			// to null.
			double[] pnt = edtPoint.PointSnapped.ToTriplet();

			OnEditorStopped(prev, res);

			edtPoint = null;
			_mainForm.afterSelectContour(_pathObj, pnt);
			OnShowForm();
		}

		/// <summary>
		/// Stops the current command
		/// </summary>
		public override void StopTool()
		{
			// Releases the lock taken in OnEditorStarted. The form is closed and the temp buffer
			// cleared before the base stop runs.
			ContourTreeNode.unlockBD();

			if (_mainForm != null)
			{
				_mainForm.Close();
				_mainForm = null;
			}

			bCAD.clearTempBuf();

			base.StopTool();

			GC.Collect();
		}

	}

}
