/*
 * Holds one row of ten float values, copied by position from slots 0–9. Slots 4–7 go to the paired
 * e and dw fields.
 */
namespace CyteRel.Plugins.ESKD.Bolt
{
	internal class HexagonThickNut
	{
		internal float d;
		internal float pMax;
		internal float pMin;
		internal float s;
		internal float e1;
		internal float e2;
		internal float dw1;
		internal float dw2;
		internal float h1;
		internal float h2;

		public HexagonThickNut(float[] data)
		{
			d = data[0];
			pMax = data[1];
			pMin = data[2];
			s = data[3];
			e1 = data[4];
			e2 = data[5];
			dw1 = data[6];
			dw2 = data[7];
			h1 = data[8];
			h2 = data[9];
		}
	}
}
