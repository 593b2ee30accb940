/*
 * Writes a rounded corner as a CORNERROUND element: the base corner fields first, then RADIUS.
 */
using System;
using fo;
using static SupportClass;

namespace CyteRel.Plugins.Furniture.ExportFurData.objxml
{
	public class CornerRoundXML : CornerXML
	{
		public double radius = 0;
		public CornerRoundXML(Corner cn, int pos) : base(pos)
		{
			// Only corners whose ObjState is 1 are accepted. Any other state throws
			// ArgumentException before the radius is read.
			if (cn.ObjState != 1)
			{
				throw new ArgumentException("cn.getType() != Corner.typeRound");
			}
			radius = cn.Radius;
		}

		public override void writeElement(string indent, DataStream stream)
		{
			writeBeginTag(indent, "CORNERROUND", stream, true);
			writeBody(indent, stream);
			writeEndTag(indent, "CORNERROUND", stream, true);
		}

		public override void writeBody(string indent, DataStream stream)
		{
			base.writeBody(indent, stream);
			string auxIndent = indent + INDENTSTR;
			writeElement(auxIndent, stream, "RADIUS", radius);
		}
	}
}
