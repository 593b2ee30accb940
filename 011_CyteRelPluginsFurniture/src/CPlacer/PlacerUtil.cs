/*
 * Helpers for the placer. One measures how far an object can move before it meets an obstacle or a
 * room wall. One rounds a coordinate to whole 0.0001 steps. Two handle the side constants 2 to 5.
 */
using System;

namespace CyteRel.Plugins.Furniture.CPlacer
{
    public class PlacerUtil
    {
        /// <summary>
        /// For example, ToCeiling with an object high y of 200, no obstacle above it and a room
        /// high y of 250 gives 50. With an obstacle whose low y is 230, it gives 30.
        /// </summary>
        public static double getMaxMoveAlignVal(MoveAlignProp prop, PlacerObject po, PlacerObjectsList objList, double[] roomL, double[] roomH)
        {
            double[] l = po.LowBound;
            double[] h = po.HighBound;
            PlacerObject nearest = objList.getNearestObjectTo(l, h, prop.searchDir);
            double[] tmp;
            if (nearest == null)
                tmp = prop.positiveVal ? roomH : roomL;
            else
                tmp = prop.positiveVal ? nearest.LowBound : nearest.HighBound;
            double val = prop.positiveVal ? tmp[prop.moveCoordIdx] - h[prop.moveCoordIdx] : l[prop.moveCoordIdx] - tmp[prop.moveCoordIdx];
            // A negative gap larger than 0.001 means the object already overlaps the obstacle or
            // lies past it, and NaN is returned.
            if (val < 0 && Math.Abs(val) > 0.001)
                return double.NaN;
            return val;
        }
        /// <summary>
        /// Steps through the cycle 2→5→3→4→2; any other value throws.
        /// </summary>
        public static int getNextRoomSideConst(int val)
        {
            switch (val)
            {
                case 2:
                    return 5;
                case 3:
                    return 4;
                case 4:
                    return 2;
                case 5:
                    return 3;
                default:
                    throw new ApplicationException("Unknown PlacingTypeEnum side constant");
            }
        }
        public static bool isSideConstant(int val)
        {
            switch (val)
            {
                case 2:
                case 3:
                case 4:
                case 5:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Truncates toward zero in 0.0001 steps, so 1.23456 gives 12345. Values beyond about
        /// ±214748.36 do not fit in an int.
        /// </summary>
        public static int toInt(double val)
        {
            return (int)(val / 0.0001);
        }
    }
}
