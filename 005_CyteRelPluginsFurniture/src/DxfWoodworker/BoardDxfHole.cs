/*
 * Turns the drilled holes of a board into DXF entities or CID3 drill blocks. create checks the
 * hole type with getHoleDir, asks paneldrawing.Hole.create for the geometry, and copies each
 * result through fromHole into a BoardDxfHole that holds the base point, diameter, length, through
 * flag, direction bits and angle. placeByDiam, placeByLen and placeByZ sort a hole array in place
 * with BoardDxfHoleSorter and split it into BoardDxfHoleGroup runs of equal value. addToDxf then
 * draws each hole shifted by dx and dy, either as plain geometry or as an INSERT of a named block,
 * and the static horzBlock flag decides how blocks are rotated and scaled.
 */
namespace CyteRel.Plugins.Furniture.DxfWoodworker {
    using System;
    using System.Collections.Generic;
    using drarebex.dxf;
    using drarebex.dxf.entities;

    public class BoardDxfHole {
        /// <summary>
        /// Base point X, Y and Z; the constructor gives it exactly three entries.
        /// </summary>
        private double[] m_base;
        private double m_diam;
        private double m_len;
        /// <summary>
        /// Angle in degrees, set only for bit 512 holes or through setAngle, and NaN otherwise.
        /// </summary>
        private double m_angle;
        private bool m_through;
        /// <summary>
        /// Direction bits as the code below reads them: 8 sends the hole to the circle path in
        /// addToDxf, 16, 32, 64 and 128 each pick one of the four axis directions, and 512 marks an
        /// arbitrary direction given by m_angle.
        /// </summary>
        private int m_type;
        private bool m_shaped;

        /// <summary>
        /// Static, so one value applies to every hole in the process: when true, edge blocks are
        /// turned a further -90 degrees and scaled length by diameter instead of diameter by
        /// length.
        /// </summary>
        protected internal static bool horzBlock = false;

        //*************************************************** 
        //*************************************************** 
        public static BoardDxfHole[] create(double[] extCont, double[][] intCont, double[] boardAxes,
                                            StepCylContainer cont, int holeType) {
            // Zero means the type is neither a bit-8 hole nor the plain value 4, and such holes
            // yield null instead of an array.
            int holeDir = getHoleDir(cont, holeType);
            if (holeDir == 0) {
                return null;
            }

            CyteRel.Plugins.Furniture.paneldrawing.Hole[] hols = CyteRel.Plugins.Furniture.paneldrawing.Hole.create(cont.getStepCilinder(),
                                              extCont,
                                              intCont,
                                              boardAxes,
                                              holeDir);
            if (hols == null) {
                return null;
            }

            BoardDxfHole[] holesDxf = new BoardDxfHole[hols.Length];
            for (int i = 0; i < holesDxf.Length; i++) {
                // Each paneldrawing hole maps one to one, so the result keeps the order and count
                // that Hole.create returned.
                holesDxf[i] = BoardDxfHole.fromHole(hols[i]);
            }
            return holesDxf;
        }

        //*************************************************** 
        //*************************************************** 
        private static BoardDxfHole fromHole(CyteRel.Plugins.Furniture.paneldrawing.Hole hole) {
            BoardDxfHole hd = new BoardDxfHole();

            hd.m_type = hole.HoleDirection;
            double[] bp = hole.BasePoint;
            // m_base has three entries, so the base point is expected to have at most three
            // coordinates; each coordinate passes through getValidDoubleValue with the full double
            // range, while diameter and length below use a lower bound of zero.
            for (int i = 0; i < bp.Length; i++) {
                hd.m_base[i] = BoardDxfUtils.getValidDoubleValue(bp[i], double.MinValue, double.MaxValue, 1);
            }

            // Only the first segment is read, and the through flag, start diameter and segment
            // length all come from it, so later segments of a stepped hole do not reach the
            // output.
            CyteRel.Plugins.Furniture.paneldrawing.HoleSegment seg = hole.getHoleSegment(0);
            hd.m_through = seg.ReachThrough;
            hd.m_diam = BoardDxfUtils.getValidDoubleValue(seg.StartDiam, 0.0, double.MaxValue, 1);
            hd.m_len = BoardDxfUtils.getValidDoubleValue(seg.getSegmentLen(true), 0.0, double.MaxValue, 1);

            // The angle comes from the X and Y of the direction vector and is converted from
            // radians to degrees; for every other type it stays NaN from the constructor.
            if ((hd.m_type & 512) > 0) {
                double[] v = hole.getHoleDirVector();
                hd.m_angle = ContBase.ContUtil.getAbsoluteAngle(0, 0, v[0], v[1]) * 180.0 / Math.PI;
            }

            hd.m_shaped = hole.isShapedHole();

            return hd;
        }

