
/*
 * Groups an id, a type and an array index into one public, mutable record that its constructor
 * fills.
 */
using System.Windows.Forms;
using System.Xml.Serialization;

namespace CyteRel.Plugins.Furniture.EdgePlacer
{
	public class EdgeID
	{
		public int _id;
		public int _type;
		public int _arrayIdx;

		public EdgeID(int id, int type, int arrayIdx)
		{
			_id = id;
			_type = type;
			_arrayIdx = arrayIdx;
		}
	}
}
