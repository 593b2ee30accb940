/*
 * Holds editor and geometry helpers for surface building. GCEditor snaps a copied point and exits
 * at once. BRotEditor rotates selected blocks: after block selection it starts a RotPointsEditor,
 * and when that returns with a centre and a start point it sets up a TFBRot that a click or a
 * typed angle applies. SplineMath fits natural cubic splines over cumulative chord length:
 * mth_long gives the parameter, mth_pro the second derivatives and splin evaluates them.
 * MakeSpline resamples a polyline, CreateMesh resamples sections and then cross curves into a
 * grid, and IntersectSplines narrows vertex ranges held in Ruler objects by recursive halving.
 */
using System;
using System.Windows.Forms;
using CyteRel.bCAD4;
using drarebex.geom;
using CVector = Geometry.CVector;
using drarebex.geom.g3D;

namespace CyteRel.Plugins.Standard.Surfaces {
    /// <summary>
    /// Editor that passes its own point to applyObjectSnap with no flags in onInit and exits with
    /// result 1 straight away.
    /// </summary>
    public class GCEditor : Editor {
        internal double[] picked_coord;
        internal GCEditor(bCAD api, double[] v) : base(api) {
            // The input is copied, so snapping works on this editor's array and not on the
            // caller's.
            picked_coord = new double[v.Length];
            v.CopyTo(picked_coord, 0);
        }
        public override void onInit() {
            applyObjectSnap(0, picked_coord);
            exit(1);
        }
    }

    /// <summary>
    /// Rotates selected blocks in stages: block selection by the base class, centre and start point
    /// from a RotPointsEditor, then the rotation from a click or a typed angle.
    /// </summary>
    internal class BRotEditor : BlockEditor {
        private bCADEditor _api;
        internal double[] centre = new double[3];
        internal double[] spoint = new double[3];
        public BRotEditor(bCADEditor api) : base(api) { 
            this._api = api;
        }
        /// <summary>
        /// Runs when a child editor returns. A RotPointsEditor with result 0 supplies centre and
        /// start point; these, together with _fPoint and _sPoint, build the TFBRot, which is then
        /// armed with the objects and keyboard input. Any other result from that editor cancels.
        /// Other editors go to the base handler, and a successful SelBlock then launches the
        /// RotPointsEditor.
        /// </summary>
        public override void onRestore(Editor prev, int res) {
            if (prev is RotPointsEditor) {
                if (res == 0) {
                    centre = ((RotPointsEditor)prev)._centre;
                    spoint = ((RotPointsEditor)prev)._spoint;
                    _tf = new TFBRot(_fPoint, _sPoint, centre, spoint);
                    setEditTransf(_tf);
                    setEditObjects(_objects);
                    setOnKeyboardAction(Editor.onKeybValue);
                } else {
                    onCancel();
                }
            } else {
                base.onRestore(prev, res);
                if (res == 0 && prev is SelBlock) {
                    RotPointsEditor ed = new RotPointsEditor(_api);
                    ed.runEditor(_api);
                }
            }
        }
        /// <summary>
        /// Snap runs both before and after the base handler. The transform is then updated to the
        /// clicked point and applied to _objects. A zero return from bCAD.transform confirms and
        /// any other value cancels.
        /// </summary>
        public override void onLButtonDw(int nFlags, double[] world) {
            applyObjectSnap(nFlags, world);
            base.onLButtonDw(nFlags, world);
            applyObjectSnap(nFlags, world);
            _tf.update(world);
            bool ok = bCAD.transform(_objects, false, _tf) == 0;
            if (ok) {
                onOk();
            } else {
                onCancel();
            }
        }
        /// <summary>
        /// The typed value is the rotation angle in degrees.
        /// </summary>
        public override void onKeyboard(double[] world, int nNumbers) {
            ((TFBRot)this._tf).update(world[0] * Math.PI / 180);
            // The line above turns the typed degrees into radians (90 gives π/2) before the
            // objects are transformed. As with a click, a zero return confirms and anything else
            // cancels.
            if (bCAD.transform(_objects, false, _tf) == 0) {
                onOk();
            } else {
                onCancel();
            }
        }

