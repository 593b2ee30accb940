/*
 * Implementers return an XML tag, and writeBody and writeElement each take an indent string and a
 * SupportClass.DataStream.
 */
namespace drarebex.xml
{

    using System;
    using drarebex.util;

    public interface IWriteElementXML
    {

        String getTag();

        void writeBody(String indent, SupportClass.DataStream stream);

        void writeElement(String indent, SupportClass.DataStream stream);
    }
}
