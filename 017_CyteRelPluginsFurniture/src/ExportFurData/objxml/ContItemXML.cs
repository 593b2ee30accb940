/*
 * Base for exported contour items. It holds the item's index and perimeter, and its factory picks
 * the arc or polyline subclass from the runtime type of the source item.
 */
using System;
using ContBase;

namespace CyteRel.Plugins.Furniture.ExportFurData.objxml {
  public class ContItemXML:ElementXML {
    public int index;
    public double perimeter;

    /// <summary>
    /// Arc is tested before PolyLine. Any other type, or a null item (for which both is tests are
    /// false), throws.
    /// </summary>
    public static ContItemXML create(ContBase.ContItem item, int idx) {
      if (item is ContBase.Arc) {
        return new ContItemArcXML((ContBase.Arc)item, idx);
      }
      if (item is ContBase.PolyLine) {
        return new ContItemPlineXML((ContBase.PolyLine)item, idx);
      }
      throw new ApplicationException("Unknown item type");
    }
    /// <summary>
    /// The constructor sets only the index; perimeter stays 0 unless a subclass assigns it.
    /// </summary>
    protected internal ContItemXML(int idx) {
      this.index = idx;
    }

    public override void writeElement(string indent, SupportClass.DataStream stream) {
      this.writeBeginTag(indent, "CONTITEM", stream, true);
      this.writeBody(indent, stream);
      this.writeEndTag(indent, "CONTITEM", stream, true);
    }

    public override void writeBody(String indent, SupportClass.DataStream stream) {
      String eIndent = indent + INDENTSTR;
      this.writeElement(eIndent, stream, "INDEX", index);
      // Unlike the arc fields, PERIMETER is written without a precision argument.
      this.writeElement(eIndent, stream, "PERIMETER", perimeter);
    }
  }
}
