/*
 * Holds block alias names as string constants, plus the file extension EXT and a settable PATH.
 * getBlocksNameFieldValue turns a field name into that field's current value through reflection,
 * so callers can choose an alias from a name built at runtime. The value of every alias constant
 * equals its own name.
 */
using System;
using System.Reflection;

namespace drarebex.sydevia.refrigerator
{
    public class BlocksAlias
    {
        public const String EXT = ".mcr";

        /// <summary>
        /// Not initialized here, so it stays null until assigned, and
        /// getBlocksNameFieldValue("PATH") then returns null.
        /// </summary>
        public static String PATH;

        /// <summary>
        /// VENTA family. For this and every alias below, renaming a field changes what
        /// getBlocksNameFieldValue finds under the old name.
        /// </summary>
        public const String VENTA_125 = "VENTA_125";
        public const String VENTA_250 = "VENTA_250";
        public const String VENTA_375 = "VENTA_375";
        public const String VENTA_OPEN = "VENTA_OPEN";
        public const String VENTA_CLOSE = "VENTA_CLOSE";
        public const String VENTACONNGLASS = "VENTACONNGLASS";
        public const String VENTACONNNOGLASS = "VENTACONNNOGLASS";
        public const String VENTALEFTSIDE = "VENTALEFTSIDE";
        public const String VENTARIGHTSIDE = "VENTARIGHTSIDE";
        /// <summary>
        /// VERSA, VERSAG and VERSAA families, each with sized bodies, left and right sides, a
        /// connector and struct variants.
        /// </summary>
        public const String VERSA_250 = "VERSA_250";
        public const String VERSA_375 = "VERSA_375";
        public const String VERSAG_250 = "VERSAG_250";
        public const String VERSAG_375 = "VERSAG_375";
        public const String VERSAA_190 = "VERSAA_190";
        public const String VERSAA_250 = "VERSAA_250";
        public const String VERSA_SIDE_L = "VERSA_SIDE_L";
        public const String VERSA_SIDE_R = "VERSA_SIDE_R";
        public const String VERSAG_SIDE_L = "VERSAG_SIDE_L";
        public const String VERSAG_SIDE_R = "VERSAG_SIDE_R";
        public const String VERSAA_SIDE_L = "VERSAA_SIDE_L";
        public const String VERSAA_SIDE_R = "VERSAA_SIDE_R";
        public const String VERSA_CONN = "VERSA_CONN";
        public const String VERSAG_CONN = "VERSAG_CONN";
        public const String VERSAA_CONN = "VERSAA_CONN";
        public const String VERSA_250_STRUCT_BOT = "VERSA_250_STRUCT_BOT";
        public const String VERSA_250_STRUCT_BOTH = "VERSA_250_STRUCT_BOTH";
        public const String VERSA_375_STRUCT_BOT = "VERSA_375_STRUCT_BOT";
        public const String VERSAA_190_STRUCT_BOTH = "VERSAA_190_STRUCT_BOTH";
        public const String VERSAA_250_STRUCT_BOTH = "VERSAA_250_STRUCT_BOTH";
        public const String VERSAG_250_STRUCT_BOT = "VERSAG_250_STRUCT_BOT";
        public const String VERSAG_250_STRUCT_BOTH = "VERSAG_250_STRUCT_BOTH";
        public const String VERSAG_375_STRUCT_BOT = "VERSAG_375_STRUCT_BOT";

        /// <summary>
        /// VIGORA blocks in three sizes with body, plain, curtain and mirror variants, followed by
        /// side, separator and shelf blocks.
        /// </summary>
        public const String VIGORA_M_190_BODY = "VIGORA_M_190_BODY";
        public const String VIGORA_M_250_BODY = "VIGORA_M_250_BODY";
        public const String VIGORA_M_375_BODY = "VIGORA_M_375_BODY";
        public const String VIGORA_MF_190_BODY = "VIGORA_MF_190_BODY";
        public const String VIGORA_MF_250_BODY = "VIGORA_MF_250_BODY";
        public const String VIGORA_MF_375_BODY = "VIGORA_MF_375_BODY";
        public const String VIGORA_190 = "VIGORA_190";
        public const String VIGORA_250 = "VIGORA_250";
        public const String VIGORA_375 = "VIGORA_375";
        public const String VIGORA_CURTAIN_190 = "VIGORA_CURTAIN_190";
        public const String VIGORA_CURTAIN_250 = "VIGORA_CURTAIN_250";
        public const String VIGORA_CURTAIN_375 = "VIGORA_CURTAIN_375";
        public const String VIGORA_MIRROR_190 = "VIGORA_MIRROR_190";
        public const String VIGORA_MIRROR_250 = "VIGORA_MIRROR_250";
        public const String VIGORA_MIRROR_375 = "VIGORA_MIRROR_375";

        public const String VIGORA_LEFT_GLASS = "VIGORA_LEFT_GLASS";
        public const String VIGORA_LEFT_MIRROR = "VIGORA_LEFT_MIRROR";
        public const String VIGORA_RIGHT_GLASS = "VIGORA_RIGHT_GLASS";
        public const String VIGORA_RIGHT_MIRROR = "VIGORA_RIGHT_MIRROR";

        public const String VIGORA_SEPARATOR = "VIGORA_SEPARATOR";
        public const String VIGORA_SEPARATOR_GLASS = "VIGORA_SEPARATOR_GLASS";
        public const String VIGORA_SHELF_125 = "VIGORA_SHELF_125";
        public const String VIGORA_SHELF_190 = "VIGORA_SHELF_190";
        public const String VIGORA_PH_125 = "VIGORA_PH_125";
        public const String VIGORA_PH_190 = "VIGORA_PH_190";
        public const String VIGORA_SHELF_SEP_500 = "VIGORA_SHELF_SEP_500";
        public const String VIGORA_SHELF_SEP_730 = "VIGORA_SHELF_SEP_730";
        public const String VIGORA_SHELF_FENCE_1240 = "VIGORA_SHELF_FENCE_1240";
        public const String VIGORA_SHELF_FENCE_930 = "VIGORA_SHELF_FENCE_930";

        /// <summary>
        /// Looks up a public static field, including the const fields here, by its exact
        /// case-sensitive name and returns its value as a string. Example: "VIGORA_250" gives
        /// "VIGORA_250" and "EXT" gives ".mcr". For an unknown name GetField returns null, and the
        /// exception from the next call is caught, so the method returns null. The same happens for
        /// a null fieldName or an unset PATH.
        /// </summary>
        public static String getBlocksNameFieldValue(String fieldName)
        {
            try{
                FieldInfo finfo = typeof(BlocksAlias).GetField(fieldName, BindingFlags.Public | BindingFlags.Static |
                         BindingFlags.Instance);
                // GetValue gets null as its target, which works only for static fields.
                return finfo.GetValue(null).ToString();
            }catch(Exception)
            {
                return null;
            }
        }
    }
}
