/*
 * Builds the XML form of an SmpBoard: the base board data plus four corners and up to eight edges,
 * inside a BOARDSMP element. The constructor reads the corners and edges from the board and gives
 * consecutive element indices only to the edges that are present. When botNorm is false, it swaps
 * each left item with its right counterpart, so the output reads as if the board were turned over.
 * writeBody then writes the base body, the four corners and the edges that are present.
 */
using drarebex.util;
using fo;

namespace CyteRel.Plugins.Furniture.ExportFurData.objxml
{
	/// <summary>
	/// BOARDSUMPXML - XML företräde för BoardSmp's.
	/// </summary>
	public class BoardSmpXML : BoardXML
	{
		/// <summary>
		/// Hörn direkt till vänster under.
		/// </summary>
		public CornerXML cnLB;

		/// <summary>
		/// Hörn direkt till vänster över.
		/// </summary>
		public CornerXML cnLT;

		/// <summary>
		/// Hörn direkt till höger över.
		/// </summary>
		public CornerXML cnRT;

		/// <summary>
		/// Hörn direkt till höger under.
		/// </summary>
		public CornerXML cnRB;
	
		// nedre kanten
		public EdgeXML edgeBot;
	
		// vänster kanten
		public EdgeXML edgeLeft;
	
		// föverkanten
		public EdgeXML edgeTop;

		// högra kanten
		public EdgeXML edgeRight;

		// vänster nedre kanten
		public EdgeXML edgeLB;

		// vänster övre kanten
		public EdgeXML edgeLT;

		// högra övre kanten
		public EdgeXML edgeRT;

		// högra nedre kanten
		public EdgeXML edgeRB;

		/// <summary>
		/// Konstruktör med BoardSmp object.
		/// </summary>
		/// <param name="b">BoardSmp object.</param>
		public BoardSmpXML(fo.SmpBoard b) : base(b)
		{
			// Position codes are 1 for LB, 2 for LT, 4 for RT and 3 for RB; the flip below gives
			// these same codes again to the corners after they are swapped.
			cnLB = CornerXML.create(b.cnLB, 1);
			cnLT = CornerXML.create(b.cnLT, 2);
			cnRT = CornerXML.create(b.cnRT, 4);
			cnRB = CornerXML.create(b.cnRB, 3);
		
			// hela skivans kanter
			System.Collections.Generic.List<ContBase.ContItem> edges = b.getBoardContItem(false);
		
			// index för kanterna vi behöver
			int ndx  = 0;
		
			// element index
			int elementIndx = 0;
		
			// The contour list is checked in the fixed order bottom, LB, left, LT, top, RT, right,
			// RB. A shorter list leaves the trailing edges null. elementIndx advances only for
			// non-null entries, so a null LB entry leaves edgeLB unset and gives the left edge
			// index 1.
			if (edges.Count > ndx)
			{
				// The list item only decides whether the edge is exported; the edge data comes
				// from the board's own edge accessor.
				if (edges[ndx++] != null)
					edgeBot = UtilsXML.getEdge(b.BottomEdge, elementIndx++, "EDGEBOT");
			}
		
			if (edges.Count > ndx)
			{
				if (edges[ndx++] != null)
					edgeLB = UtilsXML.getEdge(b.getLeftBottomEdge(), elementIndx++, "EDGELB");
			}
		
			if (edges.Count > ndx)
			{
				if (edges[ndx++] != null)
					edgeLeft = UtilsXML.getEdge(b.LeftEdge, elementIndx++, "EDGELEFT");
			}
		
			if (edges.Count > ndx)
			{
				if (edges[ndx++] != null)
					edgeLT = UtilsXML.getEdge(b.getLeftTopEdge(), elementIndx++, "EDGELT");
			}
		
			if (edges.Count > ndx)
			{
				if (edges[ndx++] != null)
					edgeTop = UtilsXML.getEdge(b.TopEdge, elementIndx++, "EDGETOP");
			}
		
			if (edges.Count > ndx)
			{
				if (edges[ndx++] != null)
					edgeRT = UtilsXML.getEdge(b.getRightTopEdge(), elementIndx++, "EDGERT");
			}
		
			if (edges.Count > ndx)
			{
				if (edges[ndx++] != null)
					edgeRight = UtilsXML.getEdge(b.RightEdge, elementIndx++, "EDGERIGHT");
			}
		
			if (edges.Count > ndx)
			{
				if (edges[ndx++] != null)
					edgeRB = UtilsXML.getEdge(b.getRightBottomEdge(), elementIndx++, "EDGERB");
			}
		
			// skivan ligger "upp och ner" - måste "vända" upp och ner på kanterna och hörn som vi genererar
			if (!b.botNorm)
			{
				// Each moved corner gets the position code of its new slot, e.g. the old RB corner
				// becomes cnLB and is set to 1.
				CornerXML tmpC = cnLB;
				this.cnLB = cnRB;
				this.cnRB = tmpC;
			
				if (cnLB != null)
					cnLB.setCornerPosition(1);
				if (cnRB != null)
					cnRB.setCornerPosition(3);
			
				tmpC = cnLT;
				this.cnLT = cnRT;
				this.cnRT = tmpC;
			
				if (cnLT != null)
					cnLT.setCornerPosition(2);
				if (cnRT != null)
					cnRT.setCornerPosition(4);
			
				// Only left/right pairs are swapped, while bottom and top stay; each moved edge
				// only has its ElementName rewritten to match the new slot.
				EdgeXML tmpEdge = this.edgeLeft;
				this.edgeLeft = this.edgeRight;
				this.edgeRight = tmpEdge;
			
				if (edgeLeft != null)
					this.edgeLeft.ElementName = "EDGELEFT";

				if (edgeRight != null)
					this.edgeRight.ElementName = "EDGERIGHT";

				tmpEdge = this.edgeLB;
				this.edgeLB = this.edgeRB;
				this.edgeRB = tmpEdge;

				if (edgeLB != null)
					this.edgeLB.ElementName = "EDGELB";
				if (edgeRB != null)
					this.edgeRB.ElementName = "EDGERB";

				tmpEdge = this.edgeLT;
				this.edgeLT = this.edgeRT;
				this.edgeRT = tmpEdge;

				if (edgeLT != null)
					this.edgeLT.ElementName = "EDGELT";
				if (edgeRT != null)
					this.edgeRT.ElementName = "EDGERT";
			}
		}

