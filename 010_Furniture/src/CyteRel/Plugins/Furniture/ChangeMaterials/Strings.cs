/*
 * Gives the material grid its localized strings: each property looks its key up through one
 * ResourceManager, which is created on first use and then shared by all of them.
 */
namespace CyteRel.Plugins.Furniture.ChangeMaterials {
    /// <summary>The strings of the material grid, from Strings.resx.</summary>
    internal class Strings {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                // Built only on first access, from the resource set embedded in this assembly
                // under the namespace-qualified name.
                if (object.ReferenceEquals(resourceMan, null))
                    resourceMan = new global::System.Resources.ResourceManager("CyteRel.Plugins.Furniture.ChangeMaterials.Strings", typeof(Strings).Assembly);
                return resourceMan;
            }
        }

        internal static string ID_COPY {
            // GetString uses the current UI culture and returns null when no resource set holds
            // the key.
            get { return ResourceManager.GetString("ID_COPY"); }
        }

        internal static string SelectNewMaterial {
            get { return ResourceManager.GetString("SelectNewMaterial"); }
        }

        internal static string SetPrevMaterial {
            get { return ResourceManager.GetString("SetPrevMaterial"); }
        }
    }
}
