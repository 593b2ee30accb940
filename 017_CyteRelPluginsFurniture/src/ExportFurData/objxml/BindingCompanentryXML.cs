/*
 * Exports a componentry user binding, adding an optional ExportFileNameXML element after the body
 * written by the arbitrary-binding base.
 */
using System;
using fo.bnd;

namespace CyteRel.Plugins.Furniture.ExportFurData.objxml {
  public class BindingCompanentryXML:BindingArbitraryXML {
    public new const string DefaultTag = "BINDINGCOMPANENTRY";
    public string exportFileNameXML;

    public BindingCompanentryXML(UserBinding bnd, int idx)
      : base(bnd, idx) {
        this.exportFileNameXML = string.Empty;
    }

    public override void writeBody(string indent, SupportClass.DataStream stream) {
      base.writeBody(indent, stream);
      // The constructor leaves this empty, so the element appears only after a caller assigns a
      // non-empty name.
      if ((this.exportFileNameXML != null) && ! string.Equals(this.exportFileNameXML, string.Empty)) {
        this.writeElement(indent, stream, "ExportFileNameXML", this.exportFileNameXML);
      }
    }
  }
}
