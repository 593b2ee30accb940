using System;
using fo.bnd;

namespace CyteRel.Plugins.Furniture.ExportFurData.objxml {
  /// <summary>
  /// A user binding (arbitrary binding) of the project for the XML export: the binding's data, its kind
  /// (BindingUserBndTypeXML) and, for the component files, the binding object and whether it was modified.
  /// </summary>
  public class BindingArbitraryXML:BindingXML {
    public new const string DefaultTag = "BINDINGARBITRARY";
    public UserBinding m_bnd;
    public bool modified;
    public int type;

    public BindingArbitraryXML(UserBinding bnd, int idx)
      : base(bnd.getCommonBinding(), idx) {
      this.m_xmlName = string.Empty;
      this.m_bnd = bnd;
      this.modified = bnd.Modified;
      if (bnd.GroupObject) {
        this.type = BindingUserBndTypeXML.GROUP;
      } else if (bnd.SolidObject) {
        this.type = BindingUserBndTypeXML.SOLID;
      } else if (bnd.AllowParentObject) {
        this.type = BindingUserBndTypeXML.ASSEMBLYALLOWPAR;
      } else {
        this.type = BindingUserBndTypeXML.ASSEMBLY;
      }
    }

    private string getTypeStr() {
      switch (type) {
        case BindingUserBndTypeXML.ASSEMBLY: return "ASSEMBLY";
        case BindingUserBndTypeXML.ASSEMBLYALLOWPAR: return "ASSEMBLYALLOWPAR";
        case BindingUserBndTypeXML.SOLID: return "SOLID";
        case BindingUserBndTypeXML.GROUP: return "GROUP";
      }
      throw new ApplicationException("Unknown user binding type");
    }

    /// <summary>
    /// Written under the name set (LABEL), else under the class's DefaultTag.
    /// </summary>
    public override void writeElement(string indent, SupportClass.DataStream stream) {
      string tag = string.IsNullOrEmpty(m_xmlName) ? getDefaultTag() : m_xmlName;
      this.writeBeginTag(indent, tag, stream, true);
      this.writeBody(indent, stream);
      this.writeEndTag(indent, tag, stream, true);
    }

    public override void writeBody(string indent, SupportClass.DataStream stream) {
      base.writeBody(indent, stream);
      this.writeElement(indent + INDENTSTR, stream, "TYPE", getTypeStr());
    }
  }
}
