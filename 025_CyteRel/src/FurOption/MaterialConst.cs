/*
 * Writes a material's name, price, path list, type and thickness as values under a given registry
 * key, and reads them back in the same layout. Price and paths are reached by casting the material
 * to fo.FurObjectMat, so a material that is not a fo.FurObjectMat makes either method return
 * false.
 */
using System;
using Microsoft.Win32;

namespace FurOption
{
	public class MaterialConst
	{
		const string NAME = "Name";
		const string PRICE = "Price";
		const string PATH_LEN = "Path_len";
		const string PATH = "Path_";
		const string TYPE = "Type";
		const string THICKNESS = "Thickness";

		public static bool writeMaterial(RegistryKey key, fo.Material mat)
		{
			try {
			drarebex.sys.reg.setString(key, NAME, mat.m_name);
			drarebex.sys.reg.setDouble(key, PRICE, ((fo.FurObjectMat)mat).m_price);
			if( ((fo.FurObjectMat)mat).m_path != null ){
				// The path array is stored as Path_len plus Path_0, Path_1 and so on. Null entries
				// are written as empty strings, so they come back as "" rather than null.
				drarebex.sys.reg.setInt(key, PATH_LEN, ((fo.FurObjectMat)mat).m_path.Length);
				for(int i=0; i<((fo.FurObjectMat)mat).m_path.Length; i++) {
					if( ((fo.FurObjectMat)mat).m_path[i] != null ) {
						drarebex.sys.reg.setString(key, PATH+i, ((fo.FurObjectMat)mat).m_path[i]);
					}
					else {
						drarebex.sys.reg.setString(key, PATH+i, "");
					}
				}
			}
			else {
				drarebex.sys.reg.setInt(key, PATH_LEN, 0);
			}
			drarebex.sys.reg.setInt(key, TYPE, mat._type);
			drarebex.sys.reg.setDouble(key, THICKNESS, mat.m_thickness);
			}
			catch(Exception e) {
				drarebex.sys.baseDir.traceErrorMessage(e);
				return false;
			}
			
			return true;
		}

		public static bool readMaterial(RegistryKey key, fo.Material mat)
		{
			try {
				mat.m_name = drarebex.sys.reg.getString(key, NAME, "");
				((fo.FurObjectMat)mat).m_price = drarebex.sys.reg.getDouble(key, PRICE, 0);
				int i=drarebex.sys.reg.getInt(key, PATH_LEN, 0);
				// A length of zero, or a missing Path_len, restores m_path as null, which matches
				// how a null array was written.
				if( i > 0){
					((fo.FurObjectMat)mat).m_path = new string[i];
					for(int mi2=0; mi2<((fo.FurObjectMat)mat).m_path.Length; mi2++) {
						((fo.FurObjectMat)mat).m_path[mi2] = drarebex.sys.reg.getString(key, PATH+mi2, "");
					}
				}
				else {
					((fo.FurObjectMat)mat).m_path = null;
				}
				mat._type = drarebex.sys.reg.getInt(key, TYPE, 0);
				mat.m_thickness = drarebex.sys.reg.getDouble(key, THICKNESS, 16);
			}
			catch(Exception) {
				return false;
			}
			
			return true;
		}
	}
}
