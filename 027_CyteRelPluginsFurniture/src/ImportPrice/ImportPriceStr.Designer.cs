namespace CyteRel.Plugins.Furniture.ImportPrice {
    /// <summary>
    ///   The texts of the price import tool, read from CyteRel.Plugins.Furniture.ImportPrice.ImportPriceStr.resources.
    /// </summary>
    internal class ImportPriceStr {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null))
                    resourceMan = new global::System.Resources.ResourceManager("CyteRel.Plugins.Furniture.ImportPrice.ImportPriceStr", typeof(ImportPriceStr).Assembly);
                return resourceMan;
            }
        }

        internal static string ID_RIBBON_CAPTION { get { return ResourceManager.GetString("ID_RIBBON_CAPTION"); } }
        internal static string ID_RIBBON_CAPTION_TT { get { return ResourceManager.GetString("ID_RIBBON_CAPTION_TT"); } }
        internal static string MSG_CAPTION { get { return ResourceManager.GetString("MSG_CAPTION"); } }
        internal static string MSG_DATA_BANK_LOCKED { get { return ResourceManager.GetString("MSG_DATA_BANK_LOCKED"); } }
    }
}
