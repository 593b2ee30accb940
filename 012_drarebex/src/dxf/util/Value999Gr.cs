/*
 * A string value bound to the single group code 999, with true passed to the base.
 */
namespace drarebex.dxf.util
{
    //999 Comment (string)
    public class Value999Gr : ValueGrStringInterval
    {
        public Value999Gr(int groupCode, string str) : base(groupCode, str, 999, 999, true)
        {
        }
    }
}
