/*
 * Static helpers for reading and writing settings under the current user's registry hive. The key
 * helpers open or create subkeys below fixed base paths. The typed setters store numbers and
 * booleans as strings, and the getters parse them back. Exceptions from the registry and parsing
 * calls are traced through bCAD.traceMessage or baseDir and turned into null, false or the
 * supplied default. Getters accept a null key, so a failed key lookup leads straight to the
 * default value.
 */
using System;
using Microsoft.Win32;
using CyteRel.bCAD4;
using System.Globalization;

namespace drarebex.sys {
	public class reg {
			private static readonly RegistryKey ROOT = Registry.CurrentUser;
			public static readonly String BCAD_MAIN_KEY = "Software\\CyteRel Group\\bCAD4\\main";
			public static readonly String MEB_SUB_KEY = "Software\\CyteRel Group\\bCAD4\\mebel2";
			public static readonly String MEB_PRO_SUB_KEY = "Software\\CyteRel Group\\bCAD4\\mebel pro";
			public const string MEBEL_DATA = "mebel2";
			public const string DATA_PATH = "bank";
			public const string DRAW_BOARD_CENTER = "drawBoardCenter";
			public const String BOARD_TEXTURE_ALONG = "BoardTextureAlong";
			public const String EXCEL_SEPARATOR = "ExcelSeparator";
			public const String EXCEL_THOUSANDS_SEPARATOR = "ExcelThousandsSeparator";
			/// <summary>
			/// BCAD_KEY and OLD_BCAD_KEY hold the same path, as does each OLD_ key and its current
			/// counterpart, so either name reaches the same key.
			/// </summary>
			public const string BCAD_KEY = @"Software\CyteRel Group\bCAD4";
			public const string OLD_BCAD_KEY = @"Software\CyteRel Group\bCAD4";
			public static readonly String OLD_MAIN_KEY = "Software\\CyteRel Group\\bCAD4\\main";
			public static readonly String OLD_MEB_SUB_KEY = "Software\\CyteRel Group\\bCAD4\\mebel2";
			public static readonly String OLD_MEB_PRO_SUB_KEY = "Software\\CyteRel Group\\bCAD4\\mebel pro";
			/// <summary>
			/// Subkey name that Tolerances uses to store the drilling precision.
			/// </summary>
			public const string Draft_REG_NAME = "DraftGen2";
			public const string ProfileBank_REG_NAME = "ProfileBank";

		    /// <summary>
		    /// Reads SplitGrp under the CurSet subkey; any integer above 0 means true, and a
		    /// missing value means false.
		    /// </summary>
		    public static bool getIgnoreGroupFlag() {
			    RegistryKey mebKey = getSubBCADKey("CurSet");
			    return getBoolean(mebKey, "SplitGrp", false);
		    }

            /// <summary>
            /// CreateSubKey opens the key for writing and creates it if absent. On an exception,
            /// the message is traced and null is returned, which the getters below turn into their
            /// default.
            /// </summary>
            public static RegistryKey getSubBCADKey(String subKey) {
			    try{
				    return ROOT.CreateSubKey(BCAD_KEY+"\\"+subKey);
			    }catch (Exception e){
				    bCAD.traceMessage(e.Message);
			    }
			    return null;
		    }

            /// <summary>
            /// Same pattern as getSubBCADKey, but below MEB_SUB_KEY.
            /// </summary>
            public static RegistryKey getSubMebKey(String subKey) {
			    try{
				    return ROOT.CreateSubKey(MEB_SUB_KEY+"\\"+subKey);
			    }catch (Exception e){
				    bCAD.traceMessage(e.Message);
			    }
			    return null;
		    }
			
			public static RegistryKey getSubMebProKey(String subKey) {
			    try{
				    return ROOT.CreateSubKey(MEB_PRO_SUB_KEY+"\\"+subKey);
			    }catch (Exception e){
				    bCAD.traceMessage(e.Message);
			    }
			    return null;
		    }
			
            /// <summary>
            /// Opens the key read-only without creating it. Returns an empty string when the key or
            /// the value is missing; otherwise returns the value's ToString form.
            /// </summary>
            public static String readDataPath() {
			    String str = String.Empty;
                RegistryKey key = ROOT.OpenSubKey(MEB_SUB_KEY);
			    if (key != null) {
				    Object value = key.GetValue(DATA_PATH);
				    if (value != null) {
					    str = value.ToString();
				    }
			    }
			    return str;
		    }
			
