namespace CyteRel.Plugins.Furniture {
    /// <summary>
    ///   The texts of 025's name-list tools, read from CyteRel.Plugins.Furniture.Strings.resources.
    /// </summary>
    internal class Strings {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null))
                    resourceMan = new global::System.Resources.ResourceManager("CyteRel.Plugins.Furniture.Strings", typeof(Strings).Assembly);
                return resourceMan;
            }
        }

        internal static string PanelNames { get { return ResourceManager.GetString("PanelNames"); } }
        internal static string PanelNamesTT { get { return ResourceManager.GetString("PanelNamesTT"); } }
        internal static string ProfileNames { get { return ResourceManager.GetString("ProfileNames"); } }
        internal static string ProfileNamesTT { get { return ResourceManager.GetString("ProfileNamesTT"); } }
    }
}
