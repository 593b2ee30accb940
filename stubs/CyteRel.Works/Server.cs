// Stand-in for the program's server (CyteRel.Works) and its sign-in, which cannot be had here.
// The server keeps the catalogues "Works.Assets" and "bCUT.EdgeMaterials" in memory and writes
// each one as a listing (one item a line) into its store folder: the folder named by the
// environment variable CYTEREL_WORKS_STORE, else CyteRel\Works under the user's local
// application data. Sign-in is a plain stand-in: a program credential is always let in.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CyteRel.Render;
using CyteRel.Works.Assets;
using CyteRel.Works.Communication;
using CyteRel.Works.Core;
using CyteRel.Works.Core.Catalogue;
using CyteRel.Works.Manufacturing;

namespace CyteRel.Works.Core.Catalogue
{
    /// <summary>A catalogue of the server.</summary>
    public interface IItemCatalogue
    {
    }
}

namespace CyteRel.Works.Communication
{
    /// <summary>Credential of a program that connects to the server.</summary>
    public class ProgramCredential
    {
        public readonly string ProgramName;

        public ProgramCredential(string programName)
        {
            ProgramName = programName;
        }
    }
}

namespace CyteRel.Remoting
{
    /// <summary>A message the server sends back instead of an answer.</summary>
    public class MessageException : Exception
    {
        public MessageException(string message) : base(message)
        {
        }
    }
}

namespace CyteRel.Works.Server
{
    /// <summary>The server process and the connections to it.</summary>
    public static class ConnectionManager
    {
        public const string StoreVariable = "CYTEREL_WORKS_STORE";
        private static WorksServer _server;

        /// <summary>Starts the server with its two catalogues, answering in the given language.</summary>
        public static void StartServer(string language)
        {
            string folder = Environment.GetEnvironmentVariable(StoreVariable);
            if (string.IsNullOrEmpty(folder))
                folder = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "CyteRel"), "Works");
            _server = new WorksServer(folder, language);
        }

        public static IUserContext CreateConnection(ProgramCredential credential)
        {
            if (_server == null)
                throw new Remoting.MessageException("The server is not started.");
            return new UserContext(_server, credential);
        }

        /// <summary>Signs the connection in: the stand-in lets every program credential in.</summary>
        public static void Login(IUserContext context)
        {
            UserContext user = (UserContext)context;
            user.Connected = user.Credential != null;
        }
    }

    /// <summary>A signed-in connection: reads and creates catalogue items.</summary>
    public interface IUserContext
    {
        bool IsConnected();
        IItemCatalogue GetCatalogue(string name);
        /// <summary>While set, created items are kept in memory and written to the store when it is cleared.</summary>
        bool MemoryOnlyUpdate { get; set; }
        void CreateEntity(object entity);
        List<IAppearance> AppearanceList();
        List<ITexture> TextureList();
        List<IManufacturer> MaterialManufacturerList();
        List<IPhysicalMaterial> PhysicalMaterials();
        List<ISheetMaterial> SheetMaterials();
        List<IShapeMaterial> ShapeMaterials();
    }

    internal class ItemCatalogue : IItemCatalogue
    {
        public readonly string Name;
        public readonly List<object> Items = new List<object>();

        public ItemCatalogue(string name)
        {
            Name = name;
        }
    }

    internal class WorksServer
    {
        public const string Assets = "Works.Assets";
        public const string EdgeMaterials = "bCUT.EdgeMaterials";

        public readonly string Folder;
        public readonly string Language;
        public readonly Dictionary<string, ItemCatalogue> Catalogues = new Dictionary<string, ItemCatalogue>();

        public WorksServer(string folder, string language)
        {
            Folder = folder;
            Language = language;
            Catalogues.Add(Assets, new ItemCatalogue(Assets));
            Catalogues.Add(EdgeMaterials, new ItemCatalogue(EdgeMaterials));
        }

        /// <summary>Shape materials and their billets belong to the edge catalogue, the rest to the assets.</summary>
        public void Add(object entity)
        {
            string name = entity is IShapeMaterial || entity is IShapeBillet ? EdgeMaterials : Assets;
            Catalogues[name].Items.Add(entity);
            SheetBillet billet = entity as SheetBillet;
            if (billet != null)
                billet.Sheet.Billets.Add(billet);
        }

        public void Save()
        {
            Directory.CreateDirectory(Folder);
            foreach (ItemCatalogue catalogue in Catalogues.Values)
                File.WriteAllLines(Path.Combine(Folder, catalogue.Name + ".txt"), catalogue.Items.Select(i => i.ToString()).ToArray());
        }
    }

    internal class UserContext : IUserContext
    {
        private readonly WorksServer _server;
        private bool _memoryOnly;
        public readonly ProgramCredential Credential;
        public bool Connected;

        public UserContext(WorksServer server, ProgramCredential credential)
        {
            _server = server;
            Credential = credential;
        }

        public bool IsConnected()
        {
            return Connected;
        }

        /// <summary>Null for a catalogue the server does not hold.</summary>
        public IItemCatalogue GetCatalogue(string name)
        {
            ItemCatalogue catalogue;
            return Connected && _server.Catalogues.TryGetValue(name, out catalogue) ? catalogue : null;
        }

        public bool MemoryOnlyUpdate
        {
            get { return _memoryOnly; }
            set
            {
                bool flush = _memoryOnly && !value;
                _memoryOnly = value;
                if (flush)
                    _server.Save();
            }
        }

        public void CreateEntity(object entity)
        {
            if (!Connected)
                throw new Remoting.MessageException("Not signed in.");
            if (entity == null)
                throw new ArgumentNullException("entity");
            _server.Add(entity);
            if (!_memoryOnly)
                _server.Save();
        }

        private List<T> Items<T>(string catalogue)
        {
            return _server.Catalogues[catalogue].Items.OfType<T>().ToList();
        }

        public List<IAppearance> AppearanceList() { return Items<IAppearance>(WorksServer.Assets); }
        public List<ITexture> TextureList() { return Items<ITexture>(WorksServer.Assets); }
        public List<IManufacturer> MaterialManufacturerList() { return Items<IManufacturer>(WorksServer.Assets); }
        public List<IPhysicalMaterial> PhysicalMaterials() { return Items<IPhysicalMaterial>(WorksServer.Assets); }
        public List<ISheetMaterial> SheetMaterials() { return Items<ISheetMaterial>(WorksServer.Assets); }
        public List<IShapeMaterial> ShapeMaterials() { return Items<IShapeMaterial>(WorksServer.EdgeMaterials); }
    }
}
