/*
 * Runs the alignment tool as a chain of selection editors that share the fields below. It first
 * picks a target, then the objects to align, then shows AlignFrame modally. After the form
 * returns, it clears the marks and restarts target selection. Each stop handler detaches itself
 * before _editor is replaced. A cancel or an empty selection stops the tool.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using drarebex.util.editor;
using CyteRel.bCAD4;
using CyteRel.Plugins.Standard.Properties;
using bcadVers = CyteRel.bCAD4.bcadVers;

namespace CyteRel.Plugins.Standard.Align
{
	[Plugin("Standard.Align")]
	public class Align : bCADEditor
	{
		private AlignFrame _mainForm;
		private drarebex.util.editor.SelObjs _editor;
		private int[] _objects;
		private int[] _target;

		/// <summary>
		/// Return the GUI string representation of the tool for CyteRel v4
		/// </summary>
		/// <param name="langID">The language ID</param>
		/// <returns>A list of texts</returns>
		public override IEnumerable<ToolUIEnrty> GetUIInfo(int langID, int usedTools)
		{
			// The language and UI culture are set before any Strings lookup, so the resource texts
			// below come out in the language given by langID.
			bCAD.LanguageID = langID;
			System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo(langID);
			// One tool is listed four times, once under each category, all with the same caption,
			// tooltip and icon.
			yield return new ToolUIEnrty(bcadVers.Standard, Strings.DraftString, Strings.ToolsString , Strings.AlignmentString,
				Strings.AlignmentToolTip, Resources.Transform_Align);
			yield return new ToolUIEnrty(bcadVers.Standard, Strings.ModellingString , Strings.ToolsString , Strings.AlignmentString,
				Strings.AlignmentToolTip, Resources.Transform_Align);
			yield return new ToolUIEnrty(bcadVers.Standard, Strings.AnnotationString, Strings.ToolsString , Strings.AlignmentString,
				Strings.AlignmentToolTip, Resources.Transform_Align);
			yield return new ToolUIEnrty(bcadVers.Standard, Strings.StudioString , Strings.ToolsString , Strings.AlignmentString,
				Strings.AlignmentToolTip, Resources.Transform_Align);
		}

		protected override void OnEditorStarted()
		{
			// Clearing both selections makes the first pass run the object selector after the
			// target is picked.
			_objects = null;
			_target = null;

			_mainForm = new AlignFrame();

			Start();
		}

		private void Start()
		{
			_editor = new drarebex.util.editor.SelObjs(this, true);
			_editor.UseFrame = true;
			_editor.MsgObjectFirst = Properties.Strings.IDS_TARGET_OBJECT;
			_editor.OnEditorStopped += target_OnEditorStopped;
			_editor.runEditor(this);
		}

		private void target_OnEditorStopped(Editor prev, int res)
		{
			// The handler is detached first because _editor may be replaced by a new selector
			// below, which gets its own handler.
			_editor.OnEditorStopped -= target_OnEditorStopped;

			if (res == Editor.EXIT_CANCEL)
			{
				// prev may be null, and then only the tool is stopped.
				if (prev != null)
					OnEditorStopped(prev, res);
				StopTool();
				return;
			}

			_target = _editor.Objects;
			OnEditorStopped(prev, res);

			if (_target != null && _target.Length > 0)
			{
				bCAD.objectMark(_target);
				_mainForm.SetTarget(_target);
				// _objects survives OnAlign's restart, so from the second round on, picking a new
				// target goes straight to the form with the earlier objects.
				if (_objects != null && _objects.Length > 0)
				{
					OnAlign();
				}
				else
				{
					_editor = new drarebex.util.editor.SelObjs(this, false);
					_editor.MsgObjectFirst = Properties.Strings.IDS_OBJECT_TO_ALIGN;
					_editor.OnEditorStopped += objects_OnEditorStopped;
					_editor.runEditor(this);
				}
			}
			else
				StopTool();
		}

		private void objects_OnEditorStopped(Editor prev, int res)
		{
			_editor.OnEditorStopped -= objects_OnEditorStopped;
			if (res == Editor.EXIT_CANCEL)
			{
				if (prev != null)
					OnEditorStopped(prev, res);
				StopTool();
				return;
			}

			_objects = _editor.Objects;
			OnEditorStopped(prev, res);

			if (_objects != null && _objects.Length > 0)
				OnAlign();
			else
				StopTool();
		}

		private void OnAlign()
		{
			bCAD.objectMark(_objects);
			_mainForm.SetObjects(_objects);
			// Once the form returns, all marks are dropped and Start begins a new round with
			// target selection, keeping _objects.
			ShowModalForm(_mainForm);

			bCAD.objectUnMarkAll();
			Start();
		}

		public override void StopTool()
		{
			// The form is closed and released only while it is shown modally.
			if (_mainForm != null && _mainForm.Modal)
			{
				_mainForm.Close();
				_mainForm = null;
			}

			bCAD.objectUnMarkAll();
			bCAD.clearTempBuf();

			base.StopTool();
			GC.Collect();
		}
	}
}
