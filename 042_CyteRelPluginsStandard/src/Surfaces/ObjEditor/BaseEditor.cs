/*
 * Base for interactive editors in the host. initEditor marks the editor alive and registers it as
 * current. Each exit path (onOk, onCancel, Esc) ends in onExit, which clears that flag before
 * calling the host's exit.
 */
using Win32Api;

namespace CyteRel.Plugins.Standard.Surfaces.ObjEditor
{
    public class BaseEditor : CyteRel.bCAD4.Editor
    {
        private bool _isAlive;

        public BaseEditor() { }

        #region Api Editor
        protected internal virtual void initEditor()
        {
            _isAlive = true;
            CurrentEditor.setRenamed(this);
        }

        public virtual bool isWork()
        {
            return _isAlive;
        }

        public override void drawCursor(int x, int y)
        {
            base.drawCursor(x, y);
            // Adds a circle around the cursor whose radius is the host's search area.
            base.drawCircle(x, y, bCAD4.bCAD.searchArea());
        }

        #endregion

        #region Exit

        public virtual void onExit(int res)
        {
            _isAlive = false;
            base.exit(res);
        }

        public virtual void onOk()
        {
            this.onExit(0);
        }

        public virtual void onCancel(int res)
        {
            // The res argument is not passed on; cancelling always exits with 1, while onOk exits
            // with 0.
            this.onExit(1);
        }

        public override void onChar(char nChar)
        {
            // Esc - аналог Cancel
            if (nChar == 27)
            {
                onCancel(2);
                return;
            }
            // Прочие символы
            base.onChar(nChar);
        }

        #endregion

        public virtual void postMessage(int HWND, int id, int lParam)
        {
            User32.PostMessage(HWND, id, 0, lParam);
        }
    }
}
