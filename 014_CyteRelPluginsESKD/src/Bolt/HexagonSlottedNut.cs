/*
 * Holds one row of ten float values, copied by position from slots 0–9 of the given array. A
 * shorter array throws IndexOutOfRangeException.
 */
namespace CyteRel.Plugins.ESKD.Bolt
{
	internal class HexagonSlottedNut
	{
		internal float d;
		internal float pMax;
		internal float pMin;
		internal float s;
		internal float bH1;
		internal float bH2;
		internal float e;
		internal float b;
		internal float h1;
		internal float h2;

		public HexagonSlottedNut(float[] data)
		{
			d = data[0];
			pMax = data[1];
			pMin = data[2];
			s = data[3];
			bH1 = data[4];
			bH2 = data[5];
			e = data[6];
			b = data[7];
			h1 = data[8];
			h2 = data[9];
		}
	}
}
