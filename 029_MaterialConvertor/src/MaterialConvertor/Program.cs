/*
 * Starts the converter by picking a culture name, starting and logging into the works server,
 * loading two catalogues and then running the main form. The connection and catalogues are kept in
 * static fields and exposed through internal accessors, which return null until Main has reached
 * the matching step. Any failure before the form runs ends the process quietly, with no message.
 */
namespace MaterialConvertor
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    using CyteRel.Works.Server;
    using CyteRel.Works.Assets;
    using CyteRel.Works.Common;
    using CyteRel.Works.Core;
    using CyteRel.Works.Core.Measures;
    using CyteRel.Remoting;
    using CyteRel.Works.Communication;
    using System.Threading;
    using CyteRel.Render;
    using CyteRel.Works.Core.Catalogue;
    using CyteRel.Works.Manufacturing;

    static class Program
    {
        private const int appVersion = 1;


        private static IUserContext _context;
        private static IItemCatalogue _assetCatalogue;
        private static IItemCatalogue _edgeMaterialsCatalogue;
        private static List<EdgeCoveringSchemaTemplate> _templates;

        /// <summary>
        /// Главная точка входа для приложения.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Empty means the culture could not be read, and the next block replaces it with "ru".
            string language = string.Empty;

            try
            {
                 language = Thread.CurrentThread.CurrentCulture.ToString();
 
            }
            catch (Exception)
            {
            }

            try
            {

                if (string.IsNullOrEmpty(language))
                    language = "ru";

                // Server
                ConnectionManager.StartServer(language);
                // The context created here is the one every Write class reaches through
                // Program.Context, so none of them can work before this succeeds.
                _context = ConnectionManager.CreateConnection(new ProgramCredential("Material Convertor"));

                // Lets login.
                ConnectionManager.Login(_context);

                // See that we are logged in.
                if (!_context.IsConnected())
                    return;

            }
            catch (MessageException)
            {
                return;
            }
            catch (Exception)
            {
                return;
            }

            try
            {
                // The same name passed to the server, for example "en-US", becomes the UI culture
                // before the form is built. A name CultureInfo rejects throws and ends the app
                // through the catch below.
                if (!string.IsNullOrEmpty(language))
                    Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(language);

                // Все каталоги создаются здесь
                CreateCatalogues();

                // Show our main screen.
                ConvertorForm mainForm = new ConvertorForm();

                Application.Run(mainForm);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Throws if either catalogue is missing. Main's catch swallows the exception, so the form
        /// never opens.
        /// </summary>
        private static void CreateCatalogues()
        {

            _assetCatalogue = _context.GetCatalogue("Works.Assets");
            if (_assetCatalogue == null)
                throw new ArgumentNullException(string.Format("Can not retrieve catalogue: {0}.", "Works.Assets"));

            _edgeMaterialsCatalogue = _context.GetCatalogue("bCUT.EdgeMaterials");
            if (_edgeMaterialsCatalogue == null)
                throw new ArgumentNullException(string.Format("Can not retrieve catalogue: {0}.", "bCUT.EdgeMaterials"));
        }

        internal static IUserContext Context
        {
            get { return _context; }
        }

        internal static IItemCatalogue AssetsCatalogue
        {
            get
            {
                return _assetCatalogue;
            }
        }

        internal static IItemCatalogue EdgeMaterialsCatalogue
        {
            get
            {
                return _edgeMaterialsCatalogue;
            }
        }

        /// <summary>
        /// Gives callers a read-only wrapper over the list made by the static constructor, so they
        /// cannot add or remove templates through it.
        /// </summary>
        public static IList<EdgeCoveringSchemaTemplate> RegisteredTemplates
        {
            get
            {
                return _templates.AsReadOnly();
            }
        }
        static Program()
        {
            _templates = new List<EdgeCoveringSchemaTemplate>();
        }
    }
}
