/*
 * Builds the mesh of a cone-like surface from a contour and a generator line. The constructor
 * resamples the generator from where it crosses the contour, fits a straight axis from the
 * generator's first point to its last, and rebuilds the contour as a closed line. CreateSurface
 * then fills net column by column, running from each contour point toward the generator's far end.
 * It pushes each sample out from the axis by the generator's radius at that step.
 */
using System;
using System.ComponentModel.Composition;
using System.Windows.Forms;

using bCADLib.Geometry;
using CyteRel.Plugins.Standard.Geometry.Spatial.Surfaces;
using CyteRel.Plugins.Standard.Surfaces.Geometry;
using CVector = Geometry.CVector;
using CyteRel.bCAD4;
using drarebex.geom.g3D;

namespace CyteRel.Plugins.Standard.Surfaces
{
    internal class ConeSurface : KinematicSurface
    {                            
        internal Shape _contour;
        
        internal PolyLine _axis;
        
        internal CVector _axisNormal;
		        
        public ConeSurface(IGenerationInfo info, int[] cntr, int[] arc)
            : base(info) 
        {
            CreateFromObjects(arc, cntr, 10, 0);
            
            _contour = new Shape(s_lines[0].GetVertices());
            _axis = new PolyLine();
            // One extra column lets the last column repeat contour point 0 and close the surface.
            ++sld_dim;
      
            net = new PolyLine[sld_dim];
            
            for (int i = 0; i < sld_dim; ++i)
                net[i] = new PolyLine(obj_dim);

            _contour.Intersect(o_lines[0], tolerance);
            
            // If the contour and generator do not cross within tolerance, construction ends with
            // error 3.
            if (!_contour.bp.IsValid())
            {
                throw new CalculationException(3);
            }
            
            // The generator starts where it crosses the contour, in obj_dim points, one for each
            // point of the axis.
            o_lines[0].Create(SplineMath.MakeSpline(o_lines[0].GetVertices(), obj_dim, false), _contour.bp.point);
            _axis.Create(o_lines[0].GetCoord(0));
            // The axis is the chord from the generator's first point to its last. It is resampled
            // to obj_dim points, so axis point i pairs with generator point i.
            _axis.AddPointsToEnd(o_lines[0].GetCoord(o_lines[0]._last));
            _axis.Create(SplineMath.MakeSpline(_axis.GetVertices(), obj_dim, false), o_lines[0].GetCoord(0));
            // This is a unit vector pointing from the axis end back to its start.
            _axisNormal = CVector.VSubtract(_axis.GetValue(0), _axis.GetValue(_axis._last));
            _axisNormal.Normalize();
            s_lines[0].CreateClosedLine(o_lines[0].CopyValue(0), false, sld_dim - 1, false);
            _contour = new Shape(s_lines[0].GetVertices());
        }

        public override void CreateSurface()
        {
            base.CreateSurface();

            double[] radius = new double[obj_dim];
            PolyLine copy = new PolyLine();
            CVector Q = new CVector();
            CVector T = new CVector();
            CVector W = new CVector();
            
            for (int i = 0; i < obj_dim; ++i)
            {
                // radius[i] is the distance between generator point i and axis point i.
                radius[i] = CVector.VSubtract( o_lines[0].GetValue(i), _axis.GetValue(i) ).Mod();
            }
            
            // k follows j except in the last column, where it returns to 0: with sld_dim 5,
            // columns 0 to 4 use contour points 0,1,2,3,0.
            for (int j = 0, k = 0; j < sld_dim; ++j, k = ((j == sld_dim - 1) ? 0 : j))
            {
                copy.Create(_contour.PointWCS(k).Source);
                copy.AddPointsToEnd( o_lines[0].GetCoord(o_lines[0]._last) );
                net[j].Create(SplineMath.MakeSpline(copy.GetVertices(), obj_dim, false));
                T.SetZero();
                T.Add(_contour.Point(k));
                T.Normalize();
                for (int i = 0; i < obj_dim; ++i)    
                {
                    W.SetZero();
                    W.Add(_axisNormal);
                    // W is the part of T along the axis, and Q = T − W is the part across it,
                    // scaled by radius[i]. For axis (0,0,1) and T (0.6,0,0.8), Q is (0.6,0,0)
                    // times the radius.
                    W.Mult( _axisNormal.MultScalar(T) );
                    Q.SetZero();
                    Q.Add(T);
                    Q.Subtract(W);
                    Q.Mult(radius[i]);
                	net[j].GetPoints()[i].Add(Q);
                }
            }
        }
    }
}
