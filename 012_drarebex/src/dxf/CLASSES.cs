/*
******************************************************************
   Файл 'CLASSES.cs'
   Класс 'CLASSES'
   Класс "ObjectClasses".              Секция объектов.
******************************************************************
*/

using System.Collections;

namespace drarebex.dxf {
    using static SupportClass;
    using util;

    /** Класс "ObjectClasses". Секция объектов.*/
    public class CLASSES : SectionBase	{

        /// <summary>
        /// One CLASS record of the CLASSES section; each field carries a fixed group code from 1 to
        /// 281.
        /// </summary>
        private class ClassValue	{

            //......классы объектов в секции "CLASSES"
            //номера значений групп кодов определённых в
            //http://www.entity.ru/modules.php?op=modload&name=AMS&file=index&do=showarticle&cid=4&topicid=44&artid=389
            //============================ НАЧАЛО класса ============================  

            private static readonly Value0_9Gr HEADER = new Value0_9Gr(0, "CLASS");

            /// <summary>
            /// Group code 1; the record name is meant to be unique, but addClassValue does not
            /// check for duplicates.
            /// </summary>
            private Value0_9Gr m_recordName;// 1 Record name (required to be unique)
            private Value0_9Gr m_className;// 2 Class name. This has the form Base_Class
            private Value0_9Gr m_appName;// 3 Application name
            private Value90_99Gr m_proxyFlag;// 90 Proxy capabilities flag

            private Value280_289Gr m_wasProxyFlag;// 280 Was-a-proxy flag. Set to 1 if class was not loaded when
            //this DXF file was created, and 0 otherwise
            private Value280_289Gr m_is_anProxyFlag;// 281 Is-an-entity flag. Set to 1 if class was an entity
            //when this DXF file was created, and 0 otherwise

            public ClassValue(string recName, string className, string appName,
                int proxyFlag, short wasProxyFlag, short is_anProxyFlag) {

                m_recordName = new Value0_9Gr(1, recName);
                m_className = new Value0_9Gr(2, className);
                m_appName = new Value0_9Gr(3, appName);
                // Group codes 280 and 281 are written as shorts, so callers pass 0 or 1 for the
                // two flags.
                m_proxyFlag = new Value90_99Gr(90, proxyFlag);

                m_wasProxyFlag = new Value280_289Gr(280, wasProxyFlag);
                m_is_anProxyFlag = new Value280_289Gr(281, is_anProxyFlag);
            }

            public virtual void write(DataStream stream) {
                // The "0 CLASS" pair must come first: it opens each record, and the fields follow
                // in ascending group-code order.
                HEADER.write(stream);

                m_recordName.write(stream);
                m_className.write(stream);
                m_appName.write(stream);

                m_proxyFlag.write(stream);

                m_wasProxyFlag.write(stream);
                m_is_anProxyFlag.write(stream);
            }

            //============================ КОНЕЦ класса ============================  

        }// class ClassValue

        /// <summary>
        /// Entries are written in the order they were added; an empty list writes a section with no
        /// records.
        /// </summary>
        System.Collections.ArrayList m_classValues;// Collection of type ClassValue

        /** Конструктор. Список классов объектов.	*/
        public CLASSES()
            : base("CLASSES") {
            m_classValues = new System.Collections.ArrayList();
        }

        /** Создает значения определенные в классе ClassValue*/
        public virtual void addClassValue(string recName, string className, string appName
            , int proxyFlag, short wasProxyFlag, short is_anProxyFlag) {

            ClassValue val = new ClassValue(recName,
                className,
                appName,
                proxyFlag,
                wasProxyFlag,
                is_anProxyFlag);
            m_classValues.Add(val);
        }

        /** Запись тела секции тело секции */
        protected internal override void writeBody(DataStream stream) {
            System.Collections.IEnumerator iter = m_classValues.GetEnumerator();
            // Reset is called on a fresh enumerator, so it changes nothing.
            iter.Reset();
            while (iter.MoveNext()) {
                ((ClassValue)iter.Current).write(stream);
            }
        }
    }

}// package drarebex.dxf;
