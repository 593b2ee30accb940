/*
******************************************************************
   Файл 'StringHexElem.cs'
   Класс 'StringHexElem'
******************************************************************
*/

namespace drarebex.dxf.header {

    using drarebex.dxf.util;
    using static SupportClass;

    /// <summary> Класс "StringHexElem"
    /// Element for writing 310-379 & 390-399 Group codes</summary>
    public class StringHexElem : HEADER_ELEM {

        /// <summary>Значения output Group Code</summary>
        ValueGrStringHexInterval m_val;

        /// <summary> Конструктор "StringHexElem".
        /// </summary>
        /// <param name="name">Имя в файле 'HEADER'.
        /// </param>
        /// <param name="val">Значение.
        /// </param>
        public StringHexElem(System.String name, int grCode, System.String val)
            : base(name) {

            // проверяем все интервалы и ищем подходящий
            try { m_val = new Value105Gr(grCode, val); }
            catch (System.Exception) {
                // The ranges are tried in turn, and the first constructor that accepts grCode
                // wins; if none does, the caller gets "Bad group code value".
                try { m_val = new Value310_319Gr(grCode, val); }
                catch (System.Exception) {
                    try { m_val = new Value320_329Gr(grCode, val); }
                    catch (System.Exception) {
                        try { m_val = new Value330_369Gr(grCode, val); }
                        catch (System.Exception) {
                            try { m_val = new Value390_399Gr(grCode, val); }
                            catch (System.Exception) { throw new System.SystemException("Bad group code value"); }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Получает значение строкового шестнадцатеричного числа</summary>
        public virtual string getValue() {
            return m_val.getValue();
        }


        /// <summary>
        /// Устанавливает значение строкового шестнадцатеричного числа</summary>
        public virtual void setValue(string val) {
            m_val.setValue(val);
        }

        /// <summary>
        /// Пишет в поток значения HEADERа.</summary>
        public override void write(DataStream stream) {
            base.write(stream);// запись Header Name
            // The header name must be written before the value pair.
            m_val.write(stream);
        }
    }

}// package drarebex.dxf.header;
