/*
 * Saves a material's fields to a registry key as named values and loads them back. The path string
 * array is flattened into a count plus one indexed value per entry. writeMaterial and readMaterial
 * use the same value names, so a key written by one can be read by the other. Both cast the
 * material to FurObjectMat and return false instead of throwing when an exception occurs. Values
 * handled before the exception stay as they were set.
 */
using System;

using Microsoft.Win32;


using CyteRel.bCAD4;

using drarebex;
using drarebex.sys;

using fo;
//------------------

namespace CyteRel.Plugins.Furniture.Prof
{
    public class MaterialConst
    {
        ////---------------------------------------------
        private const string NAME = "Name";
        private const string PRICE = "Price";

        private const string PATH_LEN = "Path_len";
        /// <summary>
        /// Prefix for the indexed path entries: a three-element path is stored as Path_0, Path_1
        /// and Path_2, with 3 stored under Path_len.
        /// </summary>
        private const string PATH = "Path_";

        private const string TYPE = "Type";
        private const string THICKNESS = "Thickness";

        public static bool writeMaterial(RegistryKey key, Material mat)
        {
            try
            {
                reg.setString(key, NAME, mat.m_name);
                reg.setDouble(key, PRICE, ((FurObjectMat)mat).m_price);
                if (((FurObjectMat)mat).m_path != null) {
                    reg.setInt(key, PATH_LEN, ((FurObjectMat)mat).m_path.Length);

                    for (int i = 0; i < ((FurObjectMat)mat).m_path.Length; i++) {
                        if (((FurObjectMat)mat).m_path[i] != null) {
                            // A null entry is written as an empty string so the indices stay
                            // continuous; after reading, it comes back as "" rather than null.
                            reg.setString(key, PATH + i.ToString(), 
								((FurObjectMat)mat).m_path[i]);
                        }
						else {
                            reg.setString(key, PATH + i.ToString(), "");
                        }
                    }
                }
				else {
                    // A null path is stored as length 0, and readMaterial turns 0 back into null,
                    // so an empty array also reads back as null.
                    reg.setInt(key, PATH_LEN, 0);
                }

                reg.setInt(key, TYPE, mat._type);
                reg.setDouble(key, THICKNESS, mat.m_thickness);

            } catch (Exception e) {
                baseDir.traceErrorMessage(e); 
                return false;
            }

            return true;
        }

        public static bool readMaterial(RegistryKey key, Material mat)
        {
            try
            {
                mat.m_name = reg.getString(key, NAME, "");
                ((FurObjectMat)mat).m_price = reg.getDouble(key, PRICE, 0);

                int temp = reg.getInt(key, PATH_LEN, 0);

                // A missing or non-positive Path_len leaves the material with no path array.
                if (temp > 0) {
                    ((FurObjectMat)mat).m_path = new string[temp];

                    for (int i = 0; i < ((FurObjectMat)mat).m_path.Length; i++) {
                        ((FurObjectMat)mat).m_path[i] = reg.getString(key, PATH + i.ToString(), "");
                    }
                }
                else
                    ((FurObjectMat)mat).m_path = null;

                mat._type = reg.getInt(key, TYPE, 0);
                // A missing thickness reads as 16, while the other missing numbers read as 0.
                mat.m_thickness = reg.getDouble(key, THICKNESS, 16);

            } catch (Exception) {
                return false;
            }

            return true;
        }
    }

}
