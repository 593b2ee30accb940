/*
 * Abstract base for cross sections, tied to the "CrossBlock" database table and with no section
 * insertion GUIDs. Its constants are the type codes that subclasses switch on.
 */
namespace drarebex.sydevia.nonfood.objtypes.cross
{
	public abstract class CrossSection : Section
	{
		protected internal CrossSection()
		{}

		public override string DataBaseTableName
		{
			get {
				return "CrossBlock";
			}
		}

		protected internal CrossSection(int type) : base(type)
		{}

		public override ulong[] getSectionsInsGuid()
		{
			// Cross sections supply no insertion GUID list.
			return null;
		}

		/// <summary>
		/// Type codes run consecutively from 0x1 to 0x14 (1 to 20); Support throws on any value
		/// outside this set.
		/// </summary>
		public const int HALL_TREE_10_58 = 0x1;
		public const int HALL_TREE_10_55 = 0x2;
		public const int HALL_TREE_10_52 = 0x3;
		public const int HALL_TREE_10_57 = 0x4;
		public const int HALL_TREE_11_56 = 0x5;
		public const int HALL_TREE_11_56_58 = 0x6;
		public const int HALL_TREE_11_54_56 = 0x7;
		public const int HALL_TREE_11_54 = 0x8;
		public const int HALL_TREE_12_56 = 0x9;
		public const int HALL_TREE_12_58 = 0xa;
		public const int HALL_TREE_1_57 = 0xb;
		public const int HALL_TREE_2_56 = 0xc;
		public const int HALL_TREE_12_56_58 = 0xd;
		public const int HALL_TREE_2_54_56 = 0xe;
		public const int HALL_TREE_2_54_58 = 0xf;
		public const int HALL_TREE_2_54 = 0x10;
		public const int HALL_TREE_3_56 = 0x11;
		public const int HALL_TREE_3_58 = 0x12;
		public const int HALL_TREE_3_51_53 = 0x13;
		public const int HALL_TREE_4_58 = 0x14;
	}
}
