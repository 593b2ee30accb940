/*
 * Writes a block record table entry. After the common table fields it adds the layout handle under
 * group 340. It adds a BLKREFS list of group 331 handles when any were added. It adds a
 * DesignCenter extended data group unless the record was created as layout-attached.
 */
namespace drarebex.dxf.tables
{
	using drarebex.dxf.util;
	using static SupportClass;

	public class BlockRecord : TableObject
	{

		private static readonly Value102Gr BLKREFS_BEG = new Value102Gr(102, "{BLKREFS");
		private static readonly Value102Gr BLKREFS_END = new Value102Gr(102, "}");

		private static readonly Value1000_1009Gr XDATA_APP = new Value1000_1009Gr(1001, "ACAD");
		private static readonly Value1000_1009Gr XDATA_STR = new Value1000_1009Gr(1000, "DesignCenter Data");
		private static readonly Value1000_1009Gr XDATA_BEG = new Value1000_1009Gr(1002, "{");
		private static readonly Value1000_1009Gr XDATA_END = new Value1000_1009Gr(1002, "}");
		private bool m_layoutAttach;
		private System.Collections.ArrayList m_insID;

		private Value330_369Gr m_layoutID;

		private Value1060_1070Gr m_verNum;
		private Value1060_1070Gr m_insUnits;
		public BlockRecord(Table owner, string name) : base(owner, name)
		{
			m_layoutAttach = false;
			// A synchronized wrapper around the list of handles that addBlockID appends to.
			m_insID = System.Collections.ArrayList.Synchronized(new System.Collections.ArrayList(10));
			// The layout handle stays "0" until setLayoutID replaces it.
			m_layoutID = new Value330_369Gr(340, "0");
			m_verNum = new Value1060_1070Gr(1070, 1);
			m_insUnits = new Value1060_1070Gr(1070, 4);
		}

		public static BlockRecord craateLayoutAttached(Table owner, string name)
		{
			BlockRecord blocks = new BlockRecord(owner, name);
			blocks.m_layoutAttach = true;
			return blocks;
		}
		public virtual void setLayoutID(string val)
		{
			m_layoutID.setValue(val);
		}
		public virtual void addBlockID(string handle)
		{
			m_insID.Add(handle);
		}
		protected internal override void write(DataStream stream)
		{
			base.write(stream);
			m_layoutID.write(stream);

			if (m_insID.Count > 0)
			{
				BLKREFS_BEG.write(stream);
				// One group 331 value is reused, with its handle replaced for each entry, in
				// insertion order.
				Value330_369Gr v = new Value330_369Gr(331, "0");
				for (int i = 0; i < m_insID.Count; i++)
				{
					v.setValue((string) m_insID[i]);
					v.write(stream);
				}
				BLKREFS_END.write(stream);
			}
			// Records made by craateLayoutAttached skip the extended data: 1001 ACAD, the 1000
			// string, 1002 {, the two 1070 values and 1002 }.
			if (!m_layoutAttach)
			{
				XDATA_APP.write(stream);
				XDATA_STR.write(stream);
				XDATA_BEG.write(stream);
				m_verNum.write(stream);
				m_insUnits.write(stream);
				XDATA_END.write(stream);
			}
		}
	}
}
