/*
 * Runs a bCAD editing tool: the user picks a simple, figured or bent board, or a profile, in the
 * drawing, and the matching edit dialog reopens with that object loaded. On start, OnEditorStarted
 * fills the list of pickable part GUIDs and loads the material tree and favourites. It then runs a
 * selection editor whose stop handler dispatches on the picked object's type. Dialogs are shown
 * modally. When a dialog ends with an InsertState that needs drawing input (a contour, a rectangle
 * size, another board, groove objects), a sub-editor is started instead. Its own stop handler
 * resumes the dialog and later restarts selection. Undo and redo counts live in fields and are
 * copied into and out of every dialog around each ShowModalForm call.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using CyteRel.bCAD4;
using drarebex;
using drarebex.sys;
using CyteRel.Plugins.Furniture.Boards;
using fo.material;
using fo;
using fo.Edges;
using drarebex.util.editor;

namespace CyteRel.Plugins.Furniture.Boards
{
	[PluginAttribute("Furniture.bEditBoard")]
	public class bEditBoard : bCADEditor
	{
		#region members
		/// <summary>
		/// Material tree rebuilt by initMaterial on every start of the tool. Being static, it is
		/// shared by all instances of this class.
		/// </summary>
		private static MatTreeNode m_tree;
		/// <summary>
		/// Favourites read by readFavouriteData and then matched against m_tree. Static like the
		/// tree and replaced on every start.
		/// </summary>
		private static ListMat m_favList;

		/// <summary>
		/// Tells the contour editor whether to ignore pre-selected objects. It is refreshed from
		/// _contourEditor.Selected after each contour run.
		/// </summary>
		private bool _ignorePreSelected = true;

		private SimpleBoardForm _smpBrdForm;
		private FigBoardForm _figBrdForm;
		private RoundBoardForm _bentBrdForm;
		private Prof.InsertProfile _profileForm;
		private SelObjs _editor;
		private SelObjs edtSelect;
		private SizeEditor _editorGetSize;
        /// <summary>
        /// GUIDs accepted by the main selection editor, set in OnEditorStarted.
        /// </summary>
        private Guid[] PartsGuids;
		/// <summary>
		/// Undo and redo counts are handed to each dialog before it is shown and read back
		/// afterwards. This lets the counts carry over between dialogs within one run of the tool.
		/// </summary>
		private int _undoSteps;
		private int _redoSteps;
		/// <summary>
		/// Created on start and reverted in StopTool, which calls it without a null check. It must
		/// therefore exist before anything can stop the tool.
		/// </summary>
		private ContextSaver _saver;
		private SelObjsContour _contourEditor;
		private EditEdgeParamForm _editEdgeParamForm;
		private FigBoard _figBoard;
		private EditGrooveForm _editGrooveForm;
		private SelObjs _edtSelectGroove;
		/// <summary>
		/// Remembers which board dialog opened the groove form, so edtSelecGrooveObject_OnRestore
		/// reopens the same kind of dialog.
		/// </summary>
		private bool _isSmpBoard;
		/// <summary>
		/// Id of the simple board being edited. onRestoreSelectBoard stamps it onto data read from
		/// another board, so the edit still targets this id.
		/// </summary>
		private int smpID = -1;

		#endregion

		#region methods

		/// <summary>
		/// Records the language and yields exactly one UI entry: the edit-panel tool in the
		/// Furniture engineering category.
		/// </summary>
		public override IEnumerable<ToolUIEnrty> GetUIInfo(int langID, int usedTools)
		{
			/*********************************************
			EDIT PANEL
			*********************************************/
			// Edit panel tool

			LanguageID = langID;
			// Sets the thread's UI culture, so culture-dependent resource lookups on this thread,
			// such as the strings below, use the chosen language.
			Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(langID);

			var englineeringBar = new ToolUIEnrty(bcadVers.Furniture, foStrings.EngineeringCategory, foStrings.PanelEdit, foStrings.IDS_EDIT,
							   foStrings.TT_EDIT_PART, null, foIMG.bEditBoard);

			yield return englineeringBar;
		   
		}

		/// <summary>
		/// the tool is started - onWhenEditorStarted
		/// </summary>
		protected override void OnEditorStarted()
		{
			_saver = new ContextSaver();

			// Profiles become pickable only when isPro or isDemo returns true. Otherwise the list
			// holds only the three board GUIDs.
			if (bCAD.isPro() || bCAD.isDemo())
			{
                PartsGuids = new Guid[] { 
										  StdGuids.SimpleBoardGuid,
										  StdGuids.FiguredBoardGuid,
										  StdGuids.BentBoardGuid,
										  StdGuids.ProfilesGuid 
										};
			}
			else
			{
                PartsGuids = new Guid[] {
                                          StdGuids.SimpleBoardGuid,
                                          StdGuids.FiguredBoardGuid,
                                          StdGuids.BentBoardGuid                                          
                                        };                
			}
			_undoSteps = 0;
			_redoSteps = 0;
			// No selection editor starts when initMaterial returns false. Exceptions from starting
			// selection are traced, not rethrown.
			if (initMaterial())
			{
				try
				{
					StartSelectObject();
				}
				catch (Exception exc)
				{
					baseDir.traceErrorMessage(exc);
				}
			}
		}

		/// <summary>
		/// Builds a fresh frame selection editor each time, without an apply button, filtered to
		/// PartsGuids. It runs again after each finished edit, so the tool keeps offering picks
		/// until the user cancels.
		/// </summary>
		private void StartSelectObject()
		{
			//Run Editor for Select Object
			_editor = new SelObjs(this, true);
			_editor.UseFrame = true;
			_editor.UseApply = false;
			_editor.MsgObjectFirst = foStrings.ID_SELEDIT_PART;
			_editor.ObjectsType = bCAD.pickAll;
			_editor.ObjectGuids = PartsGuids;
			_editor.OnEditorStopped += new Editor.EditorStoppedHandler(edit_OnEditorStopped);
			_editor.OnExitToDo = OnExitBehaviour.DoNothing;
			_editor.runEditor(this);
		}

		private void edit_OnEditorStopped(Editor prev, int res)
		{
			// Detaching with a new delegate works because delegate equality compares target and
			// method, so the earlier subscription is removed.
			prev.OnEditorStopped -= new Editor.EditorStoppedHandler(edit_OnEditorStopped);
			// A zero result with at least one object counts as a pick. Anything else, such as a
			// cancel, stops the whole tool.
			if (res == 0 && _editor.Objects != null && _editor.Objects.Length > 0)
			{
				// Objects are copied before the editor is stopped and the field is cleared.
				int[] tmp = _editor.Objects;
				OnEditorStopped(prev, 0);
				_editor = null;

				// Only the first picked object is edited. The type checks run in order and the
				// first match wins.
				int idObj = tmp[0];
				int regNum = -1;
				if (FigBoard.isThisType(idObj))
				{
					regNum = editFigBoard(idObj);
				}
				else if (SmpBoard.isThisType(idObj))
				{
					regNum = editSmpBoard(idObj);
				}
				else if (BentBoard.isThisType(idObj))
				{
					editBentBoard(idObj);
				}
				else if (fo.Profile.isThisType(idObj))
				{
					editProfile(idObj);
				}
				else
				{
					MessageBox.Show(foStrings.UNKNOWN_BOARD_TYPE, foStrings.ID_BND_ERROR, MessageBoxButtons.OK);
				}
				// editFigBoard and editSmpBoard return 0 when they have launched a drawing
				// sub-editor, whose handler restarts selection later. A value of -1 means the
				// dialog closed, so selection restarts now. The bent board and profile paths leave
				// regNum at -1 and always restart.
				if (regNum < 0)
				{
					StartSelectObject();
				}
			}
			else
			{
				OnEditorStopped(prev, 0);
				//Прерываем команду
				StopTool();
			}
		}

		/// <summary>
		/// Чтение данных о разделах материалов
		/// </summary>
		/// <returns></returns>
		private bool initMaterial()
		{
			// The material folder sits under the data bank directory.
			string path = baseDir.getDataBankDir() + "material\\";
			string bankMat = foStrings.ID_MAT_BANK;
			string boardMat = foStrings.ID_BOARD_MAT;
			string planeMat = foStrings.ID_PLANE_MAT;
			string edgeMat = foStrings.ID_EDGE_MAT1;
			string profMat = foStrings.ID_PROFILE_MAT;
			string profCoverMat = foStrings.ID_PROFILE_COVER_MAT;
			string assortMat = foStrings.ID_ASSORTMENT;
			string accessMat = foStrings.ID_ACCESSORY_MAT;

			// These lists are filled by readMaterialData but are not kept. Only m_tree and
			// m_favList are stored.
			ListMat listOr = new ListMat();
			ListMat listStd = new ListMat();
			ListMat listBoard = new ListMat();
			ListMat listLayer = new ListMat();
			ListMat listEdge = new ListMat();
			m_favList = new ListMat();

			// Tree folder structure sorted
			m_tree = MaterialUtil.initMaterialTreeNode();
			if (m_tree != null && m_tree.Data != null)
			{
				m_tree.Data.Name = bankMat;
			}

			// Renames the seven top-level sections, children 0 to 6, to their localized names. Any
			// null node or node without data is skipped.
			MatTreeNode tn = m_tree.getNode(0);
			if (tn != null && tn.Data != null)
			{
				tn.Data.Name = boardMat;
			}
			tn = m_tree.getNode(1);
			if (tn != null && tn.Data != null)
			{
				tn.Data.Name = planeMat;
			}
			tn = m_tree.getNode(2);
			if (tn != null && tn.Data != null)
			{
				tn.Data.Name = edgeMat;
			}
			tn = m_tree.getNode(3);
			if (tn != null && tn.Data != null)
			{
				tn.Data.Name = profMat;
			}
			tn = m_tree.getNode(4);
			if (tn != null && tn.Data != null)
			{
				tn.Data.Name = profCoverMat;
			}
			tn = m_tree.getNode(5);
			if (tn != null && tn.Data != null)
			{
				tn.Data.Name = assortMat;
			}
			tn = m_tree.getNode(6);
			if (tn != null && tn.Data != null)
			{
				tn.Data.Name = accessMat;
			}

			// Only this read decides the return value. Favourites are read and linked to the tree
			// whatever it returns.
			bool res = ReadWriteMaterial.readMaterialData(path, listOr, listStd, listBoard, listLayer, listEdge, m_tree);
			ReadWriteMaterial.readFavouriteData(m_favList);
			MaterialUtil.findAllFavouritesData(m_favList, m_tree);

			return res;
		}

		#region Контурный редактор

		/// <summary>
		/// Creates an empty FigBoard and a contour editor. It returns 0 so that callers treat the
		/// dialog as waiting on a sub-editor.
		/// </summary>
		private int StartContourEditor()
		{
			_figBoard = new FigBoard(this);

			_contourEditor = new SelObjsContour(this, true);
			_contourEditor.UseApply = false;
			_contourEditor.ToolName = foStrings.IDS_EDIT;
			_contourEditor.IgnorePreSelected = _ignorePreSelected;

			_contourEditor.OnEditorStopped += new Editor.EditorStoppedHandler(select_OnEditorStopped);
			_contourEditor.runEditor(this);

			return 0;
		}

		private void select_OnEditorStopped(Editor prev, int res)
		{
			prev.OnEditorStopped -= new Editor.EditorStoppedHandler(select_OnEditorStopped);

			// Carries the editor's Selected flag into the next contour run.
			_ignorePreSelected = _contourEditor.Selected;

			// When the result is not OK, a non-empty contour restarts contour input and an empty
			// one stops the tool. Either way, the main selection is not restarted here.
			if (_contourEditor.Result != EditorResult.OK)
			{
				OnEditorStopped(prev, res);
				if (_contourEditor.Contour.Count > 0)
				{
					StartContourEditor();
				}
				else
				{
					StopTool();//Прерываем команду
				}
				return;
			}

			// The object list is taken before the editor is stopped and the field cleared.
			List<int> objList = _contourEditor.ObjectsList;
			OnEditorStopped(prev, res);
			_contourEditor = null;
			// With nothing selected, the dialog reopens unchanged with no contour objects.
			if (objList == null || objList.Count == 0)
			{
				OnShowFigForm(objList == null ? null : objList.ToArray());
			}
			else
			{
				bCAD.objectUnMark(objList);
				objList.Reverse();
				int[] groups = SelObjsUtils.splitGroups(objList, true);

				string name = string.Empty;
				string code = string.Empty;
				string comment = string.Empty;
				// Keeps the name, code and comment of the board in the open dialog, because a new
				// FigBoard replaces it. Only non-empty values are copied back.
				if (_figBrdForm != null && _figBrdForm.FigureBoard != null)
				{
					name = _figBrdForm.FigureBoard.Name;
					code = _figBrdForm.FigureBoard.Code;
					comment = _figBrdForm.FigureBoard.Comment;
				}
				_figBoard = new FigBoard(this);
				// Builds the board from the grouped curves in the current transform. On failure an
				// error is shown, the board is dropped and the dialog is not reopened.
				bool ok = _figBoard.fromObjects(groups, bCAD.getTform(), false);
				if (!ok)
				{
					MessageBox.Show(foStrings.IDS_ERR_CONTOUR, foStrings.IDS_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Hand);
					_figBoard = null;
				}
				else
				{
					if (!String.IsNullOrEmpty(name))
					{
						_figBoard.Name = name;
					}
					if (!String.IsNullOrEmpty(code))
					{
						_figBoard.Code = code;
					}
					if (!String.IsNullOrEmpty(comment))
					{
						_figBoard.Comment = comment;
					}
					if (_figBrdForm != null)
					{
						// Gives the dialog the new contour's transform, enables its by-place
						// checkbox, loads the board and fits edges to the new contour.
						_figBrdForm.m_contTf = _figBoard.otf;
						_figBrdForm.chBoxByPlace.Enabled = true;
						_figBrdForm.fromBoard(_figBoard, true);
						_figBrdForm.setEdgeToNewBoardContour();
						_figBrdForm.ContourObjects = groups;
					}
					OnShowFigForm(groups);
				}
			}
			StartSelectObject();
		}

		/// <summary>
		/// Shows the edge-parameter form owned by the figured dialog. If the form is missing or the
		/// result is not OK, the base edit is cancelled. Either way the figured dialog reopens, and
		/// its result is returned.
		/// </summary>
		private int OnEditEdgeParamForm()
		{
			_editEdgeParamForm = _figBrdForm.EdgeParamForm;
			DialogResult dlg = DialogResult.Abort;
			if (_editEdgeParamForm != null)
			{
				dlg = ShowModalForm(_editEdgeParamForm);
			}
			if (dlg != DialogResult.OK)
			{
				_figBrdForm.CancelEditBase();
				return OnShowFigForm(null);
			}
			_figBrdForm.InsertState = -1;
			_figBrdForm.OnEdgeParam();

			return OnShowFigForm(null);
		}

		/// <summary>
		/// The dialog is created only if none exists; otherwise the existing one is reused with its
		/// state. InsertState is reset to -1 before dispatch, so a later showing does not replay
		/// the request. Values 6, 10 and 13 start contour input, the groove form and edge
		/// parameters; anything else gives -1. For example, OK with state 6 starts the contour
		/// editor and returns 0.
		/// </summary>
		private int OnShowFigForm(int[] obj)
		{
			if (_figBrdForm == null)
			{
				_figBrdForm = new FigBoardForm(this, _figBoard, false, obj);
			}
			_figBrdForm.UndoSteps = _undoSteps;
			_figBrdForm.RedoSteps = _redoSteps;
			DialogResult dlg = ShowModalForm(_figBrdForm);
			_undoSteps = _figBrdForm.UndoSteps;
			_redoSteps = _figBrdForm.RedoSteps;

			if (dlg != DialogResult.OK)
			{
				return -1;
			}

			int num = _figBrdForm.InsertState;
			_figBrdForm.InsertState = -1;
			if (num == 6)
			{
				return StartContourEditor();
			}
			if (num == 10)
			{
				return OnEditEdgeForm(false);
			}
			if (num == 13)
			{
				return OnEditEdgeParamForm();
			}
			return -1;
		}

		#endregion

		#region Редактирование элементов

		/// <summary>
		/// Reads the board from the drawing id and returns -1 if that fails. A new dialog is built
		/// each time and the groove form is cleared, so OnEditEdgeForm takes the groove form from
		/// this dialog. The object stays marked while the dialog is open.
		/// </summary>
		private int editFigBoard(int id)
		{
			_figBoard = new FigBoard(this);
			if (_figBoard.fromBCAD(id))
			{
				_figBrdForm = new FigBoardForm(this, true);
				_editGrooveForm = null;
				_figBrdForm.setMaterialData(m_tree, m_favList);
				_figBrdForm.setEditBoard(_figBoard, this);

				bCAD.objectMark(id);
				int result = OnShowFigForm(null);
				bCAD.objectUnMark(id);
				return result;
			}
			return -1;
		}

		private int editSmpBoard(Int32 id)
		{
			//ищем плоскую панель
			smpID = id;
			SmpBoard smpBoard = new SmpBoard(this);
			if (!smpBoard.fromBCAD(id))
			{
				return -1;
			}
            // Static INI names are set before the form is constructed.
            SimpleBoardForm.INIFILENAME = "SmpBoard.ini";
            SimpleBoardForm.INIFILENAME_PANEL_MATERIALS = "SmpBoardPanelMaterials.ini";

			_smpBrdForm = new SimpleBoardForm(this, true);
			_editGrooveForm = null;
			_smpBrdForm.setMaterialData(m_tree, m_favList);
			_smpBrdForm.setEditBoard(smpBoard, false); //false - Не редактировать углы(вырез)	

			bCAD.objectMark(id);
			int regNum = ShowSmpBoardForm();
			bCAD.objectUnMark(id);
			return regNum;
		}

		/// <summary>
		/// Only an OK result is dispatched. State 4 starts a rectangle size editor, 10 opens the
		/// groove form, and 15 picks another simple board. The sub-editor cases return 0 and any
		/// other state returns -1.
		/// </summary>
		private int ShowSmpBoardForm()
		{
			_smpBrdForm.UndoSteps = _undoSteps;
			_smpBrdForm.RedoSteps = _redoSteps;
			DialogResult dlg = ShowModalForm(_smpBrdForm);
			_undoSteps = _smpBrdForm.UndoSteps;
			_redoSteps = _smpBrdForm.RedoSteps;

			if (dlg != DialogResult.OK)
			{
				return -1;
			}
			int num = _smpBrdForm.InsertState;
			if (num == 4)
			{
				bCADEditor pb = this;
				_editorGetSize = new SizeEditor(pb);
				_editorGetSize.setOnKeyboardAction(Editor.onKeybVertex);
				_editorGetSize.OnEditorStopped += new Editor.EditorStoppedHandler(onRestoreByRectangle);

				// The size editor works in the transform the dialog supplies.
				Tform tfm = _smpBrdForm.getSizeEditorTform();
				_editorGetSize.setTform(tfm);

				_editorGetSize.runEditor(pb);

				return 0;
			}
			if (num == 10)
			{
				int retVal = OnEditEdgeForm(true);
				return retVal;
			}
			if (num == 15)
			{
				bCADEditor pb = this;
				edtSelect = new SelObjs(pb, true);
				edtSelect.MsgObjectFirst = foStrings.SELECT_FIRST_BOARD;
				edtSelect.MsgObjectSecond = string.Empty;
				edtSelect.ObjectsType = bCAD.pickAll;
				edtSelect.UseApply = false;
				edtSelect.ObjectGuids = new Guid[] { StdGuids.SimpleBoardGuid };
				edtSelect.OnEditorStopped += new Editor.EditorStoppedHandler(onRestoreSelectBoard);
				edtSelect.runEditor(pb);

				return 0;
			}
			return -1;
		}

		/// <summary>
		/// Восстанавливает выделенный объект
		/// </summary>
		/// <param name="prev"></param>
		/// <param name="res"></param>
		public void onRestoreSelectBoard(Editor prev, int res)
		{
			prev.OnEditorStopped -= new Editor.EditorStoppedHandler(onRestoreSelectBoard);
			if (res == 0 && edtSelect.Objects.Length > 0)
			{
				int idObj = edtSelect.Objects[0];
				OnEditorStopped(prev, 0);
				edtSelect = null;

				bCADEditor cb = this;
				SmpBoard smpBoard = new SmpBoard(cb);

				if (smpBoard.fromBCAD(idObj))
				{
					smpBoard.ObjID = smpID;
					_smpBrdForm.setEditBoard(smpBoard, false); //false - Не редактировать углы(вырез)				
				}
			}
			int regNum = ShowSmpBoardForm();
			if (regNum < 0)
			{
				StartSelectObject();
			}
		}

		public void onRestoreByRectangle(Editor prev, int res)
		{
			prev.OnEditorStopped -= new Editor.EditorStoppedHandler(onRestoreByRectangle);
			// The sizes are read before the editor is stopped. On OK the board is resized and put
			// back; selection restarts in both cases.
			if (_editorGetSize.Result == EditorResult.OK)
			{
				double dX = _editorGetSize.SizeA;
				double dY = _editorGetSize.SizeB;

				OnEditorStopped(prev, res);

				_smpBrdForm.setBoardSize(dX, dY);
				_smpBrdForm.PutBoard();
			}
			else
			{
				OnEditorStopped(prev, res);
			}
			StartSelectObject();
		}

		/// <summary>
		/// Редактирование форм вырезов и контуров для плоской и фигурной панели
		/// </summary>
		/// <returns></returns>
		private int OnEditEdgeForm(bool smpBoard)
		{
			_isSmpBoard = smpBoard;
			//Форма выреза
			if (_editGrooveForm == null)
			{
				if (smpBoard)
				{
					_editGrooveForm = _smpBrdForm.EditContForm;
				}
				else
				{
					_editGrooveForm = _figBrdForm.EditContForm;
				}
			}
			DialogResult dlg = ShowModalForm(_editGrooveForm);

			if (dlg != DialogResult.OK)
			{
				if (smpBoard)
				{
					ShowSmpBoardForm();
				}
				else
				{
					_figBrdForm.CancelEditBase();
					OnShowFigForm(null);
				}
				return -1;
			}

			// State 6 starts a multi-object frame selection limited to the two pick types combined
			// here. Its handler feeds the chosen curves to the groove form.
			if (_editGrooveForm.InsertState == 6)
			{
				_editGrooveForm.InsertState = -1;

				bCADEditor pb = this;
				_edtSelectGroove = new SelObjs(pb, false);
				_edtSelectGroove.OnEditorStopped += new Editor.EditorStoppedHandler(edtSelecGrooveObject_OnRestore);
	
				_edtSelectGroove.SingeObjectSelect = false;
				_edtSelectGroove.DontAsk = false;
				_edtSelectGroove.UseFrame = true;
				_edtSelectGroove.ObjectsType = bCAD.pickElarc + bCAD.pickXpline;
				_edtSelectGroove.runEditor(pb);

				return 0;
			}
			// A confirmed contour edit counts as one undo step and resets the redo count to zero
			// before the board dialog reopens.
			++_undoSteps;
			if (smpBoard)
			{
				_smpBrdForm.endEditEdge();
				_smpBrdForm.OnUpdateEdges(_editGrooveForm);
				_redoSteps = 0;
				return ShowSmpBoardForm();
			}

			_figBrdForm.EndEditBase();
			_figBrdForm.OnUpdateEdges(_editGrooveForm);
			_redoSteps = 0;
			return OnShowFigForm(null);
		}

		/// <summary>
		/// Восстанавливает форму после нажатия кнопки "Добавить" на форме выреза, 
		/// на которой было предложено выделить объекты на чертеже
		/// </summary>
		/// <param name="edt"></param>
		/// <param name="res"></param>
		private void edtSelecGrooveObject_OnRestore(Editor edt, int res)
		{
			edt.OnEditorStopped -= new Editor.EditorStoppedHandler(edtSelecGrooveObject_OnRestore);
 
			// Groups are taken before the editor is stopped. They reach the groove form only when
			// res is 0, after which the groove form reopens and selection restarts.
			int[] groups = SelObjsUtils.splitGroups(_edtSelectGroove.Objects, true);

			OnEditorStopped(edt, 0);
			_edtSelectGroove = null;

			if (res == 0)
			{
				bCAD.objectUnMark(groups);

				_editGrooveForm.OnNewEdge(groups);
				_editGrooveForm.returnFromEdit();
			}
			OnEditEdgeForm(_isSmpBoard);
			StartSelectObject();
		}

		/// <summary>
		/// Редактирование гибкой панели
		/// </summary>
		/// <param name="id"> </param>
		private void editBentBoard(int id)
		{
			// Runs no sub-editors and ignores the dialog result. Only the undo and redo counts are
			// copied back.
			BentBoard bentBoard = new BentBoard(this);
			if (bentBoard.fromBCAD(id))
			{
				_bentBrdForm = new RoundBoardForm(this, true);
				_bentBrdForm.setMaterialData(m_tree, m_favList);
				_bentBrdForm.setEditBoard(bentBoard);

				bCAD.objectMark(id);
				_bentBrdForm.UndoSteps = _undoSteps;
				_bentBrdForm.RedoSteps = _redoSteps;
				ShowModalForm(_bentBrdForm);
				_undoSteps = _bentBrdForm.UndoSteps;
				_redoSteps = _bentBrdForm.RedoSteps;
				bCAD.objectUnMark(id);

			}
		}

		/// <summary>
		/// Редактирование профиля
		/// </summary>
		/// <param name="id"> </param>
		private void editProfile(int id)
		{
			fo.Profile profDoc = new fo.Profile(this);
			if (profDoc.fromBCAD(id))
			{
				// If no dialog can be created, the method returns before marking the object.
				_profileForm = Prof.InsertProfile.initInsertProfile(this, Prof.InsertProfileDialogMode.Edit);
				if (_profileForm == null)
				{
					return;
				}

				_profileForm.setEditProfile(profDoc, null);

				bCAD.objectMark(id);
				_profileForm.UndoSteps = _undoSteps;
				_profileForm.RedoSteps = _redoSteps;
				ShowModalForm(_profileForm);
				_undoSteps = _profileForm.UndoSteps;
				_redoSteps = _profileForm.RedoSteps;
				bCAD.objectUnMark(id);
			}
		}

		#endregion

		/// <summary>
		/// the tool is stopped
		/// </summary>
		public override void StopTool()
		{
			// Reverts the saved context and disposes whichever board or profile dialogs exist. It
			// then clears bCAD's temporary buffer before the base stop and a forced garbage
			// collection.
			_saver.revert();

			if (_smpBrdForm != null)
			{
				_smpBrdForm.Dispose();
				_smpBrdForm = null;
			}
			if (_figBrdForm != null)
			{
				_figBrdForm.Dispose();
				_figBrdForm = null;
			}
			if (_bentBrdForm != null)
			{
				_bentBrdForm.Dispose();
				_bentBrdForm = null;
			}
			if (_profileForm != null)
			{
				_profileForm.Dispose();
				_profileForm = null;
			}
			bCAD.clearTempBuf();
			base.StopTool();

			GC.Collect();
		}

		#endregion
	}
}
