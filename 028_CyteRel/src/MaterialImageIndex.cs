/// <summary>
/// Names four consecutive image positions, 0 through 3, and checks whether an integer falls within
/// that range.
/// </summary>
public class MaterialImageIndex
{
	public const int CLOSE_FOLDER_IMAGE_IDX=0;
	public const int OPEN_FOLDER_IMAGE_IDX=1;
	public const int MATERIAL_IMAGE_IDX=2;
	public const int FAV_NOT_EXIS_IMAGE_IDX=3;
	
	public static bool valid(int val)
	{
		return val >= 0 && val <= FAV_NOT_EXIS_IMAGE_IDX ;
	}
}
