/*
 * Holds one row of six float values, copied in order from slots 0–5 of the given array.
 */
namespace CyteRel.Plugins.ESKD.Bolt
{
	internal class HexagonNutPrGradeC
	{
		internal float d;
		internal float p;
		internal float s;
		internal float e;
		internal float dw;
		internal float h;

		public HexagonNutPrGradeC(float[] data)
		{
			d = data[0];
			p = data[1];
			s = data[2];
			e = data[3];
			dw = data[4];
			h = data[5];
		}
	}
}
