/*
 * Holds a header variable with a single 16-bit integer value. The constructor picks the value
 * class whose group-code range contains grCode. getValue and setValue pass through to that value
 * object, and write emits the base header data followed by the value.
 */
using System;
using drarebex.dxf.util;

namespace drarebex.dxf.header
{
    public class Int16Elem : HEADER_ELEM
    {
        private ValueGrInt16Interval m_val;

        /// <param name="grCode">must be either in 60-79 range, or in 170-179 range, or in 270-279 range, or in 280-289 range,
        /// or in 370-379 range, or in 380-389 range, or in 400-409 range or equals 1060-1070.</param>
        /// <exception cref="System.SystemException">if grCode not match name.</exception>
        public Int16Elem(string name, int grCode, short value) : base(name)
        {
            // Each range check tries its own class. A SystemException from that constructor is
            // swallowed and control falls through to the next check, so later classes also get a
            // chance. Exceptions of other types are not caught and propagate.
            if (grCode >= 60 && grCode <= 79)
            {
                try
                {
                    m_val = new Value60_79Gr(grCode, value);
                    return;
                }
                catch (SystemException) { }
            }
            if (grCode >= 170 && grCode <= 179)
            {
                try
                {
                    m_val = new Value170_179Gr(grCode, value);
                    return;
                }
                catch (SystemException) { }
            }
            if (grCode >= 270 && grCode <= 279)
            {
                try
                {
                    m_val = new Value270_279Gr(grCode, value);
                    return;
                }
                catch (SystemException) { }
            }
            if (grCode >= 280 && grCode <= 289)
            {
                try
                {
                    m_val = new Value280_289Gr(grCode, value);
                    return;
                }
                catch (SystemException) { }
            }
            if (grCode >= 370 && grCode <= 379)
            {
                try
                {
                    m_val = new Value370_379Gr(grCode, value);
                    return;
                }
                catch (SystemException) { }
            }
            if (grCode >= 380 && grCode <= 389)
            {
                try
                {
                    m_val = new Value380_389Gr(grCode, value);
                    return;
                }
                catch (SystemException) { }
            }
            if (grCode >= 400 && grCode <= 409)
            {
                try
                {
                    m_val = new Value400_409Gr(grCode, value);
                    return;
                }
                catch (SystemException) { }
            }
            // Every code not returned above ends up here; for example, 90 skips every range check
            // and goes straight to the 1060–1070 class. If that constructor throws a
            // SystemException, it is replaced by one with the message "Bad group code".
            try
            {
                m_val = new Value1060_1070Gr(grCode, value);
            }
            catch (SystemException)
            {
                throw new SystemException("Bad group code");
            }
        }

        public virtual short getValue()
        {
            return m_val.getValue();
        }

        public virtual void setValue(short val)
        {
            m_val.setValue(val);
        }

        public override void write(SupportClass.DataStream stream)
        {
            // The base header data is written before the value, so the name precedes the
            // group-coded value.
            base.write(stream);
            m_val.write(stream);
        }
    }
}
