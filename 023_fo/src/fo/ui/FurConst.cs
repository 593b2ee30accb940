/*
 * Opens or creates per-user registry subkeys under fixed base paths, and names the values kept
 * there. Each of the three helpers joins its base path and the given subkey with a backslash, then
 * calls CreateSubKey, returning null instead of throwing on failure.
 */
using System;
using System.Drawing.Printing;
using Microsoft.Win32;


namespace fo.ui
{
	public class FurConst
	{
        private static readonly RegistryKey ROOT = Registry.CurrentUser;
		public const string MEBEL_DATA = "mebel2";
        /// <summary>
        /// Built from MEBEL_DATA, so changing that constant moves every getSubMebKey path.
        /// </summary>
        public static readonly string MEB_SUB_KEY = @"Software\CyteRel Group\bCAD4\" + MEBEL_DATA;
        public static readonly string MEB_PRO_SUB_KEY = @"Software\CyteRel Group\bCAD4\mebel pro";
        public const string DATA_PATH = "dataPath";
        public const string DRAW_BOARD_CENTER = "drawBoardCenter";
        public static RegistryKey getSubBCADKey(string subKey)
        {
            try
            {
                // CreateSubKey opens the key if it exists or creates it, with write access; the
                // caller owns the returned key.
                return ROOT.CreateSubKey(@"Software\CyteRel Group\bCAD4\" + subKey);
            }
            catch (Exception e)
            {
                // Any exception gives null, so callers must check the result.
                return null;
            }
        }

        public static RegistryKey getSubMebKey(string subKey)
        {
            try
            {
                // For example, subKey "print" gives a path ending in "mebel2\print".
                return ROOT.CreateSubKey(MEB_SUB_KEY + @"\" + subKey);
            }
            catch (Exception e)
            {
                return null;
            }
        }

        public static RegistryKey getSubMebProKey(string subKey)
        {
            try
            {
                return ROOT.CreateSubKey(MEB_PRO_SUB_KEY + @"\" + subKey);
            }
            catch (Exception e)
            {
                return null;
            }
        }

        public const string EXCEL_SEPARATOR = "ExcelSeparator";
	}
}
