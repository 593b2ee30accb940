namespace drarebex.dxf.util
{
    //105 Dimension style table entry handle 
    public class Value105Gr : ValueGrStringHexInterval
    {
        /// <summary>
        /// The range is the single code 105. The base class is the hex string interval type.
        /// </summary>
        public Value105Gr(int groupCode, string str) : base(groupCode, str, 105, 105)
        {
        }
    }
}
