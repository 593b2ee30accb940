/*
 * Common writer for the export XML objects: each tag and value is built as a string and sent
 * straight to the DataStream through writeStringCharsAnsi, with lines ending in CRLF. Subclasses
 * implement writeBody and often override writeElement to wrap it in a fixed tag. The base
 * writeElement instead uses the name set through ElementName and falls back to getDefaultTag. The
 * typed writeElement overloads produce one-line value elements and skip NaN or empty values.
 */
using System;
using System.Collections.Generic;
using drarebex.util;
using drarebex.sys;
using CyteRel.Works.Core;
using CyteRel.Plugins.Furniture.ExportData;
using DataStream = SupportClass.DataStream;

namespace CyteRel.Plugins.Furniture.ExportFurData.objxml
{
	public abstract class ElementXML: IWriteElementXML
	{
		
		public const string DefaultTag = "ITEM";
		
		protected internal const string NEWLINE = "\r\n";
		
		protected internal const string StringUndefined = "UNDEFINED";
		
		protected internal const string INDENTSTR = "  ";
		
		protected internal string  m_xmlName = string.Empty;

		private int dimensionTolerance = dim.DimensionConst.DimensionPrec;
		
		/// <summary>
		/// Emitted in insertion order on every tag opened by writeBeginTag; value elements never
		/// carry them.
		/// </summary>
		protected internal List<AttributeXML> attr;
		
		protected internal ElementXML()
		{
			m_xmlName = string.Empty;
			attr = new List<AttributeXML>();
		}
		
		public virtual void addAttribute(AttributeXML a)
		{
			attr.Add(a);
		}
		
		public virtual string getDefaultTag()
		{
			try
			{
				// Reads a public DefaultTag field from the runtime type; if the lookup or read
				// throws, the error is traced and the base DefaultTag, ITEM, is returned.
				return (string) this.GetType().GetField("DefaultTag", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public).GetValue("string");
			}
			catch (System.Exception e)
			{
				baseDir.traceErrorMessage("ElementXML:writeElement:", e);
				return DefaultTag;
			}
		}
		
		public virtual string ElementName
		{
			set
			{
				// Null or empty names are stored as string.Empty, which makes the base
				// writeElement fall back to getDefaultTag.
				this.m_xmlName = string.IsNullOrEmpty(value)? string.Empty: string.Copy(value);
			}
		}
		
		public virtual void  writeBeginTag(string indent, string tag, DataStream stream, bool jumpToNextLine)
		{
			string str = indent + this.createOpenTag(tag, true);
			if (jumpToNextLine)
			{
				str += NEWLINE;
			}
			stream.writeStringCharsAnsi(str);
		}
		
		public virtual void  writeNullObjectTag(string indent, string tag, DataStream stream)
		{
			stream.writeStringCharsAnsi(indent + '<' + tag + "/>" + NEWLINE);
		}
		
		public virtual void  writeEndTag(string indent, string tag, DataStream stream, bool jumpToNextLine)
		{
			string str = indent + this.createCloseTag(tag);
			if (jumpToNextLine)
			{
				str += NEWLINE;
			}
			stream.writeStringCharsAnsi(str);
		}
		
		
		protected internal virtual string createOpenTag(string name, bool withAttr)
		{
			// For example, name CNLB with one attribute a=1 gives <CNLB a="1">; attribute values
			// are inserted as they are.
			string retVal = "<" + name;
			
			if (withAttr)
			{
				foreach (AttributeXML a in attr)
				{
					retVal += " " + a.name + "=\"" + a.value_Renamed + "\"";
				}
				
			}
			
			retVal += ">";
			
			return retVal;
		}
		
		protected internal virtual string createCloseTag(string name)
		{
			return "</" + name + '>';
		}
		
		private void  writeStartValue(string indent, DataStream stream, string name)
		{
			// Value elements open without attributes or a newline, so the value and the close tag
			// follow on the same line.
			string str = indent + createOpenTag(name, false);
			stream.writeStringCharsAnsi(str);
		}
		
		private void writeEndValue(DataStream stream, string name)
		{
			// No indent here because the close tag follows the value on the same line, giving
			// indent plus <INDEX>3</INDEX> plus CRLF.
			string str = createCloseTag(name) + NEWLINE;
			stream.writeStringCharsAnsi(str);
		}
		
		private void  writeEndValue(string indent, DataStream stream, string name)
		{
			string str = indent + createCloseTag(name) + NEWLINE;
			stream.writeStringCharsAnsi(str);
		}
		
		protected internal virtual void  writeElement(string indent, DataStream stream, string name, bool val)
		{
			this.writeStartValue(indent, stream, name);
			stream.writeStringCharsAnsi(val?"true":"false");
			this.writeEndValue(stream, name);
		}
		
		protected internal virtual void  writeElement(string indent, DataStream stream, string name, int val)
		{
			this.writeStartValue(indent, stream, name);
			stream.writeStringCharsAnsi(val.ToString());
			this.writeEndValue(stream, name);
		}
		
		protected internal virtual void  writeElement(string indent, DataStream stream, string name, double val, int precission)
		{
			// NaN writes nothing at all, not even an empty element, so the element is optional for
			// readers.
			if (double.IsNaN(val))
			{
				return ;
			}
			
			this.writeStartValue(indent, stream, name);
			// Round.round gets the requested precision and '.' as the decimal separator.
			string str = Round.round(val, precission,'.', true);
			stream.writeStringCharsAnsi(str);
			this.writeEndValue(stream, name);
		}
		
		protected internal virtual void  writeElement(string indent, DataStream stream, string name, double val)
		{
			// Precision comes from ExportDataSettings.Default.ExportTolerance, so every double
			// written through this overload uses that one setting.
			writeElement(indent, stream, name, val, ExportDataSettings.Default.ExportTolerance);
		}
		
		protected internal virtual void writeElement(string indent, DataStream stream, string name, float value_Renamed)
		{
			if (float.IsNaN(value_Renamed))
			{
				return ;
			}
			
			this.writeStartValue(indent, stream, name);
			// Float values use the invariant culture's ToString, like doubles, so the decimal mark
			// is '.' whatever the locale.
			stream.writeStringCharsAnsi(value_Renamed.ToString(System.Globalization.CultureInfo.InvariantCulture));
			this.writeEndValue(stream, name);
		}
		
		protected internal virtual void writeElement(string indent, DataStream stream, string name, string val)
		{
			// Null or empty strings produce no element; any other text goes through
			// StringToXML.stringToXML before it is written.
			if (string.IsNullOrEmpty(val))
			{
				return;
			}
			this.writeStartValue(indent, stream, name);
			string str = StringToXML.stringToXML(val);
			stream.writeStringCharsAnsi(str);
			this.writeEndValue(stream, name);
		}
		
		public virtual void writeElement(string indent, DataStream stream)
		{
			string tag = DefaultTag;
			
			if (string.IsNullOrEmpty(m_xmlName))
			{
				tag = getDefaultTag();
			}
			else
			{
				tag = m_xmlName;
			}
			
			this.writeBeginTag(indent, tag, stream, true);
			// The body gets an indent one step deeper than the tags that enclose it.
			this.writeBody(indent + INDENTSTR, stream);
			this.writeEndTag(indent, tag, stream, true);
		}

		public abstract void writeBody(string param1, DataStream param2);
	}
}
