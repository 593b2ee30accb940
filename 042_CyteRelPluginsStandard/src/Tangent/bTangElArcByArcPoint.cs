/*
 * Tool plugin that loops over a two-step edit. A SelObjs editor picks one elliptical arc and the
 * cursor point, then a LineTangElArc editor works from that arc and point. When it stops, the arc
 * is unmarked and the tool is started again rather than ended. Cancelling the selection, or an
 * empty selection, stops the tool.
 */
using System;
using System.Collections.Generic;
using CyteRel.bCAD4;
using drarebex.sys;
using drarebex.geom.g2D;
using drarebex.geom.g3D;
using drarebex.util.editor;

namespace CyteRel.Plugins.Standard.Tangent
{
    [Plugin("Standard.TangElArcByArcPoint")]
    public class bTangElArcByArcPoint : bCADEditor
    {
        SelObjs _editor = null;

        /// <summary>
        /// This is an iterator, so the language and culture are set only when the entries are
        /// enumerated.
        /// </summary>
        public override IEnumerable<ToolUIEnrty> GetUIInfo(int langID, int usedTools)
        {
            bCAD.LanguageID = langID;
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(langID);
            string category = CyteRel.Plugins.Standard.Properties.Strings.DraftString;
            string panelName = CyteRel.Plugins.Standard.Properties.Strings.Tangent;
            string toolName = CyteRel.Plugins.Standard.Properties.Strings.TangentInPoint;
            System.Drawing.Bitmap icon = CyteRel.Plugins.Standard.Properties.Resources.Tangent_LineTangElArc_x16;
            yield return new ToolUIEnrty(bcadVers.Standard, category, panelName, toolName, icon);
        }

        protected override void OnEditorStarted()
        {
            StartEditor();
        }

        private void StartEditor()
        {
            // Single-object pick limited to pickElarc objects, without a selection frame.
            _editor = new SelObjs(this, false);
            _editor.OnEditorStopped += new Editor.EditorStoppedHandler(select_OnEditorStopped);
            _editor.SingeObjectSelect = true;
            _editor.DontAsk = false;
            _editor.UseFrame = false;
            _editor.ObjectsType = bCAD.pickElarc;
            _editor.MsgObjectFirst = Strings.ID_SEL_C_E_CE;
            _editor.runEditor(this);
        }

        int obj1;
        LineTangElArc _editorTangent;
        
        void select_OnEditorStopped(Editor prev, int res)
        {
            // Detaching with a new delegate works because .NET delegates compare equal by target
            // and method, so each handler fires once per editor.
            prev.OnEditorStopped -= new Editor.EditorStoppedHandler(select_OnEditorStopped);
            if (res == (int)result.RES_CANCEL)
            {
                base.OnEditorStopped(prev, res);
                StopTool();
                return;
            }
            // Objects and PointCursor are read before base.OnEditorStopped runs and before _editor
            // is cleared.
            int[] objs = _editor.Objects;
            drarebex.geom.g3D.Point snapPoint = _editor.PointCursor;
            base.OnEditorStopped(prev, res);
            _editor = null;
            if (objs == null || objs.Length == 0)
            {
                base.OnEditorStopped(prev, res);
                baseDir.traceErrorMessage(drarebex.drarebexStrings.ErrObjSelectionEmpty);
                StopTool();
                return;
            }
            obj1 = objs[0];
            _editorTangent = new LineTangElArc(this, obj1, snapPoint);
            _editorTangent.OnEditorStopped += new Editor.EditorStoppedHandler(tangent_OnEditorStopped);
            // OnExitToDo is set to DoNothing; the restart happens in tangent_OnEditorStopped.
            _editorTangent.OnExitToDo = OnExitBehaviour.DoNothing;
            _editorTangent.runEditor(this);
        }
        void tangent_OnEditorStopped(Editor prev, int res)
        {
            prev.OnEditorStopped -= new Editor.EditorStoppedHandler(tangent_OnEditorStopped);
            bCAD.objectUnMark(obj1);
            base.OnEditorStopped(prev, res);
            this.StartTool();
        }
        /// <summary>
        /// Calls bCAD.fetchEditor and clearTempBuf before the base shutdown, then forces a full
        /// garbage collection.
        /// </summary>
        public override void StopTool()
        {
            bCAD.fetchEditor();
            bCAD.clearTempBuf();
            base.StopTool();
            System.GC.Collect();
        }
    }
}