        /// <summary>
        /// The cross is drawn only in the editor's own view. Then come the rubber lines
        /// centre–start point and cursor–centre, and the phantom at the cursor.
        /// </summary>
        public override void drawCursor(int x, int y) {
            if (isEditorView()) {
                drawCross(x, y, true);
            }
            Tform viewTform = bCAD.getViewTform();
            Tform scrTform = bCAD.getScreenTform();
            double[] loc = new double[3];
            viewTform.tformVector(loc, centre, false);
            scrTform.tformVector(loc, loc, false);
            double[] loc1 = new double[3];
            viewTform.tformVector(loc1, spoint, false);
            scrTform.tformVector(loc1, loc1, false);
            drawLine(centre, spoint);
            drawLine(x, y, centre);
            drawFantom(x, y);
        }
    }

    /// <summary>
    /// Static helpers over flat xyz arrays: spline fitting and evaluation, resampling, mesh
    /// building and polyline intersection.
    /// </summary>
    internal class SplineMath {
        /// <summary>
        /// Returns s at step 0 and f at step 1, so the first argument is the far end. For example,
        /// f=10, s=2 and step=0.25 give 0.75*2 + 0.25*10 = 4.
        /// </summary>
        public static double InterpolateLin(double f, double s, double step) {
            return (1 - step) * s + step * f;
        }

        /// <summary>
        /// The constant is 180/π. The cast truncates toward zero: 1.5 rad ≈ 85.94° becomes 85.
        /// </summary>
        public static int Degrees(double radian_value) {
            return (int)(radian_value * 57.29577951308232d);
        }

        public static double Radians(double degrees) {
            return 3.141592653589793d * degrees / 180.0;
        }

        /// <summary>
        /// Reads arr[0] first, so an empty array throws.
        /// </summary>
        public static double min(double[] arr) {
            double z = arr[0];
            for (int j = 1; j < arr.Length; j++) {
                if (z > arr[j])
                    z = arr[j];
            }
            return z;
        }

        /// <summary>
        /// Only a strictly smaller value replaces the current best, so ties keep the earlier index:
        /// {3,1,1} gives 1. An empty array throws.
        /// </summary>
        public static int indexOfMin(double[] arr) {
            double z = arr[0];
            int I = 0;
            for (int j = 1; j < arr.Length; j++) {
                if (z > arr[j]) {
                    z = arr[j];
                    I = j;
                }
            }
            return I;
        }

        /// <summary>
        /// True only when all three arrays exist and have the same length. Three empty arrays pass.
        /// </summary>
        private static bool CheckArguments(double[] p1, double[] p2, double[] p3) {
            if ((p1 == null) || (p2 == null) || (p3 == null)) { // хоть одно пустое
                return false;
            }

            return (p1.Length == p2.Length) && (p2.Length == p3.Length);
        }

        /// <summary>
        /// lens[i] is the path length from point 0 to point i, and lens[0] stays 0. For example,
        /// (0,0,0), (3,4,0), (3,4,12) give {0,5,17}. Null or mismatched input returns null.
        /// </summary>
        public static double[] mth_long(double[] x, double[] y, double[] z) {
            if (!CheckArguments(x, y, z)) {
                return null;
            }

            double[] lens = new double[x.Length];

            for (int i = 1; i < x.Length; ++i) {
                double t_x = x[i] - x[i - 1];
                double t_y = y[i] - y[i - 1];
                double t_z = z[i] - z[i - 1];
                lens[i] = Math.Sqrt(t_x * t_x + t_y * t_y + t_z * t_z) + lens[i - 1];
            }
            return lens;
        }

        // The procedure computes coefficients of spline functions
        public static void mth_t_pro(double[] x, double[] y, double[] z,
                              double[] t,
                              double[] pro_x, double[] pro_y,
                              double[] pro_z) {
            // Each axis is fitted separately against the same parameter t, so x, y and z share
            // their knots.
            mth_pro(t, x, pro_x);
            mth_pro(t, y, pro_y);
            mth_pro(t, z, pro_z);
        }

