/*
******************************************************************
   Файл 'Value400_409Gr.cs'
   Класс 'Value400_409Gr'
******************************************************************
*/

namespace drarebex.dxf.util {

    /// <summary> Класс "Value400_409Gr"</summary>
    public class Value400_409Gr : ValueGrInt16Interval {

        /// <summary>
        /// The base checks that groupCode lies in 400..409.
        /// </summary>
        public Value400_409Gr(int groupCode, short val)
            : base(groupCode, val, 400, 409) {
        }
    }
}// package drarebex.dxf.util
