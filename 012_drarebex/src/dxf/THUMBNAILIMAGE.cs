/*
******************************************************************
   Файл 'THUMBNAILIMAGE.cs'
   Класс 'THUMBNAILIMAGE'
   Класс "ThumbnailImage".            Секция изображения в формате BITMAP0WindowsV3.
******************************************************************
*/

namespace drarebex.dxf {

    using static SupportClass;
    using util;

    /** Класс THUMBNAILIMAGE. Секция изображения в формате BITMAP0WindowsV3*/
    public class THUMBNAILIMAGE : SectionBase	{

        /** Конструктор. Секция изображения в формате BITMAP0WindowsV3.*/
        public THUMBNAILIMAGE()
            : base("THUMBNAILIMAGE") {
        }

        /** Запись тела секции тело секции */
        protected internal override void writeBody(DataStream stream) {
        }
    }
}
