/*
 * Places copies of picked objects along a picked path in two selection steps. OnEditorStarted runs
 * a selector for one wire object. Its stop handler stores the path and the picked point, marks the
 * path and starts a second selector for the objects to copy. The second handler shows PlacingForm
 * and, on OK, hands the ids, the path and the form settings to Placer, then unmarks everything and
 * stops the tool.
 */
using System;

using drarebex.geom.g3D;
using drarebex.util;
using drarebex.util.editor;

using CyteRel.bCAD4;
using CyteRel.Plugins.Standard.ObjectPlacer;

namespace CyteRel.Plugins.Standard.ObjectPlacer
{
	/// <summary>
	/// Copies object and place it along path.
	/// </summary>
	[CyteRel.bCAD4.Plugin("Standard.ObjectPlacer")]
	public class ObjectPlacer: bCADEditor
	{
		private PlacingForm _mainForm;
        private SelObjs _editor;
        private SelObjs _editorObj;
		private int path;
		private int[] objID;
		/// <summary>
		/// Set when getElarcProps returns more than 1 for the path, and passed on to Placer.
		/// </summary>
		private bool elarc = false;
		/// <summary>
		/// Point at which the path was picked; Placer receives its Triplet as the base point.
		/// </summary>
		private drarebex.geom.g3D.Point bp;
		
		public override System.Collections.Generic.IEnumerable<ToolUIEnrty> GetUIInfo(int langID, int usedTools)
		{
			bCAD.LanguageID = langID;
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(langID);

			string category = CyteRel.Plugins.Standard.Properties.Strings.DraftString;
			string panel = CyteRel.Plugins.Standard.Properties.Strings.ToolsString;
			string toolName = CyteRel.Plugins.Standard.Properties.Strings.ObjectPlacerString;
			System.Drawing.Bitmap icon = CyteRel.Plugins.Standard.Properties.Resources.Patharray_x16;

			yield return new ToolUIEnrty(bcadVers.Standard, category, panel, toolName, icon);
		}
		
        ///<summary>
        /// Initialize editor.
        ///</summary>
        protected override void OnEditorStarted()
        {
            _editor = new SelObjs( this, true );	// Create selection editor

            _editor.MsgObjectFirst = CyteRel.Plugins.Standard.Properties.Strings.IDS_SELECT_PATH;
            _editor.ObjectsType = bCAD.pickWire;
			_editor.UseApply = false;
            
            _editor.ObjectGuids = null;

            _editor.IgnorePreSelected = true;

			_editor.OnEditorStopped += new Editor.EditorStoppedHandler(selPath_OnEditorStopped);
            _editor.runEditor( this );
        }
        
        private void selPath_OnEditorStopped( Editor prev, int res )
        {
	        // The handler detaches itself first, so it runs only once for this editor run.
	        prev.OnEditorStopped -= new Editor.EditorStoppedHandler(selPath_OnEditorStopped);
	        // A result of 1 or an empty selection ends the whole tool before any object pick
	        // starts.
	        if ( res == 1 || _editor.Objects == null || _editor.Objects.Length < 1 )
            {
                OnEditorStopped( prev, res );
                StopTool();
                return;
            }

            path = _editor.Objects[0];
            bp = _editor.PointSnapped;
            
            OnEditorStopped( prev, res );
            
            _editor = null;

            bCAD.objectMark( path );
            elarc = false;
            // The four arrays only take output that is never read here; only the return value
            // decides elarc.
            if( bCAD.getElarcProps( path, new double[3], new double[3], new double[3], new double[3] ) > 1 )
            	elarc = true;
            
            _editorObj = new SelObjs( this, false );
            _editorObj.MsgObjectFirst = CyteRel.Plugins.Standard.Properties.Strings.IDS_SELECT_OBJECT;
            _editorObj.ObjectsType = bCAD.pickAll;
            _editorObj.UseApply = false;
            
            _editorObj.ObjectGuids = null;
            
            _editorObj.IgnorePreSelected = false;
            // Keeps the path itself from being picked as an object to place.
            _editorObj.SkipList.Add( path );
            
            _editorObj.OnEditorStopped += new Editor.EditorStoppedHandler(selPlacedObj_OnEditorStopped);
            _editorObj.runEditor( this );
        }
        
        private void selPlacedObj_OnEditorStopped( Editor prev, int res )
        {
	        prev.OnEditorStopped -= new Editor.EditorStoppedHandler(selPlacedObj_OnEditorStopped);
	        // Cancelling here unmarks the path and calls StartTool, so the tool begins again from
	        // the path pick instead of stopping.
	        if ( res == 1 || _editorObj.Objects == null || _editorObj.Objects.Length < 1 ) 
            {
                bCAD.objectUnMark( path );
                OnEditorStopped( prev, res );
                StartTool();
                return;
            }

            objID = _editorObj.Objects;
            OnEditorStopped( prev, res );
            _editorObj = null;

	        _mainForm = new PlacingForm();
			System.Windows.Forms.DialogResult res1 = ShowModalForm(_mainForm);

			// Any result other than OK drops all marks and calls StartTool, and nothing is placed.
			if (res1 != System.Windows.Forms.DialogResult.OK)
			{
				bCAD.objectUnMarkAll();
		        StartTool();
		        return;
			}
	        			
			// The form's rotate flag is passed to Placer inverted.
			Placer place = new Placer(objID, path, _mainForm.s_val ,_mainForm._stype, !_mainForm._rotate, bp.Triplet, elarc);
			place.Place();
            bCAD.objectUnMarkAll();
			bCAD.fixState(0);
			StopTool();
		}

        public override void StopTool()
        {
	        // The dialog is closed only while it is still shown modally; otherwise the reference
	        // is left as it is.
	        if ( _mainForm != null && _mainForm.Modal )
	        {
		        _mainForm.Close();
		        _mainForm = null;
	        }
	        base.StopTool();
            GC.Collect();
        }
	}
}
