// Stand-in for the host API's vertex vector (CyteRel.bCAD4.VertexVector): a list of points given as
// x, y, z triples, of which the hole code (026, 033) takes the distinct ones.
using System;
using System.Collections.Generic;

namespace CyteRel.bCAD4
{
    public class VertexVector
    {
        /// <summary>Points closer than this in every coordinate count as one.</summary>
        const double Tolerance = 1e-6;

        readonly double[] _triples;

        VertexVector(double[] triples) { _triples = triples ?? new double[0]; }

        /// <summary>The points of triples (x, y, z, x, y, z, ...); null gives an empty vector.</summary>
        public static VertexVector getVertexVector(double[] triples) { return new VertexVector(triples); }

        /// <summary>The points without repeats, in their first order; null when there are none.</summary>
        public double[] getUniqueTriplet()
        {
            List<double> res = new List<double>();
            for (int i = 0; i + 2 < _triples.Length; i += 3)
            {
                bool seen = false;
                for (int j = 0; j < res.Count && !seen; j += 3)
                    seen = Math.Abs(res[j] - _triples[i]) < Tolerance && Math.Abs(res[j + 1] - _triples[i + 1]) < Tolerance && Math.Abs(res[j + 2] - _triples[i + 2]) < Tolerance;
                if (!seen) res.AddRange(new[] { _triples[i], _triples[i + 1], _triples[i + 2] });
            }
            return res.Count == 0 ? null : res.ToArray();
        }
    }
}
