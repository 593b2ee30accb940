/*
 * Builds three vertex vectors from the given values and a unit normal n computed from the edges v2
 * - v1 and v3 - v1. The normal is set only in the constructors or by an explicit CalcNorm call,
 * and GetNorm hands back the n field itself.
 */
using System;
using CVector = Geometry.CVector;

namespace CyteRel.Plugins.Standard.Surfaces
{
    public class Triangle
    {
        public CVector v1, v2, v3, n;

        public Triangle(double[] vt1, double[] vt2, double[] vt3)
        {
            v1 = new CVector(vt1);
            v2 = new CVector(vt2);
            v3 = new CVector(vt3);
            CalcNorm();
        }

        public Triangle(CVector vt1, CVector vt2, CVector vt3)
        {
            v1 = new CVector(vt1);
            v2 = new CVector(vt2);
            v3 = new CVector(vt3);
            CalcNorm();
        }

        /// <summary>
        /// Call this again after changing v1, v2 or v3 through the public fields, because n is not
        /// refreshed on its own.
        /// </summary>
        public void CalcNorm()
        {
            CVector e1, e2;
            e1 = CVector.VSubtract(v2, v1);
            e2 = CVector.VSubtract(v3, v1);
            n = CVector.VMult(e1, e2);
            n.Normalize();
        }

        public void InvertNorm()
        {
            n.Mult(-1.0);
        }

        public CVector GetNorm()
        {
            return n;
        }
    }
}
