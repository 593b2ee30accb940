/*
 * Static helpers for drawing code. They format a number with a fixed count of decimals, measure
 * the direction of a segment, list layers with their state, group specification objects that
 * belong together, and compare strings that may be null. getSpecifications sorts objects by the
 * data blocks they carry and matches them by two longs stored at the start of each object's spec
 * data.
 */
namespace CyteRel.Plugins.ESKD
{
    using System;
    using System.Collections.Generic;
	using CyteRel.bCAD4;
	using drarebex.util;
    using drarebex.sys;

    public class SpecUtil
    {
        /// <summary>
        /// Private so no instance can be made; every member is static.
        /// </summary>
        private SpecUtil()
        {
        }
        
        /// <summary> Returns string representation of double,
        /// rounded up with specified precision </summary>
        public static string round(double v, int precission)
        {
            // r is half a unit of the last kept digit, 5 / 10^(precission+1); for precission 2 it
            // is 0.005. The sign was split off first, so adding r before truncating rounds half
            // away from zero.
            double r = 5;
            for (int i = 0; i < precission + 1; i++)
            {
                r /= 10;
            }
            string res;
            if (v >= 0)
            {
                res = "";
            }
            else
            {
                res = "-";
                v = Math.Abs(v);
            }
            v += r;
            long k = (long)v;
            res += k + ".";
            v -= k;
            // Each pass moves one digit to the left of the point and truncates it off. Example: v
            // = 3.14159 with precission 2 becomes 3.14659, giving "3." and then digits 1 and 4, so
            // "3.14". With precission 0 the loop does nothing and the result ends with the point,
            // as in "3.".
            for (int i = 0; i < precission; i++)
            {
                k = (long)(v *= 10);
                res += k;
                v -= k;
            }
            return res;
        }
        
        /// <summary> Returns the absolute angle made by line and Ox,
        /// from the point x1,y1 to the point x2, y2 . 
        /// </summary>
        public static double getAbsoluteAngle(double x1, double y1, double x2, double y2)
        {
            // The direction used is point 1 minus point 2, and the result lies in [0, 2π).
            // Coincident points make len zero and cos and sin NaN, so no branch below matches and
            // NaN is returned.
            double len = Math.Sqrt((x1 - x2) * (x1 - x2) + (y1 - y2) * (y1 - y2));
            double[] cos_sin = new double[] { 
					(x1 - x2)/len,
					(y1 - y2)/len 
				};
            double cos = cos_sin[0];
            double sin = cos_sin[1];
            double Pi_ = 0; int sign = 1;
            // Each branch picks the quadrant and mirrors acos(|cos|) into it; for example, cos
            // -0.5 and sin 0.866 take the second branch, giving π - π/3 = 2π/3.
            if ((sin >= 0) && (cos > 0)) { Pi_ = 0; sign = 1; }
            if ((sin > 0) && (cos <= 0)) { Pi_ = System.Math.PI; sign = -1; }
            if ((sin <= 0) && (cos < 0)) { Pi_ = System.Math.PI; sign = 1; }
            if ((sin < 0) && (cos >= 0)) { Pi_ = 2 * System.Math.PI; sign = -1; }
            double angle = Pi_ + sign * System.Math.Acos(System.Math.Abs(cos));
            return angle;
        }
        
        /// <summary> Returns all layers information </summary>
        public static Layer[] getLayers()
        {
            String[] layernames = bCAD.getLayers();
            Layer[] layers = new Layer[layernames.Length];
            for (int i = 0; i < layernames.Length; i++)
            {
                layers[i] = new Layer();
                layers[i].name = layernames[i];
                int flags = bCAD.getLayerState(layernames[i]);
                // current is true when the second low bit is set.
                layers[i].current = (flags & 2) > 0;
                // Bit value 1 marks a visible layer.
                layers[i].visible = (flags & 1) > 0;
            }
            return layers;
        }
        
        
        /// <summary> The utility method to get drawn specification objects </summary>
        public static int[][] getSpecifications()
        {
            int[] ids = bCAD.getAllObjects(true);
            List<int> objSpecs = new List<int>();
            List<int> metaSpecs = new List<int>();
            // Objects that carry both spec data and format data go to objSpecs, and those with
            // spec data only go to metaSpecs. The scan runs from the last id back, so both lists
            // are in reverse getAllObjects order.
            for (int i = ids.Length - 1; i > -1; i--)
            {
                if (bCAD.chkObjectData(ids[i], drarebex.sys.StdGuids.EskdSpecGuid) == 1)
                {
                    if (bCAD.chkObjectData(ids[i], drarebex.sys.StdGuids.EskdFormatGuid) == 1)
                    {
                        objSpecs.Add(ids[i]);
                    }
                    else
                    {
                        metaSpecs.Add(ids[i]);
                    }
                }
            }
            ids = null;
            // With no meta object there is nothing to group, so null is returned rather than an
            // empty array.
            if (metaSpecs.Count == 0)
            {
                return null;
            }
            SupportClass.MemoryStream specStm = new SupportClass.MemoryStream();
            
            long[] mHS = new long[metaSpecs.Count];
            long[] mTS = new long[metaSpecs.Count];
            long[] oHS = new long[objSpecs.Count];
            long[] oTS = new long[objSpecs.Count];
            int j;
            for (j = 0; j < mHS.Length; j++)
            {
                // The first two longs of each object's spec data form its key. SetLength(0) after
                // each object empties the shared stream, so the next read at position 0 sees only
                // that object's bytes.
                specStm.WriteBytes(bCAD.getObjectData(metaSpecs[j], drarebex.sys.StdGuids.EskdSpecGuid));
                specStm.Position = 0;
                mHS[j] = specStm.ReadLong();
                mTS[j] = specStm.ReadLong();
                specStm.SetLength(0);
            }
            for (j = 0; j < oHS.Length; j++)
            {
                specStm.WriteBytes(bCAD.getObjectData(objSpecs[j], drarebex.sys.StdGuids.EskdSpecGuid));
                specStm.Position = 0;
                oHS[j] = specStm.ReadLong();
                oTS[j] = specStm.ReadLong();
                specStm.SetLength(0);
            }
            // One row per meta object: its own id first, then every format object whose key pair
            // matches. Example: meta 7 matched by format objects 15 and 12 gives {7, 15, 12},
            // while an unmatched meta gives {7}.
            int[][] specs = new int[metaSpecs.Count][];
            for (int i = 0; i < mHS.Length; i++)
            {
                specStm.SetLength(0);
                specStm.WriteInt(metaSpecs[i]);
                for (int k = 0; k < oHS.Length; k++)
                {
                    if ((mHS[i] == oHS[k]) && (mTS[i] == oTS[k]))
                    {
                        specStm.WriteInt(objSpecs[k]);
                    }
                }
                specStm.Position = 0;
                // Length / 4 counts the ints written, at four bytes per int.
                specs[i] = specStm.ReadInts((int)(specStm.Length / 4L));
            }
            return specs;
        }
        
        /// <summary>
        /// Utility method to compare two strings for equality correctly
        /// considering nulls
        /// </summary>
        /// <param name="str1">First string</param>
        /// <param name="str2">Second string</param>
        /// <returns>whether strings are equal</returns>
        
        public static bool stringsEquals(string str1, string str2)
        {
            if ((str1 == null) && (str2 == null))
            {
                return true;
            }
            if ((str1 == null) || (str2 == null))
            {
                return false;
            }
            // Both strings are non-null here; string.Equals compares ordinally, so the result is
            // case-sensitive and independent of culture.
            return str1.Equals(str2);
        }
    }
}
