/*
 * Saves a straight sawcut's name, board side, snap point, length, base point, direction and the
 * name of its geometry form under a path below HKEY_CURRENT_USER, and restores them onto an
 * existing sawcut. Unlike the other serializers, these methods take a subkey path string and open
 * the key themselves, joining it to drarebex.sys.reg.MEB_SUB_KEY with a backslash. Every value
 * name ends in _SS.
 */
using System;
using Microsoft.Win32;

namespace FurOption
{
    public class StraightSawcutConst
    {
        const string NAME = "Name_SS";
        const string BOARDSIDE = "BoardSide_SS";
        const string SNAPPOINT = "SnapPoint_SS";
        const string BASEPOINT_X = "BasePointX_SS";
        const string BASEPOINT_Y = "BasePointY_SS";
        const string BASEPOINT_Z = "BasePointZ_SS";
        const string DIR_X = "DirX_SS";
        const string DIR_Y = "DirY_SS";
        const string DIR_Z = "DirZ_SS";
        const string LEN = "Len_SS";
        const string GEOM_NAME = "GeomName_SS";
        
        public static bool writeStraightSawcut(string key, fo.StraightSawcut ss)
        {
            try
            {
                // CreateSubKey opens the key, or creates it when absent, so writing needs no prior
                // setup.
                RegistryKey skey = Registry.CurrentUser.CreateSubKey(drarebex.sys.reg.MEB_SUB_KEY + "\\" + key);

                drarebex.sys.reg.setString(skey, NAME, ss.Name);
                drarebex.sys.reg.setInt(skey, BOARDSIDE, ss.BoardSide);
                drarebex.sys.reg.setInt(skey, SNAPPOINT, ss.SnapPoint);
                drarebex.sys.reg.setDouble(skey, LEN, ss.SawcutLength);

                // getBasePoint and getDirrection must return arrays of at least three elements;
                // indexes 0, 1 and 2 are stored as the X, Y and Z values.
                double[] buf = ss.getBasePoint();
                drarebex.sys.reg.setDouble(skey, BASEPOINT_X, buf[0]);
                drarebex.sys.reg.setDouble(skey, BASEPOINT_Y, buf[1]);
                drarebex.sys.reg.setDouble(skey, BASEPOINT_Z, buf[2]);

                buf = ss.getDirrection();
                drarebex.sys.reg.setDouble(skey, DIR_X, buf[0]);
                drarebex.sys.reg.setDouble(skey, DIR_Y, buf[1]);
                drarebex.sys.reg.setDouble(skey, DIR_Z, buf[2]);

                drarebex.sys.reg.setString(skey, GEOM_NAME, ss.GeomForm.Name);
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        public static bool readStraightSawcut(string key, fo.StraightSawcut ss, fo.Edges.EdgeSlot root)
        {
            bool ret = true;
            try
            {
                RegistryKey skey = Registry.CurrentUser.OpenSubKey(drarebex.sys.reg.MEB_SUB_KEY + "\\" + key);

                // Each read passes the sawcut's current value as the default, so a value missing
                // from the registry leaves that part of the sawcut unchanged.
                ss.Name = drarebex.sys.reg.getString(skey, NAME, ss.Name);
                ss.BoardSide = drarebex.sys.reg.getInt(skey, BOARDSIDE, ss.BoardSide);
                ss.SnapPoint = drarebex.sys.reg.getInt(skey, SNAPPOINT, ss.SnapPoint);
                ss.SawcutLength = drarebex.sys.reg.getDouble(skey, LEN, ss.SawcutLength);

                double[] basep, dir;
                basep = ss.getBasePoint();
                basep[0] = drarebex.sys.reg.getDouble(skey, BASEPOINT_X, basep[0]);
                basep[1] = drarebex.sys.reg.getDouble(skey, BASEPOINT_Y, basep[1]);
                basep[2] = drarebex.sys.reg.getDouble(skey, BASEPOINT_Z, basep[2]);

                dir = ss.getDirrection();
                dir[0] = drarebex.sys.reg.getDouble(skey, DIR_X, dir[0]);
                dir[1] = drarebex.sys.reg.getDouble(skey, DIR_Y, dir[1]);
                dir[2] = drarebex.sys.reg.getDouble(skey, DIR_Z, dir[2]);

                // The base point and direction are filled into the arrays returned by the getters,
                // then applied together through setPlaceParam.
                ss.setPlaceParam(basep, dir);

                // Only a stored geometry name that root.find resolves replaces GeomForm; a missing
                // name or one with no match keeps the current form.
                string geomname = drarebex.sys.reg.getString(skey, GEOM_NAME, null);
                if (geomname != null)
                {
                    fo.Edges.EdgeSlot edge = (fo.Edges.EdgeSlot)root.find(geomname, null);
                    if (edge != null)
                    {
                        ss.GeomForm = edge;
                    }
                }
            }
            catch (Exception)
            {
                ret = false;
            }

            return ret;
        }
    }
}
