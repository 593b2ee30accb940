using System;
using System.Collections.Generic;
using ContBase;
using CyteRel.bCAD4;
using drarebex.sys;
using fo.material;

namespace fo
{
    /// <summary>
    /// FurUtil members that work on the drawing: object look and names, meshes, materials and the
    /// wire paths of holes, form millings and profiles.
    /// </summary>
    public partial class FurUtil
    {
        /// <summary>
        /// Moves every vertex (x, y, z triples) by tf, or by its inverse when inverse is set.
        /// </summary>
        public static void tformVector(Tform tf, double[] vert, bool inverse)
        {
            if (tf == null || vert == null) return;
            double[] p = new double[3], r = new double[3];
            for (int i = 0; i + 2 < vert.Length; i += 3)
            {
                Array.Copy(vert, i, p, 0, 3);
                tf.tformVector(r, p, inverse);
                Array.Copy(r, 0, vert, i, 3);
            }
        }

        /// <summary>
        /// From the frame of tf to the drawing: by its inverse, as the callers that name the
        /// direction do for the same points (005's and 009's copies of StepCylContainer, the board
        /// meshes of BentBoard and BoardHole).
        /// </summary>
        public static void tformVector(Tform tf, double[] vert)
        {
            tformVector(tf, vert, true);
        }

        /// <summary>
        /// Turns the faces of the mesh over, so its normals point the other way.
        /// </summary>
        public static void changeNormal(MESH3 mesh)
        {
            if (mesh == null || mesh.Exts == null) return;
            foreach (EXT3D ext in mesh.Exts)
            {
                if (ext == null || ext.faces == null) continue;
                for (int i = 0; i + 2 < ext.faces.Length; i += 3)
                {
                    int t = ext.faces[i + 1];
                    ext.faces[i + 1] = ext.faces[i + 2];
                    ext.faces[i + 2] = t;
                }
            }
        }

        /// <summary>
        /// Sets the kind, name, colour and line width an object shows; the comment is set on the
        /// drawing object when it already stands in the drawing.
        /// </summary>
        public static void setObjectViewData(OBJECT obj, string kind, string name, string comment, int color, double lineWidth)
        {
            if (obj == null) return;
            obj.kind = kind;
            obj.name = name;
            obj.color = color;
            obj.line_width = lineWidth;
            if (obj.serialNumber > 0 && comment != null)
                bCAD.setObjectComment(obj.serialNumber, comment);
        }

        /// <summary>
        /// The object and every object inside it get the name (as name and kind); 0, or -1 when
        /// the drawing has no such object.
        /// </summary>
        public static int setSameObjectCommentName(CadComponent ctxt, int id, string name)
        {
            if (id <= 0 || bCAD.getObjectType(id) == 0) return -1;
            bCAD.setObjectNameKind(id, name);
            foreach (int part in getParts(id, true))
                bCAD.setObjectNameKind(part, name);
            return 0;
        }

        /// <summary>
        /// The objects inside the object (all levels when recursive) get its name, kind and
        /// comment.
        /// </summary>
        public static void setSameObjectCommentName(CadComponent ctxt, int id, bool recursive)
        {
            if (id <= 0) return;
            string name = bCAD.getObjectName(id);
            string kind = bCAD.getObjectKind(id);
            string comment = bCAD.getObjectComment(id);
            foreach (int part in getParts(id, recursive))
            {
                bCAD.setObjectKind(part, name, kind);
                bCAD.setObjectComment(part, comment);
            }
        }

        /// <summary>
        /// The objects a group holds, only its own or at all levels; none for a plain object.
        /// </summary>
        private static List<int> getParts(int id, bool recursive)
        {
            List<int> res = new List<int>();
            if (bCAD.getObjectType(id) != bCAD.typeGroup) return res;
            int[] parts = bCAD.analyseGroup(id);
            if (parts == null) return res;
            foreach (int p in parts)
            {
                res.Add(p);
                if (recursive) res.AddRange(getParts(p, true));
            }
            return res;
        }

        public static int getColor(CadComponent ctxt, int id)
        {
            OBJECT obj = OBJECT.attach(ctxt, id);
            return obj == null ? 0 : obj.color;
        }

        /// <summary>
        /// Gives the object the colour, and the objects inside it too unless onlyTop is set.
        /// </summary>
        public static void setColor(CadComponent ctxt, int id, int color, bool onlyTop)
        {
            List<int> ids = onlyTop ? new List<int>() : getParts(id, true);
            ids.Insert(0, id);
            foreach (int i in ids)
            {
                OBJECT obj = OBJECT.attach(ctxt, i);
                if (obj == null) continue;
                obj.color = color;
                obj.apply(ctxt);
            }
        }

        public static void setObjectVisibility(CadComponent ctxt, int[] ids, bool visible)
        {
            if (ids == null) return;
            bCAD.objectVisibility(ids, visible);
        }

        /// <summary>
        /// Makes the layer current, creating it when the drawing lacks it.
        /// </summary>
        public static void setActiveLayer(string name)
        {
            bCAD.setLayer(name, true, false);
        }

        private static readonly Guid[] FURNITURE_GUIDS = {
            StdGuids.SimpleBoardGuid, StdGuids.FiguredBoardGuid, StdGuids.BentBoardGuid, StdGuids.ProfilesGuid,
            StdGuids.ScrewGuid, StdGuids.FasteningAngleGuid, StdGuids.UserBindingGuid
        };

