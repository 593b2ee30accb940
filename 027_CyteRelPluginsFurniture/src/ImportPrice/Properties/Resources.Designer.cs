namespace CyteRel.Plugins.Furniture.ImportPrice.Properties {
    /// <summary>
    ///   The images of 027's tool and dialogs (blank placeholders), read from
    ///   CyteRel.Plugins.Furniture.ImportPrice.Properties.Resources.resources.
    /// </summary>
    internal class Resources {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null))
                    resourceMan = new global::System.Resources.ResourceManager("CyteRel.Plugins.Furniture.ImportPrice.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap Rub_Euro_Excel { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Rub_Euro_Excel"); } }
        internal static global::System.Drawing.Bitmap excel_16 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("excel_16"); } }
        internal static global::System.Drawing.Bitmap Save_32x32 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Save_32x32"); } }
        internal static global::System.Drawing.Bitmap Zoom { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Zoom"); } }
        internal static global::System.Drawing.Bitmap Log_Out_32x32 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Log_Out_32x32"); } }
        internal static global::System.Drawing.Bitmap Check_32x32 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Check_32x32"); } }
    }
}
