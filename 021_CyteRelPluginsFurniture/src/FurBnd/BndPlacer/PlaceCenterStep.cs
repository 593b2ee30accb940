namespace CyteRel.Plugins.Furniture.FurBnd.BndPlacer
{
    /// <summary>
    /// Places as many points as fit m_step apart in the usable length, symmetrically about its
    /// middle, alternating outward to either side.
    /// </summary>
    public class PlaceCenterStep : PlaceCenterQtyStep
    {
        protected internal override bool valid()
        {
            m_qty = (int)((m_item.getPerimeter() - m_sDelta - m_eDelta + 0.001) / m_step) + 1;
            return m_qty > 0 && base.valid();
        }
    }
}
