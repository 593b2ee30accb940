/*
 * Turns a closed contour into a series of scaled copies that end in a single point where two
 * slider lines cross. PrepareNet cuts each slider line at the crossing, then steps a plane built
 * from the contour along an axis and records where it meets each of the four resulting pieces.
 * CreateSurface turns each pair of cut points into a scale factor and lays out one rescaled copy
 * of the contour per step. Rows go into the shared net array with the contour first, the sections
 * next and the crossing midpoint last. CreateSurface uses the fields PrepareNet fills, so
 * PrepareNet must run first.
 */
using System;
using CyteRel.Plugins.Standard.Geometry.Spatial.Surfaces;
using CyteRel.Plugins.Standard.Surfaces.Geometry;
using drarebex;
using CVector = Geometry.CVector;

namespace CyteRel.Plugins.Standard.Surfaces
{
    class EndingSurface : KinematicSurface
    {
        //поверхность контура
        Plane _contourPlane;

        PolyLine _contour;
        /// <summary>
        /// _hBend1 and _hBend2 hold the cut points on the parts of the first slider line before and
        /// after the crossing; _vBend1 and _vBend2 do the same for the second line.
        /// </summary>
        PolyLine _hBend1;
        PolyLine _hBend2;
        PolyLine _vBend1;
        PolyLine _vBend2;
        //---------------------------------------------------------------------------------------
        public EndingSurface(IGenerationInfo info, int[] obj, int[] sld)
            : base(info)
        {
            CreateFromObjects(obj, sld, 0, 0);
            surface_type = 4;
            // Two rows beyond the sections: the contour at index 0 and the collapsed centre row at
            // the end.
            net = new PolyLine[SliderDimention + 2];//учитываем границы контура
            _contour = new PolyLine();
            _hBend1 = new PolyLine(SliderDimention);
            _hBend2 = new PolyLine(SliderDimention);
            _vBend1 = new PolyLine(SliderDimention);
            _vBend2 = new PolyLine(SliderDimention);
        }
        //---------------------------------------------------------------------------------------
        public override void PrepareNet() 
        {
            //--------------------
            //ограничивающие полисновки
            base.PrepareNet();

            Xpoint[] xp = new Xpoint[4];
            PolyLine[] lines = new PolyLine[4];    

            for (int i = 0;i < 4;++i)
                lines[i] = new PolyLine();
            //--------------------
            //первый контур
            _contour = CreatePolyline(objects[0], ObjectDimention, false);
            //--------------------
            //плоскость 1-го контура
             _contourPlane = new Plane(_contour);
            //--------------------
            //нормали к контуру
            net[sld_dim + 1] = new PolyLine(ObjectDimention + 1);
            //центр отсекаемой окружности
            Xpoint[] gc = s_lines[0].Intersect(s_lines[1], tolerance, 50);
            // Both slider lines must meet within tolerance, or there is no point for the surface
            // to close on and calculation stops with error 3.
            if (!gc[0].IsValid() || !gc[1].IsValid())
            {
                throw new CalculationException(3);
            }

            // Midpoint of the two crossing points; every column of the last row gets a copy of it,
            // so that row collapses to one point.
            CVector midService = new CVector(gc[0].point);
            midService.Add(gc[1].point);
            midService.Mult(0.5);
            
            for (int i = 0; i < ObjectDimention + 1;++i )
            {
                net[sld_dim + 1].InitValue(new CVector(midService), i);
            }


            //точки, ограничивающие участки поверхности 
            xp[0] = new Xpoint(0, s_lines[0].CopyValue(0), 0);
            // Ends of each slider line, used as the outer limits when cutting.
            xp[1] = new Xpoint(s_lines[0]._last,s_lines[0].CopyValue(s_lines[0]._last), 0);

            xp[2] = new Xpoint(0, s_lines[1].CopyValue(0), 0);
            xp[3] = new Xpoint(s_lines[1]._last, s_lines[1].CopyValue(s_lines[1]._last), 0);
            //--------------------
            //ось поверхности
            CVector edge =
                CVector.VSubtract(s_lines[0].GetValue(0), s_lines[0].GetValue(s_lines[0]._last));
            // Adds to the first point of the first slider line the component of (start minus
            // midpoint) along that line's chord. The axis then runs from this point to the first
            // crossing point.
            CVector middle =
                CVector.VSubtract(s_lines[0].GetValue(0), midService);
            edge.Normalize();
            edge.Mult(edge.MultScalar(middle));
            edge.Add(s_lines[0].GetValue(0));

            CVector axe = CVector.VSubtract(gc[0].point, edge);

            double len = axe.Mod();
            axe.Normalize();
            // The axis is divided into sld_dim + 1 equal steps. For example, a length of 12 with
            // sld_dim 5 gives steps of 2, placing sections at 2, 4, 6, 8 and 10 from the start.
            axe.Mult(len / (sld_dim + 1));

            // Each slider line is split at its crossing point into a part before it and a part
            // after it, giving four pieces.
            double[] v = s_lines[0].CutByPoints(xp[0], gc[0]).GetVertices();
            lines[0].Create(v, s_lines[0].CopyValue(0));
            v = s_lines[0].CutByPoints(gc[0], xp[1]).GetVertices();
            lines[1].Create(v, s_lines[0].CopyValue(s_lines[0]._dim - 1));

            v = s_lines[1].CutByPoints(xp[2], gc[1]).GetVertices();
            lines[2].Create(v, s_lines[1].CopyValue(0));
            v = s_lines[1].CutByPoints(gc[1], xp[3]).GetVertices();
            lines[3].Create(v, s_lines[1].CopyValue(s_lines[1]._dim - 1));

            //--------------------
            //сечения вдоль оси поверхности
            _contourPlane.InitD(s_lines[0].CopyValue(0));

            for (int i = 0; i < sld_dim; i++)
            {
                // The plane's reference point advances one axis step before each section is cut.
                _contourPlane.s_point.Add(axe);
                _contourPlane.InitD(_contourPlane.s_point);

                for (int j = 0; j < 4; ++j)
                {
                    xp[j] = _contourPlane.Intersect(lines[j], tolerance);

                }

                // Every piece must be cut at every step; any miss stops calculation with error 2.
                for (int k = 0; k < 4; ++k)
                    if (!xp[k].IsValid())
                        throw new CalculationException(2);

                //---------------------------
                _hBend1.InitValue(xp[0].point, i);
                _hBend2.InitValue(xp[1].point, i);

                _vBend1.InitValue(xp[2].point, i);
                _vBend2.InitValue(xp[3].point, i);
            }
        }
        //---------------------------------------------------------------------------------------
        public override void CreateSurface()
        {
            base.CreateSurface();

            int i, j;
            double scaleH, scaleV, hL, vL;
            CVector v1, v, h, vx, shift;
            
            // Chords of the two slider lines, start minus end. Their lengths are the full widths
            // that each section's cut spacing is compared against.
            CVector proPvX = CVector.VSubtract(s_lines[0].GetValue(0), s_lines[0].GetValue(s_lines[0]._dim - 1));
            vx = CVector.VSubtract(s_lines[1].GetValue(0), s_lines[1].GetValue(s_lines[1]._dim - 1));

            vL = proPvX.Mod();
            hL = vx.Mod();

            proPvX.Normalize();
            vx.Normalize();

            net[0] = new PolyLine(_contour);
            // Closes the contour row by repeating its first vertex.
            net[0].AddPointsToEnd(_contour.GetVertex(0));
            

            for (j = 0; j < sld_dim; j++)
            {
                scaleH = CVector.VSubtract(_hBend1.GetValue(j), _hBend2.GetValue(j)).Mod();
                scaleV = CVector.VSubtract(_vBend1.GetValue(j), _vBend2.GetValue(j)).Mod();

                // Ratio of section spacing to chord length. For example, cut points 4 apart on a
                // chord of 8 give 0.5.
                scaleH /= vL;
                scaleV /= hL;

                // Copies are passed because GetShift rescales its vector arguments in place, and
                // the unit chords are still needed in the loop below.
                shift = GetShift(j, new CVector(proPvX), new CVector(vx), scaleH, scaleV);

                net[j+1]=new PolyLine(ObjectDimention+1);
                for (i = 0; i < _contour._dim + 1; i++)
                {
                    if (i == 0)//точки отсекаемого угла
                    {
                        // The row starts at this section's cut point after the crossing on the
                        // first line, offset by the scaled shift.
                        h = _hBend2.CopyValue(j);
                        h.Add(shift);
                    }
                    else
                    {
                        if (i == _contour._dim)
                        {
                            h = _contour.CopyValue(0);
                            
                        }
                        else
                        {
                            h = _contour.CopyValue(i);
                        }

                        // The contour edge from vertex i-1 to vertex i (wrapping to vertex 0 at
                        // the end) is projected onto both chords. Each part is scaled by its
                        // factor and the sum is added to the previous point, so each row repeats
                        // the contour stretched separately along the two chords, and any part of
                        // an edge off both chords is dropped.
                        h.Subtract(_contour.GetValue(i - 1));

                        v = new CVector(proPvX);
                        v1 = new CVector(vx);

                        v.Mult(v.MultScalar(h));
                        v.Mult(scaleH);

                        v1.Mult(v1.MultScalar(h));
                        v1.Mult(scaleV);

                        h.SetZero();
                        h.Add(v);
                        h.Add(v1);

                        h.Add(net[j + 1].GetValue(i - 1));
                    }

                    net[j + 1].InitValue(h, i);
                }
            }
            //полисновки размерности
            obj_dim = ObjectDimention + 1;
            sld_dim = sld_dim + 2; //учет нормалей

        }

        CVector GetShift(int i, CVector vx, CVector vy, double h_scale, double v_scale)
        {
            CVector shift = new CVector();
            // Offset from the end of the first slider line to the contour's first vertex, rescaled
            // along the two directions by the section's factors.
            shift = CVector.VSubtract(_contour.GetValue(0), s_lines[0].GetValue(s_lines[0]._dim - 1));
            vx.Mult(vx.MultScalar(shift));
            vx.Mult(h_scale);

            vy.Mult(vy.MultScalar(shift));
            vy.Mult(v_scale);
            shift.SetZero();
            shift.Add(vx);
            shift.Add(vy);

            return shift;
        }
    }
}
