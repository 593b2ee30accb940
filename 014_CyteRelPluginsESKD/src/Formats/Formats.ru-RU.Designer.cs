namespace CyteRel.Plugins.ESKD.Formats {
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и пр.
    /// </summary>
    // Этот класс создан автоматически классом StronglyTypedResourceBuilder
    // с помощью такого средства, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл .ResX и снова запустите ResGen
    // с параметром /str или перестройте свой проект VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class FormatStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal FormatStrings() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CyteRel.Plugins.ESKD.Formats.FormatStrings", typeof(FormatStrings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Перезаписывает свойство CurrentUICulture текущего потока для всех
        ///   обращений к ресурсу с помощью этого класса ресурса со строгой типизацией.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Выберите, пожалуйста, другой угол прямоугольника:.
        /// </summary>
        internal static string ID_ANOTHER_RECT_CORNER {
            get {
                return ResourceManager.GetString("ID_ANOTHER_RECT_CORNER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Выберите, пожалуйста, базовую точку:.
        /// </summary>
        internal static string ID_BASE_POINT {
            get {
                return ResourceManager.GetString("ID_BASE_POINT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Букв..
        /// </summary>
        internal static string ID_CHAR {
            get {
                return ResourceManager.GetString("ID_CHAR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Проверил.
        /// </summary>
        internal static string ID_CHECK {
            get {
                return ResourceManager.GetString("ID_CHECK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Утверд..
        /// </summary>
        internal static string ID_CONFIRME {
            get {
                return ResourceManager.GetString("ID_CONFIRME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Дата.
        /// </summary>
        internal static string ID_DATE {
            get {
                return ResourceManager.GetString("ID_DATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Обозначение.
        /// </summary>
        internal static string ID_DESIGNATION {
            get {
                return ResourceManager.GetString("ID_DESIGNATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Разработал.
        /// </summary>
        internal static string ID_DEVELOP {
            get {
                return ResourceManager.GetString("ID_DEVELOP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Формат.
        /// </summary>
        internal static string ID_DOC_NUM {
            get {
                return ResourceManager.GetString("ID_DOC_NUM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Укажите, пожалуйста, отметку Z:.
        /// </summary>
        internal static string ID_ENTER_HIGH_Z {
            get {
                return ResourceManager.GetString("ID_ENTER_HIGH_Z", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ошибка заголовка. Отсутствует библиотека с соответствующей версией функциональности..
        /// </summary>
        internal static string ID_ERROR_CAP {
            get {
                return ResourceManager.GetString("ID_ERROR_CAP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Выберите, пожалуйста, один угол прямоугольника:.
        /// </summary>
        internal static string ID_FIRST_RECT_CORNER {
            get {
                return ResourceManager.GetString("ID_FIRST_RECT_CORNER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Первое использование.
        /// </summary>
        internal static string ID_FIRST_USE {
            get {
                return ResourceManager.GetString("ID_FIRST_USE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Формат.
        /// </summary>
        internal static string ID_FORMAT {
            get {
                return ResourceManager.GetString("ID_FORMAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Формат А.
        /// </summary>
        internal static string ID_FORMAT_A {
            get {
                return ResourceManager.GetString("ID_FORMAT_A", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Подп. и дата.
        /// </summary>
        internal static string ID_INQUIRY_NUM {
            get {
                return ResourceManager.GetString("ID_INQUIRY_NUM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Вставка обозначений ...
        /// </summary>
        internal static string ID_INSERT {
            get {
                return ResourceManager.GetString("ID_INSERT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Взам.инв. №.
        /// </summary>
        internal static string ID_INSTEAD_OF_NUM {
            get {
                return ResourceManager.GetString("ID_INSTEAD_OF_NUM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Масса.
        /// </summary>
        internal static string ID_MASS {
            get {
                return ResourceManager.GetString("ID_MASS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (мм).
        /// </summary>
        internal static string ID_MM {
            get {
                return ResourceManager.GetString("ID_MM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Друз.
        /// </summary>
        internal static string ID_MODIFY {
            get {
                return ResourceManager.GetString("ID_MODIFY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Наименование.
        /// </summary>
        internal static string ID_NAME {
            get {
                return ResourceManager.GetString("ID_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Наименование или тема чертежа.
        /// </summary>
        internal static string ID_NAME_DRAW_1 {
            get {
                return ResourceManager.GetString("ID_NAME_DRAW_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Наименование или тема чертежа. (Доп. строка).
        /// </summary>
        internal static string ID_NAME_DRAW_2N {
            get {
                return ResourceManager.GetString("ID_NAME_DRAW_2N", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Наименование.
        /// </summary>
        internal static string ID_NAME_SPEC_1 {
            get {
                return ResourceManager.GetString("ID_NAME_SPEC_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Наименование. (Доп. строка).
        /// </summary>
        internal static string ID_NAME_SPEC_2N {
            get {
                return ResourceManager.GetString("ID_NAME_SPEC_2N", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Наименование.
        /// </summary>
        internal static string ID_NAME_TEXT_1 {
            get {
                return ResourceManager.GetString("ID_NAME_TEXT_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Наименование. (Доп. строка).
        /// </summary>
        internal static string ID_NAME_TEXT_2N {
            get {
                return ResourceManager.GetString("ID_NAME_TEXT_2N", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Н.контр..
        /// </summary>
        internal static string ID_NCTRL {
            get {
                return ResourceManager.GetString("ID_NCTRL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Если Вы удалите эту таблицу,.
        /// </summary>
        internal static string ID_NOTICE_P1 {
            get {
                return ResourceManager.GetString("ID_NOTICE_P1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to так же будет удален результат связывания. Продолжить удаление?.
        /// </summary>
        internal static string ID_NOTICE_P2 {
            get {
                return ResourceManager.GetString("ID_NOTICE_P2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Инв.N дубл..
        /// </summary>
        internal static string ID_NUM_DUPL {
            get {
                return ResourceManager.GetString("ID_NUM_DUPL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Инв.N подп..
        /// </summary>
        internal static string ID_NUM_SIGN {
            get {
                return ResourceManager.GetString("ID_NUM_SIGN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Поз..
        /// </summary>
        internal static string ID_POS {
            get {
                return ResourceManager.GetString("ID_POS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Кол..
        /// </summary>
        internal static string ID_QTY {
            get {
                return ResourceManager.GetString("ID_QTY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Расчет данных ....
        /// </summary>
        internal static string ID_READ_DATA {
            get {
                return ResourceManager.GetString("ID_READ_DATA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Готово.
        /// </summary>
        internal static string ID_READY {
            get {
                return ResourceManager.GetString("ID_READY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Литер.
        /// </summary>
        internal static string ID_SCALE {
            get {
                return ResourceManager.GetString("ID_SCALE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Лист.
        /// </summary>
        internal static string ID_SHEET {
            get {
                return ResourceManager.GetString("ID_SHEET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Листов.
        /// </summary>
        internal static string ID_SHEETS {
            get {
                return ResourceManager.GetString("ID_SHEETS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Подп..
        /// </summary>
        internal static string ID_SIGN_DATE {
            get {
                return ResourceManager.GetString("ID_SIGN_DATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Подпись.
        /// </summary>
        internal static string ID_SIGNATURE {
            get {
                return ResourceManager.GetString("ID_SIGNATURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 1-я страница.
        /// </summary>
        internal static string ID_SPEC_1 {
            get {
                return ResourceManager.GetString("ID_SPEC_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 2-я и послед. страницы.
        /// </summary>
        internal static string ID_SPEC_2N {
            get {
                return ResourceManager.GetString("ID_SPEC_2N", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Т.контр..
        /// </summary>
        internal static string ID_TCTRL {
            get {
                return ResourceManager.GetString("ID_TCTRL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Зона.
        /// </summary>
        internal static string ID_ZONE {
            get {
                return ResourceManager.GetString("ID_ZONE", resourceCulture);
            }
        }
    }
}