            /// <summary>
            /// Creates the key if needed, and returns true only after the value has been written.
            /// </summary>
            public static bool writeDataPath(String path) {
			    bool ret = false;
			    try{
				    RegistryKey key = ROOT.CreateSubKey(MEB_SUB_KEY);
				    if (key != null) {
					    key.SetValue(DATA_PATH, path);
					    ret = true;
				    }
			    }catch (Exception e){
				    bCAD.traceMessage(e.Message);
			    }
			    return ret;
		    }
			
			/// <summary>
			/// Defaults to the current culture's decimal separator, so with a culture using ',' an
			/// unset value reads as ','. Only the first character is used, and an empty stored
			/// string gives '.'.
			/// </summary>
			public static char readExcelSeparatorChar() {
				RegistryKey mebKey = getSubBCADKey(MEBEL_DATA);
				CultureInfo in_CurrentCulture = CultureInfo.CurrentCulture;
				string str = getString(mebKey, EXCEL_SEPARATOR, in_CurrentCulture.NumberFormat.NumberDecimalSeparator);
				if (str.Length > 0)
					return str[0];
				else
					return '.';
			}

			
			public static void writeExcelSeparatorChar(char val) {
				RegistryKey mebKey = getSubBCADKey(MEBEL_DATA);
				setString(mebKey, EXCEL_SEPARATOR, (val).ToString());
			}
			
			/// <summary>
			/// Returns the whole stored string, defaulting to the culture's group separator; an
			/// empty stored value stays empty.
			/// </summary>
			public static String readExcelThousandsSeparator() {
			    RegistryKey mebKey = getSubBCADKey(MEBEL_DATA);
				CultureInfo in_CurrentCulture = CultureInfo.CurrentCulture;
				string str = getString(mebKey, EXCEL_THOUSANDS_SEPARATOR, in_CurrentCulture.NumberFormat.NumberGroupSeparator);
				if (str.Length > 0)
				    return str;
				else
				    return "";
			}
				
			public static void writeExcelThousandsSeparator(String val) {
				RegistryKey mebKey = getSubBCADKey(MEBEL_DATA);
                setString(mebKey, EXCEL_THOUSANDS_SEPARATOR, val);
			}
			
			
			public static bool readCreateBak() {
				RegistryKey mebKey = getSubBCADKey("Main");
				return getBoolean(mebKey, "Backup", false);
			}
			
			/// <summary>
			/// Stores a binary value, creating the key if it is missing; any exception is traced
			/// and gives false.
			/// </summary>
			public static bool setBytes(String key, String valueName, byte[] value_Renamed){
		    	try{
			        RegistryKey RegKey = ROOT.CreateSubKey(key);
				    RegKey.SetValue(valueName, value_Renamed);
			    }catch (Exception e){
				    bCAD.traceMessage(e.Message);
				    return false;
			    }
		        return true;
		    }
		    
		    public static bool setBytes(RegistryKey key, String valueName, byte[] value_Renamed){
			    try{
				    key.SetValue(valueName, value_Renamed);
			    }catch (Exception e){
				    bCAD.traceMessage(e.Message);
				    return false;
			    }
			    return true;
		    }
		    
		    /// <summary>
		    /// Integers are written as text, not as DWORD values, so getInt reads them back with
		    /// Convert.ToInt32.
		    /// </summary>
		    public static bool setInt(String key, String valueName, int value_Renamed) {
			    try{
				    RegistryKey RegKey = ROOT.CreateSubKey(key);
				    RegKey.SetValue(valueName, "" + value_Renamed);
			    }catch (Exception e){
				    bCAD.traceMessage(e.Message);
				    return false;
			    }
		        return true;
		    }
		    
		    public static bool setInt(RegistryKey key, String valueName, int value_Renamed) {
			    try{
				    key.SetValue(valueName, "" + value_Renamed);
			    }catch (Exception e){
				    bCAD.traceMessage(e.Message);
				    return false;
			    }
			    return true;
		    }
		    
		    /// <summary>
		    /// The double is turned into text with the current culture's formatting, and getDouble
		    /// parses it with DigitalParser.ParseDouble.
		    /// </summary>
		    public static bool setDouble(String key, String valueName, double value_Renamed) {
			    try{
				    RegistryKey RegKey = ROOT.CreateSubKey(key);
				    RegKey.SetValue(valueName, "" + value_Renamed);
			    }catch (Exception e){
				    bCAD.traceMessage(e.Message);
				    return false;
			    }
		        return true;
		    }
		    
