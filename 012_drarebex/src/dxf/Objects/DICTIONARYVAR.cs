namespace drarebex.dxf.Objects
{
	
	using DataStream = SupportClass.DataStream;
	using CommonProp = drarebex.dxf.commondata.CommonProp;
	using Value0_9Gr = drarebex.dxf.util.Value0_9Gr;
	using Value280_289Gr = drarebex.dxf.util.Value280_289Gr;
	using Value330_369Gr = drarebex.dxf.util.Value330_369Gr;
	using Value100Gr = drarebex.dxf.util.Value100Gr;
	
	/// <summary>
	/// Named dictionary variable. It writes a schema number of 0 on group 280, then the text value
	/// on group 1.
	/// </summary>
	public class DICTIONARYVAR:NamedObjectElem
	{
		/// <summary> This class implements a way for describing objects of type DICTIONARYVAR, that can be used in related objects type
		/// Dictionary.
		/// 
		/// </summary>
		private Value280_289Gr m_schemaNum;
		private Value0_9Gr m_value;
		
		/// <summary> Constructor for {@link DICTIONARYVAR} class.</summary>
		/// <param name="name">is a name of variable
		/// </param>
		/// <param name="value_Renamed">is a content of variable
		/// </param>
		/// <param name="parentHandle">is a hexadecimal number that contains the handle identifier of {@link DICTIONARYVAR}'s owner object
		/// in dictionary
		/// </param>
		public DICTIONARYVAR(System.String name, System.String value_Renamed, System.String parentHandle):base(0, name, "DictionaryVariables", "DICTIONARYVAR", parentHandle)
		{
			// The owner dictionary handle must be a hexadecimal string, or the Value330_369Gr
			// constructor throws.
			m_ownerDicHandleSoft = new Value330_369Gr(330, parentHandle);
			m_schemaNum = new Value280_289Gr(280, 0);
			// The value is a string of group 0 to 9, so every variable is stored as text even when
			// its content is a number.
			m_value = new Value0_9Gr(1, value_Renamed);
		}
		
		
		/// <summary> Used for caching the content of {@link DICTIONARYVAR} into {@link DataStream}
		/// 
		/// </summary>
		/// <param name="stream">is a {@link DataStream} to which variable's content is written
		/// 
		/// </param>
		public override void  write(DataStream stream)
		{
			base.write(stream);
			m_schemaNum.write(stream);
			m_value.write(stream);
		}
	}
}
