/*
 * Helpers that write one named attribute at a time through an XmlWriter, each opening the
 * attribute, writing the value and closing it. Booleans, integers, doubles and strings each get
 * their own formatting, and a caller must have an element open for the attribute to attach to.
 */
using System;
using System.Xml;
using CyteRel.Works.Core;

namespace CyteRel.Plugins.Furniture.ExportData.ExportFurData.bcutexport {
  public class Writer {
    /// <summary>
    /// bool.ToString gives "True" or "False", so lowering it yields the XML-style "true" or
    /// "false".
    /// </summary>
    public static void WriteBool(XmlWriter writer, string str, bool val) {
      writer.WriteStartAttribute(str);
      writer.WriteValue(val.ToString().ToLower());
      writer.WriteEndAttribute();
    }

    public static void WriteInt(XmlWriter writer, string str, int val) {
      writer.WriteStartAttribute(str);
      writer.WriteValue(val);
      writer.WriteEndAttribute();
    }

    public static void WriteDouble(XmlWriter writer, string str, double val) {
      writer.WriteStartAttribute(str);
      writer.WriteValue(val);
      writer.WriteEndAttribute();
    }

    /// <summary>
    /// The double is turned into text by drarebex.util.Round.round with a '.' separator, so the
    /// written digits follow precission rather than XmlWriter's own double formatting.
    /// </summary>
    public static void WriteDouble(XmlWriter writer, string str, double val, int precission) {
      writer.WriteStartAttribute(str);
      string stringVal = drarebex.util.Round.round(val, precission, '.', true);
      writer.WriteValue(stringVal);
      writer.WriteEndAttribute();
    }

    public static void WriteString(XmlWriter writer, string name, string val) {
      writer.WriteStartAttribute(name);
      // The value passes through StringToXML.stringToXML before XmlWriter escapes it again on
      // write.
      string xmlStr = StringToXML.stringToXML(val);
      writer.WriteValue(xmlStr);
      writer.WriteEndAttribute();
    }

    /// <summary>
    /// Nothing is written between start and end, so the attribute named by tag comes out with an
    /// empty value.
    /// </summary>
    public static void WriteEmptyTag(XmlWriter writer, string tag) {
      writer.WriteStartAttribute(tag);
      writer.WriteEndAttribute();
    }
  }
}
