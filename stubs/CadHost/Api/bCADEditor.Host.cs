// Stand-in for the CAD host's side of bCADEditor: how the host starts an editor tool and how it
// hands control back when one of the tool's editors stops.
using CadHost;

namespace CyteRel.bCAD4
{
    public abstract partial class bCADEditor
    {
        public static int _REST_ = 0;
        public static int _EXIT_ = 1;
        public static int _FUNC_ = 2;

        /// <summary>The host starts an editor tool by telling it that it has started.</summary>
        public override void bcadmain()
        {
            Session.Tool = this;
            _invalid = false;
            OnEditorStarted();
        }

        /// <summary>A stopped tool is torn down: its editors end, Invalid() is true until it is started again.</summary>
        public override void StopTool()
        {
            _invalid = true;
            Session.Editors.RemoveAll(e => e.TopEditor == this);
            base.StopTool();
        }

        /// <summary>
        /// An editor of this tool has stopped: the host takes it off the editor stack and hands
        /// control back to the editor below it (onRestore), or, when none is left, to the tool
        /// (OnRestore). A second call for the same editor changes nothing.
        /// </summary>
        public void OnEditorStopped(Editor prev, int res)
        {
            if (!Session.Editors.Remove(prev)) return;
            Editor below = Session.Active;
            if (below != null) below.onRestore(prev, res);
            else OnRestore(prev, res);
        }
    }
}
