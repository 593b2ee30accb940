
/*
 * Holds one edge entry's length, material, perimeter and price, with the price derived from the
 * material.
 */
namespace CyteRel.Plugins.Furniture
{
    public class EdgeItem
    {
        public EdgeItem() {
            lenght = 0;
            material = null;
            perimeter = 10;
            price = 0;
        }

        public double lenght;
        public fo.Material material;
        public double perimeter;
        public double price;

        public virtual void calcPrice() {
            if (material != null) {
                // Example: m_price 2 and perimeter 10 give 2 × 100 × 1e-6 = 0.0002; material must
                // be a FurObjectMat for the cast.
                price = ((fo.FurObjectMat)material).m_price * perimeter * perimeter * 1e-6;
            }
        }


    }
}
