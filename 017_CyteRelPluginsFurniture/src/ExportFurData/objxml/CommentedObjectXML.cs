/*
 * Base export wrapper for an fo.CommentedObject. It writes the object's name, code, optional
 * comment and quantity inside an OBJECT element unless a subclass writes its own tag.
 */
using System;

namespace CyteRel.Plugins.Furniture.ExportFurData.objxml
{
	public class CommentedObjectXML : ElementXML
	{
		private fo.CommentedObject m_sourceObject = null;
		
		/// <summary>
		/// name, code and Comment return an empty string when there is no source object, but qty
		/// reads the source directly and so needs one.
		/// </summary>
		public string name
		{
			get
			{
				if (this.m_sourceObject != null)
				{
					return this.m_sourceObject.Name;
				}
				return string.Empty;
			}
		}
		public string code
		{
			get
			{
				if (this.m_sourceObject != null)
				{
					return this.m_sourceObject.Code;
				}
				return string.Empty;
			}
		}
		public string Comment
		{
			get
			{
				if (this.m_sourceObject != null)
				{
					return this.m_sourceObject.Comment;
				}
				return string.Empty;
			}
		}
		public int qty
		{
			get
			{
				return this.m_sourceObject.Qty;
			}
		}
		
		internal fo.CommentedObject SourceObject
		{
			get
			{
				return this.m_sourceObject;
			}
			set
			{
				this.m_sourceObject = value;
			}
		}
		protected internal CommentedObjectXML(fo.CommentedObject b) 
		{
			this.m_xmlName = @"OBJECT";
			this.m_sourceObject = b;
		}
		
		public override void  writeElement(System.String indent, SupportClass.DataStream stream)
		{
			// An element name that has been emptied is reset to OBJECT before the tags are
			// written.
			if (m_xmlName.Equals(""))
			{
				m_xmlName = @"OBJECT";
			}
			writeBeginTag(indent, m_xmlName, stream, true);
			writeBody(indent, stream);
			writeEndTag(indent, m_xmlName, stream, true);
		}
		
		public override void  writeBody(System.String indent, SupportClass.DataStream stream)
		{
			System.String indObj = indent + INDENTSTR;
			writeElement(indObj, stream, "NAME", this.name);
			writeElement(indObj, stream, "CODE", this.code);
			// COMMENT is left out when it is null or empty, while NAME and CODE are always
			// written, even as empty strings.
			System.String com = this.Comment;
			if (!string.IsNullOrEmpty(com))
			{
				writeElement(indObj, stream, "COMMENT", com);
			}
			writeElement(indObj, stream, "QTY", this.qty);
		}
	}
}
