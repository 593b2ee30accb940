/*
 * Lets the user place a drafting sheet: it shows FormatForm on the format layer, has the form
 * build the sheet objects, and hands them to an insertion editor. The dialog result picks the
 * path. Cancel or Abort stops the tool. Ignore starts a two-point rectangle pick, and
 * onRestoreByRectangle turns that rectangle into a scale. Any other result creates the objects at
 * once. Both insertion paths end in onRestoreInsertObjs, which calls OnEditorStarted again, so the
 * dialog keeps coming back until the user cancels.
 */
namespace CyteRel.Plugins.ESKD
{
	using System;
	using System.Collections.Generic;
	using System.Threading;
	using System.Windows.Forms;

	using drarebex.sys;
	using CyteRel.bCAD4;
	using CyteRel.Plugins.ESKD.Formats;
	using CyteRel.Plugins.ESKD.Properties;
	using drarebex.geom.g3D;
	using drarebex.util;
	using drarebex.util.editor;

	[Plugin("ESKD.Format")]
	public class bFormat : bCADEditor
	{
		public static string FORMAT = FormatStrings.ID_FORMAT;

		private FormatForm _mainForm;

		InsertObjectMulti _editorInsert;
		GetTwoPoints _editorGetTwoPoint;

		/// <summary>
		/// Dialog page, saved after each showing and passed to the next FormatForm so the dialog
		/// reopens on the same page.
		/// </summary>
		int page = 0;
		drarebex.ContextSaver _saver;
		/// <summary>
		/// Set by StopTool; the next OnEditorStarted only clears it and returns.
		/// </summary>
		bool stoped = false;
		public override IEnumerable<ToolUIEnrty> GetUIInfo(int langID, int usedTools)
		{
			bCAD.LanguageID = langID;
			System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(langID);
			yield return new ToolUIEnrty(bcadVers.Standard, Strings.ID_ESKD, Strings.Documents, Strings.DraftingFormats, Resources.ESKD_Format_x16);
		}

