/*
 * Exports a core material as an XML element that adds edge, face and back appearance names and
 * optional sheet data to the base material output. The constructor fills these only when the
 * material has bank data. Otherwise the names stay empty and no sheet data is written.
 */
namespace CyteRel.Plugins.Furniture.ExportFurData.objxml
{
 using static SupportClass;


 /// <summary>
 /// Represents core material entity for xml export 
 /// </summary>
 public class MaterialCoreXML : MaterialBaseXML
 {
  #region public members
  public string appearanceEdge=string.Empty;
  public string appearanceFace=string.Empty;
  public string appearanceBack=string.Empty;
  public SheetPropertyXML _sheetData;

  #endregion

  #region ctor
  public MaterialCoreXML(fo.Material mat)
   : base(mat)
  {
   // The cast throws if mat is not a FurObjectMat.
   if(((fo.FurObjectMat)mat).HaveBankData)
   {
    this.appearanceEdge = string.Copy(((fo.FurObjectMat)mat).m_matProp.edge.Name);
    this.appearanceFace = string.Copy(((fo.FurObjectMat)mat).m_matProp.face.Name);
    this.appearanceBack = string.Copy(((fo.FurObjectMat)mat).m_matProp.back.Name);
    this._sheetData = new SheetPropertyXML(mat);
   }
   else
   {
    this.appearanceEdge = string.Empty;
    this.appearanceFace = string.Empty;
    this.appearanceBack = string.Empty;
   }
  }
  #endregion

  #region implements ElementXML members
  public override void writeElement(string indent, DataStream stream)
  {
   // Falls back to MATERIALCORE when no custom element name is set.
   string ename = string.IsNullOrEmpty(m_xmlName)?"MATERIALCORE":m_xmlName;
   writeBeginTag(indent, ename, stream,true);
   // Children are indented here, so writeBody writes at the indent it receives.
   this.writeBody(indent + INDENTSTR, stream);
   writeEndTag(indent, ename, stream,true);
  }
  public override void writeBody(string indent, DataStream stream)
  {
   base.writeBody(indent, stream);
   writeElement(indent, stream, "APPEARANCEEDGE", this.appearanceEdge);
   writeElement(indent, stream, "APPEARANCEFACE", this.appearanceFace);
   writeElement(indent, stream, "APPEARANCEBACK", this.appearanceBack);
   if(_sheetData != null)
    _sheetData.writeElement(indent, stream);
  }
  #endregion
 }
}
