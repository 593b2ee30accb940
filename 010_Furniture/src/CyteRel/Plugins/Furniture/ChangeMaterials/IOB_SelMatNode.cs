namespace CyteRel.Plugins.Furniture.ChangeMaterials
{
    /// <summary>
    /// One kind of material in the replacement grid (panel core, face, back, edge, profile, profile cover,
    /// assortment): its old and new materials, the bank node the new ones are chosen from, whether every
    /// one needs a new material and whether thicknesses are shown.
    /// </summary>
    internal class IOB_SelMatNode
    {
        internal ChangeMaterialList m_chMat;
        internal int m_nodeIndex;
        internal bool m_selAll;
        internal bool m_setT;
        internal string m_nodeName;
    }
}
