// Stand-in for the CAD host's user interaction: what a tool asks the user (points, values,
// picks) is answered by whoever sets Session.Input (the CadHost program answers from its
// script); with no input every request is cancelled, as if the user pressed Esc.
using System;
using System.Collections.Generic;
using System.IO;
using CyteRel.bCAD4;

namespace CadHost
{
    /// <summary>Answers to what a tool asks the user. A non-zero result means cancelled.</summary>
    public interface IHostInput
    {
        /// <summary>A point for getCoord: fills coord, 0 when given.</summary>
        int GetPoint(string prompt, double[] coord);
        /// <summary>A typed value for getLength/getAngle: fills value[0], 0 when given.</summary>
        int GetValue(string prompt, double[] value);
        /// <summary>Objects for pickObject, null when cancelled; coord gets the pick point.</summary>
        int[] Pick(string prompt, bool single, int type, double[] coord);
        /// <summary>A file name for selectFile, null when cancelled.</summary>
        string GetFile(string prompt);
    }

    /// <summary>The host's running state: the active tool, the editor stack, the message log.</summary>
    public static class Session
    {
        public static IHostInput Input;
        /// <summary>Where traceMessage and status lines go (the host's message pane).</summary>
        public static TextWriter Log = TextWriter.Null;
        /// <summary>Running editors, the active one last.</summary>
        public static readonly List<Editor> Editors = new List<Editor>();
        public static CadModuleBase Tool;
        public static string Status = "";
        public static string Clipboard = "";
        public static System.Windows.Forms.Form Window;

        public static Editor Active { get { return Editors.Count > 0 ? Editors[Editors.Count - 1] : null; } }

        public static void Trace(string line)
        {
            Log.WriteLine(line);
        }

        /// <summary>Host window handle, the owner of the tools' forms.</summary>
        public static IntPtr Handle
        {
            get
            {
                if (Window == null) Window = new System.Windows.Forms.Form { Text = "CadHost", ShowInTaskbar = false };
                return Window.Handle;
            }
        }
    }
}