		protected override void OnEditorStarted()
		{
			if (stoped)
			{
				stoped = false;
				return;
			}
			// StopTool calls revert on this saver, taken before the format layer is created and
			// made current.
			_saver = new drarebex.ContextSaver();
			bCAD.createLayer(FORMAT);
			bCAD.setLayer(FORMAT, true, true);
			_mainForm = new FormatForm(page);
			// The form can set Abort while it is being built; the tool then stops without showing
			// the dialog.
			if (_mainForm.DialogResult == DialogResult.Abort)
			{
				StopTool();
				stoped = false;
				return;
			}
			_mainForm.DialogResult = DialogResult.None;
			DialogResult res = ShowModalForm(_mainForm);
			page = _mainForm.Page;
			if (res == DialogResult.Cancel)
			{
				StopTool();
				stoped = false;
			}
			else
			{
				if (res == DialogResult.Ignore)
				{
					_editorGetTwoPoint = new GetTwoPoints(this);
					_editorGetTwoPoint.CursorType = GetPointsCursorType.Square;
					_editorGetTwoPoint.OnExitToDo = OnExitBehaviour.OnPointCopy;
					_editorGetTwoPoint.OnEditorStopped += onRestoreByRectangle;
					_editorGetTwoPoint.runEditor(this);
				}
				else
				{
					// Retry creates the objects without temp mode. Line widths are saved first and
					// restored after CreateObject so creation does not change them.
					if (_mainForm.butPress !=DialogResult.Retry)
					{
						bCAD.setTemp(true);
					}
					double lw=bCAD.getLineWidth();
					double tlw=bCAD.getTextLineWidth();
					int[] obj = _mainForm.CreateObject();
					bCAD.setTemp(false);
					bCAD.setLineWidth(lw);
					bCAD.setTextLineWidth(tlw);

					if (obj == null || obj[0] < 0)
					{
						baseDir.traceErrorMessage(Strings.DraftingFormats + "::"+ Strings.ERR_FORMAT_CANT_CREATE);
						StopTool();
						stoped = false;
						return;
					}
					// Retry skips placement and reopens the dialog straight away.
					if (_mainForm.butPress == DialogResult.Retry)
					{
						OnEditorStarted();
					}
					else
					{
						_editorInsert = new InsertObjectMulti(this);
						_editorInsert.OnEditorStopped += new bCAD4.Editor.EditorStoppedHandler(onRestoreInsertObjs);
						_editorInsert.ObjsID = obj;
						_editorInsert.Copy = true;
						// Insertion base points come from the bounding box of the created objects.
						_editorInsert.BasePointsLayersList = BoundingBox.BoundingBoxDirectionPointSet(_editorInsert.ObjsID, default(BoxDirectionEnum), false);
						_editorInsert.runEditor(this);
					}
				}
			}
		}
		public void onRestoreInsertObjs(Editor prev, int res)
		{
			prev.OnEditorStopped -= onRestoreInsertObjs;
			// Removes the object whose id is first in the list after placing its copy, then
			// restarts the dialog loop.
			bCAD.deleteObject(_editorInsert.ObjsID[0]);
			bCAD.fixState(0);
			OnEditorStopped(prev, 0);
			_editorInsert = null;
			OnEditorStarted();
			return;
		}
		public void onRestoreByRectangle(Editor prev, int res)
		{
			prev.OnEditorStopped -= onRestoreInsertObjs;
			if (_editorGetTwoPoint.Result == EditorResult.OK)
			{
				double[] d1 = _editorGetTwoPoint.Points[0].Triplet;
				double[] d2 = _editorGetTwoPoint.Points[1].Triplet;
				OnEditorStopped(prev, res);
				// Size of the picked rectangle in drawing units, later divided by the usable paper
				// size to get a scale.
				double hxFormat = Math.Abs(d1[0] - d2[0]);
				double hyFormat = Math.Abs(d1[1] - d2[1]);
				int paper_x = 0;
				int paper_y = 0;
				switch (_mainForm.FormatIndex())
				{
					case 1:
						//A5
					  paper_x = 148;
						paper_y = 210;
						break;
					case 2:
						//A4
						paper_x = 210;
						paper_y = 297;
						break;
					case 3:
						//A3
						paper_x = 297;
						paper_y = 420;
						break;
					case 4:
						//A2
						paper_x = 420;
						paper_y = 594;
						break;
					case 5:
						//A1
						paper_x = 594;
						paper_y = 841;
						break;
					case 6:
						//A0
						paper_x = 841;
						paper_y = 1189;
						break;
				}
				// The multiplier stretches the shorter side before sides are ordered. For example,
				// A4 with multiplier index 2 gives 630×297, ordered to 297×630, and swapped to
				// 630×297 if horizontal.
				paper_x *= (_mainForm.cboMul.SelectedIndex + 1);
				if (paper_x > paper_y)
				{
					int temp = paper_x;
					paper_x = paper_y;
					paper_y = temp;
				}
				if (_mainForm.IsHorisontal())
				{
					int t = paper_x;
					paper_x = paper_y;
					paper_y = t;
				}
				// Horizontal margins take 25 mm. For example, a 370-wide rectangle on portrait A4
				// gives 370/185 = 2.
				hxFormat /= (paper_x - (20 + 5));
				// state sets the vertical margin: 65, 25 or 55 mm. Any other value leaves the raw
				// height.
				switch (_mainForm.state)
				{
					case 1:
						hyFormat /= (paper_y - (40 + 25));
						break;
					case 2:
					case 4:
					case 6:
						hyFormat /= (paper_y - (20 + 5));
						break;
					case 3:
					case 5:
						hyFormat /= (paper_y - (20 + 30 + 5));
						break;
				}
				// The larger ratio is taken so the sheet covers the rectangle in both directions.
				// It is rounded to two decimals and written into the scale field before the form
				// creates the objects.
				if (hxFormat > hyFormat)
				{
					_mainForm._scaleF = hxFormat;
				}
				else
				{
					_mainForm._scaleF = hyFormat;
				}
				_mainForm._scaleF = Round.roundDouble(_mainForm._scaleF, 2);
				_mainForm.edtScaleF.Text = string.Concat(_mainForm._scaleF);
				bCAD.setTemp(true);
				double lw=bCAD.getLineWidth();
				double tlw=bCAD.getTextLineWidth();
				int[] obj = _mainForm.CreateObject();
				bCAD.setTemp(false);
				bCAD.setLineWidth(lw);
				bCAD.setTextLineWidth(tlw);
				if (obj == null || obj[0] < 0)
				{
					baseDir.traceErrorMessage(Strings.DraftingFormats + "::" + Strings.ERR_FORMAT_CANT_CREATE);
					this.StopTool();
					stoped = false;
					return;
				}

				_editorInsert = new InsertObjectMulti(this);
				_editorInsert.OnEditorStopped += new bCAD4.Editor.EditorStoppedHandler(onRestoreInsertObjs);
				_editorInsert.ObjsID = obj;
				_editorInsert.Copy = true;
				_editorInsert.OnExitToDo = OnExitBehaviour.OnPointCopy;
				_editorInsert.runEditor(this);
			}
			else
			{
				// A cancelled pick restarts the tool.
				OnEditorStopped(prev, res);
				StartTool();
			}

		}

		/// <summary>
		/// Disposes the form, reverts the saved context, unmarks objects and clears the temporary
		/// buffer.
		/// </summary>
		public override void StopTool()
		{
			stoped = true;
			if (_mainForm != null)
			{
				_mainForm.Dispose();
				_mainForm = null;
			}
			_saver.revert();
			bCAD.objectUnMarkAll();
			bCAD.clearTempBuf();
			base.StopTool();
			GC.Collect();
		}
	}
}
