/*
 * Builds a grid of points for a surface bounded by two to four input curves and fills its inner
 * rows from the boundary shapes. The constructor turns the curve count into a patch type. One of
 * the createFrom methods resamples the given curves into the first and last rows and two side
 * curves. createMould then pins each row's end vertices to the side curves. BuildSurface is called
 * afterwards to fill the rows' interior vertices by blending, resizing and rotating the boundary
 * rows to fit each row's own end-to-end chord, and GetBody exposes the resulting rows.
 */
using System;
using drarebex.geom.g3D;
using System.Collections.Generic;
using CyteRel.Plugins.Standard.Surfaces;
using CVector = Geometry.CVector;

namespace CyteRel.Plugins.Standard.Geometry.Spatial.Surfaces
{
    class SurfacePatch
    {
        /// <summary>
        /// Rows of the surface, e_dim lines of m_dim vertices once createMould has run; rows 0 and
        /// lastBend come from the boundary curves and the rest are filled by BuildSurface.
        /// </summary>
        private readonly MLine[] mould;
        /// <summary>
        /// The two side curves, resampled to e_dim vertices; vertex i of bends[0] and of bends[1]
        /// becomes the first and last vertex of row i.
        /// </summary>
        private readonly MLine[] bends;

        /// <summary>
        /// Patch type codes are one bit shifted by the total number of input curves: two curves
        /// give 4, three give 8, four give 16.
        /// </summary>
        private const int ptype4b = 16;
        private const int ptype3b = 8;
        private const int ptype2b = 4;

        public const int Scale = 1;
        public const int Stretch = 2;

        private readonly int pType;
        /// <summary>
        /// Either Scale or Stretch; any other value skips both resizing steps, leaving only
        /// rotation and placement.
        /// </summary>
        private readonly int sType;
        private int m_dim;
        private int e_dim;

        /// <summary>
        /// Set only for a three-curve patch with one master and two drives, where the far row is a
        /// moved copy of row 0, so there are no two shapes to blend.
        /// </summary>
        bool noInt = false;
        /// <summary>
        /// Exclusive upper row index for BuildSurface: lastBend when the last row is a given curve
        /// that must stay as it is, e_dim when the last row is a copy that is reshaped like the
        /// inner rows.
        /// </summary>
        int splineTill;

        private readonly int lastBend;

        public SurfacePatch(List<MLine> master, List<MLine> drive, int md, int ed, int mType)
        {
            m_dim = md;
            e_dim = ed;
            sType = mType;
            // Example: one master and one drive gives 1 << 2 = 4, the two-curve type; createMould
            // throws when the shift gives none of the listed codes.
            pType = 0x1 << (master.Count + drive.Count);

            mould = new MLine[e_dim];
            bends = new MLine[2];
            lastBend = e_dim - 1;
            createMould(master, drive);
        }

        public void BuildSurface()
        {
            double step, leftFormScale, rightFormScale, currentLen;
            //Класс хранения точек
            CVector[] bR = new CVector[2];
            MLine[] Forms;
            {
                Forms = new MLine[2];
                Forms[0] = new MLine(mould[0]);
                Forms[1] = new MLine(mould[lastBend]);
                MLine Form_t = null;

                //Подгоняю масштаб левой и правой границы
                bR[0] = mould[0].GetDirVector(mould[0].last, 0);
                bR[1] = mould[lastBend].GetDirVector(mould[lastBend].last, 0);
                Forms[1].Rotate(bR[0], bR[1], false);

                //Получаем коэффициенты:
                leftFormScale = bR[0].Mod() < 0.0001 ? -1 : 1 / bR[0].Mod();
                // A chord shorter than 0.0001 yields -1, which the checks below read as "do not
                // resize"; otherwise the factor brings the chord to unit length, so a chord of 4
                // gives 0.25.
                rightFormScale = bR[1].Mod() < 0.0001 ? -1 : 1 / bR[1].Mod();

                //Разрыв связи сегментов
                Forms[0].MakeChained();
                Forms[1].MakeChained();

                //Масштабирование
                if (sType == Scale)
                {
                    //Масштабирование левой границы
                    if (leftFormScale > 0) Forms[0].Scale(leftFormScale);

                    //Масштабирование правой границы
                    if (rightFormScale > 0) Forms[1].Scale(rightFormScale);
                }

                //Выравнивание
                if (sType == Stretch)
                {
                    //Выравнивание левой границы
                    if (leftFormScale > 0) Forms[0].Stretch(bR[0], leftFormScale);

                    //Выравнивание правой границы
                    if (rightFormScale > 0) Forms[1].Stretch(bR[0], rightFormScale);
                }

                // Form_t is one working line reused for every row; each pass first overwrites its
                // points from the forms, so the previous row's scaling and rotation do not build
                // up.
                Form_t = new MLine(Forms[0]);

                for (int i = 1; i < splineTill; i++)
                {
                    // The left form's weight falls from near 1 towards 0 across the rows; with e_dim
                    // 10, row 1 gets 0.9 and row 9 gets 0.1.
                    step = 1 - (double)i / e_dim;

                    // With noInt every row starts again from the left form, so every row is the
                    // same section shape.
                    if (noInt) Form_t.CopyPoints(Forms[0]);
                    else MLine.Interpolate(Forms[1], Forms[0], step, Form_t);

                    // Chord of the target row between its end vertices, already set from the side
                    // curves by createMould; its length times the unit-length form gives the row
                    // its size.
                    bR[1] = mould[i].GetDirVector(mould[i].last, 0);
                    currentLen = bR[1].Mod();

                    //Масштабирование
                    if (sType == Scale) Form_t.Scale(currentLen);

                    //Выравнивание
                    if (sType == Stretch) Form_t.Stretch(bR[0], currentLen);

                    //Основное линейное преобразование
                    Form_t.Rotate(bR[0], bR[1], true);

                    //Совмещение начальных точек
                    Form_t.InitBase(mould[i].GetVertex(0));

                    //Внутреннее выравнивание
                    for (int j = 1; j < m_dim - 1; j++)
                    {
                        // Only interior vertices are copied, so the end vertices set by
                        // createMould keep the row joined to both side curves.
                        mould[i].InitVertex(Form_t.GetWCSVertex(j), j);
                    }
                }
            }
        }

