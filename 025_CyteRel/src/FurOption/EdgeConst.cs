/*
 * Serializes an edge into a registry key and rebuilds it from one. Scalar settings go in as named
 * values, the optional material goes into a Material subkey handled by MaterialConst, and each
 * geometry piece gets its own numbered Geom_ subkey. writeEdge and readEdge must agree on value
 * names, counts and type codes, because readEdge uses Param_count and Geom_size to know how many
 * numbered entries to fetch. Both methods catch any exception and return false instead of
 * throwing.
 */
using System;
using Microsoft.Win32;

namespace FurOption
{
    public class EdgeConst
    {
        const string NAME = "Name";
        const string MATERIAL = "Material";
        const string MATERIAL_TYPE = "Material_type";
        const string TEXTURE_ANG = "Texture_ang";
        const string TYPE = "Type";
        const string PARAM_COUNT = "Param_count";
        const string PARAM = "Param_";
        const string ROTATE = "Rotate";
        const string GEOM_SIZE = "Geom_size";
        const string GEOM = "Geom_";
        const string X1 = "x1";
        const string Y1 = "y1";
        const string X2 = "x2";
        const string Y2 = "y2";
        const string XC = "xc";
        const string YC = "yc";
        const string R = "r";
        const string ANGLE_S = "Angle_s";
        const string ANGLE_START = "Angle_start";
        const string ANGLE_END = "Angle_end";
        const string TYPE_ID = "TypeID";
        const string TYPE_ID1 = "TypeID1";
        const string OLD_TYPE = "OldType";

