/*
 * Captures a type 1 straight sawcut from a furniture object and writes it as an XML element. The
 * constructor copies the scalar fields and wraps the base, direction, start and end points as
 * named vertex children. swapLeftRight can then mirror the base point before writeElement emits
 * the children in a fixed order.
 */
namespace CyteRel.Plugins.Furniture.ExportFurData.objxml 
{
 using static SupportClass;
 
 /// <summary>
 /// Class represents straight sawcut (type1) entity for xml export
 /// </summary>
 public class StraightSawcut1XML:ElementXML
 {
  public int index;
  public int boardSide;
  public int snapPoint;
  public VertexXML basePoint;
  public VertexXML dir;
  public double len;
  public EdgeGeomFormXML geomForm;
  public VertexXML start;
  public VertexXML end;
  //custom properties
  public string name=string.Empty;
  
  #region ctor
  public StraightSawcut1XML(fo.StraightSawcut ss, int idx):base()
  {
   this.index = idx;
   this.name = ss.Name;
   this.boardSide = ss.BoardSide;
   this.snapPoint = ss.SnapPoint;
   this.basePoint = new VertexXML(ss.getBasePoint());
   this.basePoint.ElementName = "BASE";
   this.dir = new VertexXML(ss.getDirrection());
   this.dir.ElementName = "DIR";
   this.len = ss.SawcutLength;
   this.geomForm = new EdgeGeomFormXML(ss.GeomForm);
   
   start = new VertexXML(ss.getStartPoint());
   start.ElementName = "START";
   end = new VertexXML(ss.getEndPoint());
   end.ElementName = "END";
  }
  #endregion
  #region public mermbers
  public virtual void swapLeftRight(double width)
  {
   // Mirrors about the board width when the direction has no X part or has a Y part, within
   // tolerance; for width 600, a base X of 100 becomes 500. Only the base point moves.
   if(System.Math.Abs(this.dir.X) < fo.FurnitureObject.tolerance || System.Math.Abs(this.dir.Y) > fo.FurnitureObject.tolerance)
   {
    this.basePoint.X = width - this.basePoint.X;
   }
  }
  #endregion
  #region implements ElementXML members

  public override void writeElement(string indent, DataStream stream)
  {
   // Falls back to STRAIGHTSAWCUT_1 when no custom element name is set.
   string ename = string.IsNullOrEmpty(m_xmlName)?"STRAIGHTSAWCUT_1":m_xmlName;
   writeBeginTag(indent, ename, stream,true);
   this.writeBody(indent, stream);
   writeEndTag(indent, ename, stream,true);
  }
  public override void writeBody(string indent, DataStream stream)
  {
   // Unlike writeElement, writeBody adds the child indent itself, so callers pass the parent
   // indent.
   string tmpIndent=indent+INDENTSTR;
   writeElement(tmpIndent, stream, "INDEX", this.index);
   writeElement(tmpIndent, stream, "NAME", this.name);
   writeElement(tmpIndent, stream, "BOARDSIDE", BoardSideEnumXML.getTypeString(this.boardSide));
   writeElement(tmpIndent, stream, "SNAPPOINT", SawcutSnapEnumXML.getTypeString(this.snapPoint));
   basePoint.writeElement(tmpIndent, stream);
   dir.writeElement(tmpIndent, stream);
   writeElement(tmpIndent, stream, "LEN", this.len);
   geomForm.writeElement(tmpIndent, stream);
   start.writeElement(tmpIndent, stream);
   end.writeElement(tmpIndent, stream);
  }
  #endregion
 }
}
