/*
******************************************************************
   Файл 'Value140_149Gr.cs'
   Класс 'Value140_149Gr'
******************************************************************
*/

namespace drarebex.dxf.util {

    /// <summary> Класс "Value140_149Gr"</summary>
    public class Value140_149Gr : ValueGrDoubleInterval {

        /// <summary>
        /// The base checks that groupCode lies in 140..149; any other code is rejected.
        /// </summary>
        public Value140_149Gr(int groupCode, double val)
            : base(groupCode, val, 140, 149) {
        }
    }
}// package drarebex.dxf.util