        //Возвращает лекало поверхности
        public MLine[] GetBody()
        {
            // Returns the array itself, not a copy, so a caller's changes reach this patch.
            return mould;
        }

        private void createMould(List<MLine> ml, List<MLine> el)
        {
            switch (pType)
            {
                case ptype3b:
                    createFrom3bPatch(ml, el);
                    break;
                case ptype2b:
                    createFrom2bPatch(ml, el);
                    break;
                case ptype4b:
                    createFrom4bPatch(ml, el);
                    break;
                default:
                    throw new ApplicationException("Неизвестный тип поверхности.");
            }

            // Runs after the switch because it needs both side curves; inner rows are allocated
            // here, while rows 0 and lastBend already exist and only get their ends overwritten to
            // meet the side curves.
            for (int i = 0; i < e_dim; i++)
            {
                if ((i < lastBend) && (i > 0)) mould[i] = new MLine(m_dim);
                mould[i].InitVertex(bends[0].GetVertex(i), 0);
                mould[i].InitVertex(bends[1].GetVertex(i), mould[i].last);
            }
        }

        private void createFrom4bPatch(List<MLine> ml, List<MLine> el)
        {
            // Only the first entry, the index of the drive curve nearer to the master's start, is
            // used; the other drive is taken as index 1 - order[0], which relies on exactly two
            // drives.
            int[] order = getNearestToStart(ml[0], el);

            mould[0]=MLine.GetCurveAp(ml[0].CloneVertices(),m_dim,false);

            //Корректировка порядка обработки EL согласно ближайшим точкам 
            bends[0] = MLine.GetCurveAp(el[order[0]].CloneVertices(), e_dim, false, mould[0].GetVertex(0));
            // The second side curve is resampled against the master's last vertex, so each side
            // curve is tied to its own end of row 0.
            bends[1] = MLine.GetCurveAp(el[1 - order[0]].CloneVertices(), e_dim, false, mould[0].GetVertex(mould[0].last));
            // The far row is resampled against the end vertex of bends[0].
            mould[lastBend] = MLine.GetCurveAp(ml[1].CloneVertices(), m_dim, false,bends[0].GetVertex(bends[0].last));

            splineTill = lastBend;
        }

        private void createFrom2bPatch(List<MLine> ml, List<MLine> el)
        {
            mould[0] = MLine.GetCurveAp(ml[0].CloneVertices(), m_dim,false,
                ml[0].GetVertex(getNearestPoints(ml[0], el[0])));

            bends[0] = MLine.GetCurveAp(el[0].CloneVertices(), e_dim,false,
                mould[0].GetVertex(0));

            bends[1] = new MLine(bends[0]);
            mould[lastBend] = new MLine(mould[0]);

            // Each far boundary is its near counterpart moved by the vector GetDirVector gives
            // between the other curve's first and last vertex, so opposite sides are shifted
            // copies of each other.
            bends[1].Move(mould[0].GetDirVector(0, mould[0].last));
            mould[lastBend].Move(bends[0].GetDirVector(0, bends[0].last));

            splineTill = e_dim;
        }

