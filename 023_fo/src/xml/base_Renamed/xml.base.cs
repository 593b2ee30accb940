/*
 * Extends FullName with optional Code, ShortName, Comment and Code1C child elements and a Guid.
 * Each setter replaces its field with a new SimpleType and registers it through addElement at a
 * fixed index from 3 to 6. The constructors that take a code call setCode, while the parameterless
 * one leaves code null.
 */
using System;
using drarebex.xml;

namespace xml.base_Renamed
{
	/// <summary> Метка объекта спецификации, состоящая из имени и кода.
	/// </summary>
	public class CommonLabelType:drarebex.xml.FullName
	{
		public drarebex.xml.SimpleType code;
		public drarebex.xml.SimpleType shortName;
		public drarebex.xml.SimpleType comment;
		public drarebex.xml.SimpleType code1C;
		/// <summary>
		/// This stays Guid.Empty unless it is assigned directly or taken from a source object by
		/// the copy constructor.
		/// </summary>
		public System.Guid UnicID = System.Guid.Empty;
		
		public CommonLabelType():base()
		{
		}
		
		public CommonLabelType(System.String tag_name, drarebex.xml.PathList path, System.String name, System.String code) : base(tag_name, path, name)
		{
			setCode(code);
		}
		
		public CommonLabelType(System.String tag_name, System.String[] path, System.String name, System.String code) : base(tag_name, path, name)
		{
			setCode(code);
		}
		
		public CommonLabelType(System.String tag_name, System.String fileName, System.String code) : base(tag_name, fileName)
		{
			setCode(code);
		}
		
		/// <summary>
		/// The copy takes the four element fields and UnicID from src but does not call addElement
		/// here.
		/// </summary>
		public CommonLabelType(CommonLabelType src) : base(src)
		{
			this.code = src.code;
			this.shortName = src.shortName;
			this.comment = src.comment;
			this.code1C = src.code1C;
			this.UnicID = src.UnicID;
		}
		
		private void setCode(System.String code)
		{
			this.code = new drarebex.xml.SimpleType("Code", code);
			this.addElement(this.code, 3);
		}
		
		public virtual void  setShortName(System.String shortName)
		{
			this.shortName = new drarebex.xml.SimpleType("ShortName", shortName);
			this.addElement(this.shortName, 4);
		}
		
		public virtual void  setComment(System.String comment)
		{
			this.comment = new drarebex.xml.SimpleType("Comment", comment);
			this.addElement(this.comment, 5);
		}
		
		public virtual void  setCode1C(System.String code1C)
		{
			this.code1C = new drarebex.xml.SimpleType("Code1C", code1C);
			this.addElement(this.code1C, 6);
		}
	}
}
