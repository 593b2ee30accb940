/*
 * Drives the material converter end to end. SignIn starts the server on a new store folder and
 * signs in; Convert then runs the form's Start on the sample bCAD 3 bank with a given wane. The
 * tests check the catalogue items made, that a second run adds nothing, the wane in the listing
 * and its validation. The rest call the reader, collector, favourites and bank reader directly,
 * including banks with a missing or damaged file.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CyteRel.Works.Communication;
using CyteRel.Works.Server;
using galveRa;
using MaterialConvertor;
using Xunit;

namespace MaterialConvertor.Tests
{
    public class MaterialConvertorTests
    {
        /// <summary>
        /// Covers non-public members, static or instance, reached by reflection below.
        /// </summary>
        private const BindingFlags Hidden = BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance;
        private static readonly Type Program = typeof(ConvertorForm).Assembly.GetType("MaterialConvertor.Program");

        /// <summary>Starts the server with its store in a new folder and signs in as Program.Main does.</summary>
        private static IUserContext SignIn()
        {
            // A new folder per call gives each test an empty store; the listing test reads the
            // same variable back to find Works.Assets.txt.
            Environment.SetEnvironmentVariable(ConnectionManager.StoreVariable, Path.Combine(Path.GetTempPath(), "works-" + Guid.NewGuid()));
            ConnectionManager.StartServer("en");
            IUserContext context = ConnectionManager.CreateConnection(new ProgramCredential("Material Convertor"));
            ConnectionManager.Login(context);
            // The private static _context on Program is set by reflection before CreateCatalogues
            // is called.
            Program.GetField("_context", Hidden).SetValue(null, context);
            Program.GetMethod("CreateCatalogues", Hidden).Invoke(null, null);
            return context;
        }

        /// <summary>Converts the bCAD 3 bank (the sample bank in the applet folder) by the form's Start button.</summary>
        private static ConvertorForm Convert(string wane)
        {
            // An unread bank would stop the form at its error box: fail instead.
            Assert.NotNull(new MaterialReader().tryReadData(true));
            ConvertorForm form = new ConvertorForm();
            ((RadioButton)form.Controls["rbt_bCAD3"]).Checked = true;
            form.Controls["edtWane"].Text = wane;
            // OnStart is invoked with a null sender after the bCAD 3 choice and the wane are set
            // above.
            typeof(ConvertorForm).GetMethod("OnStart", Hidden).Invoke(form, new object[] { null, EventArgs.Empty });
            return form;
        }

        [Fact]
        public void TheSampleBankBecomesCatalogueItems()
        {
            IUserContext context = SignIn();
            ConvertorForm form = Convert("10");

            // btnReady being enabled shows that the run got through to its end.
            Assert.True(form.Controls["btnReady"].Enabled);
            SheetMaterial oak = (SheetMaterial)context.SheetMaterials().Single(m => m.Name == "Oak 16");
            Assert.Equal("Chipboard", oak.bcadPath);
            Assert.Equal("Egger", oak.Manufacturer.Name);
            Assert.Equal("Oak", oak.SurfaceAppearance.Name);
            Assert.Equal("Oak 16", oak.BodyMaterial.Name);
            // Density and billet length are compared after BringToDefault, to six decimal places.
            Assert.Equal(650, oak.Density.BringToDefault, 6);
            Assert.Equal(2.8, oak.Billets.Single().Dimension.Length.BringToDefault, 6);
            Assert.Equal(new[] { "Oak edge 22", "White edge 22" }, context.ShapeMaterials().Select(m => m.Name));
            Assert.Equal(new[] { "Egger", "Rehau" }, context.MaterialManufacturerList().Select(m => m.Name));
            Assert.Equal(new Size(150, 75), ((Texture)context.TextureList().Single())._image.Size);
        }

        [Fact]
        public void ASecondConversionFindsTheItemsAndAddsNoSheetSizeTwice()
        {
            IUserContext context = SignIn();
            // Running twice on the same store must leave the counts of one run: two boards each
            // with one billet, two edges, three appearances, four physical materials and one
            // texture.
            Convert("10");
            Convert("10");

            Assert.Equal(2, context.SheetMaterials().Count);
            Assert.All(context.SheetMaterials(), m => Assert.Single(((SheetMaterial)m).Billets));
            Assert.Equal(2, context.ShapeMaterials().Count);
            Assert.Equal(3, context.AppearanceList().Count);
            Assert.Equal(4, context.PhysicalMaterials().Count);
            Assert.Single(context.TextureList());
        }

        [Fact]
        public void TheListingGivesTheWaneAsTyped()
        {
            SignIn();
            Convert("12");
            // The listing is written into the store folder that SignIn named in the variable.
            string listing = File.ReadAllText(Path.Combine(Environment.GetEnvironmentVariable(ConnectionManager.StoreVariable), "Works.Assets.txt"));
            Assert.Contains("wane 12 mm", listing);
        }

        [Fact]
        public void TheWaneMustBeAWholeNumberAboveZero()
        {
            // canConvert accepts only a whole number above zero; with "ten" typed, the Start
            // button is disabled.
            Assert.True(ConvertorForm.canConvert("10"));
            Assert.False(ConvertorForm.canConvert("0"));
            Assert.False(ConvertorForm.canConvert("ten"));

            ConvertorForm form = new ConvertorForm();
            form.Controls["edtWane"].Text = "ten";
            Assert.False(form.Controls["btnStart"].Enabled);
        }

        [Fact]
        public void FullNamesCarryTheBankFolders()
        {
            MaterialReader reader = new MaterialReader();
            CollectItems items = new CollectItems();
            // Items are collected from the bank the reader loads; board names carry their folder,
            // and the texture a board uses is marked _used.
            items.CollectAll(reader, reader.tryReadData(true), true);

            Assert.Equal(new[] { "Chipboard\\Oak 16", "Chipboard\\White 18" }, items.materials._boardList.Select(m => m.Name));
            Assert.True(items.textures.FindByName("oak.png")._used);
        }

        [Fact]
        public void AFavouriteOfAMaterialInAFolderKeepsTheFolder()
        {
            MatTreeNode tree = MaterialUtil.initMaterialTreeNode();
            MatTreeNode folder = new MatTreeNode("Chipboard");
            MaterialProp oak = new MaterialProp();
            oak.Name = "Oak 16";
            MatTreeNode node = new MatTreeNode(oak);
            // Oak 16 sits in a Chipboard folder under the board branch, so the favourite's text
            // includes the folder and the material is found again in the tree.
            tree.getNode(MaterialType.BOARD).addNode(folder);
            folder.addNode(node);

            FavouriteProp favourite = new FavouriteProp(node, MaterialType.BOARD);
            Assert.Equal("Chipboard\\Oak 16", favourite.ToString());
            Assert.True(favourite.findMaterialProp(tree));
        }

        [Fact]
        public void ABankWithoutOneOfItsListsIsNotRead()
        {
            // Each of the last two tests copies the applet's material files into a fresh folder
            // and damages one of them before reading.
            string bank = Path.Combine(Path.GetTempPath(), "bank-" + Guid.NewGuid()) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(bank);
            foreach (string file in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Plugins", "material")))
                File.Copy(file, bank + Path.GetFileName(file));
            // Without visual.dat the read must fail.
            File.Delete(bank + "visual.dat");

            Assert.False(ReadWriteMaterial.readMaterialData(bank, new ListMat(), new ListMat(), new ListMat(), new ListMat(), new ListMat(), MaterialUtil.initMaterialTreeNode()));
        }

        [Fact]
        public void ABankWithABrokenMaterialRecordIsNotRead()
        {
            string bank = Path.Combine(Path.GetTempPath(), "bank-" + Guid.NewGuid()) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(bank);
            foreach (string file in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Plugins", "material")))
                File.Copy(file, bank + Path.GetFileName(file));
            // The second board's name field (tag 5001) gets a tag the reader does not know.
            byte[] tree = File.ReadAllBytes(bank + "MatData.dat");
            // The range stops three bytes short of the end so ToInt32 always has four bytes to
            // read; ElementAt(1) takes the second match.
            int at = Enumerable.Range(0, tree.Length - 3).Where(i => BitConverter.ToInt32(tree, i) == 5001).ElementAt(1);
            BitConverter.GetBytes(5999).CopyTo(tree, at);
            File.WriteAllBytes(bank + "MatData.dat", tree);

            Assert.False(ReadWriteMaterial.readMaterialData(bank, new ListMat(), new ListMat(), new ListMat(), new ListMat(), new ListMat(), MaterialUtil.initMaterialTreeNode()));
        }
    }
}
