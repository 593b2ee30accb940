/*
 * Resolves the plugin's folder layout and file paths. User and common profile folders come from
 * bCAD.getTypeString, and subfolders such as cfg, bank, ini, tmp and templates are appended to
 * them, to the bCAD folder or to the applet folder. Every folder getter passes its path through
 * existsDir, which creates a missing folder and yields an empty string on failure. The
 * getExists*File methods return a path in a primary folder, first copying the file there from a
 * fallback folder when only the fallback has it.
 */
using System;
using System.IO;
using System.Windows.Forms;
using CyteRel.bCAD4;

namespace drarebex.sys
{
	/// <summary>
	/// Description of baseDir.
	/// </summary>
	public class baseDir
	{
		/// <summary>
		/// The constructor is internal, and all other members are static.
		/// </summary>
		internal baseDir()
		{
		}
		//
		//#c# static methods
		//
		
		public static string GetSystemFolder(int type)
		{
			// Only the two profile codes are resolved. Any other type gives null, which existsDir
			// then turns into an empty string.
			if (type == ALL_APPFOLDER || type == USR_APPFOLDER)
				return bCAD.getTypeString(type) + @"\";
			else
				return null;
		}

		public const string bCAD_data_folder = @"\CyteRel\bcad\4\";
	
		public static string getCommonConfigDir()
		{
			string path = getCommonProfile() + cfg_folder;
			return existsDir(path);
		}

		public static string getCommonDataDir()
		{
			string path = getCommonProfile() + dat_folder;
			return existsDir(path);
		}
		
		public const string tmp_folder = "tmp\\";
		public static string getTmpDir()
		{
			string path = getUserProfile() + tmp_folder;
			return existsDir(path);
		}

		public const string materials_folder = @"material\";

		public const string cfg_folder = "cfg\\";

		public const string ini_folder = "ini" + @"\";
		
		public static string getINITdir()
		{
			string path = getUserProfile() + ini_folder;
			return existsDir(path);
		}
		
		public const string dat_folder = "bank\\";

		public const string template_folder = "templates" + @"\";
		public const string Plugins_template_folder = @"Plugins\templates" + @"\";

		public static string getTemplateDirBCAD()
		{
			string path = bCAD.getbCADDir() + Plugins_template_folder;
			return existsDir(path);
		}
		
		public static string getTemplateDataBankDir()
		{
			string path = getDataBankDir() + template_folder;
			return existsDir(path);
		}

		public static string getTemplateAppletDir()
		{
			string path = bCAD.getAppletDir() + template_folder;
			return existsDir(path);
		}

		public static string getUserDataDir()
		{
			string path = getUserProfile() + dat_folder;
			return existsDir(path);
		}

		public const int ALL_APPFOLDER = 11;
		public const int USR_APPFOLDER = 10;
		
		//
		//#D# get file
		//
		public static string getExistsBankFile(string name)
		{
			// The data bank folder is passed as the primary location, and the common data folder
			// as the fallback to copy from.
			string new_path = getCommonDataDir();
			string old_path = getDataBankDir();
			return getExistsFile(old_path, new_path, name);
		}

		public static string getExistsINITFile(string name)
		{
			// The INIT folder under the user profile is primary, and the ini subfolder of the data
			// bank is the fallback.
			string new_path = getDataBankDir() + ini_folder;
			string old_path = getINITdir();
			return getExistsFile(old_path, new_path, name);
		}

		public static string getExistsUserFile(string name)
		{
			string new_path1 = getDataBankDir() + dat_folder;
			string new_path2 = getUserDataDir();
			return getExistsFile(new_path2, new_path1, name);
		}

		public static string getExistsCommonFile(string name)
		{
			return getExistsFile(getCommonDataDir(), null, name);
		}
		
