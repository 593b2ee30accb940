/*
******************************************************************
   Файл 'ValueWriter.cs'
   Класс 'ValueWriter'
******************************************************************
*/

namespace drarebex.dxf.util {

    using static SupportClass;

    /** Класс "ValueWriter"
        Предоставляет статические методы записи простых(value) объектов реализующих интерфейс DXFValue.
        Формат: GR CODE

              VALUE

        Все записываемые данные не дополняются до определённой длины(фиксированной)*/
    public class ValueWriter {

        /// <summary>
        /// Prefix of Group Code
        /// </summary>
        private const string GRCODE_PREFIX = " ";
        /// <summary>
        /// End of line
        /// </summary>
        private const string LINE_END = "\r\n";

        /** Записывает в поток Gr code и Value - Gr code(логическое).*/
        public static void writeBooleanValue(DataStream stream, int grCode, bool val) {
            // Every pair has two lines: the group code with a leading space, then the value, each
            // ending in CRLF.
            stream.writeStringCharsAnsi(GRCODE_PREFIX + grCode + LINE_END);
            // Booleans are written as 1 or 0.
            stream.writeStringCharsAnsi((val ? 1 : 0) + LINE_END);
        }

        /** Записывает в поток Gr code и Value - Gr codeа.*/
        public static void writeShortValue(DataStream stream, int grCode, short val) {
            stream.writeStringCharsAnsi(GRCODE_PREFIX + grCode + LINE_END);
            stream.writeStringCharsAnsi(val + LINE_END);
        }

        /** Записывает в поток Gr code и Value - Gr code(целочислное)*/
        public static void writeIntValue(DataStream stream, int grCode, int val) {
            stream.writeStringCharsAnsi(GRCODE_PREFIX + grCode + LINE_END);
            stream.writeStringCharsAnsi(val + LINE_END);
        }

        /** Записывает в поток Gr code и Value - Gr code(вещественное)*/
        public static void writeDoubleValue(DataStream stream, int grCode, double val) {
            stream.writeStringCharsAnsi(GRCODE_PREFIX + grCode + LINE_END);
            // The invariant culture always gives '.' as the decimal separator whatever the machine
            // locale; for example 10 becomes "10.0".
            string s = val.ToString("G", System.Globalization.CultureInfo.InvariantCulture);
            // "G" formatting can also give "1E+20", which has no '.', so exponent forms are
            // written as they are.
            if (!s.Contains(".") && !s.Contains("E")) s += ".0";
            stream.writeStringCharsAnsi(s + LINE_END);
        }

        /** Записывает в поток Gr code и Value - Gr code(строковое).*/
        // gr code не должен быть длинее 255
        public static void writeString255Value(DataStream stream, int grCode, string val) {
            // Longer values are silently cut to 255 characters; a null value throws here.
            if (val.Length > 255) val = val.Substring(0, 255);
            stream.writeStringCharsAnsi(GRCODE_PREFIX + grCode + LINE_END);
            stream.writeStringCharsAnsi(val + LINE_END);
        }

        /** Записывает в поток Gr code и Value - Gr code(строковое).*/
        // gr code не должен быть длинее 2049
        public static void writeString2049Value(DataStream stream, int grCode, string val) {
            // Longer values are silently cut to 2049 characters.
            if (val.Length > 2049) val = val.Substring(0, 2049);
            stream.writeStringCharsAnsi(GRCODE_PREFIX + grCode + LINE_END);
            stream.writeStringCharsAnsi(val + LINE_END);
        }
    }
}// package drarebex.dxf.util;