        //*************************************************** 
        //*************************************************** 
        private BoardDxfHole() {
            this.m_base = new double[3];
            this.m_diam = 0.0;
            this.m_len = 0.0;
            this.m_through = false;
            this.m_type = 0;
            // NaN marks that no angle has been derived; fromHole and setAngle overwrite it.
            this.m_angle = double.NaN;
            this.m_shaped = false;
        }

        //*************************************************** 
        //*************************************************** 
        protected internal BoardDxfHole(BoardDxfHole hole)
            : this() {
            // The target is this hole's own array created by this(), so the two holes never share
            // one m_base reference.
            fo.FurUtil.copy_vect(this.m_base, hole.m_base, 0, 0);
            this.m_diam = hole.m_diam;
            this.m_len = hole.m_len;
            this.m_through = hole.m_through;
            this.m_type = hole.m_type;
            this.m_angle = hole.m_angle;
            this.m_shaped = hole.m_shaped;
        }

        //*************************************************** 
        //*************************************************** 
        public virtual int HoleType {
            get { return m_type; }
            set { this.m_type = value; }
        }

        //*************************************************** 
        //*************************************************** 
        public virtual double HoleDiameter {
            get { return m_diam; }
        }

        //*************************************************** 
        //*************************************************** 
        public virtual double HoleLength {
            get { return m_len; }
        }

        //*************************************************** 
        //*************************************************** 
        public virtual bool isThroughHole() {
            return m_through;
        }

        //*************************************************** 
        //*************************************************** 
        public virtual double[] getBasePoint() {
            // Returns the internal array itself, so a caller that writes into it moves the hole.
            return m_base;
        }

        //*************************************************** 
        //*************************************************** 
        public virtual double getAngle() {
            return m_angle;
        }

        //*************************************************** 
        //*************************************************** 
        public virtual void setAngle(double val) {
            m_angle = val;
            // Wraps the value into 0..360: 725 becomes 365 and then 5, and -30 becomes 330;
            // exactly 360 is kept because the loop only runs above 360, and NaN passes through
            // both loops unchanged.
            while (m_angle > 360) {
                m_angle -= 360;
            }
            while (m_angle < 0) {
                m_angle += 360;
            }
        }

        //*************************************************** 
        //*************************************************** 
        public static BoardDxfHoleGroup[] placeByDiam(BoardDxfHole[] hole) {
            // The array is reordered in place, so the caller sees it sorted by diameter
            // afterwards; at least one hole is expected because hole[0] is read.
            if (hole == null) {
                return null;
            }

            // Устанавливаем порядок сортировки по диаметрам
            BoardDxfHoleSorter.sortByDiameter(hole);

            BoardDxfHoleGroup g;
            List<BoardDxfHole> gl = new List<BoardDxfHole>();
            List<BoardDxfHoleGroup> bhgl = new List<BoardDxfHoleGroup>();

            // temp is the first hole of the current run, and each later hole is compared with it
            // rather than with its neighbour, so no run spans more than 0.001 from its first
            // diameter. Example: 5, 5.0005, 8 gives the groups {5, 5.0005} and {8}.
            BoardDxfHole temp = hole[0];
            gl.Add(temp);
            for (int i = 1; i < hole.Length; i++) {
                if (Math.Abs(temp.HoleDiameter - hole[i].HoleDiameter) >= 0.001) {
                    g = new BoardDxfHoleGroup(gl, hole[i].HoleType, SortType.SORT_BY_DIAM);
                    bhgl.Add(g);
                    gl.Clear();
                    temp = hole[i];
                }
                gl.Add(hole[i]);
            }
            // The last run is never flushed inside the loop, so it is added here.
            if (gl.Count > 0) {
                g = new BoardDxfHoleGroup(gl, hole[hole.Length - 1].HoleType, SortType.SORT_BY_DIAM);
                bhgl.Add(g);
            }

            if (bhgl.Count == 0) {
                return null;
            }
            return bhgl.ToArray();
        }

