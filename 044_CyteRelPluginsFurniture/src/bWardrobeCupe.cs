/*
 * A furniture editor plugin opens a modal wardrobe form and, if it is confirmed with an insert
 * editor ready, runs that editor in its place. When that editor stops, or when the form gives any
 * other result, the tool stops. Stopping reverts the context saver made at start, closes the form
 * and clears the temporary buffer. A data grid subclass shows one value column beside numbered row
 * headers.
 */
using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using CyteRel.bCAD4;
using drarebex.util.editor;

namespace CyteRel.Plugins.Furniture
{
	/// <summary>
	/// Editor for WardrobeCupe creation.
	/// </summary>
	[CyteRel.bCAD4.Plugin("Furniture.bWardroabeCupe")]
	public class bWardroabeCupe : bCADEditor
	{
		WardrobeCupe_Form _mainForm = null;
		InsertObjectSingle edtInsert = null;
		drarebex.ContextSaver _saver = null;

		//visible tools
		public override IEnumerable<ToolUIEnrty> GetUIInfo(int langID, int usedTools)
		{
			bCAD.LanguageID = langID;
			// The UI culture is set from langID before the captions below are read.
			Thread.CurrentThread.CurrentUICulture = new CultureInfo(langID);
			yield return new ToolUIEnrty(bcadVers.Furniture, foStrings.EngineeringCategory, foStrings.GRP_NM_PARTS, foStrings.ID_WARDROABE, foStrings.ID_WARDROABE, foIMG.bWardroabeCupe_x16, foIMG.bWardroabeCupe_x32);
		}

		protected override void OnEditorStarted()
		{
			// Made before anything else, because StopTool reverts it on every exit path.
			_saver = new drarebex.ContextSaver();

			// Starts as Ignore, so an exception thrown before the dialog returns still ends in
			// StopTool.
			DialogResult dr = DialogResult.Ignore;
			try
			{
				_mainForm = new WardrobeCupe_Form(this, WardrobeCupe_Form.MODE_MEBEL);
				bCAD.setLineWidth(0.1);
				dr = ShowModalForm(_mainForm);
				if (dr == DialogResult.OK)
				{
					edtInsert = _mainForm._edtInsert;
					if (edtInsert != null)
					{
						// The tool stays alive while the insert editor runs; this handler ends it.
						edtInsert.OnEditorStopped += new Editor.EditorStoppedHandler(onRestoreInsert);
						edtInsert.runEditor(this);
					}
					else
						dr = DialogResult.Ignore;
				}
			}
			catch (Exception ex) { bCAD.traceMessage(ex.GetType().FullName); bCAD.traceMessage(ex.Message); }

			if (dr != DialogResult.OK)
			{
				this.StopTool();
				return;
			}
		}

		public void onRestoreInsert(Editor prev, int res)
		{
			// Removing a fresh delegate works because delegates compare equal by target and
			// method.
			prev.OnEditorStopped -= new Editor.EditorStoppedHandler(onRestoreInsert);
			bCAD.objectUnMarkAll();
			InsertObjectSingle is_obj = (InsertObjectSingle)prev;
			OnEditorStopped(prev, res);
			edtInsert = null;
			this.StopTool();
		}

		public override void StopTool()
		{
			_saver.revert();

			if (_mainForm != null)
			{
				_mainForm.Close();
				_mainForm = null;
			}
			bCAD.clearTempBuf();

			base.StopTool();

			//сбор мусора GC непонятно на сколько важно, но для начала пусть будет
			GC.Collect();
		}
	}


	[ToolboxItem(true)]
	class BindingGridView : DataGridView
	{
		DataGridViewTextBoxColumn m_ColumnValues;
		private int step = 16;

		public BindingGridView()
		{
			ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			TopLeftHeaderCell.Value = foStrings.ID_NUM;

			// The single column takes the remaining width and cannot be sorted or resized.
			m_ColumnValues = new DataGridViewTextBoxColumn();
			m_ColumnValues.Name = "Val";
			m_ColumnValues.HeaderText = foStrings.ID_VALUE;
			m_ColumnValues.SortMode = DataGridViewColumnSortMode.NotSortable;
			m_ColumnValues.Resizable = DataGridViewTriState.False;
			m_ColumnValues.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

			Columns.Add(m_ColumnValues);
		}

		private double maxValue = 100;
		private double minValue = 0;

		public virtual void setStep(int step)
		{
			this.step = step;
		}
	}
}
