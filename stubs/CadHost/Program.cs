// Stand-in for the CAD host program. It is not the CAD system: it loads the plug-in tools,
// starts them the way the host does and answers what they ask from a script, over the plain
// in-memory drawing of the host API (003). No rendering. Unlicensed: the demo edition.
using System;
using System.IO;

namespace CadHost
{
    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            if (args.Length == 1 && args[0] == "list")
            {
                Console.Write(Script.List(CyteRel.bCAD4.CadModuleBase.getAppletDir()));
                return 0;
            }
            if (args.Length == 2 && args[0] == "run")
            {
                string output = Script.Run(File.ReadAllText(args[1]), Console.Out);
                return output.Contains("\n! ") || output.StartsWith("! ") ? 1 : 0;
            }
            Console.Error.WriteLine("usage: CadHost list | CadHost run SCRIPT");
            return 2;
        }
    }
}
