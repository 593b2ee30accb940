using System;
using fo;
using fo.material;

namespace CyteRel.Plugins.Furniture.ExportFurData.objxml {
  /// <summary>
  /// The sizes of a sheet material (length, width, thickness from the bank) or of a profile assortment
  /// (its length and the bounds of its section) for the XML export.
  /// </summary>
  public class RectangleXML:ElementXML {
    public const string DefaultTag = "RECTANGLE";
    public double m_length;
    public double m_width;
    public double m_thickness;

    public RectangleXML(Material mat) {
      this.m_length = mat.m_matProp._a;
      this.m_width = mat.m_matProp._b;
      this.m_thickness = mat.m_matProp._t;
    }

    public RectangleXML(Assortment a) {
      this.m_length = a.Len;
      double[] low = new double[3], high = new double[3];
      if (a.SectionContour != null && a.SectionContour.getContourBound(low, high)) {
        this.m_width = high[0] - low[0];
        this.m_thickness = high[1] - low[1];
      }
    }

    public override void writeBody(string indent, SupportClass.DataStream stream) {
      this.writeElement(indent, stream, "LENGTH", m_length);
      this.writeElement(indent, stream, "WIDTH", m_width);
      this.writeElement(indent, stream, "THICKNESS", m_thickness);
    }
  }
}