        //  SUBROUTINE SPFIT_PRO (N,L,Z,H,Y,C)
        //
        // Can throw exception
        private static int mth_pro(double[] len_arr, double[] initial_coords,
                            double[] resulting_values) {
            if (!CheckArguments(len_arr, initial_coords, resulting_values)) {
                return 1;
            }

            int n = len_arr.Length - 1;

            double[] c_k = new double[n + 1];
            double[] c_nk = new double[n + 1];
            double[] cn = new double[n + 1];



            // A first segment shorter than 1e-7 is given slope 0 instead of dividing by a
            // near-zero length.
            double len_z = len_arr[1] - len_arr[0];
            double c_z, c_y;

            if (len_z < 1.0E-7) {
                c_z = 0.0;
            } else {
                c_z = (initial_coords[1] - initial_coords[0]) / len_z;
            }

            // Builds the tridiagonal rows. c_k is the right weight h_i/(h_{i-1}+h_i), c_nk the
            // left weight, and cn six times the change of slope over the two segment lengths. For
            // knots 0,1,3 with values 0,1,1, row 1 gets c_k=2/3, c_nk=1/3 and cn=6*(0-1)/3=-2.
            for (int i = 1; i < n; ++i) {
                if (len_arr[i + 1] != len_arr[i]) {
                    double len_z1 = len_z;
                    len_z = len_arr[i + 1] - len_arr[i];
                    c_y = c_z;
                    c_z = (initial_coords[i + 1] - initial_coords[i]) / len_z;

                    c_k[i] = len_z / (len_z + len_z1);
                    c_nk[i] = 1 - c_k[i];

                    cn[i] = 6 * (c_z - c_y) / (len_z1 + len_z);
                } else {

                    c_k[i] = c_k[i + 1];
                    c_nk[i] = 1 - c_k[i];
                    cn[i] = cn[i + 1];
                }
            }
            // Forward elimination with diagonal 2. Index 0 is still all zero from allocation,
            // which pins the first second derivative to 0. In the example l_mult=0.5, c_k[1]=-1/3
            // and cn[1]=-1.
            for (int i = 1; i < n; ++i) {
                double l_mult = 1 / (c_nk[i] * c_k[i - 1] + 2);
                c_k[i] = -c_k[i] * l_mult;
                cn[i] = (cn[i] - c_nk[i] * cn[i - 1]) * l_mult;
            }
            // Back substitution: the last value is 0 (natural end) and each earlier one is
            // c_k[i]*next + cn[i]. The example yields {0,-1,0}.
            resulting_values[n] = 0;
            c_k[n - 1] = cn[n - 1];
            resulting_values[n - 1] = c_k[n - 1];

            for (int i = n - 2; i >= 0; --i) {
                c_k[i] = c_k[i] * c_k[i + 1] + cn[i];
                resulting_values[i] = c_k[i];
            }
            return 0;
        }

        /**
         * Splin function
         *
         * z, y, x: initial coordinates
         * arr_len:  initial coordinates length
         * pro_x, pro_y, pro_z: coef. of splines
         * t:        cmulative array lengths
         * T:        current length
         *
         * @return vector
         * */
        private static CVector t_splin(double[] x, double[] y, double[] z,
                            double[] pro_x, double[] pro_y, double[] pro_z,
                            double[] t, double T) {
            // Evaluates the three axis splines at the same parameter T and packs x, y and z into
            // one vector.
            CVector rv=new CVector();

            rv.ReInit(0, splin(t, x, pro_x, T));
            rv.ReInit(1, splin(t, y, pro_y, T));
            rv.ReInit(2, splin(t, z, pro_z, T));
            return rv;
        }

