/*
 * Caches the axis-aligned bounding box of one bCAD object, found by its id, both as doubles and as
 * integers made by PlacerUtil.toInt, and answers overlap tests against another box given as
 * low/high arrays. The box is read in the constructor and read again after every transform, so the
 * cached values follow the object as this class moves it. The integer test treats ranges that only
 * touch as apart. The RoomEd test instead passes the raw doubles to
 * ContUtil.isIntersectingSections. RoomDataCreator also uses the static bound reader to screen
 * objects before wrapping them.
 */
using CyteRel.bCAD4;
using drarebex.util;

using ContBase; // for ContUtil


namespace CyteRel.Plugins.Furniture.CPlacer
{
    public class PlacerObject : IObjectID
    {
        /// <summary>
        /// Each array holds three entries, one per axis, and the int arrays mirror the double ones
        /// after every refresh.
        /// </summary>
        private double[] m_low;
        private double[] m_high;
        private int[] m_lowInt;
        private int[] m_highInt;

        public int ObjID { get { return m_id; } }
        private int m_id = -1;

        public PlacerObject(int id)
        {
            m_low = new double[3];
            m_high = new double[3];
            m_lowInt = new int[3];
            m_highInt = new int[3];

            m_id = id;

            updateObjectBound();
        }          

        private void updateObjectBound()
        {
            int[] objIds = new int[1];
            objIds[0] = m_id;

            // The 2D fallback is allowed here, so an object that has only a flat bound still gets
            // a usable box.
            get3DObjectsBound(objIds, m_low, m_high, true);

            for (int i = 0; i < m_low.Length; i++)
            {
                m_lowInt[i] = PlacerUtil.toInt(m_low[i]);
                m_highInt[i] = PlacerUtil.toInt(m_high[i]);
            }
        }

        public virtual double[] LowBound { get { return m_low; } }        
        public virtual int Id { get { return m_id; } }
        public virtual double[] HighBound { get { return m_high; } }

        /// <summary>
        /// Tests overlap on axis idx, which must be 0 to 2, after converting the query range with
        /// the same toInt as the cache. Example: an object spanning 0..10 overlaps 2..5 by the
        /// first test. It does not overlap 10..20, because every comparison is strict. Against
        /// 0..10 it overlaps only through the final equality test.
        /// </summary>
        public virtual bool isAxisIntersectWith(double[] low, double[] high, int idx)
        {
            int tmpIntLow = PlacerUtil.toInt(low[idx]);
            int tmpIntHigh = PlacerUtil.toInt(high[idx]);
            int objLow = m_lowInt[idx];
            int objHigh = m_highInt[idx];

            if (tmpIntLow > objLow && tmpIntLow < objHigh)
            {
                return true;
            }
            
            if (tmpIntHigh > objLow && tmpIntHigh < objHigh)
            {
                return true;
            }

            if (objLow > tmpIntLow && objLow < tmpIntHigh)
            {
                return true;
            }
            
            if (objHigh > tmpIntLow && objHigh < tmpIntHigh)
            {
                return true;
            }

            if (tmpIntLow - objLow == 0 && tmpIntHigh - objHigh == 0)
            {
                return true;
            }

            return false;
        }

        public virtual bool isAllAxesIntersectsWith(double[] low, double[] high)
        {
            // Stops at the first axis with no overlap. low may have at most three entries, and an
            // empty array yields true.
            for (int i = 0; i < low.Length; i++)
            {
                if (!isAxisIntersectWith(low, high, i))
                {
                    return false;
                }
            }

            return true;
        }

        public virtual bool isAllAxesIntersectsWith_RoomEd(double[] low, double[] high)
        {
            for (int i = 0; i < low.Length; i++)
            {                
                // Unlike isAxisIntersectWith, this compares the unrounded cached doubles.
                if (!ContUtil.isIntersectingSections(m_low[i], m_high[i], low[i], high[i], false))
                {
                    return false;
                }
            }

            return true;
        }
        
        public virtual void transform(Tform tf, bool copy)
        {
            int[] objIds = new int[1];
            objIds[0] = m_id;

            // id_out is the same array object as objIds, not a separate buffer.
            int[] id_out = objIds;

            bCAD.transform(objIds, id_out, copy, tf);

            // Refreshes both forms of the box so later overlap tests use the new position.
            updateObjectBound();
        }

        public static void get3DObjectsBound(int[] obj, double[] l, double[] h, bool allow_2D_IfNo_3D)
        {           
            int type = 1; //3D
            bCAD.getTypedObjectBound(obj, l, h, false, type, true);
            
            if (allow_2D_IfNo_3D)
            {
                // An inverted x or y range after the 3D query is taken to mean the object has no
                // 3D bound, so the query is repeated for 2D. The z range is not checked.
                if (l[0] > h[0] || l[1] > h[1])
                {
                    type = 0; //2D
                    bCAD.getTypedObjectBound(obj, l, h, false, type, true);
                }
            }
        }
    }
}
