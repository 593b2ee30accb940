/*
 * Draws a line tangent to an element arc from an outside point in two stages: a single-object
 * selection limited to pickElarc, then a LinesTangElArc editor for the chosen object. Each stage
 * reports back through its own OnEditorStopped handler. A result of 1 or an empty pick stops the
 * tool. When the tangent editor ends, the object is unmarked and the tool starts again.
 */
using System;
using System.Collections.Generic;
using CyteRel.bCAD4;
using drarebex.util.editor;

namespace CyteRel.Plugins.Standard.Tangent
{
    [PluginAttribute("Standard.TangElArcFromExtPoint")]
    public class bTangElArcFromExtPoint : bCADEditor
    {
        private drarebex.util.editor.SelObjs _editor;                   // редактор выбора объектов
        private int obj1;
        private LinesTangElArc _editorTangent;                     // редактор касательной 

        public override IEnumerable<ToolUIEnrty> GetUIInfo(int langID, int usedTools)
        {
            bCAD.LanguageID = langID;
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(langID);
            string category = Properties.Strings.DraftString;
            string panel = Properties.Strings.Tangent;
            string toolName = Properties.Strings.TangentFromPoint;
            System.Drawing.Bitmap icon = Properties.Resources.TangElArcFromExtPoint_x16;
            yield return new CyteRel.bCAD4.ToolUIEnrty(bcadVers.Standard, category, panel, toolName, icon);
        }

        protected override void OnEditorStarted()
        {
            StartEditor();
        }

        private void StartEditor()
        {
            // A fresh selector is built on every start. Its stop handler is attached before
            // runEditor so that the selection result reaches select_OnEditorStopped.
            _editor = new drarebex.util.editor.SelObjs(this, false);

            _editor.OnEditorStopped += new Editor.EditorStoppedHandler(select_OnEditorStopped);

            _editor.SingeObjectSelect = true;
            _editor.DontAsk = false;
            _editor.UseFrame = false;
            _editor.ObjectsType = pickElarc;
            _editor.MsgObjectFirst = Strings.ID_SEL_C_E_CE;
            _editor.runEditor(this);
        }

        private void select_OnEditorStopped(Editor prev, int res)
        {
            // Each handler detaches itself from the editor that just stopped, so that editor can't
            // call it again.
            prev.OnEditorStopped -= select_OnEditorStopped;
            // A result of 1 stops the tool without reading the selection.
            if (res == 1)
            {
                OnEditorStopped(prev, res);
                StopTool();
                return;
            }
            // The objects are read before _editor is set to null, because the selector can't be
            // reached after that.
            int[] objs = _editor.Objects;

            OnEditorStopped(prev, res);

            _editor = null;

            if (objs == null || objs.Length == 0)
            {
                OnEditorStopped(prev, res);
                drarebex.sys.baseDir.traceErrorMessage(drarebex.drarebexStrings.ErrObjSelectionEmpty);
                StopTool();
                return;
            }
            obj1 = objs[0];
            _editorTangent = new LinesTangElArc(this, obj1);  // редактор линии - касательной к двум объектам
            _editorTangent.OnEditorStopped += new Editor.EditorStoppedHandler(tangent_OnEditorStopped);
            _editorTangent.OnExitToDo = OnExitBehaviour.RestartTools;
            _editorTangent.runEditor(this);
        }

        void tangent_OnEditorStopped(Editor prev, int res)
        {
            // Unmarks obj1, the object chosen in the selection stage, whatever result the tangent
            // editor ended with.
            prev.OnEditorStopped -= tangent_OnEditorStopped;
            objectUnMark(obj1);
            OnEditorStopped(prev, res);
            this.StartTool();
        }

        public override void StopTool()
        {
            fetchEditor();
            bCAD.clearTempBuf();
            base.StopTool();
            GC.Collect();
        }
    }
}