        //*************************************************** 
        //*************************************************** 
        public static BoardDxfHoleGroup[] placeByLen(BoardDxfHole[] hole) {
            // Same grouping as placeByDiam, keyed on HoleLength with the same 0.001 tolerance
            // measured against the first hole of each run.
            if (hole == null) {
                return null;
            }
            // Устанавливаем порядок сортировки по длинам
            BoardDxfHoleSorter.sortByLen(hole);

            List<BoardDxfHole> gl = new List<BoardDxfHole>();
            List<BoardDxfHoleGroup> bhgl = new List<BoardDxfHoleGroup>();

            BoardDxfHole temp = hole[0];
            gl.Add(temp);
            for (int i = 1; i < hole.Length; i++) {
                if (Math.Abs(temp.HoleLength - hole[i].HoleLength) >= 0.001) {
                    BoardDxfHoleGroup g = new BoardDxfHoleGroup(gl, hole[i].HoleType, SortType.SORT_BY_LEN);
                    bhgl.Add(g);
                    gl.Clear();
                    temp = hole[i];
                }
                gl.Add(hole[i]);
            }
            if (gl.Count > 0) {
                BoardDxfHoleGroup g = new BoardDxfHoleGroup(gl, hole[hole.Length - 1].HoleType, SortType.SORT_BY_LEN);
                bhgl.Add(g);
            }

            if (bhgl.Count == 0) {
                return null;
            }
            return bhgl.ToArray();
        }

        //*************************************************** 
        //*************************************************** 
        public static BoardDxfHoleGroup[] placeByZ(BoardDxfHole[] hole) {
            // Same grouping keyed on the Z of the base point: holes whose Z lies within 0.001 of
            // the first hole of the run share one group.
            if (hole == null) {
                return null;
            }

            // Устанавливаем порядок сортировки по координате Z
            BoardDxfHoleSorter.sortByZ(hole);

            BoardDxfHoleGroup g;
            List<BoardDxfHole> gl = new List<BoardDxfHole>();
            List<BoardDxfHoleGroup> bhgl = new List<BoardDxfHoleGroup>();

            BoardDxfHole temp = hole[0];
            gl.Add(temp);
            for (int i = 1; i < hole.Length; i++) {
                if (Math.Abs(temp.getBasePoint()[2] - hole[i].getBasePoint()[2]) >= 0.001) {
                    g = new BoardDxfHoleGroup(gl, hole[i].HoleType, SortType.SORT_BY_Z);
                    bhgl.Add(g);
                    gl.Clear();
                    temp = hole[i];
                }
                gl.Add(hole[i]);
            }
            if (gl.Count > 0) {
                g = new BoardDxfHoleGroup(gl, hole[hole.Length - 1].HoleType, SortType.SORT_BY_Z);
                bhgl.Add(g);
            }

            if (bhgl.Count == 0) {
                return null;
            }
            return bhgl.ToArray();
        }

        //*************************************************** 
        //*************************************************** 
        protected internal virtual bool isShapedHole {
            get { return m_shaped; }
        }

        //*************************************************** 
        //*************************************************** 
        private double[] getShiftBase(double dx, double dy) {
            // Z is left at 0, so DXF entities built from this point lie at Z 0 whatever the hole's
            // own Z is; toCID3 copies Z back itself.
            double[] ans = new double[3];
            ans[0] = this.m_base[0] + dx;
            ans[1] = this.m_base[1] + dy;
            return ans;
        }

        //*************************************************** 
        //*************************************************** 
        private void addPlaneToDxf(DocDXF doc, double dx, double dy, string blockName) {
            EntityItem et = null;
            double[] b = getShiftBase(dx, dy);

            if (blockName == null) {
                // Without a block, the hole is a circle of radius half the diameter around the
                // shifted base.
                et = new CIRCLE(b[0], b[1], b[2], m_diam / 2);
            } else {
                INSERT bi = new INSERT(blockName);
                bi.setInsertPoint(b[0], b[1], b[2]);
                // X and Y are scaled by the diameter and Z by 1, so one drawing unit of the block
                // becomes one diameter.
                bi.setScaleFactor(m_diam, m_diam, 1);
                bi.setRotationAngle(0);
                et = bi;
            }
            doc.tieObject(et);
        }

