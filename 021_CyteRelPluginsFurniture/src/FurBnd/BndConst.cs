/*
 * Supplies the display strings and integer indices used for binding tree nodes. Each part string
 * from foStrings is paired with the index constant that has the same number, and folder and root
 * nodes share index values.
 */
using System.Resources;
using CyteRel.Plugins.Furniture.Operation;
using Controls;

namespace CyteRel.Plugins.Furniture.FurBnd
{
	public class BndConst
	{
		public BndConst()
		{
		}

		/// <summary>
		/// These values are read once from foStrings when the type initializes, so they are
		/// readonly rather than const.
		/// </summary>
		public static readonly string STR_STANDART_BND	= foStrings.ID_BND_ROOT;
		public static readonly string STR_ARBITRARY		= foStrings.ID_USER_BINDING;
		public static readonly string STR_COMPONENTRY	= foStrings.ID_PARTNAME_FURN;
		public static readonly string STR_FAST_ANG		= foStrings.ID_PARTNAME_0;
		public static readonly string STR_BUCKLE		= foStrings.ID_PARTNAME_1;
		public static readonly string STR_CS_SCREW		= foStrings.ID_PARTNAME_2;
		public static readonly string STR_CYL_SCREW		= foStrings.ID_PARTNAME_3;
		public static readonly string STR_WOOD_SCREW	= foStrings.ID_PARTNAME_4;
		public static readonly string STR_CORK			= foStrings.ID_PARTNAME_5;
		public static readonly string STR_SHELF_HOLDER	= foStrings.ID_PARTNAME_6;
		public static readonly string STR_DOWEL			= foStrings.ID_PARTNAME_7;
		public static readonly string STR_HOLE			= foStrings.ID_PARTNAME_8;

		/// <summary>
		/// Folder and root nodes use the same values, 9 and 10, which come right after the last
		/// part index 8. Both node kinds therefore share one closed entry and one open entry.
		/// </summary>
		public const int IDX_CLOSE_FOLDER	= 9;
		public const int IDX_OPEN_FOLDER	= 10;

		public const int IDX_CLOSE_ROOT		= 9;
		public const int IDX_OPEN_ROOT		= 10;

		public const int IDX_FAST_ANG		= 0;
		public const int IDX_BUCKLE			= 1;
		public const int IDX_CS_SCREW		= 2;
		public const int IDX_CYL_SCREW		= 3;
		public const int IDX_WOOD_SCREW		= 4;
		public const int IDX_CORK			= 5;
		public const int IDX_SHELF_HOLDER	= 6;
		public const int IDX_DOWEL			= 7;
		public const int IDX_ELEM			= 8;
	}
}
