/*
 * Computes positions and directions for placing a given number of objects along a contour item.
 * The base class keeps the parameters given to setPlacerParam. createPlacerData runs the
 * subclass's valid check and then its getPlacerData, and keeps the two outputs only if each one is
 * a double[][]. The getters return those arrays afterwards and return null before any successful
 * run. PlaceCenterQty spreads the objects evenly around the middle of the usable length, placing
 * them on alternate sides.
 */
using System;
using ContBase;

namespace CyteRel.Plugins.Furniture.FurBnd.BndPlacer
{
    // implement by strategy
    public abstract class PlacerType
    {
        protected internal ContItem m_item;
        protected internal double m_sDelta;
        protected internal double m_eDelta;
        protected internal double m_step;
        protected internal double m_minStep;
        protected internal int m_qty;
        /// <summary>
        /// Set only inside createPlacerData and null until then; m_dir works the same way.
        /// </summary>
        private double[][] m_pos;
        private double[][] m_dir;

        protected internal abstract bool valid();
        /// <summary>
        /// Must set pos and dir to double[][] arrays, because any other value makes
        /// createPlacerData return false.
        /// </summary>
        protected internal abstract void getPlacerData(bool fromBeg, bool clockWise, ref Object pos, ref Object dir);

        public PlacerType()
        {
            m_item = null;
            m_sDelta = Double.NaN;
            m_eDelta = Double.NaN;
            m_step = Double.NaN;
            m_minStep = Double.NaN;
            // NaN and -1 mark every parameter as unset until setPlacerParam is called.
            m_qty = -1;
            m_pos = null;
            m_dir = null;
        }

        /// <summary>
        /// step mean minimum distance between objects, sDelta and eDelta must be at least 0
        /// </summary>
        public virtual void setPlacerParam(ContItem item, double sDelta, double eDelta, double step, int qty, double minStep)
        {
            m_item = item;
            m_sDelta = sDelta;
            m_eDelta = eDelta;
            m_step = step;
            m_minStep = minStep;
            m_qty = qty;
        }

        /// <summary>
        /// step 是物件与物件的最小距离，sDelta eDelta是终始点附近不想放物件的距离
        /// </summary>
        public virtual bool createPlacerData(bool fromBeg, bool clockWise)
        {
            // valid runs before getPlacerData, so a failed check returns false and leaves the
            // stored results untouched.
            if (!valid())
            {
                return false;
            }
            Object pos = null;
            Object dir = null;
            getPlacerData(fromBeg, clockWise, ref pos, ref dir);
            if (pos is Double[][])
            {
                m_pos = (Double[][])pos;
            }
            else
            {
                return false;
            }

            if (dir is Double[][])
            {
                m_dir = (Double[][])dir;
            }
            else
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Call in the end, when createPlacerData done!
        /// </summary>
        public virtual Double[][] getObjectPlaces()
        {
            return m_pos;
        }

        /// <summary>
        /// Call in the end, when createPlacerData done!
        /// </summary>
        public virtual Double[][] getObjectDirections()
        {
            return m_dir;
        }

        protected internal virtual void getPoint(double pos, bool clockWise, double[] point, double[] dir)
        {
            // Fills point and dir in place for the given distance along the item.
            m_item.getPoint(pos, clockWise, point, dir);
        }
    }

    public class PlaceCenterQty : PlacerType
    {
        public PlaceCenterQty()
        {
        }

        protected internal override bool valid()
        {
            // The even gap between qty objects across the usable length (perimeter minus both
            // deltas) must be at least minStep.
            return ((m_item.getPerimeter() - m_sDelta - m_eDelta) / (m_qty - 1)) >= m_minStep;
        }

        private double getStep()
        {
            double len = m_item.getPerimeter() - m_sDelta - m_eDelta + 0.001;

            // Rounds the even gap down to a whole multiple of minStep, and the 0.001 guards
            // against rounding at exact multiples. For example, perimeter 1000, deltas 50 and 50,
            // qty 5 and minStep 100 give 900.001/4 = 225.00025, so the step is 2*100 = 200.
            double step = ((int)((len / (m_qty - 1)) / m_minStep)) * m_minStep;

            return step;
        }

        protected internal override void getPlacerData(bool fromBeg, bool clockWise, ref Object pos, ref Object dir)
        {
            double[][] poss = new Double[m_qty][];
            for (int i = 0; i < m_qty; i++)
                poss[i] = new double[3];// x y angle

            double[][] dirs = new Double[m_qty][];
            for (int i = 0; i < m_qty; i++)
                dirs[i] = new double[3];

            double step = getStep();
            double len = m_item.getPerimeter();
            double ctrDelta = (len - m_sDelta - m_eDelta) / 2;
            double dimS;
            // An even count straddles the centre at half a step on each side, while an odd count
            // puts one object exactly on the centre.
            if (m_qty % 2 == 0)
            {
                dimS = fromBeg ? m_sDelta + ctrDelta - step / 2 : len - m_sDelta - ctrDelta + step / 2;
            }
            else
            {
                dimS = fromBeg ? m_sDelta + ctrDelta : len - m_sDelta - ctrDelta;
            }
            double dimE = fromBeg ? dimS + step : dimS - step;

            // Even-indexed objects walk away from dimS in one direction and odd-indexed ones walk
            // away from dimE in the other.
            double sDirect = step * (fromBeg ? -1 : 1);
            double eDirect = -sDirect;
            // The array order alternates sides. With fromBeg, centre 500, step 200 and qty 5, the
            // distances are 500, 700, 300, 900, 100.
            for (int i = 0; i < m_qty; i++)
            {
                if (i % 2 == 0)
                {
                    getPoint(dimS, clockWise, poss[i], dirs[i]);
                    dimS += sDirect;
                }
                else
                {
                    getPoint(dimE, clockWise, poss[i], dirs[i]);
                    dimE += eDirect;
                }
            }

            pos = (double[][])poss;
            dir = (double[][])dirs;
        }
    }
}
