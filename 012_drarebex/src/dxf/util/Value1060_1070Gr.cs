/*
******************************************************************
   Файл 'Value1060_1070Gr.cs'
   Класс 'Value1060_1070Gr'
******************************************************************
*/

namespace drarebex.dxf.util {

    /// <summary> Класс "Value1060_1070Gr"</summary>
    public class Value1060_1070Gr : ValueGrInt16Interval {

        /// <summary>
        /// The base checks that groupCode lies in 1060..1070.
        /// </summary>
        public Value1060_1070Gr(int groupCode, short val)
            : base(groupCode, val, 1060, 1070) {
        }
    }
}// package drarebex.dxf.util;
