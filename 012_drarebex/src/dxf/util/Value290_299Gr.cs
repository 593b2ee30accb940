/*
******************************************************************
   Файл 'Value290_299Gr.cs'
   Класс 'Value290_299Gr'
******************************************************************
*/

namespace drarebex.dxf.util {

    using static SupportClass;

    /// <summary> Класс "Value290_299Gr"</summary>
    public class Value290_299Gr : ValueGr {

        /// <summary>Значения output Group Code</summary>
        private bool m_val;

        public Value290_299Gr(int groupCode, bool val)
            : base(groupCode) {
            // Throws if groupCode is outside 290..299.
            throwRuntimeException(groupCode, 290, 299);
            setValue(val);
        }

        /// <summary>
        /// Устанавливает значение</summary>
        public virtual void setValue(bool val) {
            m_val = val;
        }

        /// <summary>
        /// Получает значение</summary>
        public virtual bool getValue() {
            return m_val;
        }

        /// <summary>
        /// Пишет в поток значения</summary>
        public override void write(DataStream stream) {
            // Written as 1 or 0.
            ValueWriter.writeBooleanValue(stream, m_valueGr, m_val);
        }
    }
}// package drarebex.dxf.util
