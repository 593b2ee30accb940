using System.Linq;

namespace bCADLib.Region
{
    /// <summary>
    /// This class is used to store information about contour's tracing.
    /// </summary>
    class ContourTrace
    {
	/// <summary>
	/// Private class providing us with list of Descriptors
	/// </summary>
	private class Elem
	{
		/// <summary>
		/// Singly linked list of descriptors, kept in the order in which the tracer visited them.
		/// </summary>
		public PointDescriptor m_d;
		public Elem m_next;
		public Elem(PointDescriptor d)
		{
			m_d=d;
		}

	}

	
	/// <summary>
	/// First element of descriptors's list.
	/// </summary>
	private Elem m_first;

	/// <summary>
	/// Last element of descriptors's list.
	/// </summary>
	private Elem m_last;

	/// <summary>
	/// The element returned after the last call to <b>GetFirst()</b> or <b>GetNext()</b> method.
	/// </summary>
	private Elem m_curr;

    public ContourTrace(ContourTracer tracer)
    {
        // The tracer must return at least one point; a null first point throws here.
        PointDescriptor p = tracer.FirstPoint();
        // Each visited edge is marked so that EdgesList.RemoveMarkedEdges can later drop the edges
        // of this contour.
        p.m_edge.m_mark = true;
        Elem prev; m_first = m_last = prev = new Elem(p);
        p = tracer.NextPoint();
        while (p != null)
        {
            p.m_edge.m_mark = true;
            prev.m_next = new Elem(p);
            prev = prev.m_next;
            // m_last always follows the tail, so GetLast can find the closing point without
            // walking the list.
            m_last = prev;
            p = tracer.NextPoint();
        }
    }

	/// <summary>
	/// Get last element from descriptors's list stored
	/// in <paramref name="m_last"/> field.
	/// Note: the 'AnotherPoint()' method in m_last.m_d is very important here.
	/// </summary>
    /// <returns>last element</returns>
    public virtual PointDescriptor GetLast()
    {
        // This returns the other end of the last edge, not the last stored descriptor. That is the
        // point where the contour closes.
        return (m_last != null) ? m_last.m_d.m_edge.AnotherPoint(m_last.m_d) : null;
    }

	/// <summary>
	/// Get first element from descriptors's list stored
	/// in <paramref name="m_first"/> field.
	/// Note: the contents of +m_curr+ is important because it is used in
	/// <b>GetNext()</b> method.
	/// </summary>
    /// <returns>first element</returns>
    public virtual PointDescriptor GetFirst()
    {
        // This resets the cursor. GetNext depends on this state, so two interleaved walks of the
        // same trace interfere with each other.
        m_curr = m_first;
        return (m_curr != null) ? m_curr.m_d : null;
    }

    /// <summary>
    /// Get next element from descriptor's list basing on previous 
    /// call to <b>GetFirst()</b> or <b>GetNext()</b> method.
    /// <remarks> Note: the contents of +m_curr+ is important because it is used in
    /// <b>GetNext()</b> method.</remarks>
    /// </summary>
    /// <returns>next element</returns>
    public virtual PointDescriptor GetNext()
    {
        // Once the end is reached, m_curr stays null and further calls keep returning null.
        if (m_curr != null)
            m_curr = m_curr.m_next;
        return (m_curr != null) ? m_curr.m_d : null;
    }

	/// <summary>
	/// Mark or unmark all edges in "m_first" list
	/// depending on "mark" flag.
	/// </summary>
	/// <param name="mark">marked or not.</param>
    public virtual void MarkEdges(bool mark)
    {
        for (Elem el = m_first; el != null; el = el.m_next)
            el.m_d.m_edge.m_mark = mark;
    }

    }
}
