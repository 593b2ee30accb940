/*
 * Stores a hatch as a copied array of point triples plus a pattern, a scale and an angle. create
 * passes these to bCAD.createHatch and returns its integer result.
 */
namespace drarebex.drawer
{
	/// <summary>
	/// Штриховка по набору точек.
	/// </summary>
	public class Hatch : IGeomObj
	{
		internal double[] m_triples;
		internal string m_pattern;
		internal double m_scale;
		internal double m_angle;

		public Hatch(double[] triples, string pattern, double scale, double angle)
		{
			m_triples = (double[])triples.Clone();
			m_pattern = pattern;
			m_scale = scale;
			m_angle = angle;
		}

		public virtual int create()
		{
			return CyteRel.bCAD4.bCAD.createHatch(m_triples, m_pattern, m_scale, m_angle);
		}
	}
}