		/// <summary>
		/// Returns new_path + name whether or not that file exists. For example, with new_path A\,
		/// alt_path B\ and name x.ini, a missing A\x.ini is first copied from an existing B\x.ini;
		/// a failed copy is only traced.
		/// </summary>
		public static string getExistsFile(string new_path, string alt_path, string name)
		{
			string new_file_path = new_path + name;
			if (!File.Exists(new_file_path) && !string.IsNullOrEmpty(alt_path)) {
				string old_file_path = alt_path + name;
				if (File.Exists(old_file_path)) {
					try {
						File.Copy(old_file_path, new_file_path);
					} catch (IOException e) {
						traceErrorMessage(e);
					}
				}
			}
			return new_file_path;
		}
		//
		//#D# Work with Directory and files
		//
		public static string existsDir(string dir)
		{
			// Null or empty input gives an empty string, so a caller chained to an unresolved
			// profile gets empty instead of an exception.
			if (string.IsNullOrEmpty(dir)) {
				return string.Empty;
			}
			if (!Directory.Exists(dir)) {
				try {
					Directory.CreateDirectory(dir);
				} catch (IOException e) {
					traceErrorMessage("drarebex.sys.base.existsDir", e);
					return string.Empty;
				}
			}
			return dir;
		}
		
		public static void traceErrorMessage(string toolName, string errMsg) {
			bCAD.traceMessage(toolName+"::"+errMsg);
		}
		
		public static void traceErrorMessage(string str) {
			bCAD.traceMessage(str);
		}

		public static void traceErrorMessage(System.Exception e)
		{
			string msg = "*** " + e.GetType().FullName + ":";
			bCAD.traceMessage(msg);
			bCAD.traceMessage(e.Message);
		}

		public static void traceErrorMessage(string str, System.Exception e)
		{
			traceErrorMessage("\n*** " + str + ":");
			traceErrorMessage(e);
		}

		public static string getUserProfile()
		{
			string path = GetSystemFolder(baseDir.USR_APPFOLDER);
			return existsDir(path);
		}

		public static string getCommonProfile()
		{
			string path = GetSystemFolder(baseDir.ALL_APPFOLDER);
			return existsDir(path);
		}
		
		public const string MODEL_EXT = ".bdf";
		public const string MODEL_CRYPTED_EXT = ".bdfc";
		public const string BLOCK_EXT = ".mcr";
		public const string BLOCK_CRYPTED_EXT = ".mcrc";

		public static string getDataBankDir()
		{
			string path = reg.readDataPath();
			// An empty stored path means none has been set yet. The common data folder is used and
			// written back, so later calls read it from the store.
			if (string.IsNullOrEmpty(path)) {
			// if dir not exist, this driver is not initialized
				path = getCommonDataDir();
				reg.writeDataPath(path);
			}
			return existsDir(path);
		}
		
		/// <summary>
		/// Bank folder of the older version (its applet folder) when old is set, else this
		/// version's bank folder.
		/// </summary>
		public static string getDataBankDir(bool old)
		{
			return old ? getOldDataDir() : getDataBankDir();
		}

		private static string getOldDataDir()
		{
			return bCAD.getAppletDir();
		}
		
		/// <summary>
		/// Returns -1 for no extension, 1 to 4 for .bdf, .bdfc, .mcr and .mcrc compared
		/// case-insensitively, and 0 for any other extension; for example, part.BDFC gives 2.
		/// </summary>
		public static int isBcadFile(string name)
		{
			string name_ext = Path.GetExtension(name);
			if (string.IsNullOrEmpty(name_ext)) {
				return -1;
			}
			
			if (name_ext.ToUpper().Equals(MODEL_EXT.ToUpper())) {
				return 1;
			}
			
			if (name_ext.ToUpper().Equals(MODEL_CRYPTED_EXT.ToUpper())) {
				return 2;
			}
			
			if (name_ext.ToUpper().Equals(BLOCK_EXT.ToUpper())) {
				return 3;
			}
			
			if (name_ext.ToUpper().Equals(BLOCK_CRYPTED_EXT.ToUpper())) {
				return 4;
			}
			
			return 0;
		}
	}
}