        /// <summary>
        /// Evaluates one coordinate at c_pos from the knots arr_len, the values cur_coord and the
        /// second derivatives cur_deriv. Outside the knot range the curve continues linearly along
        /// its end tangent.
        /// </summary>
        private static double splin(double[] arr_len, double[] cur_coord,
                                double[] cur_deriv, double c_pos) {
            int n;
            int j;
            int i;
            double len;
            double _diff, diff, diff3;
            double result = 0.0;

            n = arr_len.Length;

            n--;

            // Past the last knot the tangent is h*M[n-1]/6 + (y[n]-y[n-1])/h, where M[n] is 0. A
            // last segment under 0.001 gives slope 0, so the value stays y[n].
            if (c_pos > arr_len[n]) {
                len = arr_len[n] - arr_len[n - 1];

                if (len < 0.001) {
                    result = 0;
                } else {
                    result = len * cur_deriv[n - 1] / 6 + (cur_coord[n] - cur_coord[n - 1]) / len;
                }

                result = result * (c_pos - arr_len[n]) + cur_coord[n];
                return result;
            }

            // At or before the first knot the start tangent (y1-y0)/h - h*M[1]/6 is used. c_pos
            // equal to arr_len[0] returns y[0] exactly.
            if (c_pos <= arr_len[0]) {
                len = arr_len[1] - arr_len[0];

                if (len < 0.001) {
                    result = 0;
                } else {
                    result = -len * cur_deriv[1] / 6 + (cur_coord[1] - cur_coord[0]) / len;
                }

                result = result * (c_pos - arr_len[0]) + cur_coord[0];
                return result;
            }

            // The two checks above guarantee the scan stops at some j between 1 and n with
            // arr_len[j] >= c_pos, so the segment is [j-1, j].
            j = 0;
            while (c_pos > arr_len[j]) {
                j++;
            }

            i = j - 1;

            // Cubic form on the segment with a = c_pos - t_i and b = t_j - c_pos: (M_i*b³ +
            // M_j*a³)/(6h) + ((y_i - M_i*h²/6)*b + (y_j - M_j*h²/6)*a)/h. At c_pos = t_j this
            // reduces to y_j.
            len = arr_len[j] - arr_len[i];
            diff = c_pos - arr_len[i];
            _diff = arr_len[j] - c_pos;
            diff3 = (len * len) / 6;

            result = cur_deriv[i] * _diff * _diff * _diff
                     + cur_deriv[j] * diff * diff * diff;
            result = result / (6 * len) + ((cur_coord[i] - cur_deriv[i] * diff3) * _diff
                                           + (cur_coord[j] - cur_deriv[j] * diff3) * diff) / len;
            return result;
        }

        /// <summary>makes spline by points</summary>
        /// <param name="sou">- array with vertices</param>
        /// <param name="step_cnt">- count of points or length of step by which is created a spline</param>
        /// <param name="cnt_as_len">- if  true then step_cnt as length of step, else as count of points</param>
        public static double[] MakeSpline(double[] sou, double step_cnt,
                               bool cnt_as_len) {

            // A null source throws. Fewer values than one whole point gives start_pt_cnt 0 and
            // returns null.
            if (sou == null) {
                throw new ArgumentNullException("sou");
            }

            double[] res;
            double step_len, ap;
            double cur_len = 0;

            res = null;

            int i;
            int v_cnt, w;
            double[] x, y, z, l, cx, cy, cz;

            // Points are read as DIM3-sized groups whose first three values are x, y and z.
            // Trailing values that do not fill a group are ignored.
            int start_pt_cnt = sou.Length / SurfaceUtil.DIM3;

            if (start_pt_cnt == 0) {
                return res;
            }

            CVector v=new CVector();

            cx = new double[start_pt_cnt];
            cy = new double[start_pt_cnt];
            cz = new double[start_pt_cnt];

            x = new double[start_pt_cnt];
            y = new double[start_pt_cnt];
            z = new double[start_pt_cnt];

            for (i = 0; i < start_pt_cnt; i++) {
                w = i * SurfaceUtil.DIM3;
                x[i] = sou[w];
                y[i] = sou[w + 1];
                z[i] = sou[w + 2];
            }
            // The parameter is cumulative chord length, so samples are spaced by approximate arc
            // length.
            l = mth_long(x, y, z);
            mth_t_pro(x, y, z, l, cx, cy, cz);

            // As a length, v_cnt is floor(total/step): total 10 and step 3 give samples at 0, 3, 6
            // and 9, so the end is not hit. As a count, total 10 and count 5 give step 2.5 and
            // samples at 0, 2.5, 5, 7.5 and 10.
            if (cnt_as_len) {
                step_len = step_cnt;
                v_cnt = (int)(l[start_pt_cnt - 1] / step_len);
            } else {
                step_len = l[start_pt_cnt - 1] / (step_cnt - 1);
                v_cnt = (int)(step_cnt - 1);
            }

            res = new double[(v_cnt + 1) * SurfaceUtil.DIM3];

            for (i = 0; i <= v_cnt; i++) {
                w = i * SurfaceUtil.DIM3;

                // If accumulated rounding puts cur_len slightly past the last knot, splin
                // extrapolates linearly there.
                v = t_splin(x, y, z, cx, cy, cz, l, cur_len);
                ap = v.Value(0);
                res[w] = ap;
                ap = v.Value(1);
                res[w + 1] = ap;
                ap = v.Value(2);
                res[w + 2] = ap;

                cur_len = cur_len + step_len;
            }

            return res;
        }

