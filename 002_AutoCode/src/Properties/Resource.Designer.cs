namespace AutoCode.Properties {
    /// <summary>
    ///   The images of the auto-code controls (favourite marks, OK and Cancel buttons), read from
    ///   AutoCode.Properties.Resource.resources.
    /// </summary>
    internal class Resource {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null))
                    resourceMan = new global::System.Resources.ResourceManager("AutoCode.Properties.Resource", typeof(Resource).Assembly);
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap Favorites_x16 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Favorites_x16"); } }
        internal static global::System.Drawing.Bitmap NoFavorites_x16 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("NoFavorites_x16"); } }
        internal static global::System.Drawing.Bitmap Check_32x32 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Check_32x32"); } }
        internal static global::System.Drawing.Bitmap Log_Out_32x32 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Log_Out_32x32"); } }
    }
}
