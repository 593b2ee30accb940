/*
 * A string value limited to group codes 300 through 309, with true passed to the base.
 */
namespace drarebex.dxf.util
{
    //300-309 Arbitrary text string
    public class Value300_309Gr : ValueGrStringInterval
    {
        public Value300_309Gr(int groupCode, string str) : base(groupCode, str, 300, 309, true)
        {
        }
    }
}
