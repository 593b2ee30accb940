using System;
using System.Globalization;
using DataStream = SupportClass.DataStream;

namespace drarebex.xml
{
	/// <summary>
	/// Base of the elements of the program's XML exports. An element writes itself as indented
	/// text in the ANSI code page that the XML declaration names (Const.xmlEncoding): an opening tag,
	/// its body and a closing tag, or one empty-object tag when it has nothing to hold. An element
	/// given an object id (as list items get one) carries it as the objID attribute.
	/// </summary>
	public abstract class ElementXML : IObjectID
	{
		/// <summary>
		/// The culture names are compared in.
		/// </summary>
		public static CultureInfo locale = CultureInfo.CurrentCulture;

		private static int lastObjID = Const.objIDNotDefined;

		protected internal string m_xmlTag;
		protected internal string m_comment;
		protected internal int m_objID = Const.objIDNotDefined;

		protected ElementXML()
		{
		}

		/// <summary>
		/// Takes the tag and the comment; the copy has no object id of its own yet.
		/// </summary>
		protected ElementXML(ElementXML src)
		{
			m_xmlTag = src.m_xmlTag;
			m_comment = src.m_comment;
		}

		public virtual string getTag()
		{
			return m_xmlTag;
		}

		public virtual void setTag(string tag)
		{
			m_xmlTag = tag;
		}

		public virtual void setComment(string comment)
		{
			m_comment = comment;
		}

		/// <summary>
		/// Gives the element the next free object id.
		/// </summary>
		public virtual void addObjID()
		{
			m_objID = ++lastObjID;
		}

		public virtual int getObjID()
		{
			return m_objID;
		}

		/// <summary>
		/// 0 when co is this same element; other content is not alike.
		/// </summary>
		public virtual int compareContent(IObjectID co)
		{
			return ReferenceEquals(this, co) ? 0 : 1;
		}

		public abstract void writeBody(string indent, DataStream stream);

		public abstract void writeElement(string indent, DataStream stream);

		private string attributes()
		{
			return m_objID == Const.objIDNotDefined ? string.Empty : " " + Const.objID_Name + "=\"" + m_objID + "\"";
		}

		public virtual void writeBeginTag(string indent, string tag, DataStream stream)
		{
			stream.writeStringCharsAnsi(indent + "<" + tag + attributes() + ">");
		}

		public virtual void writeEndTag(string indent, string tag, DataStream stream)
		{
			stream.writeStringCharsAnsi(indent + "</" + tag + ">");
		}

		/// <summary>
		/// The empty-object tag, "&lt;tag/&gt;"; withID adds the object id when there is one.
		/// </summary>
		public virtual void writeNullObjectTag(string indent, string tag, DataStream stream, bool withID)
		{
			stream.writeStringCharsAnsi(indent + "<" + tag + (withID ? attributes() : string.Empty) + Const.CloseTagLine);
		}

		public static void writeLn(DataStream stream)
		{
			stream.writeStringCharsAnsi("\r\n");
		}

		public static void writeComment(string comment, DataStream stream)
		{
			stream.writeStringCharsAnsi(Const.CommentOpen + comment + Const.CommentClose);
		}
	}
}
