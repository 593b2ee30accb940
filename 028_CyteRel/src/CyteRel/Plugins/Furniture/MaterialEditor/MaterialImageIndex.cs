namespace CyteRel.Plugins.Furniture.MaterialEditor
{
	/// <summary> Image indices used by the material tree.
	/// </summary>
	public class MaterialImageIndex
	{

		public const int CLOSE_FOLDER_IMAGE_IDX = 0;
		public const int OPEN_FOLDER_IMAGE_IDX = 1;
		public const int MATERIAL_IMAGE_IDX = 2;
		public const int FAV_NOT_EXIS_IMAGE_IDX = 3;


		public static bool valid(int val)
		{
			// The valid range 0 to 3 covers exactly the four image constants above.
			return (val >= 0 && val <= 3);
		}
	}
}
