/*
******************************************************************
   Файл 'Value90_99Gr.cs'
   Класс 'Value90_99Gr'
******************************************************************
*/

namespace drarebex.dxf.util {

    /// <summary> Класс "Value90_99Gr"</summary>
    public class Value90_99Gr : ValueGrInt32Interval {

        public Value90_99Gr(int groupCode, int val)
            : base(groupCode, val, 90, 99) {
        }
    }
}// package drarebex.dxf.util;
