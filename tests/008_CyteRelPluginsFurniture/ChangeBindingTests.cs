using System;
using System.IO;
using Xunit;

namespace CyteRel.Plugins.Furniture.Tests
{
    public class ChangeBindingTests
    {
        static readonly string S = Path.DirectorySeparatorChar.ToString();

        /// <summary>A new bank folder: a copy of 023's sample bank.</summary>
        static string NewBank()
        {
            string bank = Path.Combine(Path.GetTempPath(), "bank008-" + Guid.NewGuid()) + S;
            string from = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "bank") + S;
            foreach (string f in Directory.GetFiles(from, "*", SearchOption.AllDirectories))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(bank + f.Substring(from.Length)));
                File.Copy(f, bank + f.Substring(from.Length));
            }
            return bank;
        }

        /// <summary>Runs the script with the data bank pointed at bank.</summary>
        static string Run(string bank, string script)
        {
            string old = drarebex.sys.reg.readDataPath();
            drarebex.sys.reg.writeDataPath(bank);
            try { return CadHost.Script.Run(script); }
            finally { drarebex.sys.reg.writeDataPath(old ?? ""); }
        }

        [Fact]
        public void Dev()
        {
            string script = Environment.GetEnvironmentVariable("SCRIPT008");
            if (script == null) return;
            File.WriteAllText("/tmp/h008-out.txt", Run(NewBank(), File.ReadAllText(script)));
        }
    }
}
