/*
 * Static helpers for a bCAD4 plugin that cover four areas: WinForms tweaks, registry keys, tagged
 * stream records, and bCAD geometry and colour work. The WinForms helpers enable a control, centre
 * a dialog over its parent, and map combo boxes to `CboItem` values. The registry helpers open one
 * subkey per shelving kind under the path in `ShtrihKey`. The `write*` helpers emit an int code
 * followed by a typed value, and `getInts`/`getBytes` read a whole stream back from position 0.
 * The geometry helpers recolour meshes through `MATERIAL`, build `Tform` matrices from axis
 * points, parse registry-style GUIDs into two 64-bit halves, and load and place blocks.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using CyteRel.bCAD4;
using Microsoft.Win32;

namespace drarebex.sydevia
{
    public class Utils
    {
        public static String modulString = null;
        /// <summary>45 degrees in radians.</summary>
        public static readonly double value45AngleRad = Math.PI / 4;
        /// <summary>
        /// Relative path under `HKEY_CURRENT_USER`; each `get*ShelvingKey` method appends its own
        /// subkey name, so reassigning this field moves all four keys.
        /// </summary>
        public static String ShtrihKey =
            "Software\\CyteRel Group\\bCAD4\\sydevia";
        /// <summary>
        /// The private constructor blocks instantiation; every member is static.
        /// </summary>
        private Utils()
        {
        }

        /// <summary>
        /// `Window` is the normal input background and `Control` the greyed one, so a disabled
        /// control also looks inactive.
        /// </summary>
        public static void setControlEnabled(
                                System.Windows.Forms.Control ctrl, bool en)
        {
            ctrl.Enabled = en;
            ctrl.BackColor = en ?
                            System.Drawing.SystemColors.Window :
                            System.Drawing.SystemColors.Control;
        }

        /// <summary>
        /// `CreateSubKey` opens the key or creates it if absent and returns it writable; any
        /// exception, such as denied access, turns into null, so callers must check for null and
        /// close the key they receive.
        /// </summary>
        public static RegistryKey getDeepShelvingKey()
        {
            try
            {
                return Registry.CurrentUser.CreateSubKey(
                    ShtrihKey + "\\DeepShelving");
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Same pattern as `getDeepShelvingKey`, for the insular subkey.
        /// </summary>
        public static RegistryKey getInsularShelvingKey()
        {
            try
            {
                return Registry.CurrentUser.CreateSubKey(
                    ShtrihKey + "\\InsularShelving");
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Same pattern as `getDeepShelvingKey`, for the parietal subkey.
        /// </summary>
        public static RegistryKey getParietalShelvingKey()
        {
            try
            {
                return Registry.CurrentUser.CreateSubKey(
                    ShtrihKey + "\\ParietalShelving");
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Same pattern as `getDeepShelvingKey`, for the non-food subkey.
        /// </summary>
        public static RegistryKey getNonFoodShelvingKey()
        {
            try
            {
                return Registry.CurrentUser.CreateSubKey(
                    ShtrihKey + "\\NonFoodShelving");
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Returns null below 4 bytes; otherwise rewinds and reads `Length/4` ints, so a 10-byte
        /// stream yields 2 ints and the last 2 bytes are ignored.
        /// </summary>
        public static int[] getInts(SupportClass.MemoryStream ds)
        {
            if (ds.Length < 4)
            {
                return null;
            }
            ds.Position = 0;
            return ds.ReadInts((int)(ds.Length / 4));
        }

        /// <summary>
        /// Each `write*` helper emits a tag-value pair: the int code first, then the value at its
        /// own width.
        /// </summary>
        public static void writeInt(SupportClass.MemoryStream stream, int code,
                                        int value_Renamed)
        {
            stream.WriteInt(code);
            stream.WriteInt(value_Renamed);
        }

        public static void writeInt(SupportClass.DataStream stream, int code,
                                        int value_Renamed)
        {
            stream.WriteInt(code);
            stream.WriteInt(value_Renamed);
        }

        /// <summary>
        /// The code stays an int even though the value written after it is a long.
        /// </summary>
        public static void writeLong(SupportClass.MemoryStream stream, int code,
                                        long value_Renamed)
        {
            stream.WriteInt(code);
            stream.WriteLong(value_Renamed);
        }

        public static void writeLong(SupportClass.DataStream stream, int code,
                                        long value_Renamed)
        {
            stream.WriteInt(code);
            stream.WriteLong(value_Renamed);
        }

        public static void writeDouble(SupportClass.MemoryStream stream,
                                        int code, double value_Renamed)
        {
            stream.WriteInt(code);
            stream.WriteDouble(value_Renamed);
        }

        public static void writeBoolean(SupportClass.MemoryStream stream,
                                        int code, bool value_Renamed)
        {
            stream.WriteInt(code);
            stream.WriteBoolean(value_Renamed);
        }

        public static void writeBoolean(SupportClass.DataStream stream,
                                        int code, bool value_Renamed)
        {
            stream.WriteInt(code);
            stream.WriteBoolean(value_Renamed);
        }

        public static void writeString(SupportClass.MemoryStream stream,
                                        int code, String value_Renamed)
        {
            stream.WriteInt(code);
            // A field never set (a section object's name) is written empty.
            stream.WriteString(value_Renamed ?? "");
        }

        /// <summary>
        /// This overload passes the value to `WriteString` unchanged, with no empty-string
        /// substitution.
        /// </summary>
        public static void writeString(SupportClass.DataStream stream,
                                        int code, String value_Renamed)
        {
            stream.WriteInt(code);
            stream.WriteString(value_Renamed);
        }

        /// <summary>
        /// Puts the child's centre on the parent's centre in screen coordinates; for a 400x300
        /// parent and a 100x50 child, the child's top-left lands at the parent's client point
        /// (150,125).
        /// </summary>
        public static void setModalFormLocation(
                                    System.Windows.Forms.Control child,
                                    System.Windows.Forms.Control parent)
        {
            Point p = parent.PointToScreen(
                new Point(parent.Width / 2, parent.Height / 2) );
            p.X -= child.Width / 2;
            p.Y -= child.Height / 2;
            child.Location = p;
        }

        /// <summary>
        /// Colours only the meshes directly inside the group, without descending into nested
        /// groups; the 0–255 channels become the 0–1 fractions `MATERIAL` uses, so 255 gives 1.0
        /// and 128 about 0.502.
        /// </summary>
        public static void setMeshesColor(
                        CyteRel.bCAD4.bCADEditor ctxt, int grID,
                        int r, int g, int b)
        {
            int[] grObjArr = bCAD.analyseGroup(grID);
            if (grObjArr == null)
                return;
            for (int i = 0; i < grObjArr.Length; i ++)
            {
                if (bCAD.getObjectType(grObjArr[i]) == CyteRel.bCAD4.bCAD.pickMesh)
                {
                    MATERIAL midMat = MATERIAL.attach(ctxt, grObjArr[i]);
                    if (midMat != null)
                    {
                        midMat.r = r / 255.0;
                        midMat.g = g / 255.0;
                        midMat.b = b / 255.0;
                        midMat.apply(ctxt);
                    }
                }
            }
        }

        /// <summary>
        /// Copies the list to an array and delegates to the array overload.
        /// </summary>
        public static void changeColor(CyteRel.bCAD4.bCADEditor ctxt,
                                        List<int> list, ColorItem newCi)
        {
            changeColor(ctxt, list.ToArray(), newCi);
        }

        /// <summary>
        /// Recolours only meshes whose current colour equals `RAL_3002` and recurses into groups at
        /// any depth. The material fractions are rounded back to 0–255 for the comparison, which is
        /// why `ow`/`og`/`ob` stay unscaled while the new values are divided by 255.
        /// </summary>
        public static void changeColor(CyteRel.bCAD4.bCADEditor ctxt,
                                        int[] arr, ColorItem newCi)
        {
            ColorItem oldCi = ColorItem.RAL_3002;
            double nr = newCi.R / 255.0;
            double ow = oldCi.R;
            double ng = newCi.G / 255.0;
            double og = oldCi.G;
            double nb = newCi.B / 255.0;
            double ob = oldCi.B;
            for (int i = 0; i < arr.Length; i++)
            {
                int objType = bCAD.getObjectType(arr[i]);
                if (objType == bCAD.typeGroup)
                {
                    int[] subArr = bCAD.analyseGroup(arr[i]);
                    if (subArr != null)
                        changeColor(ctxt, subArr, newCi);
                }
                else if (objType == CyteRel.bCAD4.bCAD.pickMesh)
                {
                    MATERIAL cm = MATERIAL.attach(ctxt, arr[i]);
                    // The +0.5 rounds to the nearest integer, so a stored 0.5 gives 127.5 + 0.5 =
                    // 128 rather than truncating to 127.
                    if (cm != null
                        && (int)(cm.r * 255 + 0.5) == ow
                        && (int)(cm.g * 255 + 0.5) == og
                        && (int)(cm.b * 255 + 0.5) == ob)
                    {
                        cm.r = nr;
                        cm.g = ng;
                        cm.b = nb;
                        cm.apply(ctxt);
                    }
                }
            }
        }

        /// <summary>
        /// Returns null for an empty stream; otherwise rewinds and reads every byte.
        /// </summary>
        public static byte[]
        getBytes(SupportClass.MemoryStream ds)
        {
            if (ds.Length == 0)
                return null;
            ds.Position = 0;
            return ds.ReadBytes((int)(ds.Length));
        }

        /// <summary>
        /// Unit vector pointing from `begin` to `end`; if the points coincide the length is 0 and
        /// each component becomes NaN (0/0).
        /// </summary>
        public static double[] getNormVector(double[] begin, double[] end)
        {
            double[] d = { end[0] - begin[0], end[1] - begin[1],
                             end[2] - begin[2] };
            double vecMod = System.Math.Sqrt(d[0] * d[0] + d[1] * d[1] + d[2] * d[2]);
            d[0] /= vecMod;
            d[1] /= vecMod;
            d[2] /= vecMod;
            return d;
        }

        /// <summary>
        /// Dot product of the first three components.
        /// </summary>
        public static double scalarMul(double[] a, double[] b)
        {
            return a[0] * b[0] + a[1] * b[1] + a[2] * b[2];
        }

        /// <summary>
        /// `basePoints` holds 12 doubles: the origin, then one point on each of the X, Y and Z
        /// axes. `dir` stores the normalised axes and the origin, mapping local to world
        /// coordinates. `inv` holds the transposed axes and the translations −origin·axis, which
        /// inverts `dir` only when the axes are orthonormal, since they are normalised but never
        /// orthogonalised.
        /// </summary>
        public static Tform getTform(double[] basePoints)
        {
            Tform tf = new Tform();
            double[] begin = { basePoints[0], basePoints[1], basePoints[2] };
            double[] xn = getNormVector(begin, new double[] { basePoints[3],
                                        basePoints[4], basePoints[5] });
            double[] yn = getNormVector(begin, new double[] { basePoints[6],
                                        basePoints[7], basePoints[8] });
            double[] zn = getNormVector(begin, new double[] { basePoints[9],
                                        basePoints[10], basePoints[11] });
            tf.inv[0] = xn[0];
            tf.inv[1] = yn[0];
            tf.inv[2] = zn[0];
            tf.inv[3] = 0;
            tf.inv[4] = xn[1];
            tf.inv[5] = yn[1];
            tf.inv[6] = zn[1];
            tf.inv[7] = 0;
            tf.inv[8] = xn[2];
            tf.inv[9] = yn[2];
            tf.inv[10] = zn[2];
            tf.inv[11] = 0;
            // For origin (1,2,3) and an X point at (2,2,3), `xn` = (1,0,0) and this entry is −1.
            tf.inv[12] = -scalarMul(begin, xn);
            tf.inv[13] = -scalarMul(begin, yn);
            tf.inv[14] = -scalarMul(begin, zn);
            tf.inv[15] = 1;
            tf.dir[0] = xn[0];
            tf.dir[1] = xn[1];
            tf.dir[2] = xn[2];
            tf.dir[3] = 0;
            tf.dir[4] = yn[0];
            tf.dir[5] = yn[1];
            tf.dir[6] = yn[2];
            tf.dir[7] = 0;
            tf.dir[8] = zn[0];
            tf.dir[9] = zn[1];
            tf.dir[10] = zn[2];
            tf.dir[11] = 0;
            tf.dir[12] = begin[0];
            tf.dir[13] = begin[1];
            tf.dir[14] = begin[2];
            tf.dir[15] = 1;
            return tf;
        }

        /// <summary>
        /// Picks the first item whose value matches and falls back to index 0 otherwise, which
        /// throws on an empty combo box; every item must be a `CboItem` or the cast throws.
        /// </summary>
        public static void selectCboIndex(int val,
                                        System.Windows.Forms.ComboBox cbo)
        {
            for (int i = 0; i < cbo.Items.Count; i ++)
            {
                if (((CboItem)cbo.Items[i]).Value == val)
                {
                    cbo.SelectedIndex = i;
                    return;
                }
            }
            cbo.SelectedIndex = 0;
        }

        /// <summary>
        /// With no selection, `SelectedItem` is null and reading `Value` throws.
        /// </summary>
        public static int getCboSelValue(System.Windows.Forms.ComboBox cbo)
        {
            return ((CboItem)cbo.SelectedItem).Value;
        }

        /// <summary>
        /// Expects `{8-4-4-4-12}` hex text of exactly 38 characters after trimming. Returns −1 for
        /// null input, fewer than two slots, a wrong length or a bad character, and 0 on success.
        /// `ids` is zeroed only after validation, so a failed parse leaves it untouched.
        /// </summary>
        public static int parseGUID(String registryFormatGuid, ulong[] ids)
        {
            if (registryFormatGuid == null
                || ids == null || ids.Length < 2)
            {
                return -1;
            }
            String guid = registryFormatGuid.Trim();
            if (guid.Length != 38)
            {
                return -1;
            }
            for (int i = 0; i < 38; i++)
            {
                char c = guid[i];
                // Position 0 must be `{`, 37 must be `}`, and 9, 14, 19 and 24 must be hyphens;
                // every other position must be a hex digit in either case.
                if (i == 0 && c != '{' || i == 37 && c != '}'
                    || (i == 9 || i == 14 || i == 19 || i == 24)
                        && c != '-'
                    || (i != 0 && i != 37 && i != 9 && i != 14 && i != 19
                        && i != 24
                        && ((c < '0' || c > '9')
                            && (c < 'A' || c > 'F')
                            && (c < 'a' || c > 'f')))
                    )
                {
                    return -1;
                }
            }
            // The first three groups give 8+4+4 = 16 digits and the last two give 4+12 = 16;
            // upper-casing means the conversion only handles `A`–`F`.
            String id1Str = (guid.Substring(1, 8) 
                            + guid.Substring(10, 4)
                            + guid.Substring(15, 4)).ToUpper();
            String id2Str = (guid.Substring(20, 4) 
                            + guid.Substring(25, 12)).ToUpper();
            ids[0] = 0;
            ids[1] = 0;

            // Each digit shifts in 4 bits, most significant first, so 16 digits exactly fill 64
            // bits; "000000000000000A" gives 10.
            for (int i = 0; i < 16; i++)
            {
                char c = id1Str[i];
                if (c >= '0' && c <= '9')
                {
                    c = (char)(c - '0');
                }
                // After the digit branch the value is 0–9, below `A`, so only one of the two
                // conversions ever applies.
                if (c >= 'A' && c <= 'F')
                {
                    c = (char)(c - 'A' + 10);
                }
                ids[0] = (ids[0] << 4) + c;

                c = id2Str[i];
                if (c >= '0' && c <= '9')
                {
                    c = (char)(c - '0');
                }
                if (c >= 'A' && c <= 'F')
                {
                    c = (char)(c - 'A' + 10);
                }
                ids[1] = (ids[1] << 4) + c;
            }
            return 0;
        }

        /// <summary>
        /// Returns −1 when the path is neither a file nor a directory. Otherwise the block is
        /// loaded at the origin with unit scale and no rotation, then `tf` places it, and the new
        /// object id is returned.
        /// </summary>
        public static int loadNonFoodBlock(string fname, Tform tf)
        {
            if (!File.Exists(fname) && !Directory.Exists(fname))
            {
                return -1;
            }
            double[] basePoint = { 0, 0, 0 };
            double[] ration = { 1, 1, 1 };
            double[] rotation = { 0, 0, 0 };
            int id = bCAD.loadBlock(fname, basePoint, ration, rotation, 0.0, false);
            bCAD.transform(id, null, false, tf);
            return id;
        }

		/// <summary>
		/// Angle from the +X axis of the vector begin−end, in [0, 2π): `Acos` yields [0, π] and a
		/// negative y reflects it. For b=(0,0) and e=(1,1), v=(−1,−1), `acos(−0.707)`=3π/4, and the
		/// result is 2π−3π/4 = 5π/4; coincident points give NaN.
		/// </summary>
		public static double getAbsoluteAngle(double x_b, double y_b, double x_e, double y_e)
		{
			double[] v = {x_b - x_e, y_b - y_e};
			double v_len = System.Math.Sqrt(v[0] * v[0] + v[1] * v[1]);
			double cos_g = v[0] / v_len;
			double angle = System.Math.Acos(cos_g);
			if (v[1] < 0)
			{
				angle = 2 * System.Math.PI - angle;
			}
			return angle;
		}
		
        /// <summary>
        /// Swapping the two arrays produces the reverse mapping of `tf`; the loop bound uses
        /// `dir`'s length for both arrays.
        /// </summary>
        public static Tform changeDirInvArr(Tform tf)
        {
            Tform tf1 = new Tform();
            for (int i = 0; i < tf1.dir.Length; i ++)
            {
                tf1.dir[i] = tf.inv[i];
                tf1.inv[i] = tf.dir[i];
            }
            return tf1;
        }

	}
}
