namespace CyteRel.Plugins.Furniture.Properties
{
	/// <summary>
	/// The material editor's own texts (the generated resource class was not in the tree; the texts are in
	/// Strings.resx beside it).
	/// </summary>
	internal class Strings
	{
		private static global::System.Resources.ResourceManager resourceMan;

		internal static global::System.Resources.ResourceManager ResourceManager
		{
			get
			{
				if (resourceMan == null)
					resourceMan = new global::System.Resources.ResourceManager("CyteRel.Plugins.Furniture.Properties.Strings", typeof(Strings).Assembly);
				return resourceMan;
			}
		}

		internal static string IDS_DISASSEMBLY { get { return ResourceManager.GetString("IDS_DISASSEMBLY"); } }
		internal static string IDS_Info { get { return ResourceManager.GetString("IDS_Info"); } }
		internal static string IDS_NoMaterials { get { return ResourceManager.GetString("IDS_NoMaterials"); } }
		internal static string IDS_NoOperations { get { return ResourceManager.GetString("IDS_NoOperations"); } }
	}
}
