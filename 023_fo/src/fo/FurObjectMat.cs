/*
 * Abstract base for material records: a price, running price and count totals that start at zero,
 * an optional bank path and MaterialProp, and abstract bank-data and measure-unit queries.
 */
using fo.material;


namespace fo
{
    public abstract class FurObjectMat
    {
        public double m_price;
        public double priceSum;
        public double countSum;
        public string[] m_path = null;
        public MaterialProp m_matProp = null;
        protected internal FurObjectMat()
        {
            priceSum = 0F;
            countSum = 0F;
        }
        public abstract bool HaveBankData { get; }
        public abstract int MeassureUnit { get; }
    }
}
