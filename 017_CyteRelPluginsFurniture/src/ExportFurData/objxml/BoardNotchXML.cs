/*
 * Turns one board hole (a notch) into a BOARDNOTCH XML element. The constructor reads everything
 * from the hole up front: position, size, the four corners through the CornerXML factory, the
 * first edge, the contour, the placed path, the name and the contour mode. Writing later reads
 * only these fields. writeBody emits them in a fixed order, nests each corner inside its own CNxx
 * wrapper, and appends NOTCHCONTOURCORE only when a core contour was built.
 */
using System;
using fo;
using drarebex.util;
using ContBase;
using DataStream = SupportClass.DataStream;

namespace CyteRel.Plugins.Furniture.ExportFurData.objxml
{
	public class BoardNotchXML: ElementXML
	{
		
		/// <summary>
		/// Written as INDEX; it is the caller's idx and is not read from the hole.
		/// </summary>
		public int index;
		public double posX;
		public double posY;
		public double sizeX;
		public double sizeY;
		
		public CornerXML cnLB;
		public CornerXML cnLT;
		public CornerXML cnRT;
		public CornerXML cnRB;
		
		public EdgeXML edge;
		public ContourXML contour;
		// notch-contour for core board
		public ContourXML contourCore = null;
		
		
		public PathItemListXML path;
		
		public string name;
		
		public bool contourmode;
		
		/// <summary>
		/// Core-board contour path; stays null unless the first edge carries material thicker than
		/// the tolerance and a no-edge hole exists.
		/// </summary>
		public ContPath c_offs;
		
		public BoardNotchXML(BoardHole hole, int idx)
		{
			ContPath contSave;
			BoardHole core;
			
			this.index = idx;
			this.posX = hole.m_xPos;
			this.posY = hole.m_yPos;
			this.sizeX = hole.m_xSize;
			this.sizeY = hole.m_ySize;
			
			// Each factory call throws for a corner state other than simple, chamfer or round, so
			// such a hole cannot be exported.
			cnLB = CornerXML.create(hole._cnLB, CornerPosXML.LEFT_BOTTOM);
			cnLT = CornerXML.create(hole._cnLT, CornerPosXML.LEFT_TOP);
			cnRT = CornerXML.create(hole._cnRT, CornerPosXML.RIGHT_TOP);
			cnRB = CornerXML.create(hole._cnRB, CornerPosXML.RIGHT_BOTTOM);
			
			// Only the first entry of hole._edge is used, so the hole must have at least one edge
			// or this line throws.
			edge = UtilsXML.getEdge(hole._edge[0], 0, "EDGE");
			
			contSave = hole.getHoleContPath();
			contour = new ContourXML(contSave);
			contour.ElementName = "CONTOUR";
			
			path = new PathItemListXML(hole.getHolePathPlace());
			path.ElementName = "PATH";
			
			name = hole.ToString();
			
			contourmode = hole.ContourMode;
			
// A core contour is built only when the first edge has a material whose absolute thickness exceeds
// FurnitureObject.tolerance. For example, a null material or a thickness of 0.0 leaves contourCore
// null, and no NOTCHCONTOURCORE is written.
if ((	hole._edge[0]._material != null) &&
			    (System.Math.Abs(hole._edge[0]._material.MaterialThickness) > FurnitureObject.tolerance))
			{
				core = hole.getNoEdgeHole();
				if (core != null)
				{
					c_offs = core.getHoleContPath();
					contourCore = new ContourXML(c_offs);
					contourCore.ElementName = "NOTCHCONTOURCORE";
				}
				else
				{
					c_offs = null;
					contourCore = null;
				}
			}
			else
			{
				contourCore = null;
			}
		}
		
		public override void  writeElement(string indent, DataStream stream)
		{
			writeBeginTag(indent, "BOARDNOTCH", stream, true);
			writeBody(indent, stream);
			writeEndTag(indent, "BOARDNOTCH", stream, true);
		}
		
		
		public override void  writeBody(string indent, DataStream stream)
		{
			// Direct children go one INDENTSTR deeper; each corner element goes two steps deeper,
			// inside its CNxx wrapper.
			string indStr = indent + INDENTSTR;
			string indStr2 = indStr + INDENTSTR;
			
			// Order in XML file -------------------------------------------
			
			// board notch index
			writeElement(indStr, stream, "INDEX", this.index);
			
			// notch position
			writeElement(indStr, stream, "POSX", this.posX);
			writeElement(indStr, stream, "POSY", this.posY);
			// Like POSX and POSY, each size goes through the double overload, which drops the
			// element for NaN and otherwise rounds to the export precision.
			writeElement(indStr, stream, "SIZEX", this.sizeX);
			writeElement(indStr, stream, "SIZEY", this.sizeY);
			
			// left - bottom corner
			writeBeginTag(indStr, "CNLB", stream, true);
			cnLB.writeElement(indStr2, stream);
			writeEndTag(indStr, "CNLB", stream, true);
			
			// left - top corner
			writeBeginTag(indStr, "CNLT", stream, true);
			cnLT.writeElement(indStr2, stream);
			writeEndTag(indStr, "CNLT", stream, true);
			
			// right - top corner
			writeBeginTag(indStr, "CNRT", stream, true);
			cnRT.writeElement(indStr2, stream);
			writeEndTag(indStr, "CNRT", stream, true);
			
			// right - bottom corner
			writeBeginTag(indStr, "CNRB", stream, true);
			cnRB.writeElement(indStr2, stream);
			writeEndTag(indStr, "CNRB", stream, true);
			
			
			// edge
			edge.writeElement(indStr, stream);
			
			// contour
			contour.writeElement(indStr, stream);
			
			// path list
			path.writeElement(indStr, stream);
			
			// Omitted when ToString returned null or an empty string.
			writeElement(indStr, stream, "NAME", name);
			
			writeElement(indStr, stream, "CONTOURMODE", contourmode);
			// notch-contour for core board
			if (contourCore != null)
			{
				contourCore.writeElement(indStr, stream);
			}
			
		}
	}
}
