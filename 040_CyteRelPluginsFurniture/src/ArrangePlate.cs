/*
 * Computes how a run of boards of equal thickness is spaced along a length. There are two ways to
 * do it: byQtty spreads a fixed count evenly, and byDistance keeps a fixed gap and fits as many
 * boards as the length allows. Both factories build a fresh ArrangePlate, call free_length to
 * derive the free space before the first board and after the last, and check the result with
 * validDistances. Each retries once with a different rounding or count before throwing
 * BlockBoardException. arrangeBy picks a factory from qttyType using this object's own settings
 * and copies the result's fields back over its own.
 */
using System;

using CyteRel.bCAD4;

using drarebex.util;
using drarebex.geom;
using drarebex.geom.g3D;

using System.Windows.Forms;
using CyteRel.Plugins.Furniture.Boards;

namespace CyteRel.Plugins.Furniture
{
    namespace ArrangeObjects
    {
        /// <summary>
        /// Holds one arrangement: the length being filled, board thickness, step, count and the
        /// free space left at each end. The constructor only sets startFrom to typeMiddle, so every
        /// other number stays zero until setDefault or copy fills it.
        /// </summary>
        public class ArrangePlate
        {
            public double stepRound;   // rounding step
            public double minDistance;
            /// <summary>
            /// _step is the clear gap plus one thickness, so getDistance returns the clear gap as
            /// _step minus thickness.
            /// </summary>
            public double _step;    // includes thickness
            public double thickness;
            public ArrangeTypes startFrom;
            /// <summary>
            /// offsetStart and offsetEnd are clear spaces that don't count a board; startOffset and
            /// endOffset add the thickness back.
            /// </summary>
            public double offsetStart;
            public double _length;
            public double offsetEnd;
            /// <summary>
            /// qttyType is compared with ArrangeQttyTypes codes in arrangeBy; any other value
            /// leaves the object unchanged.
            /// </summary>
            public int qttyType;            
            public bool _qttyChecked = true;
            public int qtty = 1;
            public bool _distanceChecked = true;            
            public string _panelName = String.Empty;
            public ArrangePlate()
            {
                startFrom = ArrangeTypes.typeMiddle;
            }

            public virtual void setDefault()
            {
                stepRound = .1;           
                minDistance = 100.0;
                _step = 280;
                qtty = 1;
                thickness = 16;
                startFrom = ArrangeTypes.typeMiddle;
                offsetStart = 0.0;
                // With these defaults this is 216: two minimum gaps plus one board, the shortest
                // length byDistance accepts.
                _length = minDistance + minDistance + thickness;
                offsetEnd = 0.0;
                qttyType = 1;
            }
            public virtual void copy(ArrangePlate src) 
            {
                stepRound = src.stepRound;
                minDistance = src.minDistance;
                _step = src._step;
                qtty = src.qtty;
                thickness = src.thickness;
                startFrom = src.startFrom;
                offsetStart = src.offsetStart;
                _length = src._length;
                offsetEnd = src.offsetEnd;
                qttyType = src.qttyType;
                _distanceChecked = src._distanceChecked;
                _qttyChecked = src._qttyChecked;
                _panelName = src._panelName;
            }         
            /// <summary>
            /// Needs _length, thickness, _step, qtty and startFrom set first. For typeMiddle the
            /// leftover is split evenly: length 600, thickness 16, step 205.333 and qtty 2 give
            /// (600 - 16 - 205.333) / 2 = 189.333 on each side. For typeStartOffset, offsetStart
            /// keeps its given value and only offsetEnd takes the rest.
            /// </summary>
            void free_length()   // calculates offsetStart and offsetEnd for the desired arrange mode 
            {
                switch (startFrom)
                {
                    case ArrangeTypes.typeMiddle:
                        offsetStart = offsetEnd = (_length - thickness - _step * (qtty - 1)) / 2.0;
                        break;
                    case ArrangeTypes.typeStart:
                        // With the alignment setting, the start space is one step less a full
                        // thickness; without it, half a thickness is taken off each end instead.
                        if (ArrangeObjectsSettings.Default.UseAlignmentStep)
                        {
                            offsetStart = _step-thickness; 
                            offsetEnd = _length - _step * qtty;
                        }
                        else
                        {
                            offsetStart = _step - thickness/2.0;
                            offsetEnd = _length - _step * qtty - thickness/2.0;
                        }    
                        break;
                    case ArrangeTypes.typeStartOffset:
                        offsetEnd = _length - offsetStart - thickness - _step * (qtty - 1);
                        break;
                    default:
                        offsetStart = 0;
                        offsetEnd = 0;
                        break;
                }
            }

