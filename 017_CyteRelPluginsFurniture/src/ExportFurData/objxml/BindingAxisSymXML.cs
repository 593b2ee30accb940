/*
 * Exports an axis-symmetric binding as a BINDINGAXISSYM element. The constructor reduces the
 * binding's flag word to a small code, and writeBody writes the base binding fields followed by a
 * TYPE element holding that code's name. An unknown flag word throws while the object is being
 * built, so an object that exists always has a code that getTypeStr can name.
 */
using System;
using fo;
using fo.bnd;

namespace CyteRel.Plugins.Furniture.ExportFurData.objxml {
  public class BindingAxisSymXML:BindingXML {
    public int type;

    public BindingAxisSymXML(CommonBinding cb, int idx, int qty)
      : base(cb, idx) {
      this.type = getType(cb.type);
    }

    /// <summary>
    /// Checks the bits in a fixed order, so the first one set wins. For example, type 12 (4 and 8)
    /// returns 1, not 2. Only a plain value of exactly 1 maps to 8, and anything else throws.
    /// </summary>
    private int getType(int type) {
      if ((type & 4) > 0) {
        return 1;
      }
      if ((type & 8) > 0) {
        return 2;
      }
      if ((type & 16) > 0) {
        return 3;
      }
      if ((type & 32) > 0) {
        return 4;
      }
      if ((type & 64) > 0) {
        return 5;
      }
      if ((type & 128) > 0) {
        return 6;
      }
      if (type == 1) {
        return 8;
      }
      throw new ApplicationException("Unknown axis symmetry binding");
    }

    /// <summary>
    /// Turns the codes made by getType back into names, and throws for any other value.
    /// </summary>
    private string getTypeStr() {
      if (this.type == 1) {
        return "DOWEL";
      }
      if (this.type == 2) {
        return "WOODSCREW";
      }
      if (this.type == 3) {
        return "CORK";
      }
      if (this.type == 4) {
        return "CSUNKSCREW";
      }
      if (this.type == 5) {
        return "CYLSCREW";
      }
      if (this.type == 6) {
        return "SHOLDA";
      }
      if (this.type == 8) {
        return "SIMPLE_OLD";
      }
      throw new ApplicationException("Unknown axis symmetry binding");
    }
    public override void writeElement(string indent, SupportClass.DataStream stream) {
      this.writeBeginTag(indent, "BINDINGAXISSYM", stream, true);
      this.writeBody(indent, stream);
      this.writeEndTag(indent, "BINDINGAXISSYM", stream, true);
    }

    public override void writeBody(string indent, SupportClass.DataStream stream) {
      base.writeBody(indent, stream);
      String eIndent = indent + INDENTSTR;
      this.writeElement(eIndent, stream, "TYPE", getTypeStr());
    }
  }
}
