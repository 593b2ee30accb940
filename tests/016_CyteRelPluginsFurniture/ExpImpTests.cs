/*
 * Tests of the data bank's export, import and usage-count tools, each run against a throwaway bank
 * folder under the temp path. NewBank makes that folder either from the sample bank shipped beside
 * the tests or as an empty bank written while both bank locks are held. Run points the registry's
 * data path at the folder for one script and puts the old path back afterwards, even when the
 * script throws. Export drives the export dialog by checking tree nodes and naming the package
 * file. Results are checked by reading the package back through ReadWriteExpImp, or by reading the
 * bank's material data and Binding.dat directly.
 */
using System;
using System.IO;
using CyteRel.Plugins.Furniture.ExpImp;
using fo.material;
using Xunit;

namespace CyteRel.Plugins.Furniture.Tests
{
    public class ExpImpTests
    {
        /// <summary>
        /// Bank paths built here end with this separator, so a subfolder or file name can be
        /// appended by plain concatenation.
        /// </summary>
        static readonly string S = Path.DirectorySeparatorChar.ToString();

        /// <summary>A new bank folder: a copy of 023's sample bank, or an empty bank as 023's writers write it.</summary>
        static string NewBank(bool sample)
        {
            // The trailing separator makes bank + "material" a folder inside the bank rather than
            // a sibling name.
            string bank = Path.Combine(Path.GetTempPath(), "bank016-" + Guid.NewGuid()) + S;
            Directory.CreateDirectory(bank + "material");
            Directory.CreateDirectory(bank + "block");
            if (sample)
            {
                string from = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "bank") + S;
                foreach (string f in Directory.GetFiles(from, "*", SearchOption.AllDirectories))
                {
                    // Because from ends with the separator, the substring is the path relative to
                    // the sample bank; its folder is created before each copy, so nested folders
                    // work.
                    Directory.CreateDirectory(Path.GetDirectoryName(bank + f.Substring(from.Length)));
                    File.Copy(f, bank + f.Substring(from.Length));
                }
                // A sample bank is used exactly as copied, with nothing written over it.
                return bank;
            }
            // The bank is written only by whoever holds its locks.
            Assert.True(ReadWriteMaterial.lockBD() && fo.bnd.ReadWriteBinding.lockBD());
            try
            {
                // Five empty lists and a fresh material tree give a bank whose files exist but
                // hold no items; the bad-package test compares MatData.dat's bytes against this
                // state.
                ReadWriteMaterial.writeMaterialData(bank + "material" + S, new ListMat(), new ListMat(), new ListMat(), new ListMat(), new ListMat(), MaterialUtil.initMaterialTreeNode());
                // The block folder gets empty binding data with two fresh tree roots; no
                // Binding.dat is written at the bank root.
                fo.bnd.ReadWriteBinding.writeBindingData(bank + "block" + S, new ListMat(), new ListMat(), new ListMat(), new ListMat(), new fo.bnd.BindingTreeNode("u"), new fo.bnd.BindingTreeNode("c"));
            }
            finally { ReadWriteMaterial.unlockBD(); fo.bnd.ReadWriteBinding.unlockBD(); }
            return bank;
        }

        /// <summary>Runs the script with the data bank pointed at bank.</summary>
        static string Run(string bank, string script)
        {
            // When no data path was set, the old value is null and "" is written back instead.
            string old = drarebex.sys.reg.readDataPath();
            drarebex.sys.reg.writeDataPath(bank);
            try { return CadHost.Script.Run(script); }
            finally { drarebex.sys.reg.writeDataPath(old ?? ""); }
        }

        /// <summary>Exports the bank's items under the tree nodes named into file.</summary>
        static string Export(string bank, string file, params string[] nodes)
        {
            string s = "tool Furniture.bExport\n";
            // Each node name becomes one "set treeView" line; with no names, nothing in the tree
            // is checked.
            foreach (string n in nodes) s += "set treeView " + n + "\n";
            // With nothing checked, no file prompt appears, and the host output reports the unused
            // "file" line; Export_WithNothingChecked_WritesNoFile looks for that report.
            return Run(bank, s + "press butAction\nfile " + file + "\nok\ncancel\nend");
        }

