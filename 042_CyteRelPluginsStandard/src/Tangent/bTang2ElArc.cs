/*
 * Registers a tool that picks two elliptic arcs in turn and then hands them to the LinesTang2ElArc
 * editor. Each step runs a child editor and continues in that editor's stop handler: the first
 * pick marks obj1, and the second marks obj2 and starts the tangent editor. A result of 1 is
 * treated as cancel and steps back one stage. Cancelling the first pick stops the tool, cancelling
 * the second unmarks obj1 and starts again from the first pick, and cancelling the tangent step
 * unmarks obj2 and repeats only the second pick. A finished tangent step restarts the tool for a
 * new pair.
 */
using System;
using System.Collections.Generic;
using CyteRel.bCAD4;
using CyteRel.Plugins.Standard.Properties;

namespace CyteRel.Plugins.Standard.Tangent
{
	[PluginAttribute("Standard.Tang2ElArc")]
	public class bTang2ElArc : bCADEditor
	{
		private drarebex.util.editor.SelObjs _editor;
		private int obj1;
		private int obj2;
		private LinesTang2ElArc _editorTangent;

		public override IEnumerable<ToolUIEnrty> GetUIInfo(int langID, int usedTools)
		{
			// The language and UI culture are set first, so the localized strings read below come
			// in that language.
			bCAD.LanguageID = langID;
			System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(langID);
			
			string category = Properties.Strings.DraftString;
			string panel = Properties.Strings.Tangent;

			string toolName = Properties.Strings.TangentBy2Arcs;
			System.Drawing.Bitmap icon = Resources.LinesTang2ElArc_x16;
			yield return new ToolUIEnrty(bcadVers.Standard, category, panel, toolName, icon);
		}

		protected override void OnEditorStarted()
		{
			StartSelectObj(Strings.ID_SEL_F_C_E_CE, selectFirst_OnEditorStopped);
		}

		private void StartSelectObj(string message, Editor.EditorStoppedHandler editorStoppedHandler)
		{
			// объекты которые можно выбирать - только eArc
			_editor = new drarebex.util.editor.SelObjs(this, false);
			_editor.OnEditorStopped += new Editor.EditorStoppedHandler(editorStoppedHandler.Invoke);
			// One object per pick, picked directly rather than by frame, and filtered to the arc
			// type.
			_editor.SingeObjectSelect = true;
			_editor.DontAsk = false;
			_editor.UseFrame = false;
			_editor.ObjectsType = bCAD.pickElarc;
			_editor.MsgObjectFirst = message;
			_editor.runEditor(this);
		}

		private void selectFirst_OnEditorStopped(Editor prev, int res)
		{
			prev.OnEditorStopped -= new Editor.EditorStoppedHandler(selectFirst_OnEditorStopped);
			if (res == 1) // Отмена
			{
				OnEditorStopped(prev, res);
				_editor = null;
				this.StopTool();
				return;
			}

			// Первый объект выбран
			int[] objs = _editor.Objects;
			// The selection was read into objs before this call, because _editor is cleared
			// straight afterwards.
			OnEditorStopped(prev, res);
			_editor = null;
			if (objs == null || objs.Length == 0)
			{
				OnEditorStopped(prev, res);
				drarebex.sys.baseDir.traceErrorMessage(drarebex.drarebexStrings.ErrObjSelectionEmpty);
				this.StopTool();
				return;
			}

			// Only the first picked object is used.
			obj1 = objs[0];
			bCAD.objectMark(obj1);

			// Скажем, что нужно выбрать второй объект
			StartSelectObj(Strings.ID_SEL_A_C_E_CE, selectSecond_OnEditorStopped);
		}

		private void selectSecond_OnEditorStopped(Editor prev, int res)
		{
			prev.OnEditorStopped -= new Editor.EditorStoppedHandler(selectSecond_OnEditorStopped);
			if (res == 1) // Отмена
			{
				OnEditorStopped(prev, res); // Заканчиваем редактор (первый пересоздастся)
				_editor = null;
				bCAD.objectUnMark(obj1); // Чтобы перемаркировать объект при следующем вызове
				this.StartTool();
				return;
			}

			// Второй объект выбран
			int[] objs = _editor.Objects;
			OnEditorStopped(prev, res);
			_editor = null;
			if (objs == null || objs.Length == 0)
			{
				drarebex.sys.baseDir.traceErrorMessage(drarebex.drarebexStrings.ErrObjSelectionEmpty);
				this.StopTool();
				return;
			}

			obj2 = objs[0];
			bCAD.objectMark(obj2);

			// Выбрали два объекта
			// Можно приступить к выбору точек
			_editorTangent = new LinesTang2ElArc(this, obj1, obj2);
			_editorTangent.OnEditorStopped += new Editor.EditorStoppedHandler(tangent_OnEditorStopped);
			_editorTangent.OnExitToDo = drarebex.util.editor.OnExitBehaviour.DoNothing;
			_editorTangent.runEditor(this);
		}

		private void tangent_OnEditorStopped(Editor prev, int res)
		{
			prev.OnEditorStopped -= new Editor.EditorStoppedHandler(tangent_OnEditorStopped);
			OnEditorStopped(prev, res);
			_editor = null;
			if (res == 1) // Отмена
			{
				// Выбрать первый заново не нужно
				bCAD.objectUnMark(obj2);
				// -1 shows that no second arc is chosen while it is picked again.
				obj2 = -1;
				// Начинаем выбор второго объекта заново
				StartSelectObj(Strings.ID_SEL_A_C_E_CE, selectSecond_OnEditorStopped);
				return;
			}

			this.StartTool();
		}

		public override void StopTool()
		{
			bCAD.fetchEditor();
			// Clearing every mark here covers both obj1 and obj2 on any path that ends in
			// StopTool.
			bCAD.objectUnMarkAll();
			bCAD.clearTempBuf();

			base.StopTool();

			System.GC.Collect();
		}
	}
}
