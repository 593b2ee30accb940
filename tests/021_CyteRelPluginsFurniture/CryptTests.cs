/*
 * Runs the binding bank's encrypt and decrypt tools against a throwaway bank and checks the files
 * and binding records they leave. MakeBank points the data path at a new folder and stores the
 * previous path in the static oldBank. Run restores that path after the script, so each test calls
 * MakeBank before Run. The theory covers four tool names, two spellings for each direction. The
 * facts cover an encrypt then decrypt in one session, and a decrypt that is declined.
 */
using System;
using System.IO;
using Xunit;
using fo.bnd;
using fo.material;

namespace CyteRel.Plugins.Furniture.Tests
{
    public class CryptTests
    {
        /// <summary>
        /// Holds the data path that MakeBank replaced; Run writes it back, with null turned into an
        /// empty string.
        /// </summary>
        static string oldBank;

        /// <summary>
        /// A new bank, made the data bank: the sample materials and a binding bank with one encrypted block,
        /// chair.mcrc. It is written while held and released then, as the binding dialog leaves it.
        /// </summary>
        static string MakeBank(string blockName = "chair.mcrc")
        {
            string bank = Path.Combine(Path.GetTempPath(), "bank-" + Guid.NewGuid()) + Path.DirectorySeparatorChar;
            oldBank = drarebex.sys.reg.readDataPath();
            drarebex.sys.reg.writeDataPath(bank);
            ReadWriteBinding.lockBD();
            string block = bank + "block" + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(bank + "material");
            Directory.CreateDirectory(block);
            foreach (string file in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "fobank", "material")))
                File.Copy(file, bank + "material" + Path.DirectorySeparatorChar + Path.GetFileName(file));
            // The block holds a single box line, which the round-trip test looks for in the
            // decrypted file.
            File.WriteAllText(block + blockName, "box 0 0 0 10 20 30\n");
            ListMat blocks = new ListMat();
            blocks.addItem(new BlockObject(blockName, "chair"));
            ListMat producers = new ListMat(), currencies = new ListMat();
            producers.addItem(new ListObject("bCAD"));
            currencies.addItem(new CurrencyProp("Dollar", "$", "c"));
            // The blocks list has the one block entry, producers and currencies one entry each,
            // and the fourth list is empty.
            ReadWriteBinding.writeBindingData(block, producers, currencies, blocks, new ListMat(),
                new BindingTreeNode("a"), new BindingTreeNode("c"));
            ReadWriteBinding.unlockBD();
            return bank;
        }

        static string Run(string script, string bank)
        {
            try { return CadHost.Script.Run(script); }
            finally { drarebex.sys.reg.writeDataPath(oldBank ?? ""); }
        }

        [Theory]
        [InlineData("Furniture.bDeCryptBindingMCRC", "chair.mcrc", "chair.mcr")]
        [InlineData("Furniture.bCryptBindingMCR", "chair.mcr", "chair.mcrc")]
        [InlineData("Furniture.bDeCriptBindingMCRC", "chair.mcrc", "chair.mcr")]
        [InlineData("Furniture.bCriptBindingMCR", "chair.mcr", "chair.mcrc")]
        public void Crypt_ReloadsTheBlock_RenamesItInTheBank_DeletesTheOldFile(string tool, string from, string to)
        {
            string bank = MakeBank(from), block = bank + "block" + Path.DirectorySeparatorChar;
            // ok accepts the tool's prompt. The binding data is then read back from the same block
            // folder.
            string o = Run("tool " + tool + "\nok\nend", bank);
            Assert.DoesNotContain("! ", o);
            // The host keeps a saved block for the session; the bank must name the new block now.
            Assert.False(File.Exists(block + from), o);
            ListMat blocks = new ListMat();
            ReadWriteBinding.readBindingData(block, new ListMat(), new ListMat(), blocks, new ListMat(),
                new BindingTreeNode("a"), new BindingTreeNode("c"));
            // The bank's only block is item 0, so its name must now carry the new extension, for
            // example chair.mcrc becoming chair.mcr.
            Assert.Equal(to, blocks.getItem(0).Name);
        }

        [Fact]
        public void CryptThenDecrypt_InOneSession_KeepsTheBlocksObjects()
        {
            string bank = MakeBank("chair.mcr"), block = bank + "block" + Path.DirectorySeparatorChar;
            // Encrypting turns chair.mcr into chair.mcrc and decrypting turns it back; the box
            // line written by MakeBank must survive both.
            Run("tool Furniture.bCryptBindingMCR\nok\ntool Furniture.bDeCryptBindingMCRC\nok\nend", bank);
            Assert.Contains("box 0 0 0 10 20 30", File.ReadAllText(block + "chair.mcr"));
        }

        [Fact]
        public void Decrypt_AnsweredNo_LeavesTheBankAsItIs()
        {
            string bank = MakeBank(), block = bank + "block" + Path.DirectorySeparatorChar;
            // cancel declines the prompt, so the encrypted file stays and no decrypted file
            // appears.
            Run("tool Furniture.bDeCryptBindingMCRC\ncancel\nend", bank);
            Assert.True(File.Exists(block + "chair.mcrc"));
            Assert.False(File.Exists(block + "chair.mcr"));
        }
    }
}
