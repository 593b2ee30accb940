/*
 * Turns 3D vertex and line-index data into a reduced set of 2D integer line segments and draws
 * them. applyTform runs the steps in order: transform maps each vertex through a Tform and rounds
 * it, createFantomLines builds segments from x and y and drops zero-length ones, and
 * removeCoincidentLines merges collinear overlapping segments. The result is cached in m_fLines
 * for drawFantom, which draws nothing until applyTform has run.
 */
namespace drarebex.sydevia.nonfood
{
    public class Fantom
    {
        private FantomData m_fd;
        private FantomLine[] m_fLines;

        public Fantom(FantomData fd)
        {
            m_fd = fd;
            m_fLines = null;
        }

        /// <summary>
        /// m_vert is read as flat x, y, z triples, each transformed in place in a scratch buffer
        /// and then rounded by adding 0.5 and truncating, so 2.5 becomes 3 and 2.4 becomes 2.
        /// </summary>
        int[] transform(CyteRel.bCAD4.Tform tf)
        {
            int[] res = new int[m_fd.m_vert.Length];
            double[] v = new double[3];

            for (int i = 0; i < m_fd.m_vert.Length; i += 3)
            {
                v[0] = m_fd.m_vert[i];
                v[1] = m_fd.m_vert[i + 1];
                v[2] = m_fd.m_vert[i + 2];

                tf.tformVector(v, v, false);

                res[i] = (int)(v[0] + 0.5);
                res[i + 1] = (int)(v[1] + 0.5);
                res[i + 2] = (int)(v[2] + 0.5);
            }

            return res;
        }

        FantomLine[] createFantomLines(int[] vert, int[] linesIdx)
        {
            // linesIdx holds pairs of vertex indices, each multiplied by 3 to reach its triple in
            // vert. For example, indices 2 and 5 read offsets 6 and 15. The z values are ignored.
            int linesCount = linesIdx.Length / 2;
            FantomLine[] res = new FantomLine[linesCount];

            int ptStart;
            int ptEnd;
            int idx;

            for (int i = 0; i < res.Length; i++)
            {
                idx = i * 2;
                ptStart = linesIdx[idx] * 3;
                ptEnd = linesIdx[idx + 1] * 3;
                res[i] = new FantomLine(vert[ptStart], vert[ptStart + 1], vert[ptEnd], vert[ptEnd + 1]);

                if (res[i].isLenZero())
                {
                    res[i].m_deleted = true;
                    --linesCount;
                }
            }

            // The second pass copies the surviving segments, in their original order, into an
            // array sized by the reduced count.
            ptStart = 0;
            FantomLine[] toRet = new FantomLine[linesCount];
            for (int i = 0; i < res.Length; i++)
            {
                if (!res[i].m_deleted)
                {
                    toRet[ptStart++] = res[i];
                }
            }

            return toRet;
        }

        private bool isStartPointInside(FantomLine stPointLine, FantomLine line)
        {
            // Dot product of the vectors from the reference point to the two ends of line. It is
            // zero or negative when the point lies between the ends or on one of them: for
            // example, point (0,0) with ends (-1,0) and (2,0) gives -2.
            double v1x = line.xBeg - stPointLine.xBeg;
            double v1y = line.yBeg - stPointLine.yBeg;
            double v2x = line.xEnd - stPointLine.xBeg;
            double v2y = line.yEnd - stPointLine.yBeg;
            return (v1x * v2x + v1y * v2y <= 0.0);
        }

        private bool isEndPointInside(FantomLine endPointLine, FantomLine line)
        {
            double v1x = line.xBeg - endPointLine.xEnd;
            double v1y = line.yBeg - endPointLine.yEnd;
            double v2x = line.xEnd - endPointLine.xEnd;
            double v2y = line.yEnd - endPointLine.yEnd;
            return (v1x * v2x + v1y * v2y <= 0.0);
        }

        bool combineLines(FantomLine res, FantomLine line)
        {
            // If line's start lies within res, res keeps its start and extends to line's end only
            // when res's end lies within line. If instead res's start lies within line, res takes
            // line's start, and also line's end when its own end lies within line. A false result
            // leaves res unchanged.
            if (isStartPointInside(line, res))
            {
                if (isEndPointInside(res, line))
                {
                    res.init(res.xBeg, res.yBeg, line.xEnd, line.yEnd);
                }

                return true;
            }
            else if (isStartPointInside(res, line))
            {
                if (isEndPointInside(res, line))
                {
                    res.init(line.xBeg, line.yBeg, line.xEnd, line.yEnd);
                }
                else
                {
                    res.init(line.xBeg, line.yBeg, res.xEnd, res.yEnd);
                }

                return true;
            }

            return false;
        }

        FantomLine[] removeCoincidentLines(FantomLine[] val)
        {
            int ptEnd = val.Length;
            int i, j;

            for (i = 0; i < val.Length; i++)
            {
                if (!val[i].m_deleted)
                {
                    for (j = i + 1; j < val.Length; j++)
                    {
                        if (!val[j].m_deleted)
                            if (val[i].isOneLine(val[j]))
                                if (combineLines(val[i], val[j]))
                                {
                                    val[j].m_deleted = true;
                                    // Setting j to i + 1 means the scan resumes at i + 2 after the
                                    // loop increment, testing the remaining segments against the
                                    // grown val[i]. Input elements are modified and flagged in
                                    // place.
                                    j = i + 1;
                                    --ptEnd;
                                }
                    }
                }
            }

            FantomLine[] toRet = new FantomLine[ptEnd];

            i = 0;
            j = 0;

            for (; i < val.Length; i++)
            {
                if (!val[i].m_deleted)
                {
                    toRet[j++] = val[i];
                }
            }

            return toRet;
        }

        public virtual void transformFantomData(CyteRel.bCAD4.Tform tf)
        {
            m_fd.transform(tf);
        }

        public virtual void applyTform(CyteRel.bCAD4.Tform tf)
        {
            int[] vtf = transform(tf);
            FantomLine[] fll = createFantomLines(vtf, m_fd.m_line);
            m_fLines = removeCoincidentLines(fll);
        }

        public virtual void drawFantom(CyteRel.bCAD4.Editor edt)
        {
            if (m_fLines == null)
            {
                return;
            }

            // The editor takes segments as four parallel coordinate arrays.
            int[] bxs = new int[m_fLines.Length];
            int[] bys = new int[m_fLines.Length];
            int[] exs = new int[m_fLines.Length];
            int[] eys = new int[m_fLines.Length];

            for (int i = 0; i < m_fLines.Length; i++)
            {
                bxs[i] = m_fLines[i].xBeg;
                bys[i] = m_fLines[i].yBeg;
                exs[i] = m_fLines[i].xEnd;
                eys[i] = m_fLines[i].yEnd;
            }

            edt.drawLines(bxs, bys, exs, eys);
        }
    }
}
