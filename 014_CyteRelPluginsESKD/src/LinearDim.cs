/*
 * Puts a linear chain dimensioning tool on the menu and runs a LinearDimEditor for it.
 * OnEditorStarted saves the context and starts the editor. When the editor reports that it has
 * stopped, the handler passes the result on, and StopTool restores the saved context and clears
 * the temporary buffer.
 */
using System;
using System.Collections.Generic;
using System.Collections;

using CyteRel.bCAD4;
using drarebex;

using Strings = CyteRel.Plugins.ESKD.Properties.Strings;
using Resources = CyteRel.Plugins.ESKD.Properties.Resources;

namespace CyteRel.Plugins.ESKD
{
    // Класс, отвечающий за новую реализацию нанесения размеров в редакторе ЕСКД
    [Plugin("ESKD.LinearDim")]
    public class LinearDim : bCADEditor
    {
        /// <summary>
        /// Sets the bCAD language and the thread UI culture before Strings is read, so the entry
        /// text is in langID's language. Only FurnitureTools or ProTools get the entry; any other
        /// value yields one null element.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<CyteRel.bCAD4.ToolUIEnrty> GetUIInfo(int langID, int usedTools)
        {
            bCAD.LanguageID = langID;
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(langID);
            if (usedTools == CyteRel.bCAD4.bcadVers.FurnitureTools || usedTools == CyteRel.bCAD4.bcadVers.ProTools)
            {
                yield return new ToolUIEnrty(CyteRel.bCAD4.bcadVers.Standard, Strings.Dimension, Strings.Dimension,
                                   Strings.IDS_LINEAR_CHAIN, Resources.ESKD_ReportDraw_x16);
            }
            else
                yield return null;
        }

        LinearDimEditor editor;
        /// <summary>
        /// The saver is created before the editor runs, so that StopTool can revert what the editor
        /// changes. StopTool depends on this having run.
        /// </summary>
        protected override void OnEditorStarted()
        {
            _saver = new drarebex.ContextSaver();
            editor = new LinearDimEditor(this);
            editor.OnEditorStopped += new CyteRel.bCAD4.Editor.EditorStoppedHandler(this.edit_OnEditorStopped);
            editor.runEditor(this);
        }
        
        /// <summary>
        /// A new delegate instance removes the subscription, since delegates compare by target and
        /// method.
        /// </summary>
        private void edit_OnEditorStopped(Editor prev, int res)
        {
            prev.OnEditorStopped -= new CyteRel.bCAD4.Editor.EditorStoppedHandler(this.edit_OnEditorStopped);
            OnEditorStopped(prev, res);
            StopTool();
        }

        drarebex.ContextSaver _saver;
        public override void StopTool()
        {
            if (editor != null)
                editor = null;
            _saver.revert();
            bCAD.clearTempBuf();
            base.StopTool();
            GC.Collect();
        }
    }
}