        public static bool writeEdge(RegistryKey key, fo.Edge edge)
        {
            try
            {
                drarebex.sys.reg.setString(key, NAME, edge.name);

                RegistryKey subkey;
                // A null material removes any Material subkey left from an earlier save, so
                // readEdge sets _material to null instead of loading stale data. The false
                // argument keeps DeleteSubKey from throwing when the subkey is absent.
                if (edge._material != null)
                {
                    subkey = key.CreateSubKey(MATERIAL);
                    MaterialConst.writeMaterial(subkey, edge._material);
                }
                else
                {
                    key.DeleteSubKey(MATERIAL, false);
                }

                drarebex.sys.reg.setDouble(key, TEXTURE_ANG, edge.textureAngle);
                // OldType records which identifier follows: an integer Type for old edges, a Guid
                // TypeID otherwise. readEdge reads this flag first to choose the matching value.
                drarebex.sys.reg.setBoolean(key, OLD_TYPE, edge.isOldEdge);
                if (edge.isOldEdge)
                {
                    drarebex.sys.reg.setInt(key, TYPE, edge.EdgeType);
                }
                else
                {
                    drarebex.sys.reg.setGuid(key, TYPE_ID, edge.EdgeTypeID);
                }
                double[] param = edge.getEdgeParam();
                int i;
                // A null parameter array and an empty one are both stored as a count of zero, so
                // readEdge hands back null for either.
                if (param == null || param.Length == 0)
                {
                    drarebex.sys.reg.setInt(key, PARAM_COUNT, 0);
                }
                else
                {
                    drarebex.sys.reg.setInt(key, PARAM_COUNT, param.Length);
                    // Each parameter is stored under a numbered name; for example [3.0, 5.5]
                    // becomes Param_count = 2, Param_0 = 3.0 and Param_1 = 5.5.
                    for (i = 0; i < param.Length; i++)
                    {
                        drarebex.sys.reg.setDouble(key, PARAM + i, param[i]);
                    }
                }

                fo.IGeom[] geomData = edge.getGeomData();
                if (geomData == null || geomData.Length == 0)
                {
                    drarebex.sys.reg.setInt(key, GEOM_SIZE, 0);
                }
                else
                {
                    RegistryKey kosub;
                    drarebex.sys.reg.setInt(key, GEOM_SIZE, geomData.Length);
                    for (i = 0; i < geomData.Length; i++)
                    {
                        // Each piece is written into its own subkey, Geom_0, Geom_1 and so on,
                        // tagged with Type 1 for a line or 2 for an arc; readEdge switches on
                        // these codes.
                        kosub = key.CreateSubKey(GEOM + i);
                        if (geomData[i] is fo.Line)
                        {
                            drarebex.sys.reg.setInt(kosub, TYPE, 1);
                            drarebex.sys.reg.setDouble(kosub, X1, ((fo.Line)geomData[i]).x1);
                            drarebex.sys.reg.setDouble(kosub, Y1, ((fo.Line)geomData[i]).y1);
                            drarebex.sys.reg.setDouble(kosub, X2, ((fo.Line)geomData[i]).x2);
                            drarebex.sys.reg.setDouble(kosub, Y2, ((fo.Line)geomData[i]).y2);
                        }
                        else
                        {
                            // Every element that is not a Line takes this branch and is cast to
                            // Arc, so an element of any other kind throws here and the method
                            // returns false.
                            drarebex.sys.reg.setInt(kosub, TYPE, 2);
                            drarebex.sys.reg.setDouble(kosub, XC, ((fo.Arc)geomData[i]).xc);
                            drarebex.sys.reg.setDouble(kosub, YC, ((fo.Arc)geomData[i]).yc);
                            drarebex.sys.reg.setDouble(kosub, R, ((fo.Arc)geomData[i]).r);
                            drarebex.sys.reg.setBoolean(kosub, ANGLE_S, ((fo.Arc)geomData[i]).angleS);
                            drarebex.sys.reg.setDouble(kosub, ANGLE_START, ((fo.Arc)geomData[i]).as_Renamed);
                            drarebex.sys.reg.setDouble(kosub, ANGLE_END, ((fo.Arc)geomData[i]).ae);
                        }
                    }
                }
                drarebex.sys.reg.setBoolean(key, ROTATE, edge.rotate);
                drarebex.sys.reg.setInt(key, MATERIAL_TYPE, edge.material_type);
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        public static bool readEdge(RegistryKey key, fo.Edge edge)
        {
            try
            {
                edge.name = drarebex.sys.reg.getString(key, NAME, "");

                // A Material subkey whose contents fail to load leaves _material null, the same as
                // having no subkey at all.
                RegistryKey subkey = (RegistryKey)key.OpenSubKey(MATERIAL);
                if (subkey == null)
                {
                    edge._material = null;
                }
                else
                {
                    edge._material = new fo.Material();
                    if (!MaterialConst.readMaterial(subkey, edge._material))
                    {
                        edge._material = null;
                    }
                }

                edge.textureAngle = drarebex.sys.reg.getDouble(key, TEXTURE_ANG, 0);
                bool oldEdge;
                // A missing OldType flag defaults to true, so such a key is read as an old edge
                // with an integer Type.
                oldEdge = drarebex.sys.reg.getBoolean(key, OLD_TYPE, true);
                if (oldEdge)
                {
                    edge.EdgeType = drarebex.sys.reg.getInt(key, TYPE, 0);
                }
                else
                {
                    edge.EdgeTypeID = drarebex.sys.reg.getGuid(key, TYPE_ID);
                }
                // Param_count drives the loop, so numbered values beyond it are ignored, and a
                // count of zero or less sets the parameters to null.
                int count = drarebex.sys.reg.getInt(key, PARAM_COUNT, 0);
                double[] param;
                int i;
                if (count > 0)
                {
                    param = new double[count];
                    for (i = 0; i < count; i++)
                    {
                        // NaN is the default, so a missing Param_i can be told apart from any
                        // stored number. One missing entry ends the read with false, and fields
                        // already assigned on edge keep their new values.
                        param[i] = drarebex.sys.reg.getDouble(key, PARAM + i, double.NaN);
                        if (double.IsNaN(param[i]))
                        {
                            return false;
                        }
                    }
                    edge.setEdgeParam(param);
                }
                else
                {
                    edge.setEdgeParam((double[])null);
                }

                // Pieces are appended through addLine and addArc. This method does not clear
                // geometry already on edge, so calling it on an edge that already holds pieces
                // adds to them.
                count = drarebex.sys.reg.getInt(key, GEOM_SIZE, 0);
                int type;
                if (count > 0)
                {
                    for (i = 0; i < count; i++)
                    {
                        subkey = (RegistryKey)key.OpenSubKey(GEOM + i);
                        if (subkey == null)
                        {
                            return false;
                        }
                        // A missing Type reads as -1 and, like any code other than 1 or 2, makes
                        // the read fail.
                        type = drarebex.sys.reg.getInt(subkey, TYPE, -1);
                        if (type == 1)
                        {
                            fo.Line line = new fo.Line();
                            line.x1 = drarebex.sys.reg.getDouble(subkey, X1, double.NaN);
                            line.y1 = drarebex.sys.reg.getDouble(subkey, Y1, double.NaN);
                            line.x2 = drarebex.sys.reg.getDouble(subkey, X2, double.NaN);
                            line.y2 = drarebex.sys.reg.getDouble(subkey, Y2, double.NaN);
                            if (double.IsNaN(line.x1)
                                || double.IsNaN(line.y1)
                                || double.IsNaN(line.x2)
                                || double.IsNaN(line.y2))
                            {
                                return false;
                            }
                            edge.addLine(line);
                        }
                        else if (type == 2)
                        {
                            fo.Arc arc = new fo.Arc();
                            arc.xc = drarebex.sys.reg.getDouble(subkey, XC, double.NaN);
                            arc.yc = drarebex.sys.reg.getDouble(subkey, YC, double.NaN);
                            arc.r = drarebex.sys.reg.getDouble(subkey, R, double.NaN);
                            arc.angleS = drarebex.sys.reg.getBoolean(subkey, ANGLE_S, false);
                            arc.as_Renamed = drarebex.sys.reg.getDouble(subkey, ANGLE_START, double.NaN);
                            arc.ae = drarebex.sys.reg.getDouble(subkey, ANGLE_END, double.NaN);
                            // angleS is left out of this check because a boolean cannot hold NaN;
                            // when missing, it falls back to false.
                            if (double.IsNaN(arc.xc)
                                || double.IsNaN(arc.yc)
                                || double.IsNaN(arc.r)
                                || double.IsNaN(arc.as_Renamed) || double.IsNaN(arc.ae))
                            {
                                return false;
                            }
                            edge.addArc(arc);
                        }
                        else
                        {
                            return false;
                        }
                    }
                }

                // These trailing values are read after the geometry, so a failed geometry entry
                // returns before rotate and material_type are set.
                edge.rotate = drarebex.sys.reg.getBoolean(key, ROTATE, false);
                edge.material_type = drarebex.sys.reg.getInt(key, MATERIAL_TYPE, 0);
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }
    }
}
