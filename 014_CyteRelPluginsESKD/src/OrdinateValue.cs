/*
 * Dimension tool that, once started, runs a point-selection editor and shuts itself down when that
 * editor stops. StopTool reverts the saved context, clears the temporary buffer and calls the base
 * stop. Its menu entry appears only for the furniture or pro tool sets; other sets receive a null
 * entry.
 */
namespace CyteRel.Plugins.ESKD
{
	using System;
	using CyteRel.bCAD4;
	using CyteRel.Plugins.ESKD;
	using drarebex.util.editor;

	[Plugin("ESKD.OrdinateValue")]
	public class OrdinateValue : bCADEditor
	{
		PointSelEditor editor;
		drarebex.ContextSaver _saver;
		
		protected override void OnEditorStarted()
		{
			_saver = new drarebex.ContextSaver();
			editor = new PointSelEditor(this);
			editor.OnEditorStopped += onEditorStopped;
			editor.runEditor(this);
		}
		
		void onEditorStopped(CyteRel.bCAD4.Editor prev, int res)
		{
			// Unsubscribing first keeps this handler from staying attached to the editor that is
			// being released.
			editor.OnEditorStopped -= onEditorStopped;
			StopTool();
		}
		
		public override void StopTool()
		{
			// _saver is created in OnEditorStarted, so StopTool relies on that method having run
			// first.
			_saver.revert();
			if (editor != null) 
			{
				editor = null;
			}
			bCAD.clearTempBuf();
			base.StopTool();
			GC.Collect();
		}
		
		public override System.Collections.Generic.IEnumerable<ToolUIEnrty> GetUIInfo(int langID, int usedTools)
        {
			bCAD.LanguageID = langID;
				System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(langID);
			if(usedTools == bcadVers.FurnitureTools || usedTools == bcadVers.ProTools)
	            yield return new ToolUIEnrty(bcadVers.Standard, Properties.Strings.Dimension, 
	                                            Properties.Strings.Dimension, Properties.Strings.DimensionLevels,
	                                            Properties.Resources.OrdinateIcon_x16
	                                            );
	        else yield return null;
        }
	}
}
