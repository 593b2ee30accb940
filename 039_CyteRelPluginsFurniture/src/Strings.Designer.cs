namespace CyteRel.Plugins.Furniture
{
    /// <summary>
    ///   A strongly-typed resource class for the dialogs' texts (Strings.resx).
    /// </summary>
    internal class Strings
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                    resourceMan = new global::System.Resources.ResourceManager("CyteRel.Plugins.Furniture.Strings", typeof(Strings).Assembly);
                return resourceMan;
            }
        }

        internal static string Disassemble
        {
            get { return ResourceManager.GetString("Disassemble"); }
        }

        internal static string NotDisassemble
        {
            get { return ResourceManager.GetString("NotDisassemble"); }
        }

        internal static string ID_OPEN
        {
            get { return ResourceManager.GetString("ID_OPEN"); }
        }

        internal static string ID_NUMBER_BETWEEN_128
        {
            get { return ResourceManager.GetString("ID_NUMBER_BETWEEN_128"); }
        }

        internal static string ID_NUMBER_GREATE_0
        {
            get { return ResourceManager.GetString("ID_NUMBER_GREATE_0"); }
        }

        internal static string ID_NUMBER_BETWEEN_45
        {
            get { return ResourceManager.GetString("ID_NUMBER_BETWEEN_45"); }
        }

        internal static string ID_NAME
        {
            get { return ResourceManager.GetString("ID_NAME"); }
        }

        internal static string ID_CANCEL
        {
            get { return ResourceManager.GetString("ID_CANCEL"); }
        }

        internal static string ID_TEXT_STYLE
        {
            get { return ResourceManager.GetString("ID_TEXT_STYLE"); }
        }
    }
}