        /// <summary>
        /// Resamples each section to rowDim points with GetCurveAp, reusing sections that already
        /// have that size. For each row index it then joins the i-th points of all sections into a
        /// cross curve resampled to colDim points. Output is ordered by column j with row i
        /// fastest, so point (i,j) starts at (j*rowDim+i)*DIM3.
        /// </summary>
        public static double[] CreateMesh(MLine[] mBody, int rowDim, int colDim) {

            int i, j, k;
            double[] vertices;
            double[] retMesh = new double[SurfaceUtil.DIM3 * colDim * rowDim];
            MLine[] toCrossing = new MLine[mBody.Length];
            MLine[] crossInit = new MLine[rowDim];

            for (i = 0; i < mBody.Length; i++) {
                if (mBody[i].GetDim() == rowDim) {
                    toCrossing[i] = mBody[i];
                } else {
                    toCrossing[i] = MLine.GetCurveAp(
                        mBody[i].CloneVertices(), rowDim, false);
                }
            }

            for (i = 0; i < rowDim; i++) {
                vertices = new double[toCrossing.Length * SurfaceUtil.DIM3];
                k = 0;
                j = 0;
                while (j < toCrossing.Length) {
                    toCrossing[j].CopyCoords(i, vertices,k);
                    j++;
                    k += SurfaceUtil.DIM3;
                }
                crossInit[i] = MLine.GetCurveAp(vertices, colDim, false);
            }
            i = 0;
            k = 0;
            for (j = 0; j < colDim; j++) {
                for (i = 0; i < rowDim; i++) {
                    crossInit[i].CopyCoords(j, retMesh, k);
                    k += SurfaceUtil.DIM3;
                }
            }

            return retMesh;
        }


        /// <summary>
        /// Same pipeline, but every curve comes from CreateIdentUnit with blended start and end
        /// values. Section i uses m1 = 1 - i/(count-1): the first section takes identUnits[0][0]
        /// and [0][1], the last takes [0][2] and [0][3]. Rows blend identUnits[1][0]→[1][1] and
        /// [1][2]→[1][3] the same way.
        /// </summary>
        public static double[] CreateMesh(MLine[] mBody, int rowDim,
                      int colDim, double[][] identUnits) {

            int i, j, k;
            double[] vertices;
            double[] retMesh = new double[SurfaceUtil.DIM3 * colDim * rowDim];
            double sU3, eU3, m1;
            MLine[] toCrossing = new MLine[mBody.Length];
            MLine[] crossInit = new MLine[rowDim];

            for (i = 0; i < mBody.Length; i++) {
                m1 = 1 - (((double)i) / (mBody.Length - 1));
                sU3 = InterpolateLin(identUnits[0][0], identUnits[0][2], m1);
                eU3 = InterpolateLin(identUnits[0][1], identUnits[0][3], m1);
                toCrossing[i] = MLine.CreateIdentUnit(
                        mBody[i].CloneVertices(), sU3, eU3, rowDim);
            }

            for (i = 0; i < rowDim; i++) {
                vertices = new double[toCrossing.Length * SurfaceUtil.DIM3];
                k = 0;
                j = 0;
                while (j < toCrossing.Length) {
                    toCrossing[j].CopyCoords(i, vertices, k);
                    j++;
                    k += SurfaceUtil.DIM3;
                }
                m1 = 1 - (((double)i) / (rowDim - 1));
                sU3 = InterpolateLin(identUnits[1][0], identUnits[1][1], m1);
                eU3 = InterpolateLin(identUnits[1][2], identUnits[1][3], m1);
                crossInit[i] = MLine.CreateIdentUnit(vertices, sU3, eU3, colDim);

            }
            i = 0;
            k = 0;
            for (j = 0; j < colDim; j++) {
                for (i = 0; i < rowDim; i++) {
                    crossInit[i].CopyCoords(j, retMesh, k);
                    k += SurfaceUtil.DIM3;
                }
            }

            return retMesh;
        }


