/*
 * Aligns a group of selected placer objects inside a room. The selected object that reaches
 * farthest in the chosen direction is the target, and the others are moved until their leading
 * face meets its face. The constructor stores the room, all objects, the selection and the
 * keep-selected flag. align takes a MoveAlignProp that gives the axis and the direction. A first
 * pass checks every move against the room walls and the nearest obstacles and stores the shifts. A
 * second pass applies them, so a failed check returns false before any object has moved.
 */
using System;
using System.Collections.Generic;
using fo;
using CyteRel.bCAD4;

namespace CyteRel.Plugins.Furniture.CPlacer
{
    public class Aligner
    {
        Room m_room;
        PlacerObjectsList m_allObj;
        PlacerObjectsList m_selObj;
        /// <summary>
        /// When true, align marks the selection's IDs again after the objects are moved.
        /// </summary>
        bool m_keepSelected;

        public Aligner(Room room, PlacerObjectsList allObj, PlacerObjectsList selObj, bool keepSelected)
        {
            m_room = room;
            m_allObj = allObj;
            m_selObj = selObj;
            m_keepSelected = keepSelected;
        }

        /// <summary>
        /// Returns the object with the largest HighBound on the move axis for a positive move, or
        /// the smallest LowBound for a negative one. NaN means nothing has been seen yet. On a tie
        /// the earlier object is kept, and an empty list returns null.
        /// </summary>
        private PlacerObject getBorderObject(PlacerObjectsList obj, MoveAlignProp prop)
        {
            PlacerObject resPo = null;
            double resVal = double.NaN;
            if (prop.positiveVal)
            {
                for (int i = 0; i < obj.Count; i++)
                {
                    double[] tmp = obj[i].HighBound;
                    if (double.IsNaN(resVal))
                    {
                        resVal = tmp[prop.moveCoordIdx];
                        resPo = obj[i];
                    }
                    else
                        if (tmp[prop.moveCoordIdx] > resVal)
                        {
                            resVal = tmp[prop.moveCoordIdx];
                            resPo = obj[i];
                        }
                }
            }
            else
            {
                for (int i = 0; i < obj.Count; i++)
                {
                    double[] tmp = obj[i].LowBound;
                    if (double.IsNaN(resVal))
                    {
                        resVal = tmp[prop.moveCoordIdx];
                        resPo = obj[i];
                    }
                    else
                        if (tmp[prop.moveCoordIdx] < resVal)
                        {
                            resVal = tmp[prop.moveCoordIdx];
                            resPo = obj[i];
                        }
                }
            }
            return resPo;
        }

        /// <summary>
        /// The selection must not be empty, because the border object is used without a null check.
        /// It works on copies of both lists, so the stored lists are never changed.
        /// </summary>
        public bool align(MoveAlignProp prop)
        {
            PlacerObjectsList sel = new PlacerObjectsList(m_selObj);
            PlacerObjectsList obj = new PlacerObjectsList(m_allObj);
            PlacerObject bo = getBorderObject(sel, prop);
            double[] tmp = prop.positiveVal ? bo.HighBound : bo.LowBound;

            // if (objects_are_outside_bounds) then return
            double[] rl = new double[3];
            double[] rh = new double[3];
            m_room.getInternalBounds(rl, rh);
            // If the border face lies outside the room's internal bounds by more than
            // FurnitureObject.tolerance, nothing is aligned.
            if ((tmp[prop.moveCoordIdx] > rh[prop.moveCoordIdx] &&
                 Math.Abs(tmp[prop.moveCoordIdx] - rh[prop.moveCoordIdx]) > FurnitureObject.tolerance) ||
                (tmp[prop.moveCoordIdx] < rl[prop.moveCoordIdx] &&
                 Math.Abs(rl[prop.moveCoordIdx] - tmp[prop.moveCoordIdx]) > FurnitureObject.tolerance))
                return false;

            // The border object does not move and is added as an obstacle for the others.
            sel.Remove(bo);
            obj.Add(bo);
            PlacerObject[] poArr = sel.ToArray();
            double delta;
            double[] dPos = new double[poArr.Length];

            for (int i = 0; i < poArr.Length; i++)
            {
                // This is how far the object can travel toward the nearest obstacle or wall. NaN
                // means it already overlaps one, so the whole align fails.
                dPos[i] = PlacerUtil.getMaxMoveAlignVal(prop, poArr[i], obj, rl, rh);
                if (Double.IsNaN(dPos[i]))
                    return false;

                double[] l;
                double[] h;
                if (prop.positiveVal)
                {
                    l = poArr[i].HighBound;
                    // For example, ToRight with a border high x of 100 and an object high x of 60
                    // gives delta 40. For ToLeft, a border low x of 10 and an object low x of 30
                    // gives delta 20, which is stored as -20.
                    delta = tmp[prop.moveCoordIdx] - l[prop.moveCoordIdx];
                }
                else
                {
                    h = poArr[i].LowBound;
                    delta = h[prop.moveCoordIdx] - tmp[prop.moveCoordIdx];
                }

                // The target lies farther away than the free travel, beyond tolerance, so the
                // object would pass through an obstacle.
                if (delta > dPos[i] && Math.Abs(delta - dPos[i]) > FurnitureObject.tolerance)
                    return false;
                dPos[i] = prop.positiveVal ? delta : -delta;

                // Each checked object becomes an obstacle for the objects checked after it.
                sel.Remove(poArr[i]);
                obj.Add(poArr[i]);
            }

            Tform tf = new Tform();
            double[] V;
            double[] V0 = { 0, 0, 0 };
            // The second pass applies the stored shifts, each only on the move axis.
            for (int i = 0; i < poArr.Length; i++)
            {
                V = V0;
                V[prop.moveCoordIdx] = dPos[i];
                tf.shift(V[0], V[1], V[2]);
                poArr[i].transform(tf, false);
            }
            if (m_keepSelected)
                bCAD.addToMarked(m_selObj.getAllItemsID(), drarebex.sys.reg.getIgnoreGroupFlag());
            bCAD.fixState(0);

            return true;
        }
    }
}
