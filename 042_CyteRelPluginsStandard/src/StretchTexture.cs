/*
 * Runs a texture-stretch tool: it gathers mesh objects whose material has a pigment or bump map
 * and hands them to StretchForm. OnEditorStarted first tries the current selection. If nothing
 * qualifies, it starts a SelTexturedObj sub-editor whose stop event returns to OnRestoreSelect,
 * which either opens the form, stops the tool on a non-zero result, or clears the marks and starts
 * over. The form is shown modally, OK commits with fixState(0), and StopTool runs after the form
 * closes whatever the result.
 */
namespace CyteRel.Plugins.Standard
{
    using CyteRel.bCAD4;
    using CyteRel.Plugins.Standard.Properties;
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Threading;

    [Plugin("Standard.StretchTexture")]
    public class StretchTexture : CyteRel.bCAD4.bCADEditor
    {
        private StretchForm _form;
        /// <summary>
        /// Ids of qualifying meshes; replaced by a new list from getMeshObject each time objects
        /// are gathered.
        /// </summary>
        private List<int> _objects = new List<int>();
        /// <summary>
        /// Sub-editor active while the user picks objects; set in OnEditorStarted and cleared in
        /// OnRestoreSelect.
        /// </summary>
        private SelTexturedObj selEditor;

        public StretchTexture()
        {
        }

        public override IEnumerable<ToolUIEnrty> GetUIInfo(int langID, int usedTools)
        {
            // The language and UI culture are set before the yield, so the Strings and resource
            // lookups in the entry use them.
            bCAD.LanguageID = langID;
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(langID);
            yield return new ToolUIEnrty(bcadVers.Standard, Strings.StudioString, Strings.ToolsString, TextureStretch.TextureStrings.IDS_TextureStretch, Resources.TexturerStretch_x16);
        }

        protected override void OnEditorStarted()
        {
            _objects.Clear();
            // If objects are already selected and at least one qualifies, the picking step is
            // skipped.
            int[] objects = bCAD.getSelectedObjects();
            if (objects != null) {
                _objects = getMeshObject(objects);
                if (_objects.Count > 0) {
                    OnShowForm();
                    return;
                }
            }
            selEditor = new SelTexturedObj(this);
            selEditor.SingleObjectSelect = false;
            // Unsubscribed again in OnRestoreSelect, so this handler runs once per sub-editor.
            selEditor.OnEditorStopped += OnRestoreSelect;
            selEditor.runEditor(this);
        }

        private void OnShowForm()
        {
            _form = new StretchForm(_objects);
            _form.DialogResult = System.Windows.Forms.DialogResult.None;
            _form.API = this;
            System.Windows.Forms.DialogResult res = ShowModalForm(_form);
            if (res == System.Windows.Forms.DialogResult.OK) {
                // Only OK commits the state; any other result stops the tool without calling
                // fixState.
                fixState(0);
            }
            StopTool();
            return;
        }

        private void OnRestoreSelect(bCAD4.Editor prev, int res)
        {
            prev.OnEditorStopped -= OnRestoreSelect;
            List<int> objects = selEditor.SelectedObjects;
            bool _pigm = selEditor._pigm;
            bool _bump = selEditor._bump;
            // Base stop handling runs before selEditor is dropped, and the picked list was read
            // out above so it survives that.
            OnEditorStopped(prev, res);
            selEditor = null;
            if (res != 0) {
                StopTool();
                return;
            }
            _objects = getMeshObject(objects.ToArray());
            if (_objects.Count > 0) {
                OnShowForm();
                return;
            }
            // Nothing textured was picked, so the marks are cleared and the selection step starts
            // again.
            bCAD.objectUnMarkAll();
            OnEditorStarted();
        }

        protected internal List<int> unGroup(int[] objects)
        {
            List<int> res = new List<int>();
            if ((objects == null) || (objects.Length == 0)) {
                return res;
            }
            for (int i = 0; i < objects.Length; i++) {
                // A null result means the object is not a group, and it is kept as is; otherwise
                // the returned member ids replace it without further expansion here. For example,
                // [5, 9], where 5 groups 7 and 8, gives [7, 8, 9].
                int[] group = bCAD.analyseGroup(objects[i]);
                if (group == null) {
                    res.Add(objects[i]);
                    continue;
                }
                res.AddRange(group);
            }
            return res;
        }

        private List<int> getMeshObject(int[] objects)
        {
            List<int> res = new List<int>();
            if ((objects == null) || (objects.Length == 0)) {
                return res;
            }
            List<int> obj = unGroup(objects);
            for (int i = 0; i < obj.Count; i++) {
                int id = obj[i];
                OBJECT o = OBJECT.attach(this, id);
                // Objects that are not meshes, that have no material, or whose material has
                // neither a pigment nor a bump map are dropped.
                if (o is MESH3) {
                    MESH3 mesh = MESH3.attach(this, id, MESH3.attach_texture);
                    if ((mesh != null) && (mesh.Material != null) && ((mesh.Material.Pigm != null) || (mesh.Material.Bump != null))) {
                        res.Add(id);
                    }
                }
            }
            return res;
        }

        public override void StopTool()
        {
            // Closes a form still open when the tool is stopped from elsewhere, and clears the
            // reference so a second call skips this step.
            if (_form != null) {
                _form.Close();
                _form = null;
            }
            clearTempBuf();
            base.StopTool();
            GC.Collect();
            return;
        }
    }
}
