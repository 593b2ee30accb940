/*
 * Checks report export: a sorted table written as a dBase file, the CSV ending of inner corners,
 * and the refusal of an unknown base type or of a table added before any base exists.
 */
using System;
using System.IO;
using System.Text;
using fo.util;
using Xunit;

namespace fo.Tests
{
    public class ReportExportTests
    {
        [Fact]
        public void ReportTableIsWrittenAsADBaseFile_OneRecordARow()
        {
            string dir = Path.Combine(Path.GetTempPath(), "fo023_dbf_" + Guid.NewGuid().ToString("N"));
            DBaseExport export = DBaseExport.init(DBaseExport.TYPE_DBF);
            // createDBase and addDBaseTable return null on success, so Assert.Null checks each
            // step.
            Assert.Null(export.createDBase(dir));
            SortItem[][] rows = {
                new SortItem[] { new IntItem(3), new DoubleItem(1.5, 2) },
                new SortItem[] { new IntItem(7), new DoubleItem(2.25, 2) } };
            Assert.Null(export.addDBaseTable("PARTS", new[] { "QTY", "LEN" }, rows));
            export.closeDBase();

            byte[] dbf = File.ReadAllBytes(Path.Combine(dir, "PARTS.dbf"));
            // In a dBase header the 32-bit record count starts at byte 4, so 2 means one record
            // per row.
            Assert.Equal(2, BitConverter.ToInt32(dbf, 4));
            string text = Encoding.ASCII.GetString(dbf);
            Assert.Contains("QTY", text);
            Assert.Contains("LEN", text);
            Assert.Matches(@"\s3\s+2\.25|\s7\s+2\.25", text);
        }

        [Fact]
        public void AnInnerCornerIsExportedWithItsOwnSizes()
        {
            Corner round = new Corner();
            round.ObjState = Corner.stateInnerRound;
            round.InnerRadius = 25;
            Assert.EndsWith(", 25, 10, 10", round.toCSV());
            Corner angle = new Corner();
            angle.ObjState = Corner.stateInnerAngle;
            angle.InnerH = 30;
            angle.InnerV = 40;
            Assert.EndsWith(", 30, 40", angle.toCSV());
        }

        [Fact]
        public void UnknownBaseTypeIsRefused_AndATableNeedsABase()
        {
            // Type 5 is neither known type, so init gives null; an Access export with no
            // createDBase throws when a table is added.
            Assert.Null(DBaseExport.init(5));
            DBaseExport export = DBaseExport.init(DBaseExport.TYPE_ACCESS);
            Assert.Throws<SystemException>(() => export.addDBaseTable("T", new[] { "A" }, new[] { new SortItem[] { new IntItem(1) } }));
        }
    }
}
