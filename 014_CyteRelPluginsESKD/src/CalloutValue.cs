/*
 * Plugin tool that runs a CalloutSetEditor. Starting the tool saves the context and launches the
 * editor; when the editor stops, the tool reverts the context, clears temporary data and stops
 * itself.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using drarebex;
using CyteRel.bCAD4;
using CyteRel.Plugins.ESKD.Properties;

namespace CyteRel.Plugins.ESKD
{
    [Plugin("ESKD.CalloutValue")]
    public class CalloutValue : bCADEditor
    {
        private CalloutSetEditor _editor;
        private bool _editorStoped;
        private ContextSaver _saver;

        protected override void OnEditorStarted()
        {
            _saver = new ContextSaver();
            _editorStoped = false;
            _editor = new CalloutSetEditor(this);
            // _editorStoped is set only by StopTool; checking it after construction keeps the
            // editor from running if StopTool already ran while the constructor's form was open.
            if (_editorStoped)
            {
                _editor = null;
                return;
            }
            _editor.ExitOnPointed = false;
            _editor.OnEditorStopped += editor_OnEditorStopped;
            _editor.runEditor(this);
        }

        void editor_OnEditorStopped(Editor prev, int res)
        {
            // Unsubscribing first keeps this handler from running again for the same editor.
            prev.OnEditorStopped -= editor_OnEditorStopped;
            OnEditorStopped(prev, res);
            StopTool();
        }

        /// <summary>
        /// Reverts the context saved when the tool started, marks the tool stopped, drops the
        /// editor and clears the temporary buffer before the base stop.
        /// </summary>
        public override void StopTool()
        {
            _saver.revert();
            _editorStoped = true;
            _editor = null;
            bCAD.clearTempBuf();
            base.StopTool();
            System.GC.Collect();
        }
        /// <summary>
        /// The language and UI culture are set before the resource strings are read, so the entry
        /// text follows that language; only the furniture and pro tool sets get an entry, and any
        /// other set gets a single null.
        /// </summary>
        public override IEnumerable<ToolUIEnrty> GetUIInfo(int langID, int usedTools)
        {
            bCAD.LanguageID = langID;
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(langID);
            if (usedTools == bcadVers.FurnitureTools || usedTools == bcadVers.ProTools)
                yield return
                    new ToolUIEnrty(bcadVers.Standard, Strings.Dimension, Strings.Dimension, Strings.IDS_CALLOUT, Resources.ESKD_DIM_Callout_x16);
            else
                yield return null;
        }
    }
}
