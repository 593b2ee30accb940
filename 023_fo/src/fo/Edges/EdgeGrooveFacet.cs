namespace fo.Edges
{
    using System;

    /// <summary>
    /// Grooved profile with facets S2 at the faces and a central groove of depth S1 and width T:
    /// the bank group kept under its own type id beside EdgeGrooveFacet2, with the same shape.
    /// </summary>
    public class EdgeGrooveFacet : EdgeGrooveFacet2
    {
        public static readonly Guid EdgeGrooveFacetGuid = new Guid("5C0E1D6A-3B7F-4E2A-9A61-2F8D4C7B1E05");

        public EdgeGrooveFacet()
        {
            base.EdgeID = EdgeGrooveFacetGuid;
        }

        public override IEdge getEdgeForParameters()
        {
            return new EdgeGrooveFacet { m_group = false };
        }

        public override IEdge Copy()
        {
            if (base.m_group)
            {
                return null;
            }
            EdgeGrooveFacet facet = new EdgeGrooveFacet { m_boardT = this.m_boardT, m_group = false };
            if (this.m_name != null)
            {
                facet.m_name = string.Copy(this.m_name);
            }
            facet.setParameters(this.getParameters());
            return facet;
        }
    }

    /// <summary>
    /// Kinds of the contour paths an edge profile is built from (ContPath.ObjType).
    /// </summary>
    public class EdgeContourType
    {
        public const int Main = 1;
        public const int FreeForm = 2;
    }

    /// <summary>
    /// Kinds of the paths of an edge contour: a sub group marks a path that belongs to the
    /// edge's contour group below the main one.
    /// </summary>
    public enum EEdgesContPathMode
    {
        ECPM_MAIN = 0,
        ECPM_SUBGROUP = 1
    }
}
