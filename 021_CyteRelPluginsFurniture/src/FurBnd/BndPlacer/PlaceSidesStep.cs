/*
 * Places insert points along an item's perimeter at a fixed step, inside a start margin and an end
 * margin, filling from both ends toward the middle. valid checks that the usable length holds at
 * least one step. getQty turns that length into a point count. getPlacerData then alternates
 * between the two ends, passing each perimeter position to the base class's getPoint.
 */
namespace CyteRel.Plugins.Furniture.FurBnd.BndPlacer
{
    /// <summary>
    /// Расстановка пятен со дифинированныммы шагом и упором кромки  с двух сторон грани. 
    /// </summary>
    public class PlaceSidesStep:PlacerType
    {
        public PlaceSidesStep():base()
        {
        }

        protected internal override bool valid()
        {
            // Usable length is the perimeter minus both margins; with less than one step left
            // there is nothing to place.
            return m_item.getPerimeter() - m_sDelta - m_eDelta >= m_step;
        }
        /// <summary>
        /// Определение максимального количества вставок
        /// </summary>
        /// <returns></returns>
        private int getQty()
        {
            double
                n = (m_item.getPerimeter() - m_sDelta - m_eDelta + 0.001);
            // The 0.001 stops rounding error from losing a point when the length is an exact
            // multiple of the step. Example: perimeter 1000, margins 50 and 50, step 300 gives
            // 900.001 / 300 = 3, plus 1, so 4 points.
            int
                res = (int)(n / m_step) + 1;
            return res;
        }

        /// <summary>
        /// Формирование координат и направленя
        /// </summary>
        /// <param name="fromBeg"></param>
        /// <param name="clockWise"></param>
        /// <param name="pos"></param>
        /// <param name="dir"></param>
        protected internal override void getPlacerData(bool fromBeg, bool clockWise, ref object pos, ref object dir)
        {
            int
                qty = getQty();
            double[][]
                posDB = new double[qty][];
            for (int i = 0; i < qty; i++)
                posDB[i] = new double[3];

            double[][]
                dirDB = new double[qty][];
            for (int i = 0; i < qty; i++)
                dirDB[i] = new double[3];

            // When fromBeg is false, the start and end positions swap and the step signs flip, so
            // the same loop mirrors the run along the perimeter.
            double
                cs = fromBeg ? m_sDelta : m_item.getPerimeter() - m_sDelta,
                ce = fromBeg ? m_item.getPerimeter() - m_eDelta : m_eDelta,
                step = m_step * (fromBeg ? 1 : -1),
                stepE = -step;

            int
                index = 0;
            for (int i = 0; i < qty; i++)
            {
                // Even indexes move forward from the start and odd ones move back from the end.
                // With the numbers above, fromBeg gives positions 50, 950, 350 and 650.
                if (i % 2 == 0)
                {
                    getPoint(cs, clockWise, posDB[index], dirDB[index]);
                    cs += step;
                }
                else
                {
                    getPoint(ce, clockWise, posDB[index], dirDB[index]);
                    ce += stepE;
                }
                index++;
            }
            pos = posDB;
            dir = dirDB;
        }
    }
}
