// Stand-in for the CAD host's side of Editor: running an editor makes it the active one, to which
// the host sends the mouse and keyboard (see the CadHost program).
using CadHost;

namespace CyteRel.bCAD4
{
    public partial class Editor
    {
        public static int EXIT_OK = 0;
        public static int EXIT_CANCEL = 1;
        public static int ENDED_CANCEL = 2;
        public static char KEY_ESC = (char)27;
        public static char keyEscape = (char)27;

        /// <summary>
        /// Runs this editor for the tool ctxt: ctxt is told when it exits, the host sends it the
        /// input from now on and activates it (onInit).
        /// </summary>
        public void runEditor(bCADEditor ctxt)
        {
            _topEditor = ctxt;
            if (_apiEditor == null) _apiEditor = ctxt;
            Session.Editors.Remove(this);
            Session.Editors.Add(this);
            onInit();
        }

        /// <summary>The tool this editor runs for.</summary>
        internal bCADEditor TopEditor { get { return _topEditor; } }

        /// <summary>What the host sends for typed input: a vertex to onKeyboard, a value to onValue.</summary>
        public int KeyboardAction { get { return keyboardAction; } }

        public void drawRect(double[] point, double x, double y, bool part)
        {
            drawRect(point, (int)x, (int)y, part, false);
        }
    }
}
