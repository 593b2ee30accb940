/*
 * Contract for insertion rules: compute an insert point and direction, manage an object transform,
 * and serialize to bytes.
 */
namespace drarebex.sydevia.nonfood
{
    using Tform = CyteRel.bCAD4.Tform;


    public interface IInsPointRule
    {
        void getInsertPoint(
            Tform scrViewTf, 
            double[] wrdPoint, 
            double[] resPoint, 
            double[] resDir);
        Tform getObjectTform();
        void updateObjectTform(Tform tf);
        byte[] getBytes();
    }
}
