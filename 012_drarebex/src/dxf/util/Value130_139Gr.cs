namespace drarebex.dxf.util
{
    //130-139 Double precision 3D point value 
    public class Value130_139Gr : ValueGrDoubleInterval
    {
        /// <summary>
        /// The base class is given the allowed range 130-139, so a code outside it is rejected
        /// there.
        /// </summary>
        public Value130_139Gr(int groupCode, double val) : base(groupCode, val, 130, 139)
        {
        }
    }
}