		    public static bool setDouble(RegistryKey key, String valueName, double value_Renamed) {
			    try{
				    key.SetValue(valueName, "" + value_Renamed);
			    }catch (Exception e){
				    bCAD.traceMessage(e.Message);
				    return false;
			    }
			    return true;
		    }
		    
		    /// <summary>
		    /// Booleans are stored as "1" or "0", matching getBoolean, which treats any integer
		    /// above 0 as true.
		    /// </summary>
		    public static bool setBoolean(String key, String valueName, bool value_Renamed) {
			    try{
				    RegistryKey RegKey = ROOT.CreateSubKey(key);
				    if (value_Renamed){
					    RegKey.SetValue(valueName, "1");
				    }else{
					    RegKey.SetValue(valueName, "0");
				    }
			    }catch (Exception e){
				    bCAD.traceMessage(e.Message);
				    return false;
			    }
		        return true;
		    }
		    
		    public static bool setBoolean(RegistryKey key, String valueName, bool value_Renamed) {
			    try{
				    if (value_Renamed){
					    key.SetValue(valueName, "1");
				    }else{
					    key.SetValue(valueName, "0");
				    }
			    }catch (Exception e){
			       bCAD.traceMessage(e.Message);
				    return false;
			    }
			    return true;
		    }

		    public static bool setLong(String key, String valueName, long value_Renamed) {
			    try{
				    RegistryKey RegKey = ROOT.CreateSubKey(key);
				    RegKey.SetValue(valueName, "" + value_Renamed);
			    }catch (Exception e){
				    bCAD.traceMessage(e.Message);
				    return false;
			    }
		        return true;
		    }
		    
		    /// <summary>
		    /// Guid.ToString writes the hyphenated form that getGuid parses back.
		    /// </summary>
		    public static bool setGuid(RegistryKey key, String valueName, Guid guid) {
				string sg = guid.ToString();
			    try{
				    key.SetValue(valueName, sg);
			    }catch (Exception e){
				    bCAD.traceMessage(e.Message);
				    return false;
			    }
			    return true;
		    }
		    
		    public static bool setLong(RegistryKey key, String valueName, long value_Renamed) {
			    try{
				    key.SetValue(valueName, "" + value_Renamed);
			    }catch (Exception e){
				    bCAD.traceMessage(e.Message);
				    return false;
			    }
			    return true;
		    }
		    
		    public static bool setString(String key, String valueName, String value_Renamed) {
			    try{
				    RegistryKey RegKey = ROOT.CreateSubKey(key);
				    RegKey.SetValue(valueName, value_Renamed);
			    }catch (Exception e){
				    bCAD.traceMessage(e.Message);
				    return false;
			    }
		        return true;
		    }
		    
		    public static bool setString(RegistryKey key, String valueName, String value_Renamed) {
			    try{
			        key.SetValue(valueName, value_Renamed);
		        }catch (Exception e){
					bCAD.traceMessage(e.Message);
					return false;
				}
				return true;
		    }

		    /// <summary>
		    /// The string-key getters open the key read-only and never create it. A missing key
		    /// gives null, and the RegistryKey overload then returns defValue.
		    /// </summary>
		    public static byte[] getBytes(String key, String valueName, byte[] defValue) {
			    RegistryKey RegKey = Registry.CurrentUser.OpenSubKey(key);
			    return getBytes(RegKey, valueName, defValue);
		    }
		    
		    /// <summary>
		    /// A value of another type fails the byte[] cast. That failure, like any other
		    /// exception here, is traced through baseDir, and defValue is returned instead.
		    /// </summary>
		    public static byte[] getBytes(RegistryKey key, String valueName, byte[] defValue) {
			    byte[] val = defValue;
			    if (key != null) {
				    try{
					    val = (byte[])key.GetValue(valueName, defValue);
				    }catch(Exception e){
						val = defValue;
						baseDir.traceErrorMessage(e);
				    }
			    }
			    return val;
		    }

		    public static int getInt(String key, String valueName, int defValue) {
			    RegistryKey RegKey = Registry.CurrentUser.OpenSubKey(key);
			    return getInt(RegKey, valueName, defValue);
		    }

