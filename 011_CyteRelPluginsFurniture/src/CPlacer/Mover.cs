/*
 * Shifts a selection of placer objects along one axis as far as every one of them can go inside
 * the room. move asks PlacerUtil for each object's allowed distance within the room's internal
 * bounds and takes the smallest. It then translates the whole selection by that amount, marks it
 * again when asked, and commits the state.
 */
using System;
using CyteRel.bCAD4;
using fo;
using drarebex.util;
using drarebex.sys;

namespace CyteRel.Plugins.Furniture.CPlacer
{
    public class Mover
    {
        private Room m_room;
        private PlacerObjectsList m_allObj;
        private PlacerObjectsList m_selObj;

        private bool m_keepSelected;

        public Mover(Room room, PlacerObjectsList allObj, PlacerObjectsList selObj, bool keepSelected)
        {
            m_room = room;
            m_allObj = allObj;
            m_selObj = selObj;

            m_keepSelected = keepSelected;
        }

        public virtual bool move(MoveAlignProp prop)
        {
            double[] minRoom = new double[3];
            double[] maxRoom = new double[3];

            m_room.getInternalBounds(minRoom, maxRoom);
            double moveVal = double.MaxValue;

            double val;
            bool found = false;

            foreach (PlacerObject po in m_selObj)
            {
                val = PlacerUtil.getMaxMoveAlignVal(prop, po, m_allObj, minRoom, maxRoom);
                // NaN results are skipped; for example, 120, NaN and 45 give 45.
                if (!double.IsNaN(val) && val < moveVal)
                {
                    moveVal = val;
                    found = true;
                }
            }

            // An empty selection, or one where every result is NaN, leaves nothing moved.
            if (!found)
            {
                return false;
            }
            // A distance under 0.001 counts as no move, and the state is not committed.
            if (Math.Abs(moveVal) < 0.001)
            {
                return false;
            }

            double[] t = new double[3];
            // Only the chosen axis gets a value, so a 45 with positiveVal false becomes a shift of
            // -45 on that axis.
            t[prop.moveCoordIdx] = prop.positiveVal ? moveVal : -moveVal;

            Tform tf = new Tform();
            tf.shift(t[0], t[1], t[2]);
            m_selObj.transform(tf, false);

            if (m_keepSelected)
            {
                bCAD.addToMarked(m_selObj.getAllItemsID(), reg.getIgnoreGroupFlag());
            }

            bCAD.fixState(0);

            return true;
        }
    }
}