        static bool Holds(MatTreeNode node, string name)
        {
            // The search is depth first, comparing each child and then its subtree before the next
            // sibling; the node passed in is never compared itself.
            for (MatTreeNode n = node.FirstNode; n != null; n = n.NextNode)
                if (n.Name == name || Holds(n, name)) return true;
            return false;
        }

        [Fact]
        public void Export_WritesThePackageOfTheCheckedItems()
        {
            // GetTempFileName creates an empty file, so appending ".bmf" gives a name no file has
            // yet; the missing-file checks depend on this.
            string bank = NewBank(true), file = Path.GetTempFileName() + ".bmf";
            string o = Export(bank, file, foStrings.ID_MATERIALS);
            Assert.DoesNotContain("! ", o);
            ReadWriteExpImp read = new ReadWriteExpImp();
            // ErrorMsg is passed as the failure text, so a failed read shows the reader's own
            // message.
            Assert.True(read.readExportData(file), ExpImpErrMsg.ErrorMsg);
            Assert.True(Holds(read.Materials, "Chipboard 16"));
            Assert.True(Holds(read.Materials, "Edge PVC 0.4"));
            Assert.NotNull(read.CurrencyList.findObject("EUR"));
            // The fasteners were not checked.
            Assert.True(read.SimpleBinding.dowel == null || read.SimpleBinding.dowel.Length == 0);
        }

        [Fact]
        public void Export_WithNothingChecked_WritesNoFile()
        {
            string bank = NewBank(true), file = Path.GetTempFileName() + ".bmf";
            string o = Export(bank, file);
            Assert.Contains("nothing asks for \"file", o);
            Assert.False(File.Exists(file));
        }

        [Fact]
        public void Import_AddsThePackagesItemsToTheBank()
        {
            string file = Path.GetTempFileName() + ".bmf";
            // Materials and the root node are both checked, so the package carries the material
            // tree as well as the fasteners.
            Export(NewBank(true), file, foStrings.ID_MATERIALS, foStrings.ID_ROOTNODE);
            string bank = NewBank(false);
            string o = Run(bank, "tool Furniture.bImport\nfile " + file + "\nok\npress butSave\nok\npress butExit\nend");
            Assert.True(!o.Contains("! "), o);

            ListMat v = new ListMat(), t = new ListMat(), p = new ListMat(), c = new ListMat(), op = new ListMat();
            MatTreeNode tree = MaterialUtil.initMaterialTreeNode();
            Assert.True(ReadWriteMaterial.readMaterialData(bank + "material" + S, v, t, p, c, op, tree));
            Assert.True(Holds(tree, "Laminate white"));
            Assert.NotNull(c.findObject("EUR"));
            // Binding.dat is read through static currency and operation lists, so they are set
            // from the bank just read before the reader is made.
            SimpleBnd.ReadWriteSmpBinding.Currency = c;
            SimpleBnd.ReadWriteSmpBinding.OperationList = op;
            SimpleBnd.Binding bnd = new SimpleBnd.ReadWriteSmpBinding(bank + "Binding.dat").readBinding();
            Assert.Contains(bnd.dowel, d => d.Name == "Dowel 8x30");
        }

