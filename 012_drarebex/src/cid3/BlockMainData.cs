/*
 * Builds the MAINDATA block from six numeric properties: the sizes LX, LY and LZ, and the origin
 * OX, OY and OZ. The setters fill these in, and the inherited block writer emits them.
 */
namespace drarebex.cid3
{
	using static SupportClass;

	public class BlockMainData : BlockElement
	{
		protected internal PropertyDouble LX;
		protected internal PropertyDouble LY;
		protected internal PropertyDouble LZ;
		protected internal PropertyDouble OX;
		protected internal PropertyDouble OY;
		protected internal PropertyDouble OZ;

		public BlockMainData() : base("MAINDATA", null)
		{
			LX = new PropertyDouble("LX");
			LY = new PropertyDouble("LY");
			LZ = new PropertyDouble("LZ");
			OX = new PropertyDouble("OX");
			OY = new PropertyDouble("OY");
			OZ = new PropertyDouble("OZ");
			// The insertion order here is the order in which the inherited writeBody emits the six
			// lines.
			System.Collections.ArrayList list = (System.Collections.ArrayList) m_value;
			list.Add(LX);
			list.Add(LY);
			list.Add(LZ);
			list.Add(OX);
			list.Add(OY);
			list.Add(OZ);
		}
		/// <summary>
		/// Only the sizes and the comment are set here; the origin values stay as constructed until
		/// setOrigin is called.
		/// </summary>
		public BlockMainData(double length, double height, double thikness, string comment) : this()
		{
			setSizes(length, height, thikness);
			Comment = comment;
		}
		public virtual void setSizes(double x, double y, double z)
		{
			LX.setValue(x);
			LY.setValue(y);
			LZ.setValue(z);
		}
		public virtual void setOrigin(double ox, double oy, double oz)
		{
			OX.setValue(ox);
			OY.setValue(oy);
			OZ.setValue(oz);
		}
	}
}
