namespace fo{
//====================================================
// Class		:	EdgeType
// Purpose		:	List of edge types id's for export
//====================================================
public class EdgeType
{
	/*  Types of edge processing */
    public const int BoardEdgeSimple = 1;			// no additional operations on edges
    /// <summary>
    /// These numbers are the edge type ids written on export, so an existing value must not change;
    /// readers of exported data rely on each number keeping its meaning. New kinds need a new
    /// number.
    /// </summary>
    public const int BoardEdgeRound90 = 2;			// rounding radius 90 grad
    public const int BoardEdgeRound180 = 3;			// rounding radius 180 grad.
    public const int BoardEdgeAngle = 4;			// edges are cut off at an angle
    public const int BoardEdgeLFacet = 5;			// selection of facet
    public const int BoardEdgeRound = 6;			// rounding of arbitrary radius
    public const int BoardEdgeAFacet = 7;			// facet
    public const int BoardEdgeRLFacet = 8;			// the selection of the combined facet (bottas)
    public const int BoardEdgeRabbet = 9 ;           // rigel
    public const int BoardEdgeLSlant = 10;			// oblique selection
    public const int BoardEdgeGroove = 11;			// electrode
    public const int BoardEdgeGrooveFacet = 12;		// electrode with facet
    public const int BoardEdgeGrooveFacet2 = 13;		// slot with the facets
    public const int BoardEdgeTenon = 14;			// сбоку tenon
}
}
