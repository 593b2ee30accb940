namespace drarebex.dxf.header
{
	
	using DataStream = SupportClass.DataStream;
	using Value40_59Gr = drarebex.dxf.util.Value40_59Gr;
	using Value110_119Gr = drarebex.dxf.util.Value110_119Gr;
	using Value120_129Gr = drarebex.dxf.util.Value120_129Gr;
	using Value130_139Gr = drarebex.dxf.util.Value130_139Gr;
	using Value140_149Gr = drarebex.dxf.util.Value140_149Gr;
	using Value210_239Gr = drarebex.dxf.util.Value210_239Gr;
	using Value1010_1059Gr = drarebex.dxf.util.Value1010_1059Gr;
	using ValueGrDoubleInterval = drarebex.dxf.util.ValueGrDoubleInterval;
	
	/// <summary>
	/// Header variable holding a double. The concrete value class is chosen from the group code.
	/// </summary>
	public class DoubleElem:HEADER_ELEM
	{
		private ValueGrDoubleInterval m_val;
		
		/// <summary> Constructor for {@link DoubleElem} class</summary>
		/// <param name="name">is a string containing name of element
		/// </param>
		/// <param name="grCode">is a code of group of constants, needed for calculating valid interval, where the value
		/// is placed
		/// </param>
		/// <param name="val">is a double value of this element</param>
		public DoubleElem(System.String name, int grCode, double val):base(name)
		{
			
			// Each range class is tried in turn and throws when the code falls outside its range.
			// The first class that accepts the code is kept.
			try
			{
				m_val = new Value40_59Gr(grCode, val);
				return ;
			}
			catch (System.Exception)
			{
			}
			try
			{
				m_val = new Value110_119Gr(grCode, val);
				return ;
			}
			catch (System.Exception)
			{
			}
			try
			{
				m_val = new Value120_129Gr(grCode, val);
				return ;
			}
			catch (System.Exception)
			{
			}
			try
			{
				m_val = new Value130_139Gr(grCode, val);
				return ;
			}
			catch (System.Exception)
			{
			}
			try
			{
				m_val = new Value140_149Gr(grCode, val);
				return ;
			}
			catch (System.Exception)
			{
			}
			try
			{
				m_val = new Value210_239Gr(grCode, val);
				return ;
			}
			catch (System.Exception)
			{
			}
			
			// This is the last range. If it also rejects the code, the constructor fails with "Bad
			// group code" and m_val is never left unset.
			try
			{
				m_val = new Value1010_1059Gr(grCode, val);
				return ;
			}
			catch (System.Exception)
			{
				throw new System.SystemException("Bad group code");
			}
		}
		
		/// <summary> Method for getting element's content</summary>
		/// <returns> returns double content of element
		/// </returns>
		public virtual double getValue()
		{
			return m_val.Value;
		}
		
		/// <summary> Method for setting element's content</summary>
		/// <param name="val">is double that is a new content of element
		/// </param>
		public virtual void  setValue(double val)
		{
			m_val.Value = val;
		}
		
		
		/// <summary> Method for caching the element's content into {@link DataStream} class instance</summary>
		/// <param name="stream">is an instance of {@link DataStream} class, that caches the content of objects of this class
		/// </param>
		public override void  write(DataStream stream)
		{
			base.write(stream);
			m_val.write(stream);
		}
	}
}
