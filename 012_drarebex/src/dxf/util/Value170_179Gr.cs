/*
******************************************************************
   Файл 'Value170_179Gr.cs'
   Класс 'Value170_179Gr'
******************************************************************
*/

namespace drarebex.dxf.util {

    /// <summary> Класс "Value170_179Gr"</summary>
    public class Value170_179Gr : ValueGrInt16Interval {

        public Value170_179Gr(int groupCode, short val)
            : base(groupCode, val, 170, 179) {
        }
    }
}// package drarebex.dxf.util;
