/*
 * Builds a region from a set of curves around a base point. The curves are first chained as
 * undivided edges, intersected pairwise, and split at every crossing. The pieces become edges
 * whose endpoints are registered in the point tree m_points, which lives as long as the extractor,
 * and edges meeting at a point are linked through rings of point descriptors. FindRegion then
 * repeats a cycle: strip dangling edges, find the edge hit first by a ray from the base point,
 * trace the contour from there, and add the resulting contours to the region. It stops when no
 * edges remain.
 */
using System;
using bCADLib.Geometry;

namespace bCADLib.Region
{
	public class ContourExtractor	
	{
		#region Private fields
		private PointsTree m_points;

        #region private classes
        /// <summary>
        /// Carries out of GetBoundaryEdge the edge the ray hit, the hit point and the ray's angle.
        /// </summary>
        private class TraceResult
        {
            public Edge m_edge;
            public Vector m_point;
            public double m_rayAngle;
            public TraceResult(Edge edge, Vector point, double rayAngle)
            {
                m_edge = edge;
                m_point = point;
                m_rayAngle = rayAngle;
            }
        }
		/// <summary>
		/// A node in a singly linked list of source curves. m_pars collects the parameters at which
		/// the curve must be cut.
		/// </summary>
		private class UndividedEdge
		{
			public UndividedEdge m_next;
			public Edge m_edge;
			public ParametersList m_pars = new ParametersList();
			public UndividedEdge(Edge edge)
			{
				m_edge = edge;
			}
			/// <summary>
			/// A point can map to several parameters on one curve; all of them are appended.
			/// </summary>
			public virtual void AddIntersectionPoints(Vector[] ints)
			{
				for(int i = 0; i < ints.Length; i++)
				{
					ParametersList pars = m_edge.m_curve.ParametersByPoint_XY(ints[i]);
					m_pars.Add(pars);
				}
			}
		}
        #endregion
        #endregion

        #region Constructors
        public ContourExtractor(double epsilon)
        {
            this.m_points = new PointsTree(epsilon);
        }
        #endregion

