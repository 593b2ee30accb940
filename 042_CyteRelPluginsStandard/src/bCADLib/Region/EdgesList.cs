using System.Collections.Generic;
using System.Linq;

namespace bCADLib.Region
{
    /// <summary>
    /// This class is for storing list of edges.
    /// It has operations for:
    /// - adding an edge to list,
    /// - removing marked edges.
    /// </summary>
    public class EdgesList
    {
        private List<Edge> _list;

        public EdgesList()
        {
            _list = new List<Edge>();
        }

        /// <summary>
        /// Check whtether list is empty or not.
        /// </summary>
        /// <returns>true if list is empty.</returns>
        public bool IsEmpty
        {
            get { return _list.Count == 0; }
        }	

        /// <summary>
        /// Get first edge 
        /// and return null if list is empty.
        /// </summary>
        /// <returns>first edge in list</returns>
        public virtual Edge GetFirst()
        {
            return (_list.Count > 0) ? _list[0] : null;
        }

        /// <summary>
        /// Add an edge to the list head.
        /// </summary>
        /// <param name="e">The adding edge.</param>
        public virtual void Add(Edge e)
        {
            // New edges go to the head of the list, so GetFirst returns the edge added most
            // recently.
            _list.Insert(0, e);
        }	

        /// <summary>
        /// Remove marked edges from the list and optionally
        /// remove PointDescriptors and points from CVertexForm structure.
        /// </summary>
        /// <param name="removeDescriptors">If <b>true</b> then 
        /// descriptors and points are removed.</param>
        public virtual void RemoveMarkedEdges(bool removeDescriptors)
        {
            // The index advances only when an edge is kept. After a removal the next edge shifts
            // into slot i.
            for(int i=0; i < _list.Count; )
            {
                Edge edge = _list[i];          
                if (!edge.m_mark)
                {
                    ++i;
                    continue;
                }

                // Remove deletes the first equal item. The same edge added twice would need two
                // passes.
                _list.Remove(edge);
                if (removeDescriptors)
                {
                    PointDescriptor d1 = edge.m_p1, d2 = edge.m_p2;		
                    if (d1.m_point != null)	// If there are inner points in contour
                    { 
                        // When an edge has inner points, each descriptor is detached through the
                        // point that owns it.
                        d1.m_point.Remove(d1);	d2.m_point.Remove(d2);
                    }
                    else				// Otherwise - no inner points
                    { 
                        // Otherwise each descriptor is unlinked from its circular ring and then
                        // made a self-loop, so it does not keep stale neighbours.
                        d1.m_prev.m_next = d1.m_next; d1.m_next.m_prev = d1.m_prev;
                        d1.m_next = d1.m_prev = d1;
                        d2.m_prev.m_next = d2.m_next;  d2.m_next.m_prev = d2.m_prev;
                        d2.m_next = d2.m_prev    = d2;
                    }
                }
            }
        }

        public Edge Item(int index)
        {
            // An index out of range returns null instead of throwing.
            return index > -1 && index < _list.Count ? _list[index] : null;
        } 

        public int ItemsNumber { get { return _list.Count; } }

    }
}
