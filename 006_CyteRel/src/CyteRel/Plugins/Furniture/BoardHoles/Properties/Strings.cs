namespace CyteRel.Plugins.Furniture.BoardHoles.Properties
{
    /// <summary>
    /// The holes editor's own texts (Strings.resx beside this file).
    /// </summary>
    internal class Strings
    {
        private static readonly global::System.Resources.ResourceManager resourceMan =
            new global::System.Resources.ResourceManager("CyteRel.Plugins.Furniture.BoardHoles.Properties.Strings", typeof(Strings).Assembly);

        /// <summary>Added to the material warnings before asking whether to go on.</summary>
        internal static string msgContinue { get { return resourceMan.GetString("msgContinue"); } }
        /// <summary>Tip of the switch when the source contours are deleted.</summary>
        internal static string ContourDelete { get { return resourceMan.GetString("ContourDelete"); } }
        /// <summary>Tip of the switch when the source contours are kept.</summary>
        internal static string ContourSave { get { return resourceMan.GetString("ContourSave"); } }
    }
}
