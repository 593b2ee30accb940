/*
 * Adds a drafting tool with one UI entry that repeatedly asks the user to pick objects of the
 * listed pick types, shows a modal LineWidthForm for each non-empty pick, and then returns to
 * picking. The loop runs through callbacks: StartSelectObject builds a SelObjs editor, and
 * edit_OnEditorStopped either opens the form and restarts selection or ends the tool. `_saver`
 * captures context when the tool starts, and StopTool reverts it before clearing marks and the
 * temporary buffer.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using drarebex;
using drarebex.util.editor;
using CyteRel.bCAD4;
using CyteRel.Plugins.Standard.Properties;

namespace CyteRel.Plugins.Standard.LineWidth
{
	[Plugin("Standard.bLineWidth")]
	public class bLineWidth : bCADEditor
	{
		#region Private Fields

		private SelObjs _editor;
		/// <summary>
		/// False only for the first selection round, so objects already selected when the tool
		/// starts are taken. The stop handler sets it true, so each later round asks for a fresh
		/// pick.
		/// </summary>
		private bool ignorePreSelected;
		private LineWidthForm _mainForm;
		private ContextSaver _saver;

		#endregion

		#region Public Methods

		public override IEnumerable<ToolUIEnrty> GetUIInfo(int langID, int usedTools)
		{
			bCAD.LanguageID = langID;
			// The culture is set before the Strings and Resources lookups below, so the entry text
			// comes in the language given by langID.
			Thread.CurrentThread.CurrentUICulture = new CultureInfo(langID);

			var entry = new ToolUIEnrty(bcadVers.Standard, Strings.DraftString, Strings.DraftString, Strings.LineWidth, Resources.LineWidth_x16);
			yield return entry;

		}

		protected override void OnEditorStarted()
		{
			// The context saver is created before any selection runs. StopTool reverts whatever it
			// captured.
			this._saver = new ContextSaver();
			StartSelectObject();
		}

		#endregion

		#region Private Methods

		private void StartSelectObject()
		{
			this._editor = new SelObjs(this, false);
			this._editor.UseFrame = true;
			this._editor.UseApply = false;
			this._editor.IgnorePreSelected = ignorePreSelected;
			this._editor.MsgObjectFirst = Strings.IDS_SELECT_OBJECT;
			// The pick flags are added together into one mask that limits which object kinds the
			// frame or click can select.
			this._editor.ObjectsType = bCAD.pickXpline + bCAD.pickElarc + bCAD.pickText + bCAD.pickHatch + bCAD.pickMesh;
			this._editor.OnEditorStopped += edit_OnEditorStopped;
			this._editor.OnExitToDo = drarebex.util.editor.OnExitBehaviour.Cancel;
			this._editor.runEditor(this);
		}

		private void edit_OnEditorStopped(Editor prev, int res)
		{
			// Detaches from the editor that just finished, since each round creates a new SelObjs
			// and subscribes again.
			prev.OnEditorStopped -= edit_OnEditorStopped;
			ignorePreSelected = true;
			if (res == 0 && _editor.Objects != null && _editor.Objects.Length > 0)
			{
				// The ids are kept in a local because `_editor` is cleared before the form is
				// built.
				var objids = _editor.Objects;
				this.OnEditorStopped(prev, 0);
				this._editor = null;
				this._mainForm = new LineWidthForm(this, objids);
				var dres = this.ShowModalForm(this._mainForm);
				if (dres == DialogResult.OK)
				{
					// Only an OK result calls fixState. Either way, selection restarts below, so
					// the tool keeps running until an empty or cancelled pick.
					bCAD.fixState(0);
				}
				StartSelectObject();
			}
			else
			{
				// A non-zero result or an empty pick ends this round and then stops the whole
				// tool.
				this.OnEditorStopped(prev, 0);
				this.StopTool();
			}
		}

		public override void StopTool()
		{
			// The saved context is restored first, then any open form is closed, and marks and
			// temporary geometry are cleared before the base class stops.
			_saver.revert();
			if (_mainForm != null)
			{
				_mainForm.Close();
				_mainForm = null;
			}
			bCAD.objectUnMarkAll();
			bCAD.clearTempBuf();
			base.StopTool();
			System.GC.Collect();
		}

		#endregion
	}
}