        //*************************************************** 
        //*************************************************** 
        private void addEdgeToDxf(DocDXF doc, double dx, double dy, string blockName) {
            double[] b = getShiftBase(dx, dy);
            if (blockName == null) {
                // ind1 is the axis along which the hole runs and ind2 the axis across its width; 0
                // is X and 1 is Y.
                int ind1 = 0;
                int ind2 = 1;
                double hDiam = m_diam / 2.0;
                double hLen = m_len;

                // Five XYZ vertices, each starting at the shifted base; the fifth repeats the
                // first, so the outline closes on itself.
                double[] vertices = new double[5 * 3];
                for (int i = 0; i < vertices.Length; i += 3) {
                    fo.FurUtil.copy_vect(vertices, b, i, 0);
                }

                // Bits are tested in this order and the first match wins; 32 and 512 fall to the
                // default layout with the length along +X, so m_angle is not used in this path.
                if ((m_type & 16) > 0) {
                    hLen *= -1;
                } else if ((m_type & 64) > 0) {
                    ind1 = 1;
                    ind2 = 0;
                    hDiam *= -1;
                } else if ((m_type & 128) > 0) {
                    ind1 = 1;
                    ind2 = 0;
                    hLen *= -1;
                }

                // Worked example for type 32, base (10, 20), diameter 8 and length 30: the
                // vertices come out as (10, 24), (10, 16), (40, 16), (40, 24) and (10, 24), a
                // rectangle running from the base along +X.
                vertices[ind2] = vertices[12 + ind2] += hDiam;
                vertices[3 + ind2] -= hDiam;

                vertices[6 + ind1] += hLen;
                vertices[6 + ind2] -= hDiam;

                vertices[9 + ind1] += hLen;
                vertices[9 + ind2] += hDiam;

                drarebex.dxf.util.EntityItemCreator ec = new drarebex.dxf.util.EntityItemCreator();
                POLYLINE polyLine = ec.createPolyLine(vertices, true);
                doc.tieObject(polyLine);
            } else {
#region VERTICAL_BLOCK
                // Block rotation per direction bit, tested in this order: 16 gives 270, 32 gives
                // 90, 64 gives 180, 128 gives 0, and 512 uses m_angle plus 90; with none of these
                // bits nothing is drawn.
                double angle = 0;
                if ((m_type & 16) > 0) {
                    angle = 270;
                } else if ((m_type & 32) > 0) {
                    angle = 90;
                } else if ((m_type & 64) > 0) {
                    angle = 180;
                } else if ((m_type & 128) > 0) {
                    angle = 0;
                } else if ((m_type & 512) > 0) {
                    angle = m_angle + 90;
                } else {
                    return;
                }

                // With horzBlock set, the rotation drops by 90 and the scale swaps: a type 32 hole
                // of diameter 8 and length 30 gets angle 0 with scale (30, 8, 1) instead of angle
                // 90 with scale (8, 30, 1).
                angle += horzBlock ? -90 : 0;

                double[] scale = new double[3];
                scale[0] = horzBlock ? m_len : m_diam;
                scale[1] = horzBlock ? m_diam : m_len;
                scale[2] = 1;
#endregion

                INSERT bi = new INSERT(blockName);
                bi.setInsertPoint(b[0], b[1], b[2]);
                bi.setScaleFactor(scale[0], scale[1], scale[2]);
                bi.setRotationAngle(angle);
                doc.tieObject(bi);
            }
        }

        //*************************************************** 
        //*************************************************** 
        protected internal virtual void addToDxf(DocDXF doc, double dx, double dy, string blockName) {
            // Bit 8 wins over all direction bits, and such a hole is drawn as a circle or as a
            // block insert with no rotation.
            if ((this.m_type & 8) > 0) {
                addPlaneToDxf(doc, dx, dy, blockName);
            } else {
                addEdgeToDxf(doc, dx, dy, blockName);
            }
        }

        //*************************************************** 
        //*************************************************** 
        protected internal virtual drarebex.cid3.CustomBlock toCID3(double dx, double dy) {
            // Unlike the DXF paths, the CID3 drill keeps the hole's own Z, while X and Y are
            // shifted by dx and dy.
            double[] b = getShiftBase(dx, dy);
            b[2] = m_base[2];
            double diam = this.HoleDiameter;
            double depth = this.HoleLength;
            int type = this.HoleType;

            drarebex.cid3.CustomDrillSingle cds = new drarebex.cid3.CustomDrillSingle(b, diam, depth, type);
            return cds;
        }

        //*************************************************** 
        //*************************************************** 
        private static int getHoleDir(StepCylContainer cont, int holeType) {
            // Bit-8 types are returned unchanged. The plain value 4 gets a direction bit from
            // DirVec, with each axis tested within 0.001: +X adds 32, -X 16, +Y 64, -Y 128, and
            // anything else 512. For example, DirVec (0, -1, 0) gives 4 | 128 = 132. Any other
            // type returns 0.
            if ((holeType & 8) == 8) {
                return holeType;
            }

            if (holeType == 4) {
                double[] holeVec = cont.DirVec;
                if (Math.Abs(holeVec[0] - 1) < 0.001) {
                    holeType |= 32;
                } else if (Math.Abs(holeVec[0] + 1) < 0.001) {
                    holeType |= 16;
                } else if (Math.Abs(holeVec[1] - 1) < 0.001) {
                    holeType |= 64;
                } else if (Math.Abs(holeVec[1] + 1) < 0.001) {
                    holeType |= 128;
                } else {
                    holeType |= 512;
                }
                return holeType;
            }
            return 0;
        }

    }
}
