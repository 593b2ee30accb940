/*
 * Groups the three board lists (simple, figured and bent) under one BOARDROOTNODE element. The
 * constructor only stores the references it is given, and any of them may be null. writeBody names
 * each non-null list and writes it one level deeper, always in the order simple, figured, bent,
 * and leaves absent lists out.
 */
using System;


namespace CyteRel.Plugins.Furniture.ExportFurData.objxml {
  public class BoardRootNodeXML:ElementXML {
    public CommentedObjectListXML smpBoards;
    public CommentedObjectListXML figBoards;
    public CommentedObjectListXML bentBoards;
    
    public BoardRootNodeXML(CommentedObjectListXML smpBoards, CommentedObjectListXML figBoards,
                            CommentedObjectListXML bentBoards) {
      this.smpBoards = smpBoards;
      this.figBoards = figBoards;
      this.bentBoards = bentBoards;
    }
    
    public override void writeElement(string indent, SupportClass.DataStream stream) {
      writeBeginTag(indent, "BOARDROOTNODE", stream, true);
      writeBody(indent, stream);
      writeEndTag(indent, "BOARDROOTNODE", stream, true);
    }
    
    /// <summary>
    /// The element name is assigned at write time, so a list object passed in here is renamed
    /// whatever name it had before.
    /// </summary>
    public override void writeBody(string indent, SupportClass.DataStream stream) {
      String eIndent = indent + INDENTSTR;
      if (smpBoards != null) {
        smpBoards.ElementName = "SMPBOARDS";
        smpBoards.writeElement(eIndent, stream);
      }
      if (figBoards != null) {
        figBoards.ElementName = "FIGBOARDS";
        figBoards.writeElement(eIndent, stream);
      }
      if (bentBoards != null) {
        bentBoards.ElementName = "BENTBOARDS";
        bentBoards.writeElement(eIndent, stream);
      }
    }
  }
}
