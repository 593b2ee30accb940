/*
******************************************************************
   Файл 'ACDBDICTIONARYWDFLT.cs'
   Класс 'ACDBDICTIONARYWDFLT'
******************************************************************
*/

namespace drarebex.dxf.Objects {

    using static SupportClass;
    using util;

    /** Класс "ACDBDICTIONARYWDFLT"
        Reserved for system use*/
    public class ACDBDICTIONARYWDFLT : DICTIONARY {

        // Subclass marker (AcDbDictionaryWithDefault)
        private static readonly Value100Gr SUBCLASSMARKER = new Value100Gr(100, "AcDbDictionaryWithDefault");

        /** Конструктор "ACDBDICTIONARYWDFLT"
            @param parentHandle - Soft-pointer ID/handle to owner dictionary(usually handle to root dictionary('acad_group')).
            @param rootDicName - Имя корневого словаря*/
        public ACDBDICTIONARYWDFLT(string parentHandle, string rootDicName)
            : base(parentHandle, rootDicName, "ACDBDICTIONARYWDFLT") {
        }

        /** Запись словаря в файл.*/
        public override void writeDictionary(DataStream stream) {
            // The dictionary body is written first, then the subclass marker and the default
            // pointer that this class adds.
            base.writeDictionary(stream);

            SUBCLASSMARKER.write(stream);
            // A "Normal" entry must exist and be an ACDBPLACEHOLDER, because its handle becomes
            // the default (code 340); otherwise writing throws.
            NamedObjectElem def = find("Normal");
            if (def == null || !(def is ACDBPLACEHOLDER))
                throw new System.ApplicationException(
                "ACDBDICTIONARYWDFLT must contain ACDBPLACEHOLDER object with \"Normal\" name");
            Value330_369Gr defholder = new Value330_369Gr(340, def.getHandle());
            defholder.write(stream);
        }
    }
}// namespace drarebex.dxf.Objects;
