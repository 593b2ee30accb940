/*
 * Static catalogue for shelving: index constants, Guid keys, size and quantity tables read by
 * position, per-section-type feature flags, and a colour lookup. The reflection helpers read a
 * public field by name and return a fallback value instead of throwing. findHeightCboIndex maps a
 * height back to a combo box position.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using CyteRel.bCAD4;

namespace drarebex.sydevia.shelving
{
    public class ShelvingConst
    {
        public const int FRIEZE_SIMPLE = 1;
        public const int FRIEZE_MIRROR = 2;

        /// <summary>
        /// Depth indexes of the bottom shelf and the frieze (m_botD, m_friezeD): 300, 400, 500 and 600 mm.
        /// </summary>
        public const int SHLV_300MM = 0;
        public const int SHLV_400MM = 1;
        public const int SHLV_500MM = 2;
        public const int SHLV_600MM = 3;

        public static readonly ulong[] GUID = new ulong[]
        {
            18035367848201046066UL,
            11374916287338294990UL
        };

        public static readonly ulong[] GUID_SHELVING = new ulong[]
        {
            13241312871985661255UL,
            10724436781445448468UL
        };

        public static readonly System.Guid guid = new System.Guid("fa4a7f80-a186-4832-9ddb-d218b09aaece");

        public static readonly System.Guid guid_shelving = new System.Guid("B7C297E6-CE83-4547-94D4-DA6EA6308314");

        public static readonly int[] SNAKE_H = new int[]
        {
            1990,
            2280
        };

        /// <summary>
        /// Heights in array order; the first constructor argument doesn't follow array position,
        /// since 6 sits third, between 1 and 2.
        /// </summary>
        public static readonly HeightObject[] H = new HeightObject[]
        {
            new HeightObject(0, "1240"),
            new HeightObject(1, "1450"),
            new HeightObject(6, "1650"),
            new HeightObject(2, "1850"),
            new HeightObject(3, "2250"),
            new HeightObject(4, "2460"),
            new HeightObject(5, "2670")
        };

        public static readonly int[] DEEP_H_IDX = new int[]
        {
            1,
            2,
            3,
            4
        };

        /// <summary>
        /// Width values for width index 0..2; BREAD_SHELF_EN has one flag per entry.
        /// </summary>
        public static readonly int[] W = new int[]
        {
            750,
            970,
            1250
        };

        /// <summary>
        /// Five mount depths, one position below the depth index Shelf.getShelfDepth uses: position
        /// 0 here is 300, which getShelfDepth maps from index 1.
        /// </summary>
        public static readonly int[] D_MOUNT = new int[]
        {
            300,
            400,
            500,
            600,
            750
        };

        /// <summary>
        /// Shelf depths start at 250, unlike D_MOUNT and D_FRIEZE.
        /// </summary>
        public static readonly int[] D_SHELF = new int[]
        {
            250,
            300,
            400,
            500,
            600
        };

        public static readonly int[] D_FRIEZE = new int[]
        {
            300,
            400,
            500,
            600
        };

        public static readonly bool[] BREAD_SHELF_EN = new bool[]
        {
            false,
            true,
            false
        };

        /// <summary>
        /// Seven entries, the same count as H and BACK_PANELS210_QTY.
        /// </summary>
        public static readonly int[] BACK_PANELS420_QTY = new int[]
        {
            2,
            3,
            4,
            5,
            5,
            6,
            3
        };

        public static readonly int[] BACK_PANELS210_QTY = new int[]
        {
            1,
            0,
            0,
            0,
            1,
            0,
            1
        };

        /// <summary>
        /// Angle steps in radians: 5°, 10°, 15°, 30°, 45° and 90°.
        /// </summary>
        public static readonly double[] ANGLE_DELTA = new double[]
        {
            0.08726646259971647,
            0.17453292519943295,
            0.2617993877991494,
            0.5235987755982988,
            0.7853981633974483,
            1.5707963267948966
        };

        /// <summary>
        /// Each SECTYPE_ table has six flags read by section-type position, so a section type index
        /// must be 0..5.
        /// </summary>
        public static readonly bool[] SECTYPE_HORZ_SUP_MAN = new bool[]
        {
            false,
            false,
            false,
            true,
            false,
            false
        };

        public static readonly bool[] SECTYPE_BREAD_SHELF_EN = new bool[]
        {
            true,
            false,
            false,
            true,
            false,
            false
        };

        public static readonly bool[] SECTYPE_BASKET_SHELF_EN = new bool[]
        {
            true,
            false,
            false,
            true,
            false,
            false
        };

        public static readonly bool[] SECTYPE_BACK_PERF_EN = new bool[]
        {
            true,
            false,
            false,
            true,
            false,
            false
        };

        public static readonly bool[] SECTYPE_FRONT_FENCE_EN = new bool[]
        {
            true,
            false,
            false,
            true,
            false,
            false
        };

        public static readonly bool[] SECTYPE_750_SHELF_EN = new bool[]
        {
            true,
            false,
            false,
            true,
            false,
            false
        };

        /// <summary>
        /// -1 means no colour and gives null; 0..4 map to fixed RAL colours; anything else throws.
        /// </summary>
        public static ColorItem getColorItemByIdx(int idx)
        {
            switch (idx)
            {
                case -1:
                    return null;
                case 0:
                    return ColorItem.RAL_3002;
                case 1:
                    return ColorItem.RAL_5005;
                case 2:
                    return ColorItem.RAL_9022;
                case 3:
                    return ColorItem.RAL_1018;
                case 4:
                    return ColorItem.RAL_6029;
                default:
                    throw new ApplicationException("Unknown color idx");
            }
        }

        /// <summary>
        /// Reads a public field of BlocksAlias by name, static or instance, with null as target,
        /// and returns its text. Any failure, such as a null or unknown name or an instance field,
        /// returns string.Empty, so callers receive an empty block name rather than an exception.
        /// </summary>
        public static string getBlocksNameFieldValue(string fieldName)
        {
            try
            {
                FieldInfo fi = typeof(BlocksAlias).GetField(fieldName, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public);
                string val = fi.GetValue(null).ToString();
                return val;
            }
            catch (System.Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// The -1 fallback covers both a missing field and a field whose value isn't a boxed int,
        /// so a real -1 can't be told apart from a failure.
        /// </summary>
        public static int getIntFieldValue(object obj, string fieldName)
        {
            try
            {
                FieldInfo fi = obj.GetType().GetField(fieldName, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public);
                return (int)fi.GetValue(obj);
            }
            catch (System.Exception)
            {
                return -1;
            }
        }

        /// <summary>
        /// Same pattern, with false as the fallback.
        /// </summary>
        public static bool getBooleanFieldValue(object obj, string fieldName)
        {
            try
            {
                FieldInfo fi = obj.GetType().GetField(fieldName, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public);
                return (bool)fi.GetValue(obj);
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Linear search of the combo items, each cast to HeightObject, for a matching H_VALUE.
        /// Returns 0, the first item, when nothing matches; an item of another type throws.
        /// </summary>
        public static int findHeightCboIndex(int h, ComboBox cboH)
        {
            for (int i = 0; i < cboH.Items.Count; i++)
            {
                if (((HeightObject)cboH.Items[i]).H_VALUE == h)
                {
                    return i;
                }
            }
            return 0;
        }
    }
}