        [Fact]
        public void Import_OfTwoFastenersOfOneName_KeepsThemInTheBank()
        {
            // The sample bank with its dowel twice; both go into one package, imported into an empty bank.
            string from = NewBank(true), file = Path.GetTempFileName() + ".bmf";
            ListMat v = new ListMat(), t = new ListMat(), p = new ListMat(), c = new ListMat(), op = new ListMat();
            // The sample bank's currencies and operations are loaded only to fill the static lists
            // that readBinding and writeBinding use.
            Assert.True(ReadWriteMaterial.readMaterialData(from + "material" + S, v, t, p, c, op, MaterialUtil.initMaterialTreeNode()));
            SimpleBnd.ReadWriteSmpBinding.Currency = c;
            SimpleBnd.ReadWriteSmpBinding.OperationList = op;
            SimpleBnd.ReadWriteSmpBinding rw = new SimpleBnd.ReadWriteSmpBinding(from + "Binding.dat");
            SimpleBnd.Binding bnd = rw.readBinding();
            SimpleBnd.Dowel twin = new SimpleBnd.Dowel();
            // The copy carries the same name as the first dowel, which gives the package two
            // fasteners of one name.
            twin.copyFrom(bnd.dowel[0]);
            bnd.dowel = new[] { bnd.dowel[0], twin };
            // writeBinding is called only while the binding lock is held, and the finally releases
            // the lock even when the write fails.
            Assert.True(SimpleBnd.ReadWriteSmpBinding.lockBD());
            try { Assert.True(rw.writeBinding(bnd)); }
            finally { SimpleBnd.ReadWriteSmpBinding.unlockBD(); }
            Export(from, file, foStrings.ID_ROOTNODE);

            string bank = NewBank(false);
            // This script has one more "ok" than the single-dowel import, answering one more
            // prompt before the save.
            string o = Run(bank, "tool Furniture.bImport\nfile " + file + "\nok\nok\npress butSave\nok\npress butExit\nend");
            Assert.True(!o.Contains("! "), o);
            bnd = new SimpleBnd.ReadWriteSmpBinding(bank + "Binding.dat").readBinding();
            Assert.Contains(bnd.dowel, d => d.Name == "Dowel 8x30");
        }

        [Fact]
        public void Import_OfAFileThatIsNoPackage_LeavesTheBankAsItWas()
        {
            string bank = NewBank(false), file = Path.GetTempFileName() + ".bmf";
            File.WriteAllText(file, "not a package of the data bank");
            // The bytes are taken before the import so that any rewrite of the material file, even
            // with equal content, would be seen.
            byte[] before = File.ReadAllBytes(bank + "material" + S + "MatData.dat");
            string o = Run(bank, "tool Furniture.bImport\nfile " + file + "\nok\npress butExit\nend");
            Assert.Contains(foStrings.ID_FILE_WRONG_FORMAT, o);
            Assert.Equal(before, File.ReadAllBytes(bank + "material" + S + "MatData.dat"));
            // The empty bank has no Binding.dat at its root, so its absence shows the failed
            // import wrote none.
            Assert.False(File.Exists(bank + "Binding.dat"));
        }

        [Fact]
        public void UpdateFurData_RecountsHowOftenListItemsAreUsed()
        {
            string bank = NewBank(true);
            string o = Run(bank, "tool Furniture.bUpdateFurData\nend");
            Assert.DoesNotContain("! ", o);
            ListMat v = new ListMat(), t = new ListMat(), p = new ListMat(), c = new ListMat(), op = new ListMat();
            Assert.True(ReadWriteMaterial.readMaterialData(bank + "material" + S, v, t, p, c, op, MaterialUtil.initMaterialTreeNode()));
            // The sample bank is written with no counts; its eight materials and mouldings name the one producer.
            Assert.Equal(8, p.findObject("DEFAULT").usedCount);
            // The sample bank is written with no counts, so a positive count shows the tool
            // recounted the currency's uses.
            Assert.True(c.findObject("EUR").usedCount > 0);
        }

        /// <summary>A package that cannot be read leaves an error message and no data.</summary>
        [Fact]
        public void ReadingAMissingOrCutPackage_Fails()
        {
            ReadWriteExpImp read = new ReadWriteExpImp();
            Assert.False(read.readExportData(Path.GetTempFileName() + ".missing.bmf"));
            Assert.EndsWith(ExpImpErrMsg.STR_FILE_CANT_READ, ExpImpErrMsg.ErrorMsg);

            string file = Path.GetTempFileName() + ".bmf";
            Export(NewBank(true), file, foStrings.ID_MATERIALS);
            byte[] whole = File.ReadAllBytes(file);
            // Integer division keeps the first half of the bytes, rounded down, so the package is
            // cut off partway through.
            byte[] cut = new byte[whole.Length / 2];
            Array.Copy(whole, cut, cut.Length);
            File.WriteAllBytes(file, cut);
            Assert.False(read.readExportData(file));
            // A missing file puts the cannot-read text at the end of the message, while a cut file
            // puts the read-error text at its start.
            Assert.StartsWith(ExpImpErrMsg.STR_FILE_ERROR_READ, ExpImpErrMsg.ErrorMsg);
        }
    }
}
