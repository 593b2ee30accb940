/*
 * A three-number property tagged MOVE, whose axis prefixes come from the static tagX, tagY and
 * tagZ fields.
 */
using System;

namespace drarebex.cid3
{
	public class PropertyMove: Property3D
	{
		/// <summary>
		/// Property3D copies these statics in its constructor, so changing them affects only
		/// instances built afterwards.
		/// </summary>
		public static System.String tagX = "Ox=";
		public static System.String tagY = "Oy=";
		public static System.String tagZ = "Oz=";

		public PropertyMove():base("MOVE", tagX, tagY, tagZ)
		{
		}
	}
}
