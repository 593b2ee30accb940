/*
 * Exposes bitmaps embedded in the assembly as static properties, each fetching its image by key
 * through one shared ResourceManager.
 */
namespace CyteRel.Plugins.Furniture.Operation.Properties {
    /// <summary>
    ///   The images of the part's dialogs (Resources.resx beside this file), as the designer reads them.
    /// </summary>
    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                // The manager is built on first access and reused afterward; its base name must
                // match the embedded resource's full name.
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("CyteRel.Plugins.Furniture.Operation.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap Check_32x32 {
            // GetObject returns null for an absent key, so this cast then yields null rather than
            // throwing.
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Check_32x32"); }
        }

        internal static System.Drawing.Bitmap Delete_x16 {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Delete_x16"); }
        }

        internal static System.Drawing.Bitmap Log_Out_32x32 {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Log_Out_32x32"); }
        }
    }
}
