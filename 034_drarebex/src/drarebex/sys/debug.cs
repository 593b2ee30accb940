/*
 * Writes geometry to the bCAD trace output and, on request, into the drawing as points or small
 * crosses. Point data arrive as flat double arrays, read three values per point as x, y, z. The
 * base-point helpers treat the first four points as an origin and X, Y and Z points, and trace or
 * draw each in its own color. Each method that changes the color saves the value bCAD.setColor
 * returns and sets it back at the end.
 */
using CyteRel.bCAD4;

namespace drarebex.sys
{
    public class debug
    {
        public static string stringPoint(string prompt, double[] pt)
        {
            // Formats the first three values after the prompt as "( x, y, z)", so pt needs at
            // least three elements.
            return (prompt + "( "+pt[0] + ", "+pt[1]+", "+pt[2]+")");
        }

        public static void tracePoint(string prompt, double[] pt)
        {
            bCAD.traceMessage(stringPoint(prompt, pt));
        }

        public static void traceBasePoints
            (string prompt, double[] vert, bool draw)
        {

            if (vert == null)
            {
                bCAD.traceMessage(prompt + " empty");
                return;
            }
            double[] u = new double[3];
            // Integer division drops trailing values that do not make a whole point; for example,
            // 7 values give N = 2 and the seventh is ignored.
            int N = vert.Length / 3;

            bCAD.traceMessage(prompt + " contane " + N + " vertices ");
            // Color 0 is set for the origin, and the previous color is kept so it can be restored
            // at the end.
            int defColor = bCAD.setColor(0);

            if (N >= 1)
            {
                u[0] = vert[0];
                u[1] = vert[1];
                u[2] = vert[2];
                tracePoint("Origin = ", u);
                if (draw) bCAD.createPoint(u);

                // Each deeper level needs one more whole point, so at most four points are traced
                // even when vert holds more.
                if (N >= 2)
                {
                    bCAD.setColor(1);
                    u[0] = vert[3];
                    u[1] = vert[4];
                    u[2] = vert[5];
                    tracePoint("X = ", u);
                    if (draw) bCAD.createPoint(u);

                    if (N >= 3)
                    {
                        bCAD.setColor(3);
                        u[0] = vert[6];
                        u[1] = vert[7];
                        u[2] = vert[8];
                        tracePoint("Y = ", u);
                        if (draw) bCAD.createPoint(u);
                        if (N >= 4)
                        {
                            bCAD.setColor(5);
                            u[0] = vert[9];
                            u[1] = vert[10];
                            u[2] = vert[11];
                            tracePoint("Z = ", u);
                            if (draw) bCAD.createPoint(u);
                        }
                    }
                }
            }

            bCAD.setColor(defColor);
        }

        public static void traceVertices(string prompt, double[] vert)
        {
            traceVertices(prompt, vert, false);
        }

        public static void traceVertices
                             (string prompt, double[] vert, bool draw)
        {

            if (vert == null)
            {
                bCAD.traceMessage(prompt + " empty");
                return;
            }
            int N = vert.Length / 3;
            double[] u;
            int k;
            int n;

            bCAD.traceMessage(prompt + " contain " + N + " vertices ");
            u = new double[3];
            k = 0;
            n = -1;
            // The pre-increment runs n from 0 to N-1 while k steps through vert three values at a
            // time.
            while (++n < N)
            {
                u[0] = vert[k++];
                u[1] = vert[k++];
                u[2] = vert[k++];
                tracePoint("vertices[" + n + "]=", u);
                if (draw) bCAD.createPoint(u);
            }
        }
        /// <summary>
        /// Draws three segments of length 2r through pt, one parallel to each axis, and groups
        /// them. The color is restored afterward, and the returned res stays -1.
        /// </summary>
        public static int drawCross(double[] pt, double r, int color)
        {
            int res = -1;
            int defColor = bCAD.setColor(color);
            double[] p0 = new double[3];
            double[] p1 = new double[3];
            int[] lines = new int[3];
            p0[0] = p1[0] = pt[0];
            p0[1] = p1[1] = pt[1];
            p0[2] = p1[2] = pt[2];
            p0[0] -= r;
            p1[0] += r;
            lines[0] = bCAD.createLine(p0, p1);

            // Resets x before shifting y, so the second segment runs along y only; y is reset the
            // same way before the z segment.
            p0[0] = p1[0] = pt[0];
            p0[1] -= r;
            p1[1] += r;
            lines[1] = bCAD.createLine(p0, p1);

            p0[1] = p1[1] = pt[1];
            p0[2] -= r;
            p1[2] += r;
            lines[2] = bCAD.createLine(p0, p1);

            bCAD.makeGroup(lines);
            bCAD.setColor(defColor);
            return res;
        }

        /// <summary>
        /// pt3 must hold at least twelve values. Crosses go at the origin in color 2 and at the X,
        /// Y and Z points in colors 1, 3 and 5, all with the same half-size r.
        /// </summary>
        public static int drawBasePoints(double[] pt3, double r)
        {
            int res = -1;
            double[] pt = new double[3];

            pt[0] = pt3[0];
            pt[1] = pt3[1];
            pt[2] = pt3[2];
            drawCross(pt, r, 2);

            pt[0] = pt3[3];
            pt[1] = pt3[4];
            pt[2] = pt3[5];
            drawCross(pt, r, 1);

            pt[0] = pt3[6];
            pt[1] = pt3[7];
            pt[2] = pt3[8];
            drawCross(pt, r, 3);

            pt[0] = pt3[9];
            pt[1] = pt3[10];
            pt[2] = pt3[11];
            drawCross(pt, r, 5);

            return res;
        }
    }
}
