/*
 * Extends the board export with the data of a bent board: four edges, the A/B deltas, the direct
 * extensions, the left and right edge trim types and the bending flags. The constructor copies
 * everything from fo.BentBoard and converts the edge types to BoardBentEdgeTypeXML codes.
 * writeBody writes the inherited board body first and then these values, under a BOARDBENT tag
 * instead of BOARD.
 */
using System;

namespace CyteRel.Plugins.Furniture.ExportFurData.objxml
{
	public class BoardBentXML : BoardXML
	{
		public EdgeXML edgeBot;
		public EdgeXML edgeTop;
		public EdgeXML edgeLeft;
		public EdgeXML edgeRight;
		public double deltaA;
		public double deltaB;
		public double directExtLeft;
		public double directExtRight;
		public int edgeTypeLeft;
		public int edgeTypeRight;
		public bool createByIntRad;
		public bool bendByPlace;
		public double base_Renamed;
		public bool faceMatOutside;
		
		public BoardBentXML(fo.BentBoard b):base(b)
		{
            edgeBot = UtilsXML.getEdge(b.BottomEdge, 0, "EDGEBOT");
            edgeLeft = UtilsXML.getEdge(b.LeftEdge, 1, "EDGELEFT");
            edgeTop = UtilsXML.getEdge(b.TopEdge, 2, "EDGETOP");
            edgeRight = UtilsXML.getEdge(b.RightEdge, 3, "EDGERIGHT");
			deltaA = b.DeltaA;
			deltaB = b.DeltaB;
			directExtLeft = b.LeftDirectExtension;
			directExtRight = b.RightDirectExtension;
			edgeTypeLeft = getEdgeTypeXML(b.LeftEdgeType);
			edgeTypeRight = getEdgeTypeXML(b.RightEdgeType);
			createByIntRad = b.getByInternalRadius();
			bendByPlace = b.BendByPlace;
			base_Renamed = b.getBase();
			// botNorm is also what decides mirroring in BoardXML; here it is exported as
			// FACEMATOUTSIDE.
			faceMatOutside = b.botNorm;
		}
		
		/// <summary>
		/// Maps an fo.BentBoardEdgeType value to the matching BoardBentEdgeTypeXML code. Any other
		/// value throws, which aborts construction for that board.
		/// </summary>
		private int getEdgeTypeXML(int type)
		{
			switch(type)
			{
				case fo.BentBoardEdgeType.NoTrim:
					return BoardBentEdgeTypeXML.NOTRIM;
					
				case fo.BentBoardEdgeType.SideTrim:
					return BoardBentEdgeTypeXML.SIDETRIM;
					
				case fo.BentBoardEdgeType.SideBackTrim:
					return BoardBentEdgeTypeXML.SIDEBACKTRIM;
					
				default:
					throw new System.ApplicationException("Unknown BentBoard edge type");
			}
		}
		
		/// <summary>
		/// Reverse step at write time: turns a stored code into its tag text, so
		/// BoardBentEdgeTypeXML.SIDETRIM becomes "SIDETRIM". Any other code throws, which can only
		/// happen if the public edge type fields are changed after construction.
		/// </summary>
		private System.String getEdgeTypeStr(int type)
		{
			switch(type)
			{
				case BoardBentEdgeTypeXML.NOTRIM:
					return "NOTRIM";
					
				case BoardBentEdgeTypeXML.SIDETRIM:
					return "SIDETRIM";
					
				case BoardBentEdgeTypeXML.SIDEBACKTRIM:
					return "SIDEBACKTRIM";
					
				default:
					throw new System.ApplicationException("Unknown BentBoard edge type");
			}
		}
		
		public override void  writeElement(System.String indent, SupportClass.DataStream stream)
		{
			writeBeginTag(indent, "BOARDBENT", stream, true);
			writeBody(indent, stream);
			writeEndTag(indent, "BOARDBENT", stream, true);
		}
		
		public override void  writeBody(System.String indent, SupportClass.DataStream stream)
        {
            // The base call writes the shared board fields (name, code, sizes, materials,
            // machining) inside the same BOARDBENT element, so the bent-board values follow them.
            base.writeBody(indent, stream);
            System.String indObj = indent + INDENTSTR;
			// Edges are written bottom, top, left, right, which differs from the order in which
			// the constructor builds them.
			edgeBot.writeElement(indObj, stream);
			edgeTop.writeElement(indObj, stream);
			edgeLeft.writeElement(indObj, stream);
			edgeRight.writeElement(indObj, stream);

			writeElement(indObj, stream, "DELTAA", deltaA);
			writeElement(indObj, stream, "DELTAB", deltaB);
			writeElement(indObj, stream, "DIRECTEXTLEFT", directExtLeft);
			writeElement(indObj, stream, "DIRECTEXTRIGHT", directExtRight);
			writeElement(indObj, stream, "EDGETYPELEFT", getEdgeTypeStr(edgeTypeLeft));
			writeElement(indObj, stream, "EDGETYPERIGHT", getEdgeTypeStr(edgeTypeRight));
			writeElement(indObj, stream, "CREATEBYINTRAD", createByIntRad);
			writeElement(indObj, stream, "BENDBYPLACE", bendByPlace);
			writeElement(indObj, stream, "BASE", base_Renamed);
			writeElement(indObj, stream, "FACEMATOUTSIDE", faceMatOutside);
		}
	}
}
