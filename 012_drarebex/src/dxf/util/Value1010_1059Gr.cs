/*
******************************************************************
   Файл 'Value1010_1059Gr.cs'
   Класс 'Value1010_1059Gr'
******************************************************************
*/

namespace drarebex.dxf.util {

    /// <summary> Класс "Value1010_1059Gr"</summary>
    public class Value1010_1059Gr : ValueGrDoubleInterval {

        /// <summary>
        /// The base checks that groupCode lies in 1010..1059; any other code is rejected.
        /// </summary>
        public Value1010_1059Gr(int groupCode, double val)
            : base(groupCode, val, 1010, 1059) {
        }
    }
}// package drarebex.dxf.util;
