/*
 * Holds edition codes and cumulative tool bitmasks, descriptors for placing tools in a UI, a
 * plugin naming attribute, pointer copy helpers between managed arrays and native memory, and a
 * 4×4 affine transform with its inverse. bcadVers.Tools turns an edition code into one of the tool
 * masks. Tform keeps a forward matrix and its inverse side by side, and each builder rewrites both
 * so they stay matched. Static helpers do the arithmetic on flat 16-element row-major arrays,
 * where points are row vectors and elements 12 to 14 hold the translation. Cursor and language
 * identifiers are plain static integers set once in static constructors.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Reflection;
using System.Runtime.InteropServices;

namespace CyteRel.bCAD4
{
    /// <summary>
    /// Edition codes, product bit flags and tool masks, held as writable public statics and all
    /// assigned in the static constructor; Tools reads the mask fields at call time, so reassigning
    /// one changes its results.
    /// </summary>
    public class bcadVers
    {
        public static int Demo_v;

        public static int MS_Vers;

        public static int MP_Vers;

        public static int ST_Vers;

        public static int EduVers;

        public static int SL_Vers;

        public static int VT_Vers;

        public static int Standard;

        public static int Salon;

        public static int Furniture;

        public static int Pro;

        public static int SydeVia;

        public static int StandardTools;

        public static int SalonTools;

        public static int FurnitureTools;

        public static int ProTools;

        public static int ShtrihTools;

        public static int All;

        /// <summary>
        /// Maps an edition code to a cumulative tool mask: 1 gives FurnitureTools, 2 or 258 give
        /// ProTools, 6 or 7 give SalonTools, and any other value, unknown ones included, falls back
        /// to StandardTools. With the static constructor's values, Tools(258) returns 15 and
        /// Tools(3) returns 1; ShtrihTools is never returned. The codes are compared as literals,
        /// so they do not follow a change to MS_Vers, MP_Vers, Demo_v, SL_Vers or VT_Vers.
        /// </summary>
        public static int Tools(int vers)
        {
            int tools;
            if (vers != 1)
            {
                if (vers == 2 || vers == 258)
                {
                    tools = ProTools;
                }
                else
                {
                    if (vers == 6 || vers == 7)
                    {
                        tools = SalonTools;
                    }
                    else
                    {
                        tools = StandardTools;
                    }
                }
            }
            else
            {
                tools = FurnitureTools;
            }
            return tools;
        }

        static bcadVers()
        {
            // All is -1, which has every bit set, while the product flags below are distinct
            // powers of two (1, 2, 4, 8, 16) and can be OR-ed without overlap.
            bcadVers.All = -1;
            bcadVers.SydeVia = 16;
            bcadVers.Pro = 8;
            bcadVers.Furniture = 4;
            bcadVers.Salon = 2;
            bcadVers.Standard = 1;
            bcadVers.VT_Vers = 7;
            bcadVers.SL_Vers = 6;
            bcadVers.EduVers = 5;
            bcadVers.ST_Vers = 3;
            bcadVers.MP_Vers = 2;
            bcadVers.MS_Vers = 1;
            bcadVers.Demo_v = 258;
            bcadVers.StandardTools = 1;
            bcadVers.SalonTools = 3;
            // Each tool mask contains the one below it: SalonTools is 3, FurnitureTools 3|4 = 7
            // and ProTools 7|8 = 15. These lines must stay after SalonTools is set, since they are
            // built from the fields assigned just above them.
            bcadVers.FurnitureTools = bcadVers.SalonTools | 4;
            bcadVers.ProTools = bcadVers.FurnitureTools | 8;
            bcadVers.ShtrihTools = 16;
        }
    }

    /// <summary>
    /// Data record for one tool entry: category and panel names, label, tooltip and icons, plus the
    /// vers argument that every constructor stores in _configuration. No constructor sets
    /// _galleryName, and only the obsolete one fills _toolParameters.
    /// </summary>
    public class ToolUIEnrty
    {
        public string _categoryName;

        public string _panelName;

        public string _toolName;

        public string _toolParameters;

        public Bitmap _smallIcon;

        public Bitmap _largeIcon;

        public string _galleryName;

        public string _toolTip;

        /// <summary>
        /// True only when the seven-argument constructor received a non-null large icon; every
        /// other constructor leaves it false.
        /// </summary>
        public bool _iconIsLarge;

        public int _configuration;

        public ToolUIEnrty(int vers, string categoryName, string panelName, string toolName, string toolTip, Bitmap smallIcon, Bitmap largeIcon)
        {
            this._categoryName = categoryName;
            this._panelName = panelName;
            this._toolName = toolName;
            this._smallIcon = smallIcon;
            this._largeIcon = largeIcon;
            this._toolTip = toolTip;
            int iconIsLarge;
            // Large-icon mode follows whether largeIcon is present, so passing null gives the same
            // state as the six-argument constructor.
            if (largeIcon != null)
            {
                iconIsLarge = 1;
            }
            else
            {
                iconIsLarge = 0;
            }
            this._iconIsLarge = iconIsLarge != 0;
            this._configuration = vers;
        }

        public ToolUIEnrty(int vers, string categoryName, string panelName, string toolName, string toolTip, Bitmap smallIcon)
        {
            this._categoryName = categoryName;
            this._panelName = panelName;
            this._toolName = toolName;
            this._smallIcon = smallIcon;
            this._largeIcon = null;
            this._toolTip = toolTip;
            this._iconIsLarge = false;
            this._configuration = vers;
        }

        public ToolUIEnrty(int vers, string categoryName, string panelName, string toolName, Bitmap smallIcon)
        {
            this._categoryName = categoryName;
            this._panelName = panelName;
            this._toolName = toolName;
            this._smallIcon = smallIcon;
            this._largeIcon = null;
            // With no tooltip argument, the tool name doubles as the tooltip text.
            this._toolTip = toolName;
            this._iconIsLarge = false;
            this._configuration = vers;
        }

        /// <summary>
        /// Delegates with a null small icon, so the entry has no icons and its tooltip is toolName.
        /// </summary>
        public ToolUIEnrty(int vers, string categoryName, string panelName, string toolName)
            : this(vers, categoryName, panelName, toolName, (Bitmap)null)
        {
        }

        /// <summary>
        /// The only constructor that fills _toolParameters; its icons stay null and its tooltip is
        /// the tool name.
        /// </summary>
        [Obsolete("Нужно использовать другие конструкторы.")]
        public ToolUIEnrty(int vers, string categoryName, string panelName, string toolName, int index, string toolParameters)
        {
            this._categoryName = categoryName;
            this._panelName = panelName;
            this._toolName = toolName;
            this._toolParameters = toolParameters;
            this._toolTip = toolName;
            this._configuration = vers;
        }
    }

    /// <summary>
    /// Marks a plugin class with a name. The AttributeUsage settings allow one per class and let
    /// subclasses inherit it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = true, AllowMultiple = false)]
    public class PluginAttribute : Attribute
    {
        private string _pluginName;

        /// <summary>
        /// Returns the string given to the constructor unchanged, null included.
        /// </summary>
        public string Name
        {
            get
            {
                string text;
                text = this._pluginName;
                return text;
            }
        }

        public PluginAttribute(string name)
        {
            this._pluginName = name;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsMatch(string name)
        {
            bool result;
            result = false;
            return result;
        }
    }

    /// <summary>
    /// Copies elements one by one between managed arrays and raw pointers. The native side must be
    /// sized by the caller, because the loops index the pointer without checking bounds.
    /// </summary>
    internal class Marshalling
    {
        /// <summary>
        /// Copies source.Length elements, so dest must point to at least that many writable ulongs;
        /// an empty source writes nothing.
        /// </summary>
        public static unsafe void array_mng2native(ulong[] source, ulong* dest)
        {
            int i;
            for (i = 0; i < source.Length; i = checked(i + 1))
            {
                dest[i] = source[i];
            }
        }

        /// <summary>
        /// Same contract as the ulong overload: dest must hold source.Length doubles.
        /// </summary>
        public static unsafe void array_mng2native(double[] source, double* dest)
        {
            int i;
            for (i = 0; i < source.Length; i = checked(i + 1))
            {
                dest[i] = source[i];
            }
        }

        /// <summary>
        /// Here the managed array sets the count: dest.Length values are read from source, which
        /// must hold at least that many.
        /// </summary>
        public static unsafe void array_native2mng(double* source, double[] dest)
        {
            int i;
            for (i = 0; i < dest.Length; i = checked(i + 1))
            {
                dest[i] = source[i];
            }
        }

        /// <summary>
        /// Sizes the result from the count Module1.aco reports for v, then fills each slot i
        /// through the pointer Module1.bdm returns for that index; a zero count yields an empty
        /// array.
        /// </summary>
        public static unsafe int[] vector2cliarray(std.da* v)
        {
            int i;
            int[] values;
            values = new int[(int)Module1.aco(v)];
            i = 0;
            while (i < values.Length)
            {
                values[i] = *Module1.bdm(v, (uint)i);
                i = checked(i + 1);
            }
            int[] result;
            result = values;
            return result;
        }

        /// <summary>
        /// Same pattern as the int overload, with Module1.aek for the count and Module1.ael for
        /// element access.
        /// </summary>
        public static unsafe float[] vector2cliarray(std.db* v)
        {
            int i;
            float[] values;
            values = new float[(int)Module1.aek(v)];
            i = 0;
            while (i < values.Length)
            {
                values[i] = *Module1.ael(v, (uint)i);
                i = checked(i + 1);
            }
            float[] result;
            result = values;
            return result;
        }

        /// <summary>
        /// Same pattern again, with Module1.aei for the count and Module1.aej for element access.
        /// </summary>
        public static unsafe double[] vector2cliarray(std.dc* v)
        {
            int i;
            double[] values;
            values = new double[(int)Module1.aei(v)];
            i = 0;
            while (i < values.Length)
            {
                values[i] = *Module1.aej(v, (uint)i);
                i = checked(i + 1);
            }
            double[] result;
            result = values;
            return result;
        }
    }

    /// <summary>
    /// Affine transform stored as a pair: dir maps points forward and inv maps them back. Each
    /// builder below replaces the contents of both arrays rather than composing with the current
    /// transform, so chaining must go through tformTform.
    /// </summary>
    public class Tform
    {
        public double[] dir;

        /// <summary>
        /// Kept as the inverse of dir by every builder, so applying dir and then inv returns the
        /// original point.
        /// </summary>
        public double[] inv;

        /// <summary>
        /// Allocates fresh arrays and copies T's 16 values into each, so later changes to T do not
        /// reach the copy; the loop overwrites the identity set-up.
        /// </summary>
        public Tform(Tform T)
        {
            double[] direct;
            double[] inverse;
            int i;
            direct = new double[16];
            direct[0] = 1.0;
            direct[5] = 1.0;
            direct[10] = 1.0;
            direct[15] = 1.0;
            this.dir = direct;
            inverse = new double[16];
            inverse[0] = 1.0;
            inverse[5] = 1.0;
            inverse[10] = 1.0;
            inverse[15] = 1.0;
            this.inv = inverse;
            i = 0;
            while (i < 16)
            {
                this.dir[i] = T.dir[i];
                this.inv[i] = T.inv[i];
                i = checked(i + 1);
            }
        }

        public Tform()
        {
            double[] direct;
            double[] inverse;
            direct = new double[16];
            direct[0] = 1.0;
            direct[5] = 1.0;
            direct[10] = 1.0;
            direct[15] = 1.0;
            this.dir = direct;
            inverse = new double[16];
            inverse[0] = 1.0;
            inverse[5] = 1.0;
            inverse[10] = 1.0;
            inverse[15] = 1.0;
            this.inv = inverse;
        }

        /// <summary>
        /// Composes into res: res.dir = T.dir × this.dir, so for a row vector T acts first and this
        /// second, and res.inv = this.inv × T.inv undoes them in reverse order. Because matrMatrix
        /// multiplies into a temporary, res may be this or T.
        /// </summary>
        public virtual void tformTform(Tform res, Tform T)
        {
            matrMatrix(res.dir, T.dir, this.dir);
            matrMatrix(res.inv, this.inv, T.inv);
        }

        /// <summary>
        /// Treats V as a point with an implied w of 1: the translation row is always added, the
        /// last column is ignored and there is no perspective divide. All three outputs are
        /// computed before res is written, so res and V may be the same array. Example: after
        /// shift(1, 2, 3), V = (0, 0, 0) gives (1, 2, 3), or (-1, -2, -3) with inverse true.
        /// </summary>
        public void tformVector(double[] res, double[] V, [MarshalAs(UnmanagedType.U1)] bool inverse)
        {
            double z;
            double y;
            double x;
            if (inverse)
            {
                x = V[0] * this.inv[0] + V[1] * this.inv[4] + V[2] * this.inv[8] + this.inv[12];
                y = V[0] * this.inv[1] + V[1] * this.inv[5] + V[2] * this.inv[9] + this.inv[13];
                z = V[0] * this.inv[2] + V[1] * this.inv[6] + V[2] * this.inv[10] + this.inv[14];
            }
            else
            {
                x = V[0] * this.dir[0] + V[1] * this.dir[4] + V[2] * this.dir[8] + this.dir[12];
                y = V[0] * this.dir[1] + V[1] * this.dir[5] + V[2] * this.dir[9] + this.dir[13];
                z = V[0] * this.dir[2] + V[1] * this.dir[6] + V[2] * this.dir[10] + this.dir[14];
            }
            res[0] = x;
            res[1] = y;
            res[2] = z;
        }

        /// <summary>
        /// Forward-only shorthand for the three-argument overload.
        /// </summary>
        public virtual void tformVector(double[] res, double[] V)
        {
            this.tformVector(res, V, false);
        }

        /// <summary>
        /// Resets both matrices to the identity; each dir entry is copied from inv just after it is
        /// written, so the two end equal.
        /// </summary>
        public void identity()
        {
            double[] unit;
            int i;
            int j;
            unit = new double[16];
            unit[0] = 1.0;
            unit[5] = 1.0;
            unit[10] = 1.0;
            unit[15] = 1.0;
            i = 0;
            while (i < 4)
            {
                j = 0;
                while (j < 4)
                {
                    this.inv[checked(i * 4 + j)] = unit[checked(i * 4 + j)];
                    this.dir[checked(i * 4 + j)] = this.inv[checked(i * 4 + j)];
                    j = checked(j + 1);
                }
                i = checked(i + 1);
            }
        }

        /// <summary>
        /// Builds a pure translation after resetting to the identity and stores the negated offsets
        /// in inv. Example: shift(2, 0, -3) gives dir[12..14] = 2, 0, -3 and inv[12..14] = -2, 0,
        /// 3.
        /// </summary>
        public void shift(double dx, double dy, double dz)
        {
            double invX;
            double invY;
            double invZ;
            this.identity();
            this.dir[12] = dx;
            this.dir[13] = dy;
            this.dir[14] = dz;
            // A zero offset is stored in inv as +0.0 instead of the -0.0 that negation would give.
            if (dx == 0.0)
            {
                invX = 0.0;
            }
            else
            {
                invX = -dx;
            }
            this.inv[12] = invX;
            if (dy == 0.0)
            {
                invY = 0.0;
            }
            else
            {
                invY = -dy;
            }
            this.inv[13] = invY;
            if (dz == 0.0)
            {
                invZ = 0.0;
            }
            else
            {
                invZ = -dz;
            }
            this.inv[14] = invZ;
        }

        /// <summary>
        /// Rotates about axes through base_point: dir = Rx × Ry × Rz, so a row vector is turned
        /// about X, then Y, then Z. inv multiplies the negated-angle rotations in the opposite
        /// order, Rz × Ry × Rx, which undoes them. Angles are radians because matrRotate hands them
        /// to Math.Cos and Math.Sin.
        /// </summary>
        public void rotate(double[] base_point, double angleX, double angleY, double angleZ)
        {
            double[] rotX;
            double[] rotY;
            double[] rotZ;
            rotX = new double[16];
            rotY = new double[16];
            rotZ = new double[16];
            matrRotate(rotX, base_point, 1.0, 0.0, 0.0, angleX);
            matrRotate(rotY, base_point, 0.0, 1.0, 0.0, angleY);
            matrRotate(rotZ, base_point, 0.0, 0.0, 1.0, angleZ);
            // rotX is reused as scratch for the combined product and again below for the inverse
            // rotations, so these steps must keep this order.
            matrMatrix(rotX, rotX, rotY);
            matrMatrix(this.dir, rotX, rotZ);
            matrRotate(rotX, base_point, 1.0, 0.0, 0.0, -angleX);
            matrRotate(rotY, base_point, 0.0, 1.0, 0.0, -angleY);
            matrRotate(rotZ, base_point, 0.0, 0.0, 1.0, -angleZ);
            matrMatrix(rotZ, rotZ, rotY);
            matrMatrix(this.inv, rotZ, rotX);
        }

        /// <summary>
        /// Rotates by rotation_angle radians about the line from start_axis to end_axis. The axis
        /// direction is end minus start and start_axis stays fixed; equal points give a zero-length
        /// axis, which matrRotate treats as +Z.
        /// </summary>
        public void rotate(double[] start_axis, double[] end_axis, double rotation_angle)
        {
            matrRotate(this.dir, start_axis, end_axis[0] - start_axis[0], end_axis[1] - start_axis[1], end_axis[2] - start_axis[2], rotation_angle);
            matrRotate(this.inv, start_axis, end_axis[0] - start_axis[0], end_axis[1] - start_axis[1], end_axis[2] - start_axis[2], -rotation_angle);
        }

        /// <summary>
        /// Scales about base_point, which stays fixed; inv uses the reciprocal factors, so every
        /// factor must be nonzero for inv to be finite. Example: base (1, 1, 1) with factor 2 on
        /// each axis puts -1 in dir[12..14] and 0.5 in inv[12..14].
        /// </summary>
        public void scale(double[] base_point, double scaleX, double scaleY, double scaleZ)
        {
            matrScale(this.dir, base_point, scaleX, scaleY, scaleZ);
            matrScale(this.inv, base_point, 1.0 / scaleX, 1.0 / scaleY, 1.0 / scaleZ);
        }

        /// <summary>
        /// Reflects across the plane through the three points: move start_point to the origin, turn
        /// the plane's normal onto +Z, flip Z, turn back and move back. A reflection is its own
        /// inverse, so inv is built exactly like dir. For collinear points the normal is zero,
        /// matrNmatr gives no rotation, and the mirror plane becomes the one through start_point
        /// parallel to XY.
        /// </summary>
        public void mirror(double[] start_point, double[] end_point, double[] third_point)
        {
            double[] toOrigin;
            double[] fromOrigin;
            double[] fromPlane;
            double[] normal;
            int i;
            double[] toPlane;
            double[] origin;
            toOrigin = new double[16];
            fromOrigin = new double[16];
            i = 0;
            while (i < 16)
            {
                toOrigin[i] = 0.0;
                fromOrigin[i] = 0.0;
                i = checked(i + 1);
            }
            toOrigin[0] = 1.0;
            toOrigin[5] = 1.0;
            toOrigin[10] = 1.0;
            toOrigin[15] = 1.0;
            toOrigin[12] = -start_point[0];
            toOrigin[13] = -start_point[1];
            toOrigin[14] = -start_point[2];
            fromOrigin[0] = 1.0;
            fromOrigin[5] = 1.0;
            fromOrigin[10] = 1.0;
            fromOrigin[15] = 1.0;
            fromOrigin[12] = start_point[0];
            fromOrigin[13] = start_point[1];
            fromOrigin[14] = start_point[2];
            normal = new double[3];
            calcNormal(normal, start_point, end_point, third_point);
            toPlane = new double[16];
            fromPlane = new double[16];
            origin = new double[3];
            origin[0] = 0.0;
            origin[1] = 0.0;
            origin[2] = 0.0;
            // toucs true negates the angle, giving the turn that carries the normal onto +Z; the
            // false call gives the reverse turn.
            matrNmatr(toPlane, origin, normal[0], normal[1], normal[2], true);
            matrNmatr(fromPlane, origin, normal[0], normal[1], normal[2], false);
            // With row vectors the left factor acts first, so toOrigin becomes translate-then-turn
            // and fromOrigin becomes turn-back-then-translate.
            matrMatrix(toOrigin, toOrigin, toPlane);
            matrMatrix(fromOrigin, fromPlane, fromOrigin);
            matrScale(this.dir, origin, 1.0, 1.0, -1.0);
            matrScale(this.inv, origin, 1.0, 1.0, -1.0);
            // dir ends as toOrigin × flip × fromOrigin; matrMatrix's temporary lets dir be both an
            // operand and the result.
            matrMatrix(this.dir, toOrigin, this.dir);
            matrMatrix(this.dir, this.dir, fromOrigin);
            matrMatrix(this.inv, toOrigin, this.inv);
            matrMatrix(this.inv, this.inv, fromOrigin);
        }

        /// <summary>
        /// Writes into r the rotation by angle radians about the direction (Dx, Dy, Dz) through P;
        /// the axis need not be unit length. The axis is described by its azimuth phi in XY and its
        /// polar angle theta from +Z, from which the 3×3 block is expanded. Example: P = (1, 0, 0),
        /// axis (0, 0, 1), angle π/2 gives r[0] = 0, r[1] = 1, r[4] = -1, r[12] = 1 and r[13] = -1,
        /// so (2, 0, 0) maps to (1, 1, 0) and P stays put.
        /// </summary>
        public static void matrRotate(double[] r, double[] P, double Dx, double Dy, double Dz, double angle)
        {
            double cosPhi;
            double sinPhi;
            double cosTheta;
            double oneMinusCos;
            double sinAngle;
            double cosAngle;
            double cosTheta2;
            double sinPhi2;
            double length;
            double sinTheta2;
            double phi;
            double cosPhi2;
            double sinTheta;
            double axisAngle;
            cosAngle = Math.Cos(angle);
            sinAngle = Math.Sin(angle);
            oneMinusCos = 1.0 - cosAngle;
            length = Math.Sqrt(Dx * Dx + Dy * Dy + Dz * Dz);
            // A zero-length axis falls back to phi 0 and theta 0, which is a rotation about +Z.
            if (length == 0.0)
            {
                phi = 0.0;
                cosTheta = 1.0;
                sinTheta = 0.0;
            }
            else
            {
                // Atan alone covers only half the circle. Dx = 0 picks π/2 or 3π/2 from the sign
                // of Dy, and a negative Dx adds π, so the axis (-1, 0, 0) gets phi = π.
                if (Dx == 0.0)
                {
                    if (Dy >= 0.0)
                    {
                        axisAngle = 1.5707963267948966;
                    }
                    else
                    {
                        axisAngle = 4.71238898038469;
                    }
                    phi = axisAngle;
                }
                else
                {
                    phi = Math.Atan(Dy / Dx);
                    if (Dx < 0.0)
                    {
                        phi += 3.141592653589793;
                    }
                }
                cosTheta = Dz / length;
                // The non-negative root is enough, because theta comes from Dz/length and so lies
                // between 0 and π.
                sinTheta = Math.Sqrt(1.0 - cosTheta * cosTheta);
            }
            cosPhi = Math.Cos(phi);
            sinPhi = Math.Sin(phi);
            cosTheta2 = cosTheta * cosTheta;
            sinTheta2 = 1.0 - cosTheta2;
            cosPhi2 = cosPhi * cosPhi;
            sinPhi2 = 1.0 - cosPhi2;
            r[0] = (cosAngle * cosTheta2 + sinTheta2) * cosPhi2 + cosAngle * sinPhi2;
            r[1] = sinAngle * cosTheta + oneMinusCos * sinTheta2 * cosPhi * sinPhi;
            r[2] = sinTheta * (cosTheta * cosPhi * oneMinusCos - sinAngle * sinPhi);
            r[3] = 0.0;
            r[4] = sinTheta2 * cosPhi * sinPhi * oneMinusCos - sinAngle * cosTheta;
            r[5] = sinPhi2 * (cosAngle * cosTheta2 + sinTheta2) + cosAngle * cosPhi2;
            r[6] = sinTheta * (cosTheta * sinPhi * oneMinusCos + sinAngle * cosPhi);
            r[7] = 0.0;
            r[8] = sinTheta * (cosTheta * cosPhi * oneMinusCos + sinAngle * sinPhi);
            r[9] = sinTheta * (cosTheta * sinPhi * oneMinusCos - sinAngle * cosPhi);
            r[10] = cosAngle * sinTheta2 + cosTheta2;
            r[11] = 0.0;
            // The translation row equals P − P·R, so P·R plus the translation gives back P.
            r[12] = P[0] - P[0] * r[0] - P[1] * r[4] - P[2] * r[8];
            r[13] = P[1] - P[0] * r[1] - P[1] * r[5] - P[2] * r[9];
            r[14] = P[2] - P[0] * r[2] - P[1] * r[6] - P[2] * r[10];
            r[15] = 1.0;
        }

        /// <summary>
        /// Row-major 4×4 product res = a × b, where entry (row, col) is a's row dotted with b's
        /// column. The product is built in a temporary and copied at the end, so res may be the
        /// same array as a or b, as rotate, mirror and tformTform require.
        /// </summary>
        public static void matrMatrix(double[] res, double[] a, double[] b)
        {
            int i;
            int n;
            int col;
            int row;
            double sum;
            double[] product;
            product = new double[16];
            row = 0;
            while (row < 4)
            {
                col = 0;
                while (col < 4)
                {
                    sum = 0.0;
                    n = 0;
                    while (n < 4)
                    {
                        sum += a[checked(row * 4 + n)] * b[checked(n * 4 + col)];
                        n = checked(n + 1);
                    }
                    product[checked(row * 4 + col)] = sum;
                    col = checked(col + 1);
                }
                row = checked(row + 1);
            }
            i = 0;
            while (i < 16)
            {
                res[i] = product[i];
                i = checked(i + 1);
            }
        }

        /// <summary>
        /// Overwrites r with a diagonal scale that keeps P fixed. The loop first clears all 16
        /// entries, so nothing from r's previous contents survives, and the translation then uses
        /// the same P − P·M formula as matrRotate.
        /// </summary>
        public static void matrScale(double[] r, double[] P, double scaleX, double scaleY, double scaleZ)
        {
            int i;
            i = 0;
            do
            {
                r[i] = 0.0;
                i = checked(i + 1);
            }
            while (i < 16);
            r[0] = scaleX;
            r[5] = scaleY;
            r[10] = scaleZ;
            r[12] = P[0] - P[0] * r[0] - P[1] * r[4] - P[2] * r[8];
            r[13] = P[1] - P[0] * r[1] - P[1] * r[5] - P[2] * r[9];
            r[14] = P[2] - P[0] * r[2] - P[1] * r[6] - P[2] * r[10];
            r[15] = 1.0;
        }

        /// <summary>
        /// Cross product of (b − a) and (c − a), left unnormalized, so its direction follows the
        /// right-hand order a, b, c; collinear or repeated points give (0, 0, 0). Example: a = (0,
        /// 0, 0), b = (1, 0, 0), c = (0, 1, 0) gives (0, 0, 1).
        /// </summary>
        public static void calcNormal(double[] d, double[] a, double[] b, double[] c)
        {
            double[] second;
            double[] first;
            first = new double[3];
            second = new double[3];
            first[0] = b[0] - a[0];
            first[1] = b[1] - a[1];
            first[2] = b[2] - a[2];
            second[0] = c[0] - a[0];
            second[1] = c[1] - a[1];
            second[2] = c[2] - a[2];
            d[0] = first[1] * second[2] - first[2] * second[1];
            d[1] = first[2] * second[0] - first[0] * second[2];
            d[2] = first[0] * second[1] - first[1] * second[0];
        }

        /// <summary>
        /// Builds the rotation about base_Renamed that takes +Z onto the direction N, or the
        /// reverse when toucs is true. The axis (-Ny, Nx, 0) is Z × N, and the angle between N and
        /// +Z comes from acos of the normalized Nz.
        /// </summary>
        public static void matrNmatr(double[] r, double[] base_Renamed, double Nx, double Ny, double Nz, [MarshalAs(UnmanagedType.U1)] bool toucs)
        {
            double axisX = -Ny;
            double axisY = Nx;
            double angle;
            // When N lies almost on the Z axis, the cross product is too small to use. A downward
            // N gets a half turn about a unit X or Y axis chosen from the larger remaining
            // component; an upward or zero N gets no rotation. Example: N = (0, 0, -1) gives axis
            // (0, -1, 0) and angle π.
            if (Math.Abs(axisY) + Math.Abs(axisX) >= 1E-06)
            {
                angle = Math.Acos(Nz / Math.Sqrt(Nx * Nx + Ny * Ny + Nz * Nz));
            }
            else
            {
                if (Nz < 0.0)
                {
                    if (Math.Abs(axisY) >= Math.Abs(axisX))
                    {
                        axisX = 0.0;
                        axisY = ((axisY <= 0.0) ? -1.0 : 1.0);
                    }
                    else
                    {
                        axisY = 0.0;
                        axisX = ((axisX <= 0.0) ? -1.0 : 1.0);
                    }
                    angle = 3.141592653589793;
                }
                else
                {
                    angle = 0.0;
                }
            }
            if (toucs)
            {
                angle = -angle;
            }
            matrRotate(r, base_Renamed, axisX, axisY, 0.0, angle);
        }
    }

    /// <summary>
    /// Cursor identifiers. Every value except IDC_NULL equals the Win32 predefined system cursor ID
    /// of the same name, such as IDC_ARROW at 32512; IDC_NULL is 0.
    /// </summary>
    public class PluginCursors
    {
        public static int IDC_NULL;

        public static int IDC_ARROW;

        public static int IDC_IBEAM;

        public static int IDC_WAIT;

        public static int IDC_CROSS;

        public static int IDC_UPARROW;

        public static int IDC_SIZENWSE;

        public static int IDC_SIZENESW;

        public static int IDC_SIZEWE;

        public static int IDC_SIZENS;

        public static int IDC_SIZEALL;

        public static int IDC_NO;

        public static int IDC_HAND;

        public static int IDC_APPSTARTING;

        public static int IDC_HELP;

        static PluginCursors()
        {
            PluginCursors.IDC_HELP = 32651;
            PluginCursors.IDC_APPSTARTING = 32650;
            PluginCursors.IDC_HAND = 32649;
            PluginCursors.IDC_NO = 32648;
            PluginCursors.IDC_SIZEALL = 32646;
            PluginCursors.IDC_SIZENS = 32645;
            PluginCursors.IDC_SIZEWE = 32644;
            PluginCursors.IDC_SIZENESW = 32643;
            PluginCursors.IDC_SIZENWSE = 32642;
            PluginCursors.IDC_UPARROW = 32516;
            PluginCursors.IDC_CROSS = 32515;
            PluginCursors.IDC_WAIT = 32514;
            PluginCursors.IDC_IBEAM = 32513;
            PluginCursors.IDC_ARROW = 32512;
            PluginCursors.IDC_NULL = 0;
        }
    }

    /// <summary>
    /// A Hashtable whose DefaultMember attribute names the inherited Item indexer as the default
    /// member; it adds two language constants that are set in the static constructor.
    /// </summary>
    [DefaultMember("Item")]
    public class StringTable : Hashtable
    {
        public static int LANG_NEUTRAL;

        public static int LANG_RUSSIAN;

        [Obsolete]
        public void putString(int a, string b)
        {
        }

        static StringTable()
        {
            StringTable.LANG_RUSSIAN = 25;
            StringTable.LANG_NEUTRAL = 9;
        }
    }
}
