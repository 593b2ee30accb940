/*
 * Axis-aligned box kept as per-axis _min and _max arrays, built from two corner points with an
 * optional margin. isIntersect(Box, bool) tests overlap axis by axis. When its own test is not
 * conclusive, it calls itself once on the other box with recursive_call set, so the check runs
 * again with the roles swapped.
 */
using System;
using drarebex.geom.g3D;
using drarebex.util.editor;
using CVector = Geometry.CVector;

namespace CyteRel.Plugins.Standard.Surfaces {
    /// <summary>
    /// Represents bounding box of the 3D objects
    /// </summary>
    public class Box {
        private double[] _min;

        private double[] _max;

        /// <summary>
        /// Creates box around the provided main diagonal, widened by dt on every side
        /// </summary>
        public Box(Segment_3d diagonal, double dt) {
            this._min = new double[3];
            this._max = new double[3];
        	for (int i = 0; i < 3; i++) {
                this._min[i] = Math.Min(diagonal.start._vect[i], diagonal.end._vect[i]) - dt;
                this._max[i] = Math.Max(diagonal.start._vect[i], diagonal.end._vect[i]) + dt;
            }
        }
        public Box(CVector s, CVector e) {
            this._min = new double[3];
            this._max = new double[3];
            for (int i = 0; i < 3; i++) {
                this._min[i] = Math.Min(s._vect[i], e._vect[i]);
                this._max[i] = Math.Max(s._vect[i], e._vect[i]);
            }
        }
        public virtual bool isIntersect(Box with, bool recursive_call) {
            // An entry drops to 0 when one end of with lies inside this box's range on that axis.
            int[] non_checked = new int[3] { 1, 1, 1 };
            int n = 0;
            for (int i = 0; i < 3; i++) {
            	if ((with._min[i] >= this._min[i] && with._min[i] <= this._max[i]) 
			            || (with._max[i] >= this._min[i] && with._max[i] <= this._max[i])) {
                    n++;
                    non_checked[i] = 0;
                }
            }
            if (n == 3) {
                return true;
            } else if (n >= 1) {
                // Axes not yet covered also pass if one end of this box lies inside with's range.
                // This catches a with that encloses this box on that axis. Example: this spans 0
                // to 10 on every axis, and with spans -5 to 15 on x, 2 to 3 on y and -1 to 20 on
                // z. Then n is 1, and m reaches 3 through x and z.
                int m = 0;
                for (int i = 0; i < 3; i++) {
                    if (non_checked[i] == 0) {
                        m++;
                    } else if ( (this._min[i] >= with._min[i] && this._min[i] <= with._max[i])
                        || (this._max[i] <= with._max[i] && this._max[i] >= with._min[i]) ) {
                        m++;
                    }
                }
                if (m >= 3) {
                    return true;
                }
            }
            if (recursive_call) {
                return false;
            }
            // The swapped call passes true, so it returns instead of recursing again.
            return with.isIntersect(this, true);
        }
        public virtual bool isIntersect(Segment_3d with) {
            return false;
        }
    }
}
