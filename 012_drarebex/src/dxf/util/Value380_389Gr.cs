/*
******************************************************************
   Файл 'Value380_389Gr.cs'
   Класс 'Value380_389Gr'
******************************************************************
*/

namespace drarebex.dxf.util {

    /// <summary> Класс "Value380_389Gr"</summary>
    public class Value380_389Gr : ValueGrInt16Interval {

        public Value380_389Gr(int groupCode, short val)
            : base(groupCode, val, 380, 389) {
        }
    }
}// package drarebex.dxf.util
