// The strings of the estimate (its resource file was not in the tree): plain English texts written for their names.
namespace CyteRel.Plugins.Furniture.Estimate {

    internal class Strings {

        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("CyteRel.Plugins.Furniture.Estimate.Strings", typeof(Strings).Assembly);
                }
                return resourceMan;
            }
        }

        internal static string IDS_ESTIMATE {
            get { return ResourceManager.GetString("IDS_ESTIMATE"); }
        }

        internal static string CalcPrice {
            get { return ResourceManager.GetString("CalcPrice"); }
        }

        internal static string NotCalcPrice {
            get { return ResourceManager.GetString("NotCalcPrice"); }
        }

        internal static string ID_OPEN {
            get { return ResourceManager.GetString("ID_OPEN"); }
        }

        internal static string ID_NUMBER_BETWEEN_45 {
            get { return ResourceManager.GetString("ID_NUMBER_BETWEEN_45"); }
        }

        internal static string ID_NUMBER_GREATE_0 {
            get { return ResourceManager.GetString("ID_NUMBER_GREATE_0"); }
        }

        internal static string ID_NUMBER_BETWEEN_128 {
            get { return ResourceManager.GetString("ID_NUMBER_BETWEEN_128"); }
        }

        internal static string FullNames {
            get { return ResourceManager.GetString("FullNames"); }
        }

        internal static string ShortNames {
            get { return ResourceManager.GetString("ShortNames"); }
        }
    }
}
