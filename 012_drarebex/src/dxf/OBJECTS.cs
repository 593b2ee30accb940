/*
******************************************************************
   Файл 'OBJECTS.cs'
   Класс 'OBJECTS'
   Класс "Objects".              Секция объектов.
******************************************************************
*/

namespace drarebex.dxf {

    using static SupportClass;
    using drarebex.dxf.Objects;

    /** Класс "Objects". Секция объектов.*/
    public class OBJECTS : SectionBase	{

        /// <summary>
        /// This is the root named-object dictionary; every standard dictionary below it is created
        /// in initialize.
        /// </summary>
        DICTIONARY m_root;

        /** Конструктор. Список объектов.
            Формирует корневой словарь*/
        public OBJECTS()
            : base("OBJECTS") {

            initialize();
        }

        /** Создает стандартные значения объектов, определенных в классах ClassValue и ObjDictionary.
            Ссылка: http://www.entity.ru/modules.php?op=modload&name=AMS&file=index&do=showarticle&cid=4&topicid=44&artid=380 MlineStyle
            Ссылка: http://www.entity.ru/modules.php?op=modload&name=AMS&file=index&do=showarticle&cid=4&topicid=44&artid=370 Named Objects Dictionary
            Создание стандартного MLINESTYLE*/
        private void initialize() {

            //----------- Корневой словарь ------------
            m_root = new DICTIONARY("0"/* parentHandle пока не генерируется*/,
                                "" /* Порядок добавления(ordering) словарей*/);

            // Each child takes the root's handle as its owner, so the root must be created before
            // its children.
            m_root.add(new DICTIONARY(m_root.getHandle(), "ACAD_GROUP"));
            m_root.add(new DICTIONARY(m_root.getHandle(), "ACAD_LAYOUT"));
            m_root.add(new DICTIONARY(m_root.getHandle(), "ACAD_MLINESTYLE"));
            m_root.add(new DICTIONARY(m_root.getHandle(), "ACAD_PLOTSETTINGS"));
            m_root.add(new ACDBDICTIONARYWDFLT(m_root.getHandle(), "ACAD_PLOTSTYLENAME"));
            m_root.add(new DICTIONARY(m_root.getHandle(), "AcDbVariableDictionary"));

            //заполняем ACAD_MLINESTYLE
            DICTIONARY dic = (DICTIONARY)m_root.find("ACAD_MLINESTYLE");
            // getStandardMLINESTYLE later looks for the "STANDARD" entry that this call adds.
            dic.add(MLINESTYLE.createStandardStyle(dic.getHandle()));

            //заполняем ACAD_PLOTSTYLENAME
            ACDBDICTIONARYWDFLT acad_placeholder = (ACDBDICTIONARYWDFLT)m_root.find("ACAD_PLOTSTYLENAME");
            // The "Normal" placeholder has to be present before writing, or
            // ACDBDICTIONARYWDFLT.writeDictionary throws.
            acad_placeholder.add(new ACDBPLACEHOLDER("Normal", acad_placeholder.getHandle()));
            // The placeholder's handle is published globally so that other code can refer to the
            // plot style.
            drarebex.dxf.commondata.CommonProp.PlotStyleID = acad_placeholder.find("Normal").getHandle();

            //заполняем AcDbVariableDictionary
            dic = (DICTIONARY)m_root.find("AcDbVariableDictionary");
            dic.add(new DICTIONARYVAR("SORTENTS", "96", dic.getHandle()));
        }

        /** Возвращает стандартный стиль мультилиний */
        public virtual MLINESTYLE getStandardMLINESTYLE() {
            return (MLINESTYLE)(((DICTIONARY)m_root.find("ACAD_MLINESTYLE")).find("STANDARD"));
        }

        public virtual DICTIONARY getLayoutDictionary() {
            return (DICTIONARY)m_root.find("ACAD_LAYOUT");
        }

        /** Запись тела секции тело секции */
        protected internal override void writeBody(DataStream stream) {
            // Write order: the root first, then every child dictionary, then all child items in a
            // second pass; entries come out in insertion order.
            m_root.writeDictionary(stream);

            // The cast assumes every root entry is a DICTIONARY or a subclass of it.
            System.Collections.IEnumerator iter = m_root.getEnumerator();
            while (iter.MoveNext()) {
                ((DICTIONARY)iter.Current).writeDictionary(stream);
            }

            // Reset rewinds the same enumerator so that the second pass visits the children again.
            iter.Reset();

            while (iter.MoveNext()) {
                ((DICTIONARY)iter.Current).writeDictionaryItems(stream);
            }

        }
    }
}// package drarebex.dxf;
