using System.Linq;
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

        [Fact]
        public void EmptyTextOrCancel_CreatesNothing()
        {
            string o = CadHost.Script.Run("tool ESKD.MultiLineText\nok\ncancel\nend\ntool ESKD.MultiLineText\nset edtData Line one\ncancel\nend");
            Assert.DoesNotContain("! ", o);
            Assert.Equal(2, o.Split('\n').Count(l => l.StartsWith("drawing: 0 objects")));
        }
    }
}