            /// <summary>
            /// By count, the current qtty and stepRound are used. By step or distance, the current
            /// clear gap is kept and the count is recomputed with no cap (qty -1). Exceptions from
            /// the factories propagate and leave this object untouched.
            /// </summary>
            public virtual void arrangeBy()
            {
                ArrangePlate res = null;
                switch (qttyType)
                {
                    case ArrangeQttyTypes.setByQuontaty:
                        res = ArrangePlate.byQtty(_length, thickness, offsetStart, qtty, startFrom, stepRound, minDistance);
                        break;
                    case ArrangeQttyTypes.setByStep:
                    case ArrangeQttyTypes.setByDistance:
                        res = ArrangePlate.byDistance(_length, thickness, offsetStart, getDistance(), startFrom, -1, minDistance);
                        break;
                }
                if (res != null)
                {
                    copy(res);
                }
            }
            /// <summary>
            /// Spreads qtty boards with qtty + 1 equal gaps: length 600, thickness 16 and qtty 2
            /// give (600 - 32) / 3 = 189.333 clear and a step of 205.333 before rounding. Throws
            /// for qtty below 1.
            /// </summary>
            public static ArrangePlate byQtty(double length, double thickness, double offset, int qtty, ArrangeTypes startFrom, double stepRound, double minDistance)
            {
                ArrangePlate res = null;

                ArrangePlate ap = new ArrangePlate();
                if (qtty < 1)
                {
                    throw new BlockBoardException(ErrorLevel.notDefinedQtty);
                }
                ap._length = length;
                ap.qtty = qtty;
                // For typeStartOffset the first board sits at offset, so the length after it is
                // shared by qtty - 1 boards and qtty gaps. Length 600, offset 100, thickness 16
                // and qtty 2 leave 484, one board, gaps of 234 and a step of 250. ap._length and
                // ap.qtty keep the unreduced values.
                if (startFrom == ArrangeTypes.typeStartOffset)
                {
                    length -= (offset + thickness);
                    qtty -= 1;
                }
                ap.thickness = thickness;
                ap.startFrom = startFrom;
                ap.offsetStart = offset;
                ap.minDistance = minDistance;
                ap.stepRound = stepRound;
                double d_a = length - qtty * thickness;
                double d_b = qtty + 1;
                double d_c = d_a / d_b;
                double step = d_c + thickness;
                // The step is rounded to stepRound with RoundMax first; if that breaks the minimum
                // distances, RoundMin is tried before giving up.
                ap._step = drarebex.util.Round.roundStep(step, stepRound, TypeRound.RoundMax);
                ap.free_length();
                if (!ap.validDistances())
                {
                    ap._step = drarebex.util.Round.roundStep(step, stepRound, TypeRound.RoundMin);
                    ap.free_length();
                }
                if (!ap.validDistances())
                {
                    throw new BlockBoardException(ErrorLevel.smallDistance);
                }
                res = ap;
                return res;
            }

            /// <summary>
            /// Fixes the clear gap and fits as many boards as the length allows; a qty above zero
            /// caps the count. Throws smallDistance if the length can't hold two minimum gaps and
            /// one board.
            /// </summary>
            public static ArrangePlate byDistance(double length, double thickness, double offset, double distance, ArrangeTypes startFrom, int qty, double minDistance)
            {
                ArrangePlate res = null;

                ArrangePlate ap = new ArrangePlate();
                if (length < (2.0 * minDistance + thickness))
                {
                    throw new BlockBoardException(ErrorLevel.smallDistance);
                }
                ap._length = length;
                ap.thickness = thickness;
                ap._step = distance + thickness;
                ap.startFrom = startFrom;
                ap.offsetStart = offset;
                ap.minDistance = minDistance;
                // Outside typeStartOffset the first gap is the distance itself, so it is taken off
                // the length before counting.
                if (startFrom != ArrangeTypes.typeStartOffset)
                {
                    offset = distance;
                }
                // The .001 keeps an exact fit from landing just below a whole number. For example,
                // length 600, distance 184 and thickness 16 give (600 - 184 + .001) / 200 = 2.08,
                // which roundStep with step 1 and RoundMin turns into a count.
                double v = (length - offset + .001) / (distance + thickness);
                ap.qtty = Convert.ToInt32(Convert.ChangeType(drarebex.util.Round.roundStep(v, 1, TypeRound.RoundMin), typeof(int)));
                if (qty > 0 && qty < ap.qtty)
                {
                    ap.qtty = qty;
                }
                ap.free_length();
                if (!ap.validDistances())
                {
                    // The retry recomputes the count from v, so a cap from qty no longer applies.
                    ap.qtty = Convert.ToInt32(Convert.ChangeType(drarebex.util.Round.roundStep(v, 1, TypeRound.RoundMin), typeof(int)));
                    ap.free_length();
                }
                if (!ap.validDistances())
                {
                    throw new BlockBoardException(ErrorLevel.smallDistance);
                }
                res = ap;
                return res;
            }
            public virtual double getDistance()
            {
                return _step - thickness;
            }
            public virtual double startOffset
            {
                get{   return offsetStart + thickness;        }
            }
            public virtual double endOffset
            {
                get{   return offsetEnd + thickness;        }
            }
            /// <summary>
            /// Both the clear gap and the end space must reach minDistance within a .001 tolerance;
            /// offsetStart is not checked.
            /// </summary>
            public virtual bool validDistances()
            {
                return ((_step - thickness) >= (minDistance - .001) && (offsetEnd) >= (minDistance - .001));
            }
            /// <summary>
            /// useStart and useEnd report whether a start or end space of at least .001 is left.
            /// </summary>
            public virtual bool useStart()
            {
                return (offsetStart >= .001);
            }
            public virtual bool useEnd()
            {
                return (offsetEnd >= .001);
            }
        }
    }
}
