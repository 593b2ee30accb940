/*
 * Adds four double values to the fo.CommonBinding base and copies them with the base state, either
 * into a new instance through the copy constructor or into an existing one through copyFrom.
 */
namespace SimpleBnd
{
    // Фиксатор полки регулируемой
    public class ShelfHolderA :fo.CommonBinding
    {
        public double
            bD,
            l,
            l1,
            l2;

        public ShelfHolderA()
        {
            bD = 0;
            l = 0;
            l1 = 0;
            l2 = 0;
        }

        public ShelfHolderA(ShelfHolderA sha) : base(sha)
        {
            bD = sha.bD;
            l = sha.l;
            l1 = sha.l1;
            l2 = sha.l2;
        }

        public override void copyFrom(fo.CommonBinding cb)
        {
            base.copyFrom(cb);
            // A binding of any other type copies only its base part, and these four values keep
            // what they held before.
            if (cb is ShelfHolderA)
            {
                ShelfHolderA sh = (ShelfHolderA)cb;
                bD = sh.bD;
                l = sh.l;
                l1 = sh.l1;
                l2 = sh.l2;
            }
        }
    }

}
