/*
 * Exports the sheet properties of a material or profile assortment: an optional rectangle, plus
 * density and a texture flag. Either constructor may leave every field at its default. DENSITY and
 * TEXTURED are still written in that case, as 0 and false.
 */
using System;
using fo;

namespace CyteRel.Plugins.Furniture.ExportFurData.objxml {
  public class SheetPropertyXML:ElementXML {

    public RectangleXML m_rectangle;
    public double m_density;
    public Boolean m_textured;

    /// <summary>
    /// Without m_matProp nothing is filled in, so only the default density 0 and textured false are
    /// written.
    /// </summary>
    public SheetPropertyXML(Material mat) {
      if (mat.m_matProp!=null) {
        this.m_rectangle = new RectangleXML(mat);
        this.m_density = mat.m_matProp.density;
        this.m_textured = mat.m_matProp.texture_enabled;
      }
    }

    /// <summary>
    /// When HaveBankData is false the same defaults apply; with bank data, textured is always true.
    /// </summary>
    public SheetPropertyXML(ProfileAssortment pa) {
      if (pa.HaveBankData) {
        fo.material.Assortment a =pa.Assortment;
        this.m_rectangle = new RectangleXML(a);
        this.m_density = a.Density;
        this.m_textured = true;
      }
    }

    public override void writeElement(string indent, SupportClass.DataStream stream) {
      string tag = string.IsNullOrEmpty(m_xmlName) ? "SHEETDATA" : m_xmlName;
      this.writeBeginTag(indent, tag, stream, true);
      // The child indent is added here rather than in writeBody, so writeBody uses the indent it
      // receives as is, unlike the other elements.
      this.writeBody(indent + INDENTSTR, stream);
      this.writeEndTag(indent, tag, stream, true);
    }

    public override void writeBody(string indent, SupportClass.DataStream stream) {
      if (m_rectangle != null) {
        this.m_rectangle.writeElement(indent, stream);
      }
      this.writeElement(indent, stream, "DENSITY", m_density);
      this.writeElement(indent, stream, "TEXTURED", m_textured);
    }
  }
}
