namespace CyteRel.Plugins.Furniture.Properties {
    /// <summary>
    ///   The images of 025's tools and dialogs, read from CyteRel.Plugins.Furniture.Properties.Resources.resources
    ///   (each part has its own internal class of this name).
    /// </summary>
    internal class Resources {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null))
                    resourceMan = new global::System.Resources.ResourceManager("CyteRel.Plugins.Furniture.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap Folder { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Folder"); } }
        internal static global::System.Drawing.Bitmap BoardNames { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("BoardNames"); } }
        internal static global::System.Drawing.Bitmap ProfileNames_x32 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ProfileNames_x32"); } }
        internal static global::System.Drawing.Bitmap Check_32x32 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Check_32x32"); } }
        internal static global::System.Drawing.Bitmap Log_Out_32x32 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Log_Out_32x32"); } }
    }
}
