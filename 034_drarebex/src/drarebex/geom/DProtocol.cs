using ContBase;

namespace drarebex.geom
{
	/// <summary>
	/// Tags of a stored contour path (ContPath.write and ContPath.read), in the path's block of
	/// IContConst_Fields: the start tag is the block base, the fields follow it, and the
	/// negated base ends the record, as with the arc's tags.
	/// </summary>
	public class DProtocol
	{
		public const int contourStart = IContConst_Fields.CONTPATH_TAG;
		public const int contourType = IContConst_Fields.CONTPATH_TAG_TYPE;
		public const int contourComplete = IContConst_Fields.CONTPATH_TAG_COMPLETE;
		public const int contourContents = IContConst_Fields.CONTPATH_TAG_ITEM_COUNT;
		public const int contourDirects = IContConst_Fields.CONTPATH_TAG_BEG_FIRST;
		public const int contourFinish = -IContConst_Fields.CONTPATH_TAG;
	}

	/// <summary>
	/// Kinds of contour paths (ContPath.ObjType), built from IContConst_Fields' flags.
	/// </summary>
	public enum ObjectType
	{
		/// <summary>A path.</summary>
		bCAD_CONTOUR_PATH_Type = IContConst_Fields.PATH,
		/// <summary>A piece of a path made by an offset, as for milling.</summary>
		bCAD_CONTOUR_PATH_Segment_Type = IContConst_Fields.PATH | IContConst_Fields.MILLING_CONT,
	}
}