        /// <summary>
        /// Whether the object is one of the furniture objects: a board, profile or binding.
        /// </summary>
        public static bool isFurnitureObject(int id)
        {
            foreach (Guid g in FURNITURE_GUIDS)
                if (bCAD.chkObjectData(id, g) == 1) return true;
            return false;
        }

        /// <summary>
        /// Adds an empty mesh to the drawing and gives its id.
        /// </summary>
        public static int createSimpleMesh()
        {
            return bCAD.createSurface(new double[0], new int[0], new int[0]);
        }

        /// <summary>
        /// A material for the object id with the look vp gives: colour, surface and, when vp has
        /// a texture, the texture file from path laid by tf (planar) at angle. Not yet applied.
        /// </summary>
        public static MATERIAL getVisualMaterial(CadComponent ctxt, VisualProp vp, Tform tf, double angle, int id, string path)
        {
            if (vp == null) return null;
            MATERIAL m = MATERIAL.attach(ctxt, id);
            if (m == null) return null;
            m.r = vp.red / 255.0;
            m.g = vp.green / 255.0;
            m.b = vp.blue / 255.0;
            m.Kphon = vp.shininess / 100.0;
            m.Ephon = vp.roughness / 100.0;
            m.Krefr = vp.transparensy / 100.0;
            m.Kambi = vp.selfillum / 100.0;
            m.Krefl = vp.reflection / 100.0;
            m.Krand = vp.randomness / 100.0;
            m.IOR = vp.refraction;
            m.Pigm = null;
            if (vp.HaveTexture)
            {
                IMAGE img = new IMAGE();
                img.patt = (path ?? string.Empty) + vp.texture.Name;
                img.TileU = vp.size_x;
                img.TileV = vp.size_y;
                img.Angle = angle;
                IMAGE.loadMaterialPattern(ctxt, img.patt);
                PIGM pigm = new PIGM();
                pigm.Type = PIGM.BMT_IMAGE;
                pigm.Image = img;
                pigm.Mmode = tf != null ? PIGM.TMM_PLANAR : PIGM.TMM_UVCOORD;
                if (tf != null) pigm.tform = new Tform(tf);
                m.Pigm = pigm;
            }
            return m;
        }

        /// <summary>
        /// Gives the object id the look of vp (see getVisualMaterial).
        /// </summary>
        public static void setVisualMaterial(CadComponent ctxt, VisualProp vp, Tform tf, double angle, int id, string path)
        {
            MATERIAL m = getVisualMaterial(ctxt, vp, tf, angle, id, path);
            if (m != null) m.apply(ctxt);
        }

        /// <summary>
        /// Draws the path's items as wires, moved by offset and tf and placed at bp, in colour
        /// color, each marked with guid and the path's number idx. Null when nothing was drawn.
        /// </summary>
        public static int[] createPathObjects(CadComponent ctxt, ContPath path, double[] bp, double[] offset, int color, Tform tf, int idx, Guid guid)
        {
            if (path == null || path.Count == 0) return null;
            ContPath p = new ContPath(path);
            if (offset != null) p.shift(offset);
            if (tf != null) p.transform(tf);
            List<int> ids = p.draw((bCAD)ctxt, bp);
            List<int> res = new List<int>();
            byte[] data = BitConverter.GetBytes(idx);
            foreach (int id in ids)
            {
                if (id <= 0) continue;
                OBJECT obj = OBJECT.attach(ctxt, id);
                if (obj != null)
                {
                    obj.color = color;
                    obj.apply(ctxt);
                }
                bCAD.setObjectData(id, guid, data);
                res.Add(id);
            }
            return res.Count == 0 ? null : res.ToArray();
        }

        /// <summary>
        /// The wires inside the object marked with guid, path by path in the order of their
        /// numbers (see createPathObjects); null when there are none.
        /// </summary>
        public static int[][] getPathesObjects(int id, Guid guid)
        {
            SortedDictionary<int, List<int>> pathes = new SortedDictionary<int, List<int>>();
            List<int> all = getParts(id, true);
            all.Insert(0, id);
            foreach (int part in all)
            {
                if (bCAD.chkObjectData(part, guid) != 1) continue;
                byte[] data = bCAD.getObjectData(part, guid);
                int idx = data != null && data.Length >= 4 ? BitConverter.ToInt32(data, 0) : 0;
                List<int> list;
                if (!pathes.TryGetValue(idx, out list)) pathes[idx] = list = new List<int>();
                list.Add(part);
            }
            if (pathes.Count == 0) return null;
            int[][] res = new int[pathes.Count][];
            int k = 0;
            foreach (List<int> l in pathes.Values) res[k++] = l.ToArray();
            return res;
        }

        /// <summary>
        /// All wires inside the object marked with guid, in path order; null when there are none.
        /// </summary>
        public static int[] getPathObjects(int id, Guid guid)
        {
            int[][] pathes = getPathesObjects(id, guid);
            return pathes == null ? null : appendArrays(pathes);
        }

        /// <summary>
        /// The closed contours the path's items make up, each as a contour of its own.
        /// </summary>
        public static Contour[] getPathesByObjects(ContPath path)
        {
            ContPath[] pathes = path == null ? null : path.getPathesByObjects();
            if (pathes == null) return new Contour[0];
            Contour[] res = new Contour[pathes.Length];
            for (int i = 0; i < res.Length; i++)
            {
                res[i] = new Contour();
                res[i].MainContour = pathes[i];
            }
            return res;
        }
    }
}
