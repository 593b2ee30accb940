/*
 * Writes a figured board as a BOARDFIG element. It writes the base board fields first, then its
 * edge list as an EDGES element one indentation level deeper.
 */
using static SupportClass;
using fo;

namespace CyteRel.Plugins.Furniture.ExportFurData.objxml
{
	// эта доска формируется объектом FigBoard
	public class BoardFigXML : BoardXML
	{
		// список граней соответствующий объекту FigBoard

		public EdgeListXML	edges = null;


		public BoardFigXML(FigBoard b) : base(b)
		{
			
			edges = new EdgeListXML(b.BoardEdges);
			edges.ElementName = "EDGES";			
		}

		public override void writeElement(string indent, DataStream stream)
		{
			writeBeginTag(indent, "BOARDFIG", stream, true);
			writeBody(indent, stream);
			writeEndTag(indent, "BOARDFIG", stream, true);
		}

		public override void writeBody(string indent, DataStream stream)
		{
			// Base fields come before EDGES, which fixes the child order in the output.
			base.writeBody(indent, stream);
			string auxIndent = indent + INDENTSTR;
			edges.writeElement(auxIndent, stream);

		}

	}
}