        private void createFrom3bPatch(List<MLine> ml, List<MLine> el)
        {
            // These two vectors shadow the bends field, which is why the side curves are reached
            // as this.bends in this method.
            CVector[] bends = new CVector[2];

            if ((ml.Count == 1) && (el.Count == 2))
            {
                int[] order = getNearestToStart(ml[0], el);

                mould[0] = MLine.GetCurveAp(ml[0].CloneVertices(), m_dim, false);

                //Корректировка порядка обработки EL согласно ближайшим точкам 
                this.bends[0] = MLine.GetCurveAp(el[order[0]].CloneVertices(), e_dim, false, mould[0].GetVertex(0));
                this.bends[1] = MLine.GetCurveAp(el[1 - order[0]].CloneVertices(), e_dim, false, mould[0].GetVertex(mould[0].last));
                mould[lastBend] = new MLine(mould[0]);
                // The far row is row 0 moved by the span of the first side curve.
                mould[lastBend].Move(this.bends[0].GetDirVector(0, this.bends[0].last));

                splineTill = e_dim;
                noInt = true;
            }
            else if ((ml.Count == 2) && (el.Count == 1))
            {
                mould[0] = MLine.GetCurveAp(ml[0].CloneVertices(), m_dim, false,
                    ml[0].GetVertex(getNearestPoints(ml[0], el[0])));

                this.bends[0] = MLine.GetCurveAp(el[0].CloneVertices(), e_dim,false,
                    mould[0].GetVertex(0));

                mould[lastBend] = MLine.GetCurveAp(ml[1].CloneVertices(), m_dim,false,
                    this.bends[0].GetVertex(this.bends[0].last));

                // The second side curve starts as a copy of the first and is then resized and
                // turned to fit the gap between the two masters' ends.
                this.bends[1] = new MLine(this.bends[0]);

                //Получили радиус векторы начала и конца левой и правой границ
                bends[0] = CVector.Subtract(mould[0].GetVertex(0), mould[lastBend].GetVertex(0));
                // The local vectors join the two masters' start points and end points; if the
                // starts are 4 apart and the ends 2 apart, the copy is scaled by 2 / 4 = 0.5.
                bends[1] = CVector.Subtract(mould[0].GetVertex(mould[0].last), mould[lastBend].GetVertex(mould[lastBend].last));

                //Разрыв связи сегментов
                this.bends[1].MakeChained();

                //Масштабирование
                if (sType == Scale)
                    this.bends[1].Scale(bends[1].Mod() / bends[0].Mod());

                //Выравнивание
                if (sType == Stretch)
                    this.bends[1].Stretch(bends[0], bends[1].Mod() / bends[0].Mod());

                //Основное линейное преобразование
                this.bends[1].Rotate(bends[0], bends[1], true);

                //Совмещение начальных точек
                this.bends[1].InitBase(mould[0].GetVertex(mould[0].last));

                //Востоновление связи сегментов
                this.bends[1].UnChain();
                // After unchaining, its end vertices are pinned to the masters' last vertices, so
                // the side curve meets both boundary rows exactly.
                this.bends[1].InitVertex(mould[0].GetVertex(mould[0].last), 0);
                this.bends[1].InitVertex(mould[lastBend].GetVertex(mould[lastBend].last), this.bends[1].last);

                splineTill = lastBend;
            }
        }

        /// <summary>
        /// Returns two values: which drive (0 or 1) has the end nearest to m's start, and that
        /// end's vertex index (0 or the drive's last). Example: drive 0's ends lie 5 and 2 away,
        /// drive 1's 3 and 7; the near ends are 2 and 3, so the result is {0, e[0].last}. Ties go
        /// to the second choice.
        /// </summary>
        private static int[] getNearestToStart(MLine m, List<MLine> e)
        {
            double[][] dist = new double[][]  { new double[2], new double[2]};
            int[][] order = new int[][] { new int[2], new int[2] };
            
            //Считаем расстояния от начала торца-масочника до концов торцов-управляющих
            dist[0][0] = CVector.Len(m.GetVertex(0), e[0].GetVertex(0));
            dist[0][1] = CVector.Len(m.GetVertex(0), e[0].GetVertex(e[0].last));
            dist[1][0] = CVector.Len(m.GetVertex(0), e[1].GetVertex(0));
            dist[1][1] = CVector.Len(m.GetVertex(0), e[1].GetVertex(e[1].last));

            order[0][0] = dist[0][0] < dist[0][1] ? 0 : 1;
            order[0][1] = dist[1][0] < dist[1][1] ? 0 : 1;

            order[1][0] = dist[0][order[0][0]] < dist[1][order[0][1]] ? 0 : 1;
            order[1][1] = order[0][order[1][0]] == 0 ? 0 : e[order[1][0]].last;

            return order[1];
        }

        /// <summary>
        /// Returns 0 if f's first vertex is closer to the nearer end of s than f's last vertex is,
        /// otherwise f.last; a tie gives f.last.
        /// </summary>
        private static int getNearestPoints(MLine f, MLine s)
        {
            double[][] dist = new double[][] { new double[2], new double[2] };
            int[] order = new int[2];

            dist[0][0] = CVector.Len(f.GetVertex(0), s.GetVertex(0));
            dist[0][1] = CVector.Len(f.GetVertex(0), s.GetVertex(s.last));
            dist[1][0] = CVector.Len(f.GetVertex(f.last), s.GetVertex(0));
            dist[1][1] = CVector.Len(f.GetVertex(f.last), s.GetVertex(s.last));
            order[0] = dist[0][0] < dist[0][1] ? 0 : 1;
            order[1] = dist[1][0] < dist[1][1] ? 0 : 1;

            return dist[0][order[0]] < dist[1][order[1]] ? 0 : f.last;
        }
    }
}
