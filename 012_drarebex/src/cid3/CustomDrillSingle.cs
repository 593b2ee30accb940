using System;
using System.Collections;
using drarebex.dxf.entities;
using drarebex.util;
using drarebex.dxf;

namespace drarebex.cid3
{
	/// <summary>
	/// Um einen Punkt generieren, der in einem Block durch einen Bohrer
	/// (Vertikal/Horizontal/Einfach/Sprofil) bearbeitet werden kann.
	/// Alte Version : Klasse Bohrer.
	/// </summary>
	public class CustomDrillSingle : CustomBlock
	{

		/// <summary>
		/// The parameterless constructor registers RefPoint, RepNo and Point in the base value
		/// list, then marks the technology as a block.
		/// </summary>
		public CustomDrillSingle() : base()
		{
			RefPoint = new PropertyInteger("RefPoint");
			RepNo = new PropertyInteger("RepNo");
			Point = new PropertyPoint();
			// Add order fixes the order these three properties take in the list after whatever the
			// base constructor put there.
			ArrayList l = (ArrayList) m_value;
			l.Add(RefPoint);
			l.Add(RepNo);
			l.Add(Point);
			Tech.IsBlock.setValue(1);
		}

		///<summary>
		/// Create an instance for a standard vertical drill.
		/// @param base     The coordinates of the drilling position.
		/// @param diam     The diameter of the hole.
		/// @param depth    The depth of the hole.
		/// @param side     The hole direction bits, which setAngle turns into the machining side
		///                 (32/128/16/64 give side 1/2/3/4 at angle 0/90/180/270).
		///</summary>
		public CustomDrillSingle(double[] base_Renamed, double diam, double depth, int side) : this() {
			// Depth gets equal min and max, so the hole has one fixed depth.
			Tech.Diam.setValue(diam);
			// min-max for depth
			Tech.Depth.setParameters(depth, depth);
			// Vertical
			Tech.Cat.setValue(1);
			// Std
			Tech.Typ.setValue(1);
			// Machining side
			setAngle(side);
			// Point for DrillSingle
			Point.setParameters(base_Renamed);
		}
		
	}
}