		    /// <summary>
		    /// The default is passed to GetValue as text, so a missing value parses back to
		    /// defValue. Unparsable text such as "abc" is traced and defValue is kept. The stored
		    /// value is expected to be a string, as the setters write it.
		    /// </summary>
		    public static int getInt(RegistryKey key, String valueName, int defValue) {
			    int val = defValue;
			    if (key != null) {
				    String setting = (String)key.GetValue(valueName, (defValue).ToString());
				    try {
					    val = Convert.ToInt32(setting);
				    } catch (InvalidCastException e) {
					   bCAD.traceMessage(e.Message);
				    } catch (FormatException e) {
					   bCAD.traceMessage(e.Message);
				    }
			    }
			    return val;
		    }
		    
		    public static double getDouble(String key, String valueName, double defValue) {
			    RegistryKey RegKey = Registry.CurrentUser.OpenSubKey(key);
			    return getDouble(RegKey, valueName, defValue);
		    }
		    
		    /// <summary>
		    /// Text that fails to parse is traced, and defValue is kept.
		    /// </summary>
		    public static double getDouble(RegistryKey key, String valueName, double defValue) {
			    double val = defValue;
			    if (key != null) {
				    String setting = (String)key.GetValue(valueName, (defValue).ToString());
				    try{
		                val = DigitalParser.ParseDouble(setting);
				    } catch (InvalidCastException e) {
					   bCAD.traceMessage(e.Message);
				    } catch (FormatException e) {
					   bCAD.traceMessage(e.Message);
				    }
			    }
			    return val;
		    }
		    
		    public static bool getBoolean(String key, String valueName, bool defValue) {
			    RegistryKey RegKey = Registry.CurrentUser.OpenSubKey(key);
			    return getBoolean(RegKey, valueName, defValue);
		    }

		    /// <summary>
		    /// "1" or "5" give true, "0" or "-1" give false, and non-numeric text keeps defValue.
		    /// </summary>
		    public static bool getBoolean(RegistryKey key, String valueName, bool defValue) {
			    bool val = defValue;
			    if (key != null) {
				    String setting = (String)key.GetValue(valueName, (defValue ? "1" : "0"));
				    try {
					    val = (Convert.ToInt32(setting) > 0);
				    } catch (InvalidCastException e) {
					   bCAD.traceMessage(e.Message);
				    } catch (FormatException e) {
					   bCAD.traceMessage(e.Message);
				    }
			    }
			    return val;
		    }

		    public static long getLong(String key, String valueName, long defValue) {
			    RegistryKey RegKey = Registry.CurrentUser.OpenSubKey(key);
			    return getLong(RegKey, valueName, defValue);
		    }
		    
		    /// <summary>
		    /// Unlike getInt, an out-of-range number is also caught here and falls back to
		    /// defValue.
		    /// </summary>
		    public static long getLong(RegistryKey key, String valueName, long defValue) {
			    long val = defValue;
			    if (key != null) {
				    String setting = (String)key.GetValue(valueName, (defValue).ToString());
				    try {
					    val = Convert.ToInt64(setting);
				    } catch (InvalidCastException e) {
					    bCAD.traceMessage(e.Message);
				    } catch (FormatException e) {
					    bCAD.traceMessage(e.Message);
				    } catch (OverflowException e) {
					    bCAD.traceMessage(e.Message);
				    }
			    }
			    return val;
		    }
		    
		    /// <summary>
		    /// Returns Guid.Empty when the key or the value is missing, or when the text is not a
		    /// valid GUID.
		    /// </summary>
		    public static Guid getGuid(RegistryKey key, String valueName) {
				Guid guid = Guid.Empty;
				if (key != null) {
				    String setting = (String)key.GetValue(valueName);
					if (setting == null)
					  return Guid.Empty;
				    try {
						guid = new Guid(setting);
				    } catch (InvalidCastException e) {
					    bCAD.traceMessage(e.Message);
				    } catch (FormatException e) {
					    bCAD.traceMessage(e.Message);
				    }
			    }
			    return guid;
			}
			
			public static String getString(String key, String valueName, String defValue) {
			    RegistryKey RegKey = Registry.CurrentUser.OpenSubKey(key);
			    return getString(RegKey, valueName, defValue);
		    }

		    /// <summary>
		    /// A null defValue becomes an empty string, so a missing key or value returns an empty
		    /// string rather than null.
		    /// </summary>
		    public static String getString(RegistryKey key, String valueName, String defValue) {
			    String val;
			    if (defValue != null) {
				    val = defValue;
			    } else {
				    val = "";
			    }
			    if (key != null) {
				    val = (String)key.GetValue(valueName, val);
			    }
			    return val;
		    }
	}
}
