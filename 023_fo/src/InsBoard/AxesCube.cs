namespace InsBoard
{
	/// <summary>
	/// The box a board spans (its origin and the ends of its three axes), read by the corners
	/// that lie at its left/right (x), bottom/top (y) and back/front (z) sides. Board takes it only
	/// for boards whose axes are parallel to the x, y and z axes, so each corner is one of the box's.
	/// </summary>
	public class AxesCube
	{
		private double[] m_min = new double[3];
		private double[] m_max = new double[3];

		public AxesCube(double[] org, double[] xAxis, double[] yAxis, double[] zAxis)
		{
			for (int i = 0; i < 3; i++)
			{
				// the far corner is org + (x - org) + (y - org) + (z - org)
				double far = xAxis[i] + yAxis[i] + zAxis[i] - 2 * org[i];
				m_min[i] = System.Math.Min(System.Math.Min(org[i], far), System.Math.Min(System.Math.Min(xAxis[i], yAxis[i]), zAxis[i]));
				m_max[i] = System.Math.Max(System.Math.Max(org[i], far), System.Math.Max(System.Math.Max(xAxis[i], yAxis[i]), zAxis[i]));
			}
		}

		private double[] corner(bool right, bool top, bool front)
		{
			return new double[]{right ? m_max[0] : m_min[0], top ? m_max[1] : m_min[1], front ? m_max[2] : m_min[2]};
		}

		public virtual double[] getFrontBottomLeft() { return corner(false, false, true); }
		public virtual double[] getFrontBottomRight() { return corner(true, false, true); }
		public virtual double[] getFrontTopLeft() { return corner(false, true, true); }
		public virtual double[] getBackBottomLeft() { return corner(false, false, false); }
		public virtual double[] getBackBottomRight() { return corner(true, false, false); }
		public virtual double[] getBackTopLeft() { return corner(false, true, false); }
	}
}
