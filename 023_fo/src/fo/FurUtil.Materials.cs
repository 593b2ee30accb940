using fo.Edges;
using fo.material;

namespace fo
{
    /// <summary>
    /// FurUtil members on materials and on the edge bank.
    /// </summary>
    public partial class FurUtil
    {
        public static Material getMaterialCopy(Material m)
        {
            return Material.copyMaterial(m);
        }

        /// <summary>
        /// Equal when both are null or Material.Equals says so.
        /// </summary>
        public static bool compareMaterial(Material m1, Material m2)
        {
            if (m1 == null || m2 == null) return m1 == null && m2 == null;
            return m1.Equals(m2);
        }

        /// <summary>
        /// What a covered surface shows: the cover's look where there is a cover, else the core's.
        /// </summary>
        public static VisualProp getCoverVisualProp(VisualProp core, VisualProp cover)
        {
            return cover != null ? cover : core;
        }

        /// <summary>
        /// The texture tile size (x, y) an edge shows: its own banding material, or by its
        /// material type the board's face (1), back (2) or the core's edge look.
        /// </summary>
        public static double[] getEdgeTextureSize(Edge edge, Material core, Material face, Material back)
        {
            VisualProp vp = null;
            if (edge != null && edge._material != null && edge._material.m_matProp != null)
                vp = edge._material.m_matProp.face;
            else if (edge != null && edge.material_type == EdgeMaterialTypeEnum.FACE_MATERIAL && face != null && face.m_matProp != null)
                vp = face.m_matProp.face;
            else if (edge != null && edge.material_type == EdgeMaterialTypeEnum.BACK_MATERIAL && back != null && back.m_matProp != null)
                vp = back.m_matProp.face;
            else if (core != null && core.m_matProp != null)
                vp = core.m_matProp.edge;
            if (vp == null) return null;
            return new double[] { vp.size_x, vp.size_y };
        }

        /// <summary>
        /// The group of the edge bank the edge's profile belongs to, found by its type id (or old
        /// type number); null when the bank has none.
        /// </summary>
        public static IEdge findEdgeGroup(IEdge root, Edge edge)
        {
            if (root == null || edge == null) return null;
            return edge.isOldEdge ? root.find(edge.EdgeType) : root.find(edge.EdgeTypeID);
        }

        /// <summary>
        /// The bank entry of the group with the edge's name and parameters, or null.
        /// </summary>
        public static IEdge findEdge(IEdge group, Edge edge)
        {
            if (group == null || edge == null) return null;
            return group.find(edge.name, edge.getEdgeParam());
        }

        /// <summary>
        /// The edge's profile as a bank edge with its parameters, set for a board of thickness t.
        /// An edge whose profile the bank lacks is taken as a plain edge.
        /// </summary>
        public static IEdge getIEdgeObject(IEdge root, Edge edge, double t)
        {
            IEdge group = findEdgeGroup(root, edge);
            IEdge res = null;
            if (group != null) res = group.GroupEdge ? group.getEdgeForParameters() : group.Copy();
            if (res == null) res = new EdgeSimple();
            res.fromEdge(edge);
            res.setBoardThickness(t);
            return res;
        }

        /// <summary>
        /// The edge made again for a board of thickness t, keeping its material; null when its
        /// profile does not fit that thickness.
        /// </summary>
        public static Edge setNewThickness(IEdge root, Edge edge, double t)
        {
            IEdge ie = getIEdgeObject(root, edge, t);
            if (!ie.isSuitableForThickness(t)) return null;
            Edge res = ie.getEdge();
            if (res == null) return null;
            res._material = edge._material;
            res.material_type = edge.material_type;
            res.textureAngle = edge.textureAngle;
            res.rotate = edge.rotate;
            res.name = edge.name;
            return res;
        }
    }
}
