/*
 * Holds a header variable with one string value. The constructor tries five value classes in a
 * fixed order and keeps the first one whose constructor does not throw a SystemException. getValue
 * and setValue delegate to that object, and write emits the base header data followed by the
 * value.
 */
using System;
using drarebex.dxf.util;

namespace drarebex.dxf.header
{
    /// <summary>Header variable contains one string value.</summary>
    public class String2049Elem : HEADER_ELEM
    {
        private ValueGrStringInterval m_val;

        /// <param name="grCode">must be in 0-9 or 300-309 or 410-419 or 999 or 1000-1009 range</param>
        /// <exception cref="System.SystemException">if grCode not match name</exception>
        public String2049Elem(string name, int grCode, string val) : base(name)
        {
            // The classes are tried in this order: 0–9, then 300–309, 410–419, 999 and 1000–1009.
            // No range is checked here, so the choice rests entirely on which constructor accepts
            // grCode.
            try
            {
                m_val = new Value0_9Gr(grCode, val);
            }
            catch (SystemException)
            {
                try
                {
                    m_val = new Value300_309Gr(grCode, val);
                }
                catch (SystemException)
                {
                    try
                    {
                        m_val = new Value410_419Gr(grCode, val);
                    }
                    catch (SystemException)
                    {
                        try
                        {
                            m_val = new Value999Gr(grCode, val);
                        }
                        catch (SystemException)
                        {
                            try
                            {
                                m_val = new Value1000_1009Gr(grCode, val);
                            }
                            catch (SystemException)
                            {
                                // This is reached only after all five constructors have thrown a
                                // SystemException; the last exception is replaced by one with the
                                // message "Bad group code value".
                                throw new SystemException("Bad group code value");
                            }
                        }
                    }
                }
            }
        }

        public virtual string getValue()
        {
            return m_val.getValue();
        }

        public virtual void setValue(string val)
        {
            m_val.setValue(val);
        }

        public override void write(SupportClass.DataStream stream)
        {
            base.write(stream);
            m_val.write(stream);
        }
    }
}
