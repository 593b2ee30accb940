namespace drarebex.dxf.tables
{
	
	using StandardColors = drarebex.dxf.commondata.StandardColors;
	using Value0_9Gr = drarebex.dxf.util.Value0_9Gr;
	using Value40_59Gr = drarebex.dxf.util.Value40_59Gr;
	using Value60_79Gr = drarebex.dxf.util.Value60_79Gr;
	
	using DataStream = SupportClass.DataStream;
	
	/// <summary>
	/// Line type table record. It has no dash elements, so the pattern length is 0 and the element
	/// count is 0.
	/// </summary>
	public class LType:TableObject
	{/// <summary> This class used for describes common parameters of line types. This class uses for holding data members {@link Value60_79Gr},
		/// {@link Value0_9Gr} classes.
		/// 
		/// </summary>
		
		
		private Value60_79Gr m_flag;
		private Value0_9Gr m_comment;
		private Value60_79Gr m_alignCode;
		private Value60_79Gr m_qtyElem;
		private Value40_59Gr m_pattLen;
		
		/// <summary> Constructor for {@link LType} class</summary>
		/// <param name="owner">holds the owner of this table (members of {@link StandardTables} are valid
		/// </param>
		/// <param name="name">holds the name of line type
		/// </param>
		/// <param name="comment">used as an comment for line type
		/// </param>
		private LType(Table owner, System.String name, System.String comment):base(owner, name)
		{
			m_flag = new Value60_79Gr(70, 0);
			m_comment = new Value0_9Gr(3, comment);
			// Alignment code 65 is written to group 72 for every line type built here.
			m_alignCode = new Value60_79Gr(72, 65);
			// Group 73 counts the pattern elements. No elements are written, so it must stay 0.
			m_qtyElem = new Value60_79Gr(73, 0);
			m_pattLen = new Value40_59Gr(40, 0);
		}
		
		
		/// <summary> Sets some common parameters to create the line type and returns the {@link LType} object.
		/// 
		/// </summary>
		/// <param name="owner">holds the owner of this table (members of {@link StandardTables} are valid
		/// 
		/// </param>
		/// <returns> returns {@link LType} object for byLayer line type.
		/// </returns>
		public static LType createByLayer(Table owner)
		{
			// Entities and styles refer to line types by name, so these names must match exactly.
			return new LType(owner, "ByLayer", "");
		}
		
		
		/// <summary> Sets some common parameters to create the line type and returns the {@link LType} object.
		/// 
		/// </summary>
		/// <param name="owner">holds the owner of this table (members of {@link StandardTables} are valid
		/// 
		/// </param>
		/// <returns> returns {@link LType} object for byBlock line type.
		/// </returns>
		public static LType createByBlock(Table owner)
		{
			return new LType(owner, "ByBlock", "");
		}
		
		
		/// <summary> Sets some common parameters to create the line type and returns the {@link LType} object.
		/// 
		/// </summary>
		/// <param name="owner">holds the owner of this table (members of {@link StandardTables} are valid
		/// 
		/// </param>
		/// <returns> returns {@link LType} object for solid line type.
		/// </returns>
		public static LType createContinuous(Table owner)
		{
			return new LType(owner, "Continuous", "Solid line");
		}
		
		
		/// <summary> Used for caching the content of line type (of instance of {@link LType} class) into {@link DataStream}
		/// 
		/// </summary>
		/// <param name="stream">is a {@link DataStream} to which line type's content is written
		/// 
		/// </param>
		protected internal override void  write(DataStream stream)
		{
			// Writes the table record fields first, then the line type fields in a fixed order.
			base.write(stream);
			m_flag.write(stream);
			m_comment.write(stream);
			m_alignCode.write(stream);
			m_qtyElem.write(stream);
			m_pattLen.write(stream);
		}
	}
}