        #region Instance methods
        /// <summary>
        /// Returns region bounded by contours passed by curves array. Contours cannot be self intersecting and must be divided at intersection points. Return null if, for some resason, basing region is not possible.
        /// </summary>
        /// <param name="basePoint"></param>
        /// <param name="curves"></param>
        /// <returns></returns>
        public virtual Region FindRegion(Curve[] curves, Vector basePoint)
        {
            // A null curves array yields a null heap, and CutEdges then returns null.
            UndividedEdge edgeHeap = this.CreateEdgesHeap(curves);
            EdgesList edges = this.CutEdges(edgeHeap);
            edgeHeap = null;	//free memory
            if (edges == null)
                return null;

            Region region = new Region();
            while (!edges.IsEmpty)
            {

                this.RemovePendingEdges(edges);
                if (edges.IsEmpty)
                    break;

                TraceResult tr = this.GetBoundaryEdge(basePoint, edges);
                Edge edge = tr.m_edge;

                Vector p = edge.m_curve.PointByParameter(0d);
                // If the start of the chosen edge is not reported as inside the region built so
                // far, the edge's whole connected group is marked and removed without tracing.
                if (region.PointSite(p) != Region.PointSites.InRegion)
                {
                    this.MarkReachableEdges(edge);
                    edges.RemoveMarkedEdges(true);
                    continue;
                }
                ContourTracer tracer = this.GetContourTracer(edge, tr.m_point, tr.m_rayAngle);
                // A null tracer ends the loop, and whatever has been built so far goes to the
                // validity check.
                if (tracer == null)
                    break;
                ContourTrace trace = new ContourTrace(tracer);
                edges.RemoveMarkedEdges(true);
                this.AddContours(trace, region, basePoint);
            }
            if (!region.IsValid())
                return null;
            return region;
        }
        /// <summary>
        /// Marks reachable edges.
        /// </summary>
        /// <param name="edge"></param>
        private void MarkReachableEdges(Edge edge)
        {
            if (edge == null)
                return;
            edge.m_mark = true;

            EdgesStack stack = new EdgesStack();
            while (edge != null)
            {
                PointDescriptor point = edge.m_p1;
                for (PointDescriptor pd = point.m_next; pd != point; pd = pd.m_next)
                {
                    if (pd.m_edge.m_mark == false)
                    {
                        pd.m_edge.m_mark = true;
                        stack.Push(pd.m_edge);
                    }
                }
                point = edge.m_p2;
                for (PointDescriptor pd = point.m_next; pd != point; pd = pd.m_next)
                {
                    if (pd.m_edge.m_mark == false)
                    {
                        pd.m_edge.m_mark = true;
                        stack.Push(pd.m_edge);
                    }
                }
                edge = stack.Pop();
            }
        }
        /// <summary>
        /// All traced edges are first marked, then each visited edge has its mark flipped. An edge
        /// passed once ends unmarked and is kept; one passed twice ends marked again and is removed
        /// at the end. When either of two consecutive descriptors is alone in its ring, it is
        /// spliced in after the other, and the current edge is collected with pd as its first
        /// point. last_pd becomes the far end of the current edge, the descriptor the next step
        /// starts from.
        /// </summary>
        private static EdgesList DivideContours(ContourTrace trace)
        {
            EdgesList retEdges = new EdgesList();

            trace.MarkEdges(true);
            PointDescriptor last_pd = trace.GetLast();

            for (PointDescriptor pd = trace.GetFirst(); pd != null; pd = trace.GetNext())
            {
                PointDescriptor pred = null;
                PointDescriptor succ = null;
                if (last_pd == last_pd.m_next)
                {
                    pred = pd;
                    succ = last_pd;
                }
                else if (pd == pd.m_next)
                {
                    pred = last_pd;
                    succ = pd;
                }
                if (succ != null)
                {
                    succ.m_prev = pred;
                    succ.m_next = pred.m_next;
                    pred.m_next.m_prev = succ;
                    pred.m_next = succ;
                    retEdges.Add(pd.m_edge);
                    pd.m_edge.SetFirstPoint(pd);
                }
                pd.m_edge.m_mark = !pd.m_edge.m_mark;
                last_pd = pd.m_edge.AnotherPoint(pd);
            }
            retEdges.RemoveMarkedEdges(true);
            return retEdges;
        }
        /// <summary>
        /// Each remaining edge starts a contour. Walking that contour with a tracer marks all its
        /// edges, so one RemoveMarkedEdges call drops the whole contour and GetFirst moves on to an
        /// edge of a different one.
        /// </summary>
        private void AddContours(ContourTrace trace, Region region, Vector basePoint)
        {
            EdgesList edges = DivideContours(trace);
            Edge edge = edges.GetFirst();
            while (edge != null)
            {
                Contour contour = new Contour(edge);
                region.AddContour(contour, basePoint);
                ContourTracer tracer = new ContourTracer(edge.GetFirstPoint());
                PointDescriptor pd = tracer.FirstPoint();
                while (pd != null)
                {
                    pd.m_edge.m_mark = true;
                    pd = tracer.NextPoint();
                }
                edges.RemoveMarkedEdges(false);
                edge = edges.GetFirst();
            }
        }
        /// <summary>
        /// Create list of struct 'Edge' from bCADLib.Curve[] curves.
        /// </summary>
        /// <param name="curves"></param>
        /// <returns></returns>
        private UndividedEdge CreateEdgesHeap(Curve[] curves)
        {
            // Nodes are prepended, so the list runs in reverse: curves A, B, C become C → B → A.
            if (curves == null)
                return null;
            UndividedEdge list = null;
            for (int i = 0; i < curves.Length; i++)
            {
                UndividedEdge edge = new UndividedEdge(new Edge(curves[i]));
                edge.m_next = list;
                list = edge;
            }
            return list;
        }
        private void AddEdge(Edge edge, EdgesList list)
        {
            // The tree's result replaces each new point object, so later descriptor lookups and
            // additions act on the point the tree holds.
            IntersectionPoint ip1 = new IntersectionPoint(edge.GetVector(edge.m_p1));
            IntersectionPoint ip2 = new IntersectionPoint(edge.GetVector(edge.m_p2));

            ip1 = this.m_points.Add(ip1);
            ip2 = this.m_points.Add(ip2);

            if ((ip1.FindDescriptor(edge.m_p1) == null) && (ip2.FindDescriptor(edge.m_p2) == null))
            {
                // si non les deux descripteurs sont deja dans l'arbre, c'est le meme contour
                // il ne doit pas etre prit en compte
                list.Add(edge);
                ip1.AddDescriptor(edge.m_p1);
                ip2.AddDescriptor(edge.m_p2);
            }
        }
        /// <summary>
        /// The base line is open at its far end. Among the hits of that line on every edge, the one
        /// nearest basePoint wins. With no hit, the first edge and its start point are used.
        /// rayAngle is the base line's direction from atan2, in radians from -π to π; for example,
        /// base (0,0) and p (0,5) give π/2.
        /// </summary>
        private TraceResult GetBoundaryEdge(Vector basePoint, EdgesList edges)
        {
            /*
			 * Start with any edge in 'edges' list. Join p with the first point of this edge. This is 'base line' for determining the direction of boundary. Line segment to start edge point may cross other edge, so of several intersection points absorb the nearest one.
            */
            Edge edge_0 = edges.GetFirst();
            Vector p = edge_0.m_curve.PointByParameter(0);
            Line baseLine = Line.NewLine(basePoint, p);
            baseLine.SetEndingOpen(true);
            double mind = double.MaxValue;
            Vector point = null;
            Edge edge = null;
            for (int i = 0; i < edges.ItemsNumber; i++)
            {
                Edge edge1 = edges.Item(i);
                Vector[] ip = Intersections.Find(baseLine, edge1.m_curve);
                if (ip != null)
                {
                    for (int j = 0; j < ip.Length; j++)
                    {
                        double d = basePoint.Distance(ip[j]);
                        if (d < mind)
                        {
                            point = ip[j];
                            mind = d;
                            edge = edge1;
                        }
                    }
                }
            }
            if (edge == null)
            {
                edge = edge_0;
                point = p;
            }
            double rayAngle = System.Math.Atan2(p._y - basePoint._y, p._x - basePoint._x);
            return new TraceResult(edge, point, rayAngle);
        }
        /// <summary>
        /// We are looking for first contour angle starting from edge, not from edge point. Edge and intersection point are the same point exactly in geometrical meanig, but ContourTrace class, which is initiated here by this function cannot continue tracing from a pure edge point.
        /// </summary>
        /// <param name="edge"></param>
        /// <param name="point"></param>
        /// <param name="rayAngle"></param>
        /// <returns></returns>
        private ContourTracer GetContourTracer(Edge edge, Vector point, double rayAngle)
        {
            IntersectionPoint p = edge.m_p1.m_point;
            if (point.DistanceXY(p.m_v) < Geometry.Geometry._epsilon)
                return p.GetContourTracer(rayAngle);
            p = edge.m_p2.m_point;
            if (point.DistanceXY(p.m_v) < Geometry.Geometry._epsilon)
                return p.GetContourTracer(rayAngle);
            return edge.GetContourTracer(rayAngle, point);
        }
        private EdgesList CutEdges(UndividedEdge edgesHeap)
        {
            if (edgesHeap == null)
                return null;
            for (UndividedEdge edge_0 = edgesHeap; edge_0 != null; edge_0 = edge_0.m_next)
            {
                // The inner loop starts at edge_0 itself, so each pair is tested once, and each
                // curve is also tested against itself to catch polyline self-crossings. For n
                // curves this is n(n+1)/2 calls; four curves give ten. For the self pair, the
                // points are added only once.
                for (UndividedEdge edge_1 = edge_0; edge_1 != null; edge_1 = edge_1.m_next)
                {
                    Vector[] ip = Intersections.Find(edge_0.m_edge.m_curve, edge_1.m_edge.m_curve);
                    if (ip != null)
                    {
                        edge_0.AddIntersectionPoints(ip);
                        if (edge_0 != edge_1)
                            edge_1.AddIntersectionPoints(ip);
                    }
                }

            }
            EdgesList edges = new EdgesList();
            for (UndividedEdge me = edgesHeap; me != null; me = me.m_next)
            {
                Curve[] curves = me.m_edge.m_curve.Split(me.m_pars);
                for (int i = 0; i < curves.Length; i++)
                {
                    if (curves[i] != null)
                    {
                        // Pieces whose end parameter is below Intersections.m_epsilon are treated
                        // as degenerate and skipped.
                        if (curves[i].EndPointParameter() >= Intersections.m_epsilon)
                            this.AddEdge(new Edge(curves[i]), edges);
                    }
                }
            }
            return edges;
        }
        /// <summary>
        /// An edge is dangling when one of its descriptors is alone in its ring, meaning nothing
        /// else meets it there. Removal is deferred to RemoveMarkedEdges after the loop, so indices
        /// stay valid while iterating.
        /// </summary>
        private void RemovePendingEdges(EdgesList edges)
        {
            for (int i = 0; i < edges.ItemsNumber; i++)
            {
                Edge edge = edges.Item(i);
                if ((edge.m_p1 == edge.m_p1.m_next) || (edge.m_p2 == edge.m_p2.m_next))
                    this.RemovePendingEdge(edge);
            }
            edges.RemoveMarkedEdges(false);
        }
        /// <summary>
        /// The mark set on entry stops repeated visits. A neighbour is taken from an end that still
        /// has other edges, and then both descriptors are detached from their points. If that
        /// detachment leaves the neighbour dangling, it is removed too, so a chain of dead-end
        /// edges is peeled one by one.
        /// </summary>
        private void RemovePendingEdge(Edge edge)
        {
            if (edge.m_mark) return;

            edge.m_mark = true;
            Edge edge2 = null;
            if (edge.m_p1 != edge.m_p1.m_next)
            {
                edge2 = edge.m_p1.m_next.m_edge;
            }
            else if (edge.m_p2 != edge.m_p2.m_next)
            {
                edge2 = edge.m_p2.m_next.m_edge;
            }
            edge.m_p1.m_point.Remove(edge.m_p1);
            edge.m_p2.m_point.Remove(edge.m_p2);
            if (edge2 != null)
            {
                if ((edge2.m_p1 == edge2.m_p1.m_next) || (edge2.m_p2 == edge2.m_p2.m_next))
                { this.RemovePendingEdge(edge2); }
            }
        }
        #endregion
    }
}
