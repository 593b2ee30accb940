/*
 * Exports one arc of a contour. The constructor copies the centre, both axes, the angles, the
 * radii and the transform into child XML objects with fixed element names. It then folds two
 * boolean properties into a flag word and stores the perimeter in the base field. writeBody first
 * writes the base INDEX and PERIMETER, then the arc data.
 */
using System;
using ContBase;


namespace CyteRel.Plugins.Furniture.ExportFurData.objxml {
  public class ContItemArcXML:ContItemXML {
    public VertexXML c;
    public VertexXML x;
    public VertexXML y;
    public int type;
    public double angleStart;
    public double angleEnd;
    public double angleStep;
    public double rx;
    public double ry;
    public TformXML tf; 

    /// <summary>
    /// Bit flags: a full circle that is also complete gets type 1 | 2 = 3, while a partial
    /// non-circular arc gets 0.
    /// </summary>
    public const int circle = 1;
    public const int complete = 2;
    
    public ContItemArcXML(ContBase.Arc arc, int idx):
       base(idx) {
      c = new VertexXML(arc.Center);
      c.ElementName = "C";
      x = new VertexXML(arc.AxisX);
      x.ElementName = "X";
      y = new VertexXML(arc.AxisY);
      y.ElementName = "Y";
      angleStart = arc.StartAngle;
      angleEnd = arc.EndAngle;
      angleStep = arc.ArcStep;
      rx = arc.m_radA;
      ry = arc.m_radB;
      tf = new TformXML(arc.ArcTform);
      tf.ElementName = "TF";
      // isCircle sets the value to 1, and isComplete then ORs in 2 rather than replacing it, so
      // both flags can be kept.
      int t = 0;
      if (arc.isCircle) {
        t = circle;
      }
      if (arc.isComplete) {
        t |= complete;
      }
      type = t;
      // The perimeter lives in ContItemXML and is written by the base writeBody.
      perimeter = arc.getPerimeter();
    }

    public override void writeElement(string indent, SupportClass.DataStream stream) {
      this.writeBeginTag(indent, "CONTITEMARC", stream, true);
      this.writeBody(indent, stream);
      this.writeEndTag(indent, "CONTITEMARC", stream, true);
    }

    public override void writeBody(string indent, SupportClass.DataStream stream) {
      base.writeBody(indent, stream);
      String eIndent = indent + INDENTSTR;
      c.writeElement(eIndent, stream);
      x.writeElement(eIndent, stream);
      y.writeElement(eIndent, stream);
      // The radii and angles pass a precision argument of 7, while TYPE is written as a plain
      // integer.
      this.writeElement(eIndent, stream, "RX", rx, 7);
      this.writeElement(eIndent, stream, "RY", ry, 7);
      this.writeElement(eIndent, stream, "TYPE", type);
      this.writeElement(eIndent, stream, "ANGLESTART", angleStart, 7);
      this.writeElement(eIndent, stream, "ANGLEEND", angleEnd, 7);
      this.writeElement(eIndent, stream, "ANGLESTEP", angleStep, 7);
      tf.writeElement(eIndent, stream);
    }
  }
}