		/// <summary>
		/// Skriver element.
		/// </summary>
		/// <param name="indent">Indrag.</param>
		/// <param name="stream">Dataström att skriva till.</param>
		public override void writeElement(string indent, SupportClass.DataStream stream)
		{
			writeBeginTag(indent, "BOARDSMP", stream, true);
			writeBody(indent, stream);
			writeEndTag(indent, "BOARDSMP", stream, true);
		}

		public override void writeBody(string indent, SupportClass.DataStream stream)
		{
			base.writeBody(indent, stream);

			string boardIndent = indent + INDENTSTR;

			string body = boardIndent + INDENTSTR;
			
			// Each corner is wrapped in its own CNxx tag, with the corner element one more indent
			// level in.
			writeBeginTag(boardIndent, "CNLB", stream, true);
			cnLB.writeElement(body, stream);
			writeEndTag(boardIndent, "CNLB", stream, true);

			writeBeginTag(boardIndent, "CNLT", stream, true);
			cnLT.writeElement(body, stream);
			writeEndTag(boardIndent, "CNLT", stream, true);

			writeBeginTag(boardIndent, "CNRT", stream, true);
			cnRT.writeElement(body, stream);
			writeEndTag(boardIndent, "CNRT", stream, true);

			writeBeginTag(boardIndent, "CNRB", stream, true);			
			cnRB.writeElement(body, stream);
			writeEndTag(boardIndent, "CNRB", stream, true);

			// Edges are written as bottom, left, top, right, then LB, LT, RT, RB, which is not the
			// order used to assign the element indices; absent edges are skipped.
			if (edgeBot != null)
				edgeBot.writeElement(boardIndent, stream);

			if (edgeLeft != null)
				edgeLeft.writeElement(boardIndent, stream);

			if (edgeTop != null)
				edgeTop.writeElement(boardIndent, stream);
	
			if (edgeRight != null)
				edgeRight.writeElement(boardIndent, stream);

			if (edgeLB != null)
				edgeLB.writeElement(boardIndent, stream);
			
			if (edgeLT != null)
				edgeLT.writeElement(boardIndent, stream);
			
			if (edgeRT != null)
				edgeRT.writeElement(boardIndent, stream);

			if (edgeRB != null)
				edgeRB.writeElement(boardIndent, stream);
		}
	}
}
