using System;
using System.IO;
using Xunit;

namespace CyteRel.Plugins.Furniture.Boards.Tests
{
    public class BoardToolsTests
    {
        /// <summary>Runs the script with the data bank pointed at a fresh copy of the shipped bank.</summary>
        static string RunOnBank(string script)
        {
            string bank = Path.Combine(Path.GetTempPath(), "bank-" + Guid.NewGuid()) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(bank + "material");
            foreach (string file in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "bank", "material")))
                File.Copy(file, bank + "material" + Path.DirectorySeparatorChar + Path.GetFileName(file));
            string old = drarebex.sys.reg.readDataPath();
            drarebex.sys.reg.writeDataPath(bank);
            try { return CadHost.Script.Run(script); }
            finally { drarebex.sys.reg.writeDataPath(old ?? ""); }
        }

        [Fact]
        public void Explore()
        {
            string script = File.ReadAllText(Environment.GetEnvironmentVariable("P7SCRIPT"));
            File.WriteAllText(Environment.GetEnvironmentVariable("P7SCRIPT") + ".out", RunOnBank(script));
        }
    }
}
