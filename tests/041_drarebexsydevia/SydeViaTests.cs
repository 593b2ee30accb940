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
        // The dialogs keep their last choices in the user settings: they are put back too (by value: Mono keeps
        // the settings file elsewhere than OpenExeConfiguration names).
        private readonly System.Collections.Generic.Dictionary<string, object> savedSettings =
            new System.Collections.Generic.Dictionary<string, object>();

        public SydeViaTests()
        {
            File.Copy(dbFile, saved, true);
            foreach (System.Configuration.SettingsProperty p in SydeVia.Settings.Default.Properties)
                savedSettings[p.Name] = SydeVia.Settings.Default[p.Name];
        }

        public void Dispose()
        {
            File.Copy(saved, dbFile, true);
            File.Delete(saved);
            foreach (var p in savedSettings) SydeVia.Settings.Default[p.Key] = p.Value;
            SydeVia.Settings.Default.Save();
        }

        private static DBAccess Open()
        {
            var db = new DBAccess();
            Assert.True(db.openConnection(false));
            return db;
        }

        [Fact]
        public void FillTables_patches_the_catalogue()
        {
            // The shipped catalogue holds the rows the patch adds: taken out first, as before the patch.
            using (var c = new Mono.Data.Sqlite.SqliteConnection("Data Source=" + dbFile))
            {
                c.Open();
                var cmd = new Mono.Data.Sqlite.SqliteCommand("DELETE FROM Shelving WHERE BlockAlias IN (@a, @b); DELETE FROM CashDesk WHERE BlockAlias IN (@c, @d)", c);
                foreach (var p in new[] { "@a SNAKE_LEFTSIDE1990", "@b SNAKE_SUPPORT1990", "@c BOX_560", "@d CASHBOX_560" })
                    cmd.Parameters.AddWithValue(p.Split(' ')[0], p.Split(' ')[1]);
                cmd.ExecuteNonQuery();
            }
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

        // A refrigerator tool: its form makes SECTIONS sections, Insert hands them to the editor, a click places
        // them at x = 1000, a right click ends the editor and the form (back or not) is cancelled.
        private static string PlaceRefrigerator(string tool, int sections)
        {
            string set = string.Concat(System.Linq.Enumerable.Repeat("press butSet\n", sections));
            string output = CadHost.Script.Run("tool SydeVia." + tool + "\n" + set + "press butInsert\npoint 1000 0 0\nmouse rdown 1000 0 0\ncancel\nend\n");
            Assert.DoesNotContain("! exception", output);
            return output;
        }

        [Fact]
        public void Vigora_places_a_case_with_its_two_glass_sides()
        {
            string output = PlaceRefrigerator("VigoraRefrigerator", 1);
            Assert.Contains("name=\"VIGORA_M_190_BODY RAL 3002\"", output);
            Assert.Contains("name=\"VIGORA_LEFT_GLASS\" kind=\"VIGORA_LEFT_GLASS\" layer=0 color=0 in=#29 members=[#54] box=(1000 0 0)", output);
            Assert.Contains("name=\"VIGORA_RIGHT_GLASS\" kind=\"VIGORA_RIGHT_GLASS\" layer=0 color=0 in=#29 members=[#56] box=(2900 0 0)", output);
        }

        [Fact]
        public void Venta_joins_two_cases_with_a_connector()
        {
            string output = PlaceRefrigerator("VentaRefrigerator", 2);
            Assert.Contains("name=\"VENTACONNNOGLASS\" kind=\"VENTACONNNOGLASS\" layer=0 color=0 in=#12 members=[#18] box=(2250 0 0)", output);
            Assert.Contains("name=\"VENTARIGHTSIDE\" kind=\"VENTARIGHTSIDE\" layer=0 color=0 in=#12 members=[#22] box=(3500 0 0)", output);
        }

        [Fact]
        public void Versa_joins_two_cases_and_their_superstructures()
        {
            string output = PlaceRefrigerator("VersaRefrigerator", 2);
            Assert.Equal(2, Count(output, "name=\"VERSA_250_STRUCT_BOT RAL 3002\""));
            Assert.Contains("name=\"VERSA_CONN\" kind=\"VERSA_CONN\" layer=0 color=0 in=#16 members=[#24] box=(3500 0 0)", output);
            Assert.Contains("name=\"VERSA_SIDE_R RAL 3002\" kind=\"VERSA_SIDE_R RAL 3002\" layer=0 color=0 in=#16 members=[#30] box=(6000 0 0)", output);
        }

        [Fact]
        public void CashDesk_gives_a_560_scanner_case_its_own_protection()
        {
            // From the first family (300 case) to Stream XL Max (560 case): the list is rebuilt and "plain" is
            // the 560 protection.
            string output = CadHost.Script.Run("tool SydeVia.CashDesk\nset cboType 5\nset chBoxAddScannerProt true\n" +
                "set cboScannerProtType 0\npress butInsert\npoint 0 0 0\nesc\nend\n");
            Assert.DoesNotContain("! ", output);
            Assert.Contains("name=\"SCANNER_PROT_560\"", output);
        }

        [Fact]
        public void CashDesk_places_the_number_asked_at_the_distance_asked()
        {
            string output = CadHost.Script.Run("tool SydeVia.CashDesk\nset cboType 0\nset edtQty 2\nset edtDistance 500\n" +
                "press butInsert\npoint 1000 0 0\nesc\nend\n");
            Assert.DoesNotContain("! ", output);
            Assert.Contains("#7 group name=\"Stream-M-150 VRN Правый RAL 3002\" kind=\"Stream-M-150 VRN Правый RAL 3002\" layer=0 color=0 members=[#8] box=(900 0 0)", output);
            Assert.Contains("#10 group name=\"Stream-M-150 VRN Правый RAL 3002\" kind=\"Stream-M-150 VRN Правый RAL 3002\" layer=0 color=0 members=[#11] box=(2504 0 0)", output);
        }

        [Fact]
        public void CashDesk_XL_Max_places_its_accessories_from_the_counter_base()
        {
            // The counter runs along Z: the pedal stands at its base, the front shelf on the floor where the
            // buyer plane starts (845 - 560 - 40 - 1000), the storage shelf at 845 - 40 + 770.
            string output = CadHost.Script.Run("tool SydeVia.CashDesk\nset cboType 5\nset chBoxShelfTblCnv true\n" +
                "set chBoxAddStorageShelf true\npress butInsert\npoint 0 0 0\nesc\nend\n");
            Assert.DoesNotContain("! ", output);
            Assert.Contains("name=\"PEDAL\" layer=0 color=0 in=#30 members=[#50] box=(-100 0 0)-(0 100 100)", output);
            Assert.Contains("in=#30 members=[#56] box=(-443 0 -755)-(-343 100 -655)", output);
            Assert.Contains("in=#30 members=[#58] box=(-443 0 1575)-(240 100 1675)", output);
        }

        private static int Count(string output, string what)
        {
            return output.Split(new[] { what }, StringSplitOptions.None).Length - 1;
        }

        [Fact]
        public void ShelvingInsular_builds_a_section_of_its_blocks()
        {
            string output = CadHost.Script.Run("tool SydeVia.ShelvingInsular\npress butSet\npress butInsert\npoint 0 0 0\nesc\nend\n");
            Assert.DoesNotContain("! ", output);
            Assert.Contains("#35 group layer=0 color=0 members=[", output);
            Assert.Equal(2, Count(output, "name=\"SUPPORT_INSULAR_1250\""));
            Assert.Equal(1, Count(output, "name=\"INSULAR_COVER_750\""));
        }

        [Fact]
        public void ShelvingInsular_puts_the_first_tabs_shelves_on_the_right_side()
        {
            // The first tab is the right side, placed unturned (the left side is turned to negative z).
            // The shelves asked for are put back afterwards: the dialog keeps them for its next opening.
            string output = CadHost.Script.Run("tool SydeVia.ShelvingInsular\nset udShelf300Qty 2\npress butSet\npress butInsert\npoint 0 0 0\nesc\n" +
                "tool SydeVia.ShelvingInsular\nset udShelf300Qty 0\ncancel\nend\n");
            Assert.DoesNotContain("! ", output);
            Assert.Matches("name=\"SHELF_300_750\".* box=\\(377.5 533 35\\)", output);
        }

        [Fact]
        public void ShelvingInsular_replaces_the_hexagon_at_either_end()
        {
            // A straight section, a hexagon at the start and one at the end, each added again and replaced.
            string hex = "press butSet\nok\npress butSet\nok\npress Yes\npress butSet\nset rButEnd true\nok\npress butSet\nset rButEnd true\nok\npress Yes\n";
            string output = CadHost.Script.Run("tool SydeVia.ShelvingInsular\npress butSet\nset cboType 1\n" + hex + "press butInsert\npoint 0 0 0\nesc\nend\n");
            Assert.DoesNotContain("! ", output);
            Assert.Equal(2, Count(output, "name=\"PLINTH_HEX_L_300 RAL 3002\""));
        }

        [Fact]
        public void ShelvingSnake_builds_a_snake_of_its_blocks()
        {
            string output = CadHost.Script.Run("tool SydeVia.ShelvingSnake\npress butInsert\npoint 0 0 0\nesc\nend\n");
            Assert.DoesNotContain("! ", output);
            Assert.Equal(10, Count(output, "name=\"SNAKE_BASKET\""));
            Assert.Equal(5, Count(output, "name=\"SNAKE_MIRROR\""));
        }

        [Fact]
        public void EditShelving_reopens_a_placed_showcase_and_rebuilds_it()
        {
            string output = CadHost.Script.Run("tool SydeVia.VigoraRefrigerator\npress butSet\npress butInsert\npoint 1000 0 0\nmouse rdown 1000 0 0\ncancel\n" +
                "tool SydeVia.EditShelving\npoint 1500 50 50\nset cboSecLen 1\npress butSet\npress butInsert\nesc\nend\n");
            Assert.DoesNotContain("! ", output);
            // The 1900 case gets a 2500 case beside it: the showcase reaches from 1000 to 5500.
            Assert.Contains("members=[#79 #81 #83 #126 #128] box=(1000 0 0)-(5500 1929 214)", output);
        }

        [Fact]
        public void Report_lists_the_placed_cash_desks_in_the_workbook()
        {
            string book = Path.Combine(Environment.CurrentDirectory, "Book1.xlsx");
            File.Delete(book);
            int width = SydeVia.Settings.Default.ReportFormWidth;
            string output = CadHost.Script.Run("tool SydeVia.CashDesk\nset cboType 0\nset edtQty 2\npress butInsert\npoint 0 0 0\nesc\n" +
                "tool SydeVia.Report\nok\npress btnExcel\ncancel\nend\n");
            Assert.DoesNotContain("! ", output);
            Assert.Equal(width, SydeVia.Settings.Default.ReportFormWidth); // the saved size comes back unscaled
            string sheet;
            using (var zip = System.IO.Compression.ZipFile.OpenRead(book))
            using (var reader = new StreamReader(zip.GetEntry("xl/worksheets/sheet1.xml").Open()))
                sheet = reader.ReadToEnd();
            File.Delete(book);
            // One row for both desks: their name and a quantity of 2.
            Assert.Contains("<x:t>Stream-M-150 VRN Правый RAL 3002</x:t></x:is></x:c><x:c r=\"C2\"><x:v>2</x:v>", sheet);
        }

        [Fact]
        public void Report_adds_an_item_to_a_tab_whose_items_were_all_deleted()
        {
            string output = CadHost.Script.Run("tool SydeVia.CashDesk\nset cboType 0\npress butInsert\npoint 0 0 0\nesc\n" +
                "tool SydeVia.Report\nok\npress butDelete\npress Yes\npress butAdd\nok\ncancel\nend\n");
            Assert.DoesNotContain("! ", output);
        }

        // The non-food designer places the one Forte section at x = 1000: its two supports (blocks 57550, made with
        // SetObjectDataForm) at x = 1000 -+ 299, grouped as the shelving, which carries the Forte data.
        private const string PlaceForte = "tool SydeVia.NonFood\nset treeViewItems \"Этажерка 2400\"\npress butAddShelving\npoint 1000 0 0\n";

        [Fact]
        public void NonFood_places_a_shelving_adds_a_section_and_hangs_a_shelf()
        {
            // Then a section on the right (pick the shelving, click right of it) and the shelf 50765 on the first
            // section (pick its support, click an insertion point: the rule's row at y = 1225).
            string output = CadHost.Script.Run(PlaceForte + "press butAddSecLineOneLne\npoint 1000 1000 0\npoint 2000 1000 0\nesc\n" +
                "set treeViewItems \"Полки\"\npress butAddDet\npoint 701 1000 0\npoint 1000 1225 25\nesc\nesc\npress butExit\nend\n");
            Assert.DoesNotContain("! ", output);
            Assert.Contains("#2 group name=\"57550\" layer=0 color=0 in=#5 members=[#1] box=(691 0 -200)-(711 2400 200)", output);
            Assert.Contains("#4 group name=\"57550\" layer=0 color=0 in=#5 members=[#3] box=(1289 0 -200)-(1309 2400 200)", output);
            Assert.Contains("#5 group layer=0 color=0 members=[#2 #4 #7 #9]", output);
            Assert.Contains("data{4eee7f75-ea93-4101-bcf6-1e7c3530ed40}", output);
            Assert.Contains("#7 group name=\"57550\" layer=0 color=0 in=#5 members=[#6] box=(1887 0 -200)-(1907 2400 200)", output);
            Assert.Contains("#9 group name=\"50765\" layer=0 color=0 in=#5 members=[#8] box=(710 1225 -175)-(1290 1245 225)", output);

            // Cancelled at the insertion point (a right click), nothing is placed.
            output = CadHost.Script.Run("tool SydeVia.NonFood\nset treeViewItems \"Этажерка 2400\"\npress butAddShelving\nmouse rdown 0 0 0\npress butExit\nend\n");
            Assert.DoesNotContain("! ", output);
            Assert.Contains("drawing: 0 objects", output);
        }

        [Fact]
        public void NonFood_places_a_shelving_at_the_coordinates_typed()
        {
            // All three typed: the supports stand at x = 1000 -+ 299 and z = 300; none typed: at the origin.
            string place = "tool SydeVia.NonFood\nset treeViewItems \"Этажерка 2400\"\npress butAddShelving\n";
            string output = CadHost.Script.Run(place + "value 1000 0 300\npress butExit\nend\n");
            Assert.DoesNotContain("! ", output);
            Assert.Contains("#2 group name=\"57550\" layer=0 color=0 in=#5 members=[#1] box=(691 0 100)-(711 2400 500)", output);
            output = CadHost.Script.Run(place + "value\npress butExit\nend\n");
            Assert.DoesNotContain("! ", output);
            Assert.Contains("#2 group name=\"57550\" layer=0 color=0 in=#5 members=[#1] box=(-309 0 -200)-(-289 2400 200)", output);
        }

        [Fact]
        public void NonFoodChangeColor_gives_the_placed_shelving_the_metal_chosen()
        {
            // A click beside the shelving picks nothing: the selection is asked again, Esc ends it.
            string output = CadHost.Script.Run(PlaceForte + "press butExit\ntool SydeVia.NonFoodChangeColor\nset cboMatMet \"RAL 3002\"\n" +
                "set rButToShelving true\npress butOK\npoint 5000 1000 0\nesc\npress butExit\nend\n");
            Assert.DoesNotContain("! ", output);
            Assert.Equal(246 / 255.0, CadHost.Drawing.Find(1).Material.r, 3);

            output = CadHost.Script.Run(PlaceForte + "press butExit\ntool SydeVia.NonFoodChangeColor\nset cboMatMet \"RAL 3002\"\n" +
                "set rButToShelving true\npress butOK\npoint 701 1000 0\nesc\npress butExit\nend\n");
            Assert.DoesNotContain("! ", output);
            foreach (int mesh in new[] { 1, 3 })
                Assert.Equal(155 / 255.0, CadHost.Drawing.Find(mesh).Material.r, 3);
        }

        [Fact]
        public void Report_counts_the_parts_inside_a_placed_showcase()
        {
            string book = Path.Combine(Environment.CurrentDirectory, "Book1.xlsx");
            File.Delete(book);
            string output = CadHost.Script.Run("tool SydeVia.VigoraRefrigerator\npress butSet\npress butInsert\npoint 1000 0 0\nmouse rdown 1000 0 0\ncancel\n" +
                "tool SydeVia.Report\nok\npress btnExcel\ncancel\nend\n");
            Assert.DoesNotContain("! ", output);
            string sheet;
            using (var zip = System.IO.Compression.ZipFile.OpenRead(book))
            using (var reader = new StreamReader(zip.GetEntry("xl/worksheets/sheet1.xml").Open()))
                sheet = reader.ReadToEnd();
            File.Delete(book);
            Assert.Contains("<x:t>VIGORA_M_190_BODY RAL 3002</x:t>", sheet);
        }

        [Fact]
        public void Stretching_moves_the_end_zone_the_move_type_names()
        {
            CadHost.Script.Run("add box 0 0 0 1000 100 100\n");
            double[] low = { 10, 50, 50 }, high = { 990, 50, 50 }, res = new double[3];

            // By sign: a shortening (negative) move takes the low end; the high end stays.
            var bySign = new drarebex.sydevia.cashdesk.Transformer();
            bySign.setObject(1);
            bySign.moveX(-50, 72, double.NaN);
            bySign.prepareForTransform();
            bySign.tformVector(res, low);
            Assert.Equal(-40, res[0], 6);
            bySign.tformVector(res, high);
            Assert.Equal(990, res[0], 6);

            // The dual desk's front buyer plane keeps its high end whatever the sign.
            var dualFront = new drarebex.sydevia.cashdesk.Transformer();
            dualFront.setObject(1);
            dualFront.moveX(50, 72, double.NaN, drarebex.sydevia.cashdesk.EnumStream.DUAL_FRONT);
            dualFront.prepareForTransform();
            dualFront.tformVector(res, low);
            Assert.Equal(60, res[0], 6);
            dualFront.tformVector(res, high);
            Assert.Equal(990, res[0], 6);
        }

        // The file stream and an insert rule on their own.
        [Fact]
        public void File_Finalize_closes_the_file()
        {
            string path = Path.GetTempFileName();
            var file = SupportClass.File.Open(path);
            file.Finalize();
            Assert.False(file.CanRead);
            File.Delete(path);
        }

        [Fact]
        public void GraphicsManager_lets_a_disposed_graphics_go()
        {
            var painted = new System.Collections.Generic.List<WeakReference>();
            using (var form = new System.Windows.Forms.Form())
            {
                form.Show();
                for (int i = 0; i < 10; i++)
                    using (System.Drawing.Graphics g = SupportClass.GraphicsManager.manager.GetGraphics(form)) painted.Add(new WeakReference(g));
            }
            GC.Collect(); GC.WaitForPendingFinalizers(); GC.Collect();
            Assert.Contains(painted, g => !g.IsAlive);
        }

        [Fact]
        public void Insert_lines_rule_with_no_lines_keeps_the_cursor_point()
        {
            double[] point = new double[3], dir = new double[3];
            new drarebex.sydevia.nonfood.InsPointLines(new Tform()).getInsertPoint(new Tform(), new double[] { 100, 200, 300 }, point, dir);
            Assert.Equal(new double[] { 100, 200, 300 }, point);
            Assert.True(double.IsNaN(dir[0]));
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

        // The price editor's fixed tabs (shelving, cash desk, refrigerator) list every row, also one left out of the
        // report.
        [Fact]
        public void PriceEditor_lists_a_shelving_part_left_out_of_the_report()
        {
            using (var c = new Mono.Data.Sqlite.SqliteConnection("Data Source=" + dbFile))
            {
                c.Open();
                new Mono.Data.Sqlite.SqliteCommand("UPDATE Shelving SET AddToReport = 0 WHERE BlockAlias = 'BACK_SIDE_PERF_210_1250'", c).ExecuteNonQuery();
            }
            using (var form = new drarebex.sydevia.report.PriceEditorForm())
            {
                var tabs = System.Linq.Enumerable.First(System.Linq.Enumerable.OfType<System.Windows.Forms.TabControl>(form.Controls));
                var lv = System.Linq.Enumerable.First(System.Linq.Enumerable.OfType<System.Windows.Forms.ListView>(tabs.TabPages[0].Controls));
                Assert.Equal("BACK_SIDE_PERF_210_1250", lv.Items[0].SubItems[1].Text);
            }
        }

        // The kaskad support-only sections offer buckles from the buckle start (87.5) up, as their sibling sections do;
        // shelves start at 374.5.
        [Theory]
        [InlineData(typeof(drarebex.sydevia.nonfood.objtypes.kaskad.powder.Support08), false)]
        [InlineData(typeof(drarebex.sydevia.nonfood.objtypes.kaskad.stainless.Support07), true)]
        [InlineData(typeof(drarebex.sydevia.nonfood.objtypes.kaskad.stainless.Support08), true)]
        public void Kaskad_support_section_takes_buckles_from_the_buckle_start(Type section, bool stainless)
        {
            var sec = (drarebex.sydevia.nonfood.objtypes.Section)Activator.CreateInstance(section, 1);
            var rule = stainless ? drarebex.sydevia.nonfood.RuleTypeEnum.KS_INS_BUCKLE_600 : drarebex.sydevia.nonfood.RuleTypeEnum.KP_INS_BUCKLE_600;
            double[] at = new double[3], dir = new double[3];
            sec.getSectionInsRules().getInsPoint(rule).getInsertPoint(new Tform(), new double[3], at, dir);
            Assert.Equal(87.5, at[1]);
        }
    }
}
