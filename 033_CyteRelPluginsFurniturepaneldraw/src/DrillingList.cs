/*
 * Turns hole data into serializable drilling records. DrillingXML wraps one hole's base point and
 * direction vector. DrillingListXml groups the drilling lists for the face, back and edge sides,
 * counts their holes when it is built, and compares itself with another list side by side, by
 * value.
 */
using System;
using fo;
using drarebex.geom;
using PanelDrawing;
using System.Xml.Serialization;
using CyteRel.bCAD4;

namespace CyteRel.Plugins.Furniture.paneldrawing
{
	public class DrillingXML
	{
		
		private VertexXML basePoint;
		
		public VertexXML dir;
		
		public DrillingXML(Hole hole)
		{
			basePoint = new VertexXML(hole.BasePoint);
			basePoint.ElementName = "BASE"; // default name - BASE_POINT
			
			dir = new VertexXML(hole.getHoleDirVector());
			dir.ElementName = "DIR"; // default name - HOLE_DIR_VECTOR

		}
		
		/// <summary>
		/// Two drillings are equal only when both the base point and the direction are equal under
		/// VertexXML.Equals. A null argument, or one that is not a DrillingXML, gives false.
		/// </summary>
		public override bool Equals(System.Object obj)
		{
			if (!(obj is DrillingXML))
				return false;
			
			DrillingXML hle = (DrillingXML) obj;
			return basePoint.Equals(hle.basePoint) && dir.Equals(hle.dir);
		}
		
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}



    
	public class DrillingListXml
	{
		
		public DrillingListEqualsXml[] faceDrilling;
		public int faceTotalHoles = 0;
		
		public DrillingListEqualsXml[] backDrilling;
		public int backTotalHoles = 0;
		
		public DrillingListEqualsXml[] edgeDrilling;
		public int edgeTotalHoles = 0;
		
		/// <summary>
		/// The arrays are stored as given. Each total is the sum of the holes array lengths on its
		/// side, and a null side leaves its total at 0. For example, face lists with 2 and 3 holes
		/// give a faceTotalHoles of 5.
		/// </summary>
		public DrillingListXml(DrillingListEqualsXml[] face, DrillingListEqualsXml[] back, DrillingListEqualsXml[] edge)
		{
			faceDrilling = face;
			backDrilling = back;
			edgeDrilling = edge;

			faceTotalHoles = 0;
			if (faceDrilling != null)
			{
				for (int i = 0; i < faceDrilling.Length; i++)
				{
					faceTotalHoles += faceDrilling[i].holes.Length;
				}
			}

			backTotalHoles = 0;
			if (backDrilling != null)
			{
				for (int i = 0; i < backDrilling.Length; i++)
				{
					backTotalHoles += backDrilling[i].holes.Length;
				}
			}

			edgeTotalHoles = 0;
			if (edgeDrilling != null)
			{
				for (int i = 0; i < edgeDrilling.Length; i++)
				{
					edgeTotalHoles += edgeDrilling[i].holes.Length;
				}
			}
		}


		/// <summary>
		/// Two null arrays count as equal, while one null and one non-null array count as unequal.
		/// Otherwise the lengths must match and the elements are compared pairwise in order, so the
		/// same lists in a different order are unequal.
		/// </summary>
		private bool compareDrillingListEqualsXmlObj(DrillingListEqualsXml[] f, DrillingListEqualsXml[] s)
		{
			if (f == null && s == null)
				return true;
			
			if (f != null && s != null)
			{
				if (f.Length != s.Length)
					return false;
				
				for (int i = 0; i < f.Length; i++)
				{
					if (!f[i].Equals(s[i]))
						return false;
				}
				return true;
			}
			else
				return false;
		}


		/// <summary>
		/// Equal only when all three sides match under compareDrillingListEqualsXmlObj. The hole
		/// totals are not compared on their own, since they are computed from the same arrays.
		/// </summary>
		public override bool Equals(System.Object obj)
		{
			DrillingListXml dlw = obj as DrillingListXml;
			if (dlw == null)
				return false;
			
			if (!compareDrillingListEqualsXmlObj(faceDrilling, dlw.faceDrilling))
				return false;
			
			if (!compareDrillingListEqualsXmlObj(backDrilling, dlw.backDrilling))
				return false;
			
			if (!compareDrillingListEqualsXmlObj(edgeDrilling, dlw.edgeDrilling))
				return false;
			
			return true;
		}
		
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}

}