        /// <summary>
        /// Sections arrive as consecutive blocks of strlen points in coord, giving size =
        /// N/(strlen*DIM3) sections. coord must hold whole blocks, because a partial last block
        /// reads past the end.
        /// </summary>
        public static double[] CreateMesh(double[] coord, int strlen,
                          int row_dim, int col_dim, double[][] identUnits) {

            int i, j, k;
            int N = coord.Length;
            // strlen is turned from a point count into a value count here.
            strlen *= SurfaceUtil.DIM3;
            int size = N / strlen;
            double[] some, vertices, retMesh;
            MLine[] toCrossing = new MLine[size];
            MLine[] crossInit = new MLine[row_dim];
            retMesh = new double[SurfaceUtil.DIM3 * col_dim * row_dim];

            k = 0;
            j = 0;
            double sU3, eU3, m1;
            while (k < N) {
                some = new double[strlen];

                for (i = 0; i < strlen; i++) {
                    some[i] = coord[k + i];
                }
                // The blend uses k/N, so the last section stops one step short of weight 0: four
                // sections give m1 = 1, 0.75, 0.5, 0.25.
                m1 = 1 - (((double)k) / (double)N);
                sU3 = InterpolateLin(identUnits[0][0], identUnits[0][2], m1);
                eU3 = InterpolateLin(identUnits[0][1], identUnits[0][3], m1);
                toCrossing[j] = MLine.CreateIdentUnit(some, sU3, eU3, row_dim);
                k += strlen;
                j++;
            }

            for (i = 0; i < row_dim; i++) {
                vertices = new double[size * SurfaceUtil.DIM3];
                for (j = 0; j < size; j++) {
                    some = toCrossing[j].GetVertexCoords(i);
                    vertices[j * SurfaceUtil.DIM3] = some[0];
                    vertices[j * SurfaceUtil.DIM3 + 1] = some[1];
                    vertices[j * SurfaceUtil.DIM3 + 2] = some[2];
                }
                // Rows blend identUnits[1][0]→[1][2] and [1][1]→[1][3] with i/row_dim, so the last
                // row also stops short of weight 0.
                m1 = 1 - (((double)i) / (double)row_dim);
                sU3 = InterpolateLin(identUnits[1][0], identUnits[1][2], m1);
                eU3 = InterpolateLin(identUnits[1][1], identUnits[1][3], m1);
                crossInit[i] = MLine.CreateIdentUnit(vertices, sU3, eU3, col_dim);
            }
            i = 0;
            k = 0;
            // Output order matches the other overloads: by column, with row fastest.
            for (j = 0; j < col_dim; j++) {
                for (i = 0; i < row_dim; i++) {
                    some = crossInit[i].GetVertexCoords(j);
                    retMesh[k++] = some[0];
                    retMesh[k++] = some[1];
                    retMesh[k++] = some[2];
                }
            }
            return retMesh;
        }


        /// <summary>
        /// On success each Xpoint gets the vertex index found on its line, that vertex and 0.
        /// Otherwise both stay as newly constructed Xpoints.
        /// </summary>
        public static Xpoint[] IntersectSplines(MLine fline, MLine sline,
                              double i_tol, double fuzzArea) {
            // Each Ruler starts covering every vertex index of its line, and isIntersect narrows
            // both in place.
            Ruler fr = new Ruler(0, fline.GetLastIndex());
            Ruler sr = new Ruler(0, sline.GetLastIndex());
            Xpoint[] result = new Xpoint[] { new Xpoint(), new Xpoint() };

            if (isIntersect(fline, fr, sline, sr, fuzzArea, i_tol)) {
                result[0] = new Xpoint(
                    fr.sections[0], fline.GetVertex(fr.sections[0]), 0);
                result[1] = new Xpoint(
                    sr.sections[0], sline.GetVertex(sr.sections[0]), 0);
            }
            return result;
        }

