/*
 * Abstract base for materials that holds a price, running price and count totals, and a path.
 * Subclasses report whether bank data exists and what the measure unit is.
 */
namespace galveRa
{
    public abstract class FurObjectMat
    {
        public double m_price;
        public double priceSum;
        public double countSum;
        public string[] m_path;

        public abstract bool HaveBankData { get; }

        public abstract int getMeassureUnit();


        protected internal FurObjectMat()
        {
            priceSum = 0;
            countSum = 0;
        }
    }
}
