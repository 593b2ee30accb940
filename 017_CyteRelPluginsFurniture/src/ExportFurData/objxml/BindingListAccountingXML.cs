/*
 * Wraps an array of accounting bindings as one list element that writes a QTY count followed by
 * each binding in order.
 */
using System;

namespace CyteRel.Plugins.Furniture.ExportFurData.objxml {
  public class BindingListAccountingXML:ElementXML {
    public int qty;
    public BindingAccountingXML[] binding;

    /// <summary>
    /// A null input gives qty 0 and a null array; writeBody then loops zero times, so the array is
    /// never touched. Otherwise the references are copied into a new array, so later changes to the
    /// caller's array have no effect here.
    /// </summary>
    public BindingListAccountingXML(BindingAccountingXML[] b) {
      if (b == null) {
        this.qty = 0;
        this.binding = null;
        return;
      }
      this.qty = b.Length;
      this.binding = new BindingAccountingXML[this.qty];
      for (int i = 0; i < this.qty; i++) {
        this.binding[i] = b[i];
      }
    }

    public override void writeElement(string indent, SupportClass.DataStream stream) {
      // Falls back to BINDINGLISTACCOUNTING when no element name has been assigned.
      string tag = string.IsNullOrEmpty(m_xmlName) ? "BINDINGLISTACCOUNTING" : m_xmlName;
      this.writeBeginTag(indent, tag, stream, true);
      this.writeBody(indent, stream);
      this.writeEndTag(indent, tag, stream, true);
    }

    public override void writeBody(string indent, SupportClass.DataStream stream) {
      String eIndent = indent + INDENTSTR;
      this.writeElement(eIndent, stream, "QTY", this.qty);
      for (int i = 0; i < this.qty; i++) {
        this.binding[i].writeElement(eIndent, stream);
      }
    }
  }
}
