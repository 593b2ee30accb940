/*
 * Exports a fastening-angle binding as a BINDINGFANGLE element. The constructor reads the
 * binding's flag word once to get a code, and writeBody adds that code's name as a TYPE element
 * after the base binding fields. A flag word that has neither of the two known bits throws during
 * construction.
 */
using System;
using fo;
using fo.bnd;

namespace CyteRel.Plugins.Furniture.ExportFurData.objxml {
  public class BindingFAngleXML:BindingXML {
    public int type;

    public BindingFAngleXML(CommonBinding cb, int idx) :
      base(cb, idx) {
      type = getType(cb.type);
    }

    /// <summary>
    /// Bit 2048 is tested first, so a word that has both 2048 and 1024 set counts as BUCKLE (code
    /// 2).
    /// </summary>
    private int getType(int type) {
      if ((type & 2048) > 0) {
        return 2;
      }
      if ((type & 1024) > 0) {
        return 1;
      }
      throw new ApplicationException("Unknown fastening angle type");
    }

    private string getTypeStr() {
      if (type == 2) {
        return "BUCKLE";
      }
      if (type == 1) {
        return "FASTENINGANGLE";
      }
      throw new ApplicationException("Unknown fastening angle type");
    }

    public override void writeElement(string indent, SupportClass.DataStream stream) {
      this.writeBeginTag(indent, "BINDINGFANGLE", stream, true);
      this.writeBody(indent, stream);
      this.writeEndTag(indent, "BINDINGFANGLE", stream, true);
    }

    public override void writeBody(string indent, SupportClass.DataStream stream) {
      base.writeBody(indent, stream);
      String eIndent = indent + INDENTSTR;
      this.writeElement(eIndent, stream, "TYPE", getTypeStr());
    }
  }
}
