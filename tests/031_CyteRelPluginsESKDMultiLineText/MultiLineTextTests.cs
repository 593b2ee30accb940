using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace CyteRel.Plugins.ESKD.MultiLineText.Tests
{
    public class MultiLineTextTests
    {
        const string Insert = "tool ESKD.MultiLineText\nset edtData Line one\nok\npoint 100 200\ncancel\nend\n";

        /// <summary>The drawing printed when the last tool of the script ended.</summary>
        static string[] Drawing(string output)
        {
            return output.Substring(output.LastIndexOf("< ESKD.MultiLineText")).Split('\n').Skip(2).Where(l => l.Trim().Length > 0).ToArray();
        }

        [Fact]
        public void TypedText_IsInsertedAtThePickedPoint()
        {
            string[] d = Drawing(CadHost.Script.Run(Insert));
            Assert.Equal(2, d.Length);
            Assert.Contains(d, l => l.Contains(" group ") && l.Contains("box=(100 200 0)"));
            Assert.Contains(d, l => l.Contains("text=\"Line one\"") && l.Contains("box=(100 200 0)"));
        }

        [Fact]
        public void EditedText_ReplacesTheOldOneAtItsPlace()
        {
            string[] d = Drawing(CadHost.Script.Run(Insert +
                "tool ESKD.MultiLineText\npress btnFromBcad\npoint 120 205\nset edtData Changed\nok\nend"));
            Assert.Equal(2, d.Length);
            Assert.Contains(d, l => l.Contains("text=\"Changed\"") && l.Contains("box=(100 200 0)"));
            Assert.DoesNotContain(d, l => l.Contains("Line one"));
        }

        /// <summary>A text block of a fixed width, read from a file: a first word wider than the block gets a line of
        /// its own and a blank line stays a line, so the lines below keep their places. The width goes back to 0
        /// (fitted to the text) before the dialog closes, as it is saved.</summary>
        [Fact]
        public void AFixedWidth_KeepsAWordWiderThanTheBlock_AndABlankLine()
        {
            string file = Path.Combine(Path.GetTempPath(), "mltext-" + Guid.NewGuid() + ".txt");
            File.WriteAllText(file, "Extraordinarily long\n\nend\n");
            try
            {
                string[] d = Drawing(CadHost.Script.Run("tool ESKD.MultiLineText\npress mnuP_Options\nset edtTextWidth 60\nok\n" +
                    "press mnuF_Open\nfile " + file + "\nok\npoint 100 200\ncancel\npress mnuP_Options\nset edtTextWidth 0\nok\ncancel\nend"));
                Assert.Equal(new[] { "Extraordinarily", "long", "", "end" },
                    d.Select(l => Regex.Match(l, "text=\"([^\"]*)\"")).Where(m => m.Success).Select(m => m.Groups[1].Value));
                Assert.Contains(d, l => l.Contains("text=\"end\"") && l.Contains("box=(100 200 0)"));
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void EmptyTextOrCancel_CreatesNothing()
        {
            string o = CadHost.Script.Run("tool ESKD.MultiLineText\nok\ncancel\nend\ntool ESKD.MultiLineText\nset edtData Line one\ncancel\nend");
            Assert.DoesNotContain("! ", o);
            Assert.Equal(2, o.Split('\n').Count(l => l.StartsWith("drawing: 0 objects")));
        }
    }
}
