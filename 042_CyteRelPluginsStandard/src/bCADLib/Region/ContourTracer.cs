namespace bCADLib.Region
{
public class ContourTracer
{
    /// <summary>
    ///  The first point of tracing.
    /// </summary>
    private PointDescriptor m_beginPoint;
    /// <summary>
    /// The current point of tracing.
    /// </summary>
    private PointDescriptor m_currPoint;

    /// <summary>
    /// Normal method.
    ///
    /// The constructor.
    /// </summary>
    /// <param name="beginPoint">The first point of tracing.</param>
    public ContourTracer(PointDescriptor beginPoint)
    {
        // Tracing does not start until FirstPoint is called; before that, NextPoint returns null.
        m_beginPoint = beginPoint;
        m_currPoint = null;	
    }

    /// <summary>
    /// Set the current vertex to the first one and return 
    /// this descriptor.
    /// </summary>
    /// <returns>first descriptor in graph.</returns>
    public virtual PointDescriptor FirstPoint()
    {
        m_currPoint = m_beginPoint;
        return m_currPoint;
    }

    /// <summary>
    /// Set next vertex to the current and return this descriptor.
    /// </summary>
    /// <returns>next point desriptor</returns>
    public virtual PointDescriptor NextPoint()
    {
        if (m_currPoint == null) return null;
        // Each step crosses the current edge to its other end and then takes the previous
        // descriptor in the ring at that point.
        m_currPoint = m_currPoint.m_edge.AnotherPoint(m_currPoint);
        m_currPoint = m_currPoint.m_prev;
        // The walk stops when it gets back to the starting descriptor, and the start is not
        // returned a second time. If the ring never gets back to it, the walk does not end.
        if (m_currPoint == m_beginPoint) //Tracing is over
            m_currPoint = null;
        return m_currPoint;
    }	

}
}
