/*
 * Distinct bit flags, combined in masks tested by CutItem.isThisVisibleType.
 */
namespace CyteRel.Plugins.Furniture.ProfileCutting
{
	public class ObjVisType
	{
		public const int TYPE_ALL = 1;
		public const int TYPE_VISIBLE = 2;
		public const int TYPE_SELECTED = 4;
	}
}
