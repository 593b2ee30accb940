/*
 * Places a fixed count of points a fixed step apart along the item's perimeter, from either end.
 * valid checks that every step fits between both end deltas.
 */
using System;
using fo;
using CyteRel.bCAD4;
using UInt64 = System.UInt64;

namespace CyteRel.Plugins.Furniture.FurBnd.BndPlacer {
    public class PlaceSideQtyStep : PlacerType {
        public PlaceSideQtyStep() {
        }
        protected internal override bool valid() {
            return m_item.getPerimeter() - m_sDelta - m_eDelta >= (m_qty - 1) * m_step;
        }
        protected internal override void getPlacerData(bool fromBeg, bool clockWise, ref object pos, ref object dir) {
            double[][] poses = new double[m_qty][]; for(int i = 0; i < m_qty; i++) poses[i] = new double[3];
            double[][] dirs = new double[m_qty][]; for(int i = 0; i < m_qty; i++) dirs[i] = new double[3];
            // Going backward starts at perimeter minus the start delta: perimeter 1000, delta 50,
            // step 16, qty 3 give 950, 934, 918.
            double delta = fromBeg ? m_sDelta : m_item.getPerimeter() - m_sDelta;
            double step = m_step * (fromBeg ? 1 : -1);
            for(int i = 0; i < m_qty; i++) {
                getPoint(delta, clockWise, poses[i], dirs[i]);
                delta += step;
            }
            pos = poses;
            dir = dirs;
        }
    }
}
