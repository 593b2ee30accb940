/*
 * Runs a two-step object edit. onInit starts a SelObjsEditor, and when that editor returns,
 * onRestore reads the selection and opens an EditorObjForm modally on it. If nothing was picked,
 * the whole tool is stopped instead.
 */
using CyteRel.bCAD4;

namespace CyteRel.Plugins.Standard.Surfaces.ObjEditor {
    class CommonObjEditor : Editor {
        private int[] _objects;
        private SelObjsEditor _selector;
        private EditorObjForm _form;
        private bCADEditor _api;
        public CommonObjEditor(bCADEditor api)
            : base((bCAD)api) {
                _api = api;
        }

        public override void onInit() {
            _selector = new SelObjsEditor(_api);
            _selector.runEditor(_api);
        }
        public override void onRestore(Editor prev, int res) {
            if(prev is SelObjsEditor) {
                _objects = _selector.getSelected();
                if(_objects == null || _objects.Length == 0) {
                    _api.StopTool();
                    return;
                }
                _form = new EditorObjForm(_api, _objects);
                _form.ShowDialog();
            }
        }
        public void closeForm() {
            // closeForm does nothing until a form has been opened.
            if(_form != null) {
                _form.Close();
            }
        }
    }
}
