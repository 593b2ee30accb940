/*
 * Exports one board edge. The constructor captures the index, the template's GUID, the name and
 * the material, and then picks exactly one shape form. If the edge has no original contour,
 * parametric PARAM data built from the edge and its template is used; otherwise the CONTOUR copied
 * from that contour is used. writeBody emits the fields in a fixed order, writing whichever shape
 * form was chosen. MATERIAL is written only when the edge has one.
 */
using System;

using fo.Edges;

namespace CyteRel.Plugins.Furniture.ExportFurData.objxml {
  public class EdgeXML:ElementXML {
    public int index;
    public String name = String.Empty;
    public Guid GUID;
    public EdgeParamListXML param;
    public ContourXML contour;
    public MaterialOuterXML material;
    public double textureAng;
    public int materialType;
    public Boolean rotate;

    /// <summary>
    /// The GUID comes from the template, not the edge, so edges made from one template share it.
    /// </summary>
    public EdgeXML(fo.Edge edge, IEdge template, int idx) {
      this.index = idx;
      this.GUID = template.EdgeID;
      this.name = getEdgeName(edge);
      // param and contour are set so that exactly one is non-null, and writeBody relies on that
      // when it tests contour alone.
      if (edge.OriginalContour==null) {
        this.contour = null;
        this.param = new EdgeParamListXML(edge, template);
        this.param.ElementName = "PARAM";
      }
      else {
        this.param = null;
        this.contour = new ContourXML(edge.OriginalContour);
        this.contour.ElementName = "CONTOUR";
      }
      this.material = getMaterial(edge);
      this.textureAng = edge.textureAngle;
      // The raw material_type is converted to a code here, and turned into its text form only at
      // write time.
      this.materialType = UtilsXML.getMaterialType(edge.material_type);
      this.rotate = edge.rotate;
    }

    /// <summary>
    /// Returns a copy of a non-empty name, and String.Empty for null or empty, so NAME is never
    /// written as null.
    /// </summary>
    private String getEdgeName(fo.Edge edge) {
      if (!string.IsNullOrEmpty(edge.name)) {
        return String.Copy(edge.name);
      }
      return String.Empty;
    }

    /// <summary>
    /// An edge without a material gives null, and writeBody then skips the MATERIAL element.
    /// </summary>
    private MaterialOuterXML getMaterial(fo.Edge edge) {
      if (edge._material == null) {
        return null;
      }
      MaterialOuterXML mox = new MaterialOuterXML(edge._material);
      mox.ElementName = "MATERIAL";
      return mox;
    }
    public override void writeElement(string indent, SupportClass.DataStream stream) {
      string tag = String.IsNullOrEmpty(m_xmlName) ? "EDGE" : m_xmlName;
      this.writeBeginTag(indent, tag, stream, true);
      this.writeBody(indent, stream);
      this.writeEndTag(indent, tag, stream, true);
    }

    public override void writeBody(string indent, SupportClass.DataStream stream) {
      String eIndent = indent + INDENTSTR;
      this.writeElement(eIndent, stream, "INDEX", index);
      // Guid.ToString gives 32 hex digits in hyphenated groups. These are upper-cased and wrapped
      // in braces, for example {0A1B2C3D-...}.
      this.writeElement(eIndent, stream, "GUID", "{" + GUID.ToString().ToUpper() + "}");
      this.writeElement(eIndent, stream, "NAME", name);
      if (contour==null) {
        this.param.writeElement(eIndent, stream);
      }
      else {
        this.contour.writeElement(eIndent, stream);
      }
      if (material!=null) {
        this.material.writeElement(eIndent, stream);
      }
      this.writeElement(eIndent, stream, "TEXTUREANG", textureAng, 7);
      this.writeElement(eIndent, stream, "MATERIALTYPE", UtilsXML.getMaterialTypeStr(materialType));
      this.writeElement(eIndent, stream, "ROTATE", rotate);
    }
  }
}
