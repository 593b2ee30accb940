/*
******************************************************************
   Файл 'Value60_79Gr.cs'
   Класс 'Value60_79Gr'
******************************************************************
*/

namespace drarebex.dxf.util {

    /// <summary> Класс "Value60_79Gr"</summary>
    public class Value60_79Gr : ValueGrInt16Interval {

        public Value60_79Gr(int groupCode, short val)
            : base(groupCode, val, 60, 79) {
        }
    }
}// package drarebex.dxf.util;
