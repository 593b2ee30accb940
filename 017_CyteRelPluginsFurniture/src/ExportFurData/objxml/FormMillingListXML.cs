/*
 * Exports a chain of form millings as a list element, writing QTY and then each milling in chain
 * order.
 */
using System;
using System.Collections.Generic;


namespace CyteRel.Plugins.Furniture.ExportFurData.objxml {
  public class FormMillingListXML:ElementXML {

    public int qty;
    public FormMillingXML[] fm;

    /// <summary>
    /// Follows Next from the first node and numbers the millings from 1, so a chain of three gets
    /// indices 1, 2 and 3. A null head leaves qty 0 and fm null, which the zero-count loop in
    /// writeBody never touches. ElementName is set to MILLING whatever the input.
    /// </summary>
    public FormMillingListXML(fo.FormMilling arr) {
      if (arr != null) {
        int fmIdx = 1;
        List<FormMillingXML> l = new List<FormMillingXML>();
        fo.FormMilling fmt = arr;
        while (fmt != null) {
          l.Add(new FormMillingXML(fmt, fmIdx));
          fmt = fmt.Next;
          fmIdx++;
        }
        qty = l.Count;
        fm = l.ToArray();
      }
      ElementName = "MILLING";
    }

    public override void writeElement(string indent, SupportClass.DataStream stream) {
      string tag = string.IsNullOrEmpty(m_xmlName) ? "FORMMILLINGLIST" : m_xmlName;
      this.writeBeginTag(indent, tag, stream, true);
      this.writeBody(indent, stream);
      this.writeEndTag(indent, tag, stream, true);
    }

    public override void writeBody(string indent, SupportClass.DataStream stream) {
      String eIndent = indent + INDENTSTR;
      this.writeElement(eIndent, stream, "QTY", qty);
      for (int i = 0; i < qty; i++) {
        fm[i].writeElement(eIndent, stream);
      }
    }
  }
}
