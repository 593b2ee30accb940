/*
******************************************************************
   Файл 'ACDBPLACEHOLDER.cs'
   Класс 'ACDBPLACEHOLDER'
******************************************************************
*/

namespace drarebex.dxf.Objects {

    using util;

    /** Класс "ACDBPLACEHOLDER"
        Reserved for system use*/
    public class ACDBPLACEHOLDER : NamedObjectElem {

        /** Конструктор "ACDBPLACEHOLDER"
            @param name - Unique entry name
            @param parentHandle - Soft-pointer ID/handle to owner dictionary(usually handle to 'acad_group')*/
        public ACDBPLACEHOLDER(string name, string parentHandle)
            : base(0, name, null/*Содержимое подчинённых объектов пустое*/, "ACDBPLACEHOLDER", parentHandle) {
            // Sets the owner soft pointer (code 330) to the parent dictionary handle.
            m_ownerDicHandleSoft = new Value330_369Gr(330, parentHandle);
        }

    }
}// namespace drarebex.dxf.Objects;
