/*
******************************************************************
   Файл 'Value310_319Gr.cs'
   Класс 'Value310_319Gr'
******************************************************************
*/

namespace drarebex.dxf.util {

    /// <summary> Класс "Value310_319Gr"</summary>
    public class Value310_319Gr : ValueGrStringHexInterval {

        /// <summary>
        /// The base checks that groupCode lies in 310..319.
        /// </summary>
        public Value310_319Gr(int groupCode, string val)
            : base(groupCode, val, 310, 319) {
        }
    }
}// package drarebex.dxf.util
