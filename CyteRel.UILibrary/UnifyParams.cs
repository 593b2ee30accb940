namespace CyteRel.UILibrary
{
    /// <summary>
    /// Settings of the normal unification of a mesh, passed to its dialog as an array: the
    /// tolerance as a fraction of the mesh size, the angle in radians, the delta coefficient.
    /// </summary>
    public class UnifyParams
    {
        private readonly double[] _values = new double[3];

        public UnifyParams()
        {
        }

        public UnifyParams(double[] values)
        {
            System.Array.Copy(values, _values, _values.Length);
        }

        public double EpsilonCoef
        {
            get { return _values[0]; }
        }

        public double[] ToArray()
        {
            return (double[])_values.Clone();
        }
    }
}
