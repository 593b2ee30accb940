using System;
using System.IO;
using System.Linq;
using CyteRel.Plugins.ESKD.Specification;
using Xunit;

namespace CyteRel.Plugins.ESKD.Tests
{
    /// <summary>The specification table editor, run through the host stand-in.</summary>
    public class SpecificationTests
    {
        /// <summary>A section "Детали" with one row, entered in the dialog.</summary>
        const string Rows = "press butAddPart\nset listBoxPartitions 3\nok\npress butAddRow\n" +
            "set specGrid.gridData \"2 Name\"\nset specGrid.edtCell Полка\nset specGrid.gridData \"2 Qtty\"\nset specGrid.edtCell 2\n";

        /// <summary>Runs the script; the tool's settings file (written when its dialog closes) is put back.</summary>
        static string Run(string script, string ini = null)
        {
            string file = drarebex.sys.baseDir.getINITdir() + "Specification.ini";
            string old = File.Exists(file) ? File.ReadAllText(file) : null;
            try
            {
                if (ini != null) File.WriteAllText(file, ini);
                else if (old != null) File.Delete(file);
                return CadHost.Script.Run(script);
            }
            finally
            {
                if (old != null) File.WriteAllText(file, old);
                else if (File.Exists(file)) File.Delete(file);
            }
        }

        /// <summary>The drawing printed when the last tool ended.</summary>
        static string[] Last(string output)
        {
            return output.Substring(output.LastIndexOf("\n< ")).Split('\n');
        }

        static string Text(string[] drawing, string text)
        {
            return drawing.FirstOrDefault(l => l.Contains(" text=\"" + text + "\""));
        }

        [Fact]
        public void Specification_DrawsTheRowsEntered_OnASheetAtThePickedPoint()
        {
            string o = Run("tool ESKD.Specification\n" + Rows + "ok\npoint 100 50\ncancel\nend\n");
            Assert.DoesNotContain("\n! ", o);
            string[] d = Last(o);
            Assert.NotNull(Text(d, "Детали"));
            Assert.NotNull(Text(d, "Полка"));
            // The sheet with its title block (format A4) has its lower left corner at the point.
            Assert.Contains(d, l => l.Contains(" group ") && !l.Contains(" in=#") && l.Contains("box=(100 50 0)-"));
            Assert.NotNull(Text(d, "Формат А4"));
        }

        /// <summary>A table read back from the drawing (its data block) and changed replaces the drawn one;
        /// read from a file it was saved to, it gives the same rows.</summary>
        [Fact]
        public void TableReadBackFromDrawingAndFile_KeepsItsRows_AndReplacesTheDrawnOne()
        {
            string spc = Path.Combine(Path.GetTempPath(), "h014c-spec-" + Guid.NewGuid().ToString("N") + ".spc");
            try
            {
                string o = Run("tool ESKD.Specification\n" + Rows + "ok\npoint 100 50\ncancel\n" +
                    "tool ESKD.Specification\npress butFrom\npress butChange\npress mnuF_SaveAs\nfile " + spc + "\n" +
                    "press butNew\npress butOpen\nfile " + spc + "\nset specGrid.gridData \"2 Name\"\npress butAddRow\n" +
                    "set specGrid.gridData \"3 Name\"\nset specGrid.edtCell Стенка\nok\npoint 100 50\ncancel\nend\n");
                Assert.DoesNotContain("\n! ", o);
                Assert.True(File.Exists(spc));
                string[] d = Last(o);
                Assert.NotNull(Text(d, "Полка"));
                Assert.NotNull(Text(d, "Стенка"));
                // One table and one sheet: the first ones went.
                Assert.Single(d.Where(l => l.Contains(" text=\"Детали\"")));
                Assert.Equal(2, d.Count(l => l.Contains(" group ") && !l.Contains(" in=#")));
            }
            finally { File.Delete(spc); }
        }

        /// <summary>Rows are sorted by name, numbered through the sections; the settings file's flag draws
        /// the bare table, and a file with an unknown name is not taken at all.</summary>
        [Fact]
        public void SortNumberAndSettings()
        {
            string ini = "Develop=\r\nCheck=\r\nControl=\r\nConfirme=\r\nDocument=\r\nFactory=\r\nProduct=\r\nThickLineWidth=1\r\n" +
                "ThinLineWidth=0.5\r\nWithoutMainInsc=True\r\nRowsCount=10\r\nTransferText=True\r\nSqueezeText=False\r\n" +
                "AnalyseGroup=True\r\nDrawFrame=True\r\n";
            string script = "tool ESKD.Specification\n" + Rows + "set specGrid.gridData \"2 Name\"\npress butAddRow\n" +
                "set specGrid.gridData \"3 Name\"\nset specGrid.edtCell Дно\npress butSort\npress butAddPos\nok\npoint 0 0\ncancel\nend\n";
            string[] d = Last(Run(script, ini));
            Assert.DoesNotContain(d, l => l.Contains("Формат А4"));
            string bottom = Text(d, "Дно"), shelf = Text(d, "Полка");
            // "Дно" sorts first, so it is the upper row and position 1.
            Assert.True(Y(bottom) > Y(shelf), bottom + "\n" + shelf);
            Assert.Equal(Y(bottom), Y(Text(d, "1")));
            Assert.Equal(Y(shelf), Y(Text(d, "2")));
            // The row with a quantity is drawn once.
            Assert.Single(d.Where(l => l.Contains(" text=\"Полка\"")));

            d = Last(Run(script, ini.Replace("Check=", "Checked=")));
            Assert.NotNull(Text(d, "Формат А4"));
        }

        static double Y(string line)
        {
            string box = line.Substring(line.IndexOf("box=(") + 5);
            return double.Parse(box.Split(' ')[1], System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>A section emptied by removeAllItems while linked puts a row added then under its header, not at the top.</summary>
        [Fact]
        public void RowAddedAfterRemoveAllItems_GoesUnderTheHeader()
        {
            SpecList list = new SpecList();
            SpecListPart part = new SpecListPart("Детали");
            list.Add(part);
            part.removeAllItems();
            SpecListItem item = new SpecListItem(part, SpecListItemType.Item);
            part.addItem(item);
            Assert.DoesNotContain(item, list);
            part.ResetSpecList();
            Assert.Equal(new[] { "Детали", "", "", "" }, list.Select(i => i.Name));
            Assert.Equal(2, list.IndexOf(item));
        }

        /// <summary>A section renamed by Header shows the new name in its header row.</summary>
        [Fact]
        public void RenamedSection_HeaderRowShowsTheNewName()
        {
            SpecList list = new SpecList();
            SpecListPart part = new SpecListPart("Детали");
            part.Header = "Сборочные единицы";
            list.Add(part);
            Assert.Equal("Сборочные единицы", list[0].Name);
        }

        [Fact]
        public void NoSectionOrNoDrawnTable_SaysSo_AndDrawsNothing()
        {
            string o = Run("tool ESKD.Specification\npress butAddRow\nok\npress butFrom\nok\ncancel\nend\n");
            Assert.Contains("(MessageBoxForm) \"Строка вставляется в раздел: сначала добавьте раздел\"", o);
            Assert.Contains("(MessageBoxForm) \"На чертеже нет спецификации\"", o);
            Assert.Contains("drawing: 0 objects", o);
        }
    }
}
