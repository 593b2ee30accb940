/*
 * Holds one row of twelve float values, copied by position from slots 0–11 of the given array. An
 * array shorter than twelve throws IndexOutOfRangeException, and any extra slots are ignored.
 */
namespace CyteRel.Plugins.ESKD.Bolt
{
	internal class HexagonSlottedCastleNut
	{
		internal float d;
		internal float pMax;
		internal float pMin;
		internal float s;
		internal float bH1;
		internal float bH2;
		internal float e1;
		internal float e2;
		internal float b;
		internal float h1;
		internal float h2;
		internal float d2;

		public HexagonSlottedCastleNut(float[] data)
		{
			d = data[0];
			pMax = data[1];
			pMin = data[2];
			s = data[3];
			bH1 = data[4];
			bH2 = data[5];
			e1 = data[6];
			e2 = data[7];
			b = data[8];
			h1 = data[9];
			h2 = data[10];
			d2 = data[11];
		}
	}
}
