/*
 * Writes an edge covering schema for the bcut export as one tagged element. It holds a begin tag,
 * a name child, then each ExportEdge of the given list in list order, then the end tag. The list
 * is held by reference, so later changes to it show up in the output.
 */
namespace CyteRel.Plugins.Furniture.ExportFurData.bcutexport
{
 using System.Collections.Generic;
 using static SupportClass;
 using objxml = ExportFurData.objxml;

 /// <summary>
 /// Represents entity for export edge schema to bcut.
 /// </summary>
 public class EdgeSchema:objxml.ElementXML
 {
  
   private const string EDGSCHTAG = "edge-covering-schema";

  private List<ExportEdge> _list;
  private string _name=string.Empty;

  
  public EdgeSchema(string name, List<ExportEdge> list):base()
  {
   _name = name;
   _list = list;
  }
  #region implements ElementXML members

  public override void writeElement(string indent, DataStream stream)
  {
   writeBeginTag(indent, EDGSCHTAG, stream,true);
   writeBody(indent, stream);
   writeEndTag(indent, EDGSCHTAG, stream,true);
  }
  public override void writeBody(string indent, DataStream stream)
  {
   string tmpIndent=indent+INDENTSTR;
   writeElement(tmpIndent, stream, "name", this._name);
   IEnumerator<ExportEdge> it = this._list.GetEnumerator();
   while(it.MoveNext())
   {
    (it.Current as ExportEdge).writeElement(tmpIndent, stream);
   }
  }
  #endregion
 }

}
