using System;
using System.IO;
using CyteRel.bCAD4;
using drarebex.sydevia;
using Xunit;

namespace SydeVia.Tests
{
    /// <summary>
    /// The tools of 041 through the host stand-in, and the database rules they rest on. Each test works on the
    /// shipped database (Plugins\Briririx\sydevia.mdb) and puts it back afterwards.
    /// </summary>
    public class SydeViaTests : IDisposable
    {
        private readonly string dbFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Plugins", "Briririx", "sydevia.mdb");
        private readonly string saved = Path.GetTempFileName();

        public SydeViaTests() { File.Copy(dbFile, saved, true); }

        public void Dispose() { File.Copy(saved, dbFile, true); File.Delete(saved); }

        private static DBAccess Open()
        {
            var db = new DBAccess();
            Assert.True(db.openConnection(false));
            return db;
        }

        [Fact]
        public void FillTables_patches_the_catalogue()
        {
            string output = CadHost.Script.Run("tool SydeVia.FillTables\nend\n");
            Assert.DoesNotContain("! ", output);

            DBAccess db = Open();
            Assert.Equal("Стойка стеллажа двусторонняя 165/30х60", db.getObjectName("Shelving", "SUPPORT_INSULAR_1650"));
            Assert.Equal("SnakeSupport_1990", db.getBlockName("Shelving", "SNAKE_SUPPORT1990"));
            Assert.Equal("Денежный ящик", db.getObjectName("CashDesk", "CASHBOX_560"));
            db.closeConnection();
        }

        [Fact]
        public void PriceEditor_lists_the_prices_and_saves_them()
        {
            string output = CadHost.Script.Run("tool SydeVia.PriceEditor\npress butSave\npress butExit\nend\n");
            Assert.Contains("PriceEditorForm", output);
            Assert.DoesNotContain("! ", output);
        }

        [Fact]
        public void Lookups_need_exactly_one_row_and_prices_round_trip()
        {
            DBAccess db = Open();
            Assert.Null(db.getBlockName("Shelving", "NO_SUCH_ALIAS"));
            Assert.Equal(0, db.getObjectPrice("Shelving", "NO_SUCH_ALIAS"));

            Assert.True(db.setObjectPrice("Shelving", "BlockAlias", "Price", "PLUG", 12.5));
            Assert.Equal(12.5, db.getObjectPrice("Shelving", "PLUG"));
            Assert.Equal("PLUG", db.getBlockAlias("Shelving", "PLUG RAL 9016"));

            // An alias that stands on two rows is not found, like one that stands on none.
            Assert.True(db.createDataRow("Shelving", "PLUG", "Plug_2", "Plug 2"));
            Assert.Null(db.getBlockName("Shelving", "PLUG"));
            Assert.Equal(0, db.getObjectPrice("Shelving", "PLUG"));

            // A quote in a value is doubled, not taken as the end of the string.
            Assert.True(db.createDataRow("Shelving", "O'NEIL", "ONeil", "Rack O'Neil", true, false));
            Assert.Equal("Rack O'Neil", db.getObjectName("Shelving", "O'NEIL"));

            // SQL the database refuses comes back as false (a COMException inside), not as a crash.
            Assert.False(db.createDataRow("NoSuchTable", "A", "B", "C"));
            db.closeConnection();
        }

        [Fact]
        public void Without_the_database_file_the_connection_does_not_open()
        {
            File.Delete(dbFile);
            Assert.False(new DBAccess().openConnection(true));
        }
    }
}
