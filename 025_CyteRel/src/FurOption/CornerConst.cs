/*
 * Saves and restores a corner's state, radius and two chamfer values as named values directly
 * under a registry key the caller supplies. writeCorner and readCorner use the same four value
 * names, so each reads back what the other wrote.
 */
using System;
using Microsoft.Win32;

namespace FurOption
{
    public class CornerConst
    {
        const string TYPE = "Type";
        const string RADIUS = "Radius";
        const string CHAMFERH = "ChamberH";
        const string CHAMFERV = "ChamberV";

        public static bool writeCorner(RegistryKey key, fo.Corner cn)
        {
            try
            {
                drarebex.sys.reg.setInt(key, TYPE, cn.ObjState);
                drarebex.sys.reg.setDouble(key, RADIUS, cn.Radius);
                drarebex.sys.reg.setDouble(key, CHAMFERH, cn.ChamferH);
                drarebex.sys.reg.setDouble(key, CHAMFERV, cn.ChamferV);
            }
            catch (Exception e)
            {
                drarebex.sys.baseDir.traceErrorMessage(e);
                return false;
            }

            return true;
        }

        public static bool readCorner(RegistryKey key, fo.Corner cn)
        {
            try {
                // A key holding none of these values gives state 0 and 10 for the radius and both
                // chamfers, the defaults passed to the getters. Failures here return false without
                // tracing, unlike writeCorner.
                cn.ObjState = drarebex.sys.reg.getInt(key, TYPE, 0);
                cn.Radius = drarebex.sys.reg.getDouble(key, RADIUS, 10);
                cn.ChamferH = drarebex.sys.reg.getDouble(key, CHAMFERH, 10);
                cn.ChamferV = drarebex.sys.reg.getDouble(key, CHAMFERV, 10);
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }
    }
}
