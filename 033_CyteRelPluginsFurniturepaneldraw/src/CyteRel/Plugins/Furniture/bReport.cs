/*
 * Runs the panel-drawing tool inside the bCAD editor. On start it loads fonts and title-block
 * strings, then asks which boards to use (all, visible or selected) and whether to include
 * drilling. It builds panels through ObjectCreator and shows them in PanelDrawingForm. The form's
 * result either draws into a new model or view, builds tables, or hands control to a temporary
 * cursor editor that reopens the form when it stops. On the non-Retry paths, drawing settings
 * changed for the form are put back before StopTool closes everything.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Globalization;
using System.Windows.Forms;

using drarebex;
using drarebex.format;
using drarebex.util.editor;
using drarebex.geom;
using drarebex.sys;

using fo;
using fo.ui;
using fo.Edges;
using CyteRel.Plugins.Furniture.paneldrawing;

using CyteRel.bCAD4;

namespace CyteRel.Plugins.Furniture
{
	[PluginAttribute("Furniture.bReport")]
    	public class bReport : bCADEditor
	{
		/// <summary>
		/// Kept across Retry round trips so OnShowForm reuses the built panels; null means they
		/// have not been built yet.
		/// </summary>
		public PanelDrawingForm drawingForm;

		bool _useProcessing;
		/// <summary>
		/// Created in OnEditorStarted; StopTool calls revert on it.
		/// </summary>
		ContextSaver _saver;
		
		public override IEnumerable<ToolUIEnrty> GetUIInfo(int langID, int usedTools)
		{
			bCAD.LanguageID = langID;
			// Set so the strings returned for this entry come in the requested language.
			Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(langID);			
			yield return new ToolUIEnrty(bcadVers.Furniture, foStrings.EngineeringCategory, foStrings.PanelManufacturing,
			    PanelDrawing.PanelDrawing.ID_APP_NAME, PanelDrawing.PanelDrawing.ID_APP_NAME_TT,
			    foIMG.bReportDraw_x16, foIMG.bReportDraw_x32);
		}

		protected override void OnEditorStarted()
		{
			_saver = new ContextSaver();
			
			initFonts();
			initStringConst();

			ImportModeForm form = new ImportModeForm();
			form.init(PanelDrawing.PanelDrawing.ID_APP_NAME, false, false, true, ChangeCodeNameSettings.Default);

			if (form.ShowDialog() == DialogResult.OK)
			{
				_useProcessing = form.UseProcessing;
				
				if (form.AllBoard)
				{
					obj_type = ObjectCreator.OBJ_TYPE_ALL;
				}
				else if (form.VisibleBoard)
				{
					obj_type = ObjectCreator.OBJ_TYPE_VIS;
				}
				else if (form.SelectedBoard)
				{
					obj_type = ObjectCreator.OBJ_TYPE_SEL;
				}
				else
				{
					// Reached only when the dialog reports none of the three board choices.
					throw new ApplicationException("Unknown object type");
				}

				OnShowForm();
			}
			else
			{
				StopTool();
			}
		}
		void OnShowForm()
		{
			// Each setter's return value is stored and passed back to the same setter at the end
			// of the method.
			double oldLineWidth = bCAD.setLineWidth(0);
			double oldCstep = bCAD.setCstep(1);
			double oldAstep = bCAD.setAstep(5.0 * Math.PI / 180);

			double oldTextLineWidth = bCAD.setTextLineWidth(0);
			// Panels are collected only on the first show; a reopened form keeps its earlier
			// panels.
			if (drawingForm == null)
			{
				ObjectCreator creator = new ObjectCreator(this, obj_type, false, false, false);
				creator.UseDrilling = _useProcessing;
				bool res = creator.create();
				if (!res)
				{
					// ObjectCreator returns false when no board IDs are found or no panel list is
					// built.
					MessageBox.Show(PanelDrawing.PanelDrawing.ID_PROJ_NO_BOARDS, PanelDrawing.PanelDrawing.ID_APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
					StopTool();
					return;
				}

				drawingForm = new PanelDrawingForm(this, creator.getDrawingPanel(), creator.isContainsBadCodeOrNames(), obj_type, _useProcessing);
			}

			// OK draws the panels, Yes builds tables, and Retry hands control to a cursor editor.
			// Any other result only restores the settings and stops.
			DialogResult res1 = base.ShowModalForm(drawingForm);
			if (res1 == DialogResult.OK)
			{
				if (PanelDrConst.IN_NEW_MODEL)
				{
					string title = bCAD.modelTitle();
					title = title + " - " + PanelDrawing.PanelDrawing.IDS_DRAWING;
					bCAD.newModel(title);
				}
				else if (PanelDrConst.IN_NEW_VIEW)
				{
					bCAD.newView();
				}
				drawingForm.DrawPanels();
			}
			else if (res1 == DialogResult.Yes)
			{
				drawingForm.CreateTables();
			}
			else if (res1 == DialogResult.Retry)
			{
				CurEditor edtShow = new CurEditor(this);
				edtShow.StatusString = PanelDrawing.PanelDrawing.ID_REPORT_RET;
				edtShow.ShowCursor = PluginCursors.IDC_HAND;
				edtShow.OnEditorStopped+= new CyteRel.bCAD4.Editor.EditorStoppedHandler(edtShow_OnRestore);
				edtShow.OnExitToDo = OnExitBehaviour.DoNothing;
				edtShow.setOnStopTopEditor(false);
				edtShow.runEditor(this);
				// Returning here skips the restore and StopTool, so the tool stays alive until
				// edtShow_OnRestore reopens the form.
				return;
			}

			bCAD.setLineWidth(oldLineWidth);
			bCAD.setCstep(oldCstep);
			bCAD.setAstep(oldAstep);

			bCAD.setTextLineWidth(oldTextLineWidth);
			StopTool();
		}
		void edtShow_OnRestore(CyteRel.bCAD4.Editor prev,int res)
		{
			// Unsubscribed first so the handler runs once per Retry. setLayer is then applied to
			// every layer the form recorded in hidden_layers before the form is shown again.
			prev.OnEditorStopped-=new CyteRel.bCAD4.Editor.EditorStoppedHandler(edtShow_OnRestore);
			for (int i = 0; i < drawingForm.hidden_layers.Count; i++)
			{
				bCAD.setLayer(drawingForm.hidden_layers[i], false, false);
			}
			OnShowForm();
		}

    		void initFonts()
    		{        
        		bCAD.loadFont(bCAD.getbCADDir() + "fonts\\Symath.plf");
        		bCAD.loadFont(bCAD.getbCADDir() + "fonts\\Symb\\Symath.plf");
    		}

    		void initStringConst()
    		{
        		FormatString.ISO_Design_by = PanelDrawing.PanelDrawing.ID_ISO_DESIGN_BY;
        		FormatString.ISO_Checked_by = PanelDrawing.PanelDrawing.ID_ISO_CHECKED_BY;
        		FormatString.ISO_Approved_by = PanelDrawing.PanelDrawing.ID_ISO_APPROVED_BY;
        		FormatString.ISO_Factory = PanelDrawing.PanelDrawing.ID_ISO_FACTORY;
        		FormatString.ISO_Scale = PanelDrawing.PanelDrawing.ID_ISO_SCALE;
        		FormatString.ISO_Sheet = PanelDrawing.PanelDrawing.ID_ISO_SHEET;
        		FormatString.ISO_Sheets = PanelDrawing.PanelDrawing.ID_ISO_SHEETS;
    		}

		#region Members

		/// <summary>
		/// Overwritten by the dialog choice in OnEditorStarted.
		/// </summary>
		int obj_type = ObjectCreator.OBJ_TYPE_ALL;

		public override void  StopTool()
		{
			_saver.revert();
			if (drawingForm != null)
			{
				drawingForm.Close();
			}

			// Cleared so a later start builds panels afresh; GC.Collect then releases the dropped
			// panel data.
			drawingForm = null;
			bCAD.objectUnMarkAll();
			base.StopTool();
			System.GC.Collect();
		}
		#endregion Members
	}
}