        private static bool isIntersect(
                    MLine fline, Ruler flr, MLine sline, Ruler slr,
                    double bbox_tol, double i_tol) // exit for close or simple subsplines
         {
            int i = 0;
            double[] rs;
            bool[][] process;
            Box fBox, sBox;
            int fInd, sind; // left half of spline
            Ruler[] fRuls, sRuls; // two rulers need for rekursion
            rs = new double[4];
            process = new bool[2][];
            process[0] = new bool[2];
            process[1] = new bool[2];

            // Each range's bounding diagonal is wrapped in a Box with bbox_tol as padding.
            fBox = new Box(
                MLine.CalcBBoxDiagonal(fline, flr.sections[0], flr.sections[1]), bbox_tol);
            sBox = new Box(
                MLine.CalcBBoxDiagonal(sline, slr.sections[0], slr.sections[1]), bbox_tol);

            // distanses beetween vertices of splines
            rs[0] = CVector.Len(fline.GetVertex(flr.sections[0]),
                  sline.GetVertex(slr.sections[0]));
            rs[1] = CVector.Len(
                fline.GetVertex(flr.sections[1]),
                sline.GetVertex(slr.sections[0]));
            rs[2] = CVector.Len(
                fline.GetVertex(flr.sections[0]),
                sline.GetVertex(slr.sections[1]));
            rs[3] = CVector.Len(
                fline.GetVertex(flr.sections[1]),
                sline.GetVertex(slr.sections[1]));

            // Index meaning: 0 is start–start, 1 is first-end–second-start, 2 is
            // first-start–second-end, 3 is end–end. Within i_tol, the matching range ends are
            // copied into sections[0], so sections[0] names the close vertices; i=3 moves both.
            i = indexOfMin(rs);
            if (rs[i] <= i_tol) {
                if (i == 1) {
                    flr.sections[0] = flr.sections[1];
                }
                if (i == 2) {
                    slr.sections[0] = slr.sections[1];
                }
                if (i == 3) {
                    flr.sections[0] = flr.sections[1];
                    slr.sections[0] = slr.sections[1];
                }
                return true; // We return rulers into main function with point indexes as section-start
            }
            // When both ranges span fewer than two index steps they cannot be halved further. The
            // nearest end pair is then returned as the hit, even when it is farther than i_tol and
            // before any box test.
            if (flr.sections[1] - flr.sections[0] < 2 && slr.sections[1] - slr.sections[0] < 2) {
                // There aren't space for two new intersection devider's rows
                if (i == 1) {
                    flr.sections[0] = flr.sections[1];
                }
                if (i == 2) {
                    slr.sections[0] = slr.sections[1];
                }
                if (i == 3) {
                    flr.sections[0] = flr.sections[1];
                    slr.sections[0] = slr.sections[1];
                }
                return true; // We return rulers into main function with point indexes as section-start
            }


            // Only overlapping boxes are split. Both ranges are halved and the pairs (f0,s0),
            // (f0,s1), (f1,s0), (f1,s1) are tried in that order. The first success has its
            // narrowed halves copied back into flr and slr; process only records the results.
            if (fBox.isIntersect(sBox, false)) {
                // if all previous  tests pass, then divide more
                fInd = 0;
                sind = 0;
                fRuls = flr.divide();
                sRuls = slr.divide();
                if (!(process[0][0] = isIntersect(fline, fRuls[0], sline, sRuls[0], bbox_tol, i_tol))) {
                    sind = 1;
                    if (!(process[0][1] = isIntersect(fline, fRuls[0], sline, sRuls[1], bbox_tol, i_tol))) {
                        fInd = 1;
                        sind = 0;
                        if (!(process[1][0] = isIntersect(fline, fRuls[1], sline, sRuls[0], bbox_tol, i_tol))) {
                            sind = 1;
                            if (!(process[1][1] = isIntersect(fline, fRuls[1], sline, sRuls[1], bbox_tol, i_tol))) {
                                return false;
                            }
                        }
                    }
                }
                flr.sections[0] = fRuls[fInd].sections[0];
                flr.sections[1] = fRuls[fInd].sections[1];
                slr.sections[0] = sRuls[sind].sections[0];
                slr.sections[1] = sRuls[sind].sections[1];
                return true;
            }
            return false;
        }

    }

    /// <summary>
    /// A mutable pair of vertex indices bounding a stretch of a polyline; isIntersect rewrites it
    /// in place.
    /// </summary>
    internal class Ruler {
        public int[] sections = new int[2];

        private Ruler() {
        }

        public Ruler(int first, int second) {
            sections[0] = first;
            sections[1] = second;
        }

        /// <summary>
        /// Splits at the integer midpoint, and the halves share no index: 0..9 gives 0..4 and 5..9,
        /// and 0..1 gives 0..0 and 1..1.
        /// </summary>
        public virtual Ruler[] divide() {
            Ruler[] res;
            int akt;
            Ruler[] arrayRet1 = new Ruler[2];
            arrayRet1[0] = new Ruler();
            arrayRet1[1] = new Ruler();
 
            res = arrayRet1;

            akt = (sections[1] - sections[0]) / 2;

            res[0].sections[0] = sections[0];
            res[0].sections[1] = sections[0] + akt;
            res[1].sections[0] = sections[0] + akt + 1;
            res[1].sections[1] = sections[1];
            return res;
        }
    }
}
