namespace CyteRel.Plugins.ESKD.Properties {
    /// <summary>
    ///   Класс ссылки на ресурсы для поиска локализованных строк и т.д.
    /// </summary>
    // Этот класс сгенерирован автоматически классом StronglyTypedResourceBuilder
    // с помощью такого средства, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл .ResX и снова запустите ResGen
    // с параметром /str или перестройте свой проект VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Strings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Strings() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CyteRel.Plugins.ESKD.Properties.Strings", typeof(Strings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Перезаписывает свойство CurrentUICulture текущего потока для всех
        ///   обращений к ресурсам с помощью этого класса ресурсов со строгой типизацией.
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
        ///   Ищет локализованную строку, похожую на Отверстия под центровку.
        /// </summary>
        internal static string CentreHoles {
            get {
                return ResourceManager.GetString("CentreHoles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Размерная надпись.
        /// </summary>
        internal static string Dimension {
            get {
                return ResourceManager.GetString("Dimension", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Уровни размеров.
        /// </summary>
        internal static string DimensionLevels {
            get {
                return ResourceManager.GetString("DimensionLevels", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Технологическая документация.
        /// </summary>
        internal static string Documents {
            get {
                return ResourceManager.GetString("Documents", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Карты эскизов.
        /// </summary>
        internal static string DraftingFormats {
            get {
                return ResourceManager.GetString("DraftingFormats", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Значения в полях &quot;Имя блока до сбоки указаную в конфигурации&quot; не может быть пустыми. Проверка не прошла.
        /// </summary>
        internal static string EmptyFieldError {
            get {
                return ResourceManager.GetString("EmptyFieldError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Вставьте метку в формате кода ЕСКД
        ///Для вставки спецификации выделите метку детали..
        /// </summary>
        internal static string ERR_CLIPBORD_HEADER {
            get {
                return ResourceManager.GetString("ERR_CLIPBORD_HEADER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ошибка создания документа формата A&apos;{0}&apos;.
        /// </summary>
        internal static string ERR_FORMAT_CANT_CREATE {
            get {
                return ResourceManager.GetString("ERR_FORMAT_CANT_CREATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ЕСКД-10000.3.
        /// </summary>
        internal static string ESKD {
            get {
                return ResourceManager.GetString("ESKD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Крепежные изделия.
        /// </summary>
        internal static string Fasteners {
            get {
                return ResourceManager.GetString("Fasteners", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Гомотипные отверстия.
        /// </summary>
        internal static string HomotypicHoles {
            get {
                return ResourceManager.GetString("HomotypicHoles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Базовая точка.
        /// </summary>
        internal static string ID_BASE_POINT {
            get {
                return ResourceManager.GetString("ID_BASE_POINT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Болт.
        /// </summary>
        internal static string ID_BOLT_NAME {
            get {
                return ResourceManager.GetString("ID_BOLT_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Болт без головки.
        /// </summary>
        internal static string ID_BOLT2_NAME {
            get {
                return ResourceManager.GetString("ID_BOLT2_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на На полку компоновки болта вставлен объект оформления ЕСКД.
        /// </summary>
        internal static string ID_BOLT3_NAME {
            get {
                return ResourceManager.GetString("ID_BOLT3_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Шпилька..
        /// </summary>
        internal static string ID_BOLT4_NAME {
            get {
                return ResourceManager.GetString("ID_BOLT4_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Фундаментный болт.
        /// </summary>
        internal static string ID_BOLT5_NAME {
            get {
                return ResourceManager.GetString("ID_BOLT5_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на p.
        /// </summary>
        internal static string ID_EN_HIGH {
            get {
                return ResourceManager.GetString("ID_EN_HIGH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на z (p).
        /// </summary>
        internal static string ID_EN_HIGH_Z {
            get {
                return ResourceManager.GetString("ID_EN_HIGH_Z", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Введите Еr.
        /// </summary>
        internal static string ID_ENTER_ER {
            get {
                return ResourceManager.GetString("ID_ENTER_ER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Максимальное значение равно 99.
        /// </summary>
        internal static string ID_ENTER_MAX {
            get {
                return ResourceManager.GetString("ID_ENTER_MAX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Выберите значение.
        /// </summary>
        internal static string ID_ENTER_VAL {
            get {
                return ResourceManager.GetString("ID_ENTER_VAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ЕСКД-10000.3.
        /// </summary>
        internal static string ID_ESKD {
            get {
                return ResourceManager.GetString("ID_ESKD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Выход.
        /// </summary>
        internal static string ID_Exit {
            get {
                return ResourceManager.GetString("ID_Exit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Первая точка.
        /// </summary>
        internal static string ID_FIRST_POINT {
            get {
                return ResourceManager.GetString("ID_FIRST_POINT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Линия.
        /// </summary>
        internal static string ID_GOST_FL {
            get {
                return ResourceManager.GetString("ID_GOST_FL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Уголок.
        /// </summary>
        internal static string ID_GOST_FL_BRACKET {
            get {
                return ResourceManager.GetString("ID_GOST_FL_BRACKET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Болт 1.
        /// </summary>
        internal static string ID_GOST10299_NAME {
            get {
                return ResourceManager.GetString("ID_GOST10299_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Болт 2.
        /// </summary>
        internal static string ID_GOST10300_NAME {
            get {
                return ResourceManager.GetString("ID_GOST10300_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Гайка 1.
        /// </summary>
        internal static string ID_GOST10301_NAME {
            get {
                return ResourceManager.GetString("ID_GOST10301_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Гайка 2.
        /// </summary>
        internal static string ID_GOST10302_NAME {
            get {
                return ResourceManager.GetString("ID_GOST10302_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Гайка 3.
        /// </summary>
        internal static string ID_GOST10303_NAME {
            get {
                return ResourceManager.GetString("ID_GOST10303_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Гайка 6а.
        /// </summary>
        internal static string ID_GOST10336_NAME {
            get {
                return ResourceManager.GetString("ID_GOST10336_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Гайка 6b.
        /// </summary>
        internal static string ID_GOST10337_NAME {
            get {
                return ResourceManager.GetString("ID_GOST10337_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Гайка 6c.
        /// </summary>
        internal static string ID_GOST10338_NAME {
            get {
                return ResourceManager.GetString("ID_GOST10338_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Гайка 6h.
        /// </summary>
        internal static string ID_GOST10339_NAME {
            get {
                return ResourceManager.GetString("ID_GOST10339_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Гайка 8.
        /// </summary>
        internal static string ID_GOST10340_NAME {
            get {
                return ResourceManager.GetString("ID_GOST10340_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Гайка 11.
        /// </summary>
        internal static string ID_GOST10341_NAME {
            get {
                return ResourceManager.GetString("ID_GOST10341_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Гайка 14.
        /// </summary>
        internal static string ID_GOST10342_NAME {
            get {
                return ResourceManager.GetString("ID_GOST10342_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Гайка 15.
        /// </summary>
        internal static string ID_GOST10343_NAME {
            get {
                return ResourceManager.GetString("ID_GOST10343_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Гайка 16.
        /// </summary>
        internal static string ID_GOST10344_NAME {
            get {
                return ResourceManager.GetString("ID_GOST10344_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Винт 1.
        /// </summary>
        internal static string ID_GOST10619_NAME {
            get {
                return ResourceManager.GetString("ID_GOST10619_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Винт 2.
        /// </summary>
        internal static string ID_GOST10620_NAME {
            get {
                return ResourceManager.GetString("ID_GOST10620_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Винт 3.
        /// </summary>
        internal static string ID_GOST10621_NAME {
            get {
                return ResourceManager.GetString("ID_GOST10621_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Винт установочный.
        /// </summary>
        internal static string ID_GOST10657_NAME {
            get {
                return ResourceManager.GetString("ID_GOST10657_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Винт 3.
        /// </summary>
        internal static string ID_GOST11074_NAME {
            get {
                return ResourceManager.GetString("ID_GOST11074_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Винт 4.
        /// </summary>
        internal static string ID_GOST11075_NAME {
            get {
                return ResourceManager.GetString("ID_GOST11075_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Болт с ушком A.
        /// </summary>
        internal static string ID_GOST1144_NAME {
            get {
                return ResourceManager.GetString("ID_GOST1144_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Болт с ушком B.
        /// </summary>
        internal static string ID_GOST1145_NAME {
            get {
                return ResourceManager.GetString("ID_GOST1145_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Болт с ушком C.
        /// </summary>
        internal static string ID_GOST1146_NAME {
            get {
                return ResourceManager.GetString("ID_GOST1146_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Шпилька 4.
        /// </summary>
        internal static string ID_GOST11644_NAME {
            get {
                return ResourceManager.GetString("ID_GOST11644_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Шпилька 1.
        /// </summary>
        internal static string ID_GOST11650_NAME {
            get {
                return ResourceManager.GetString("ID_GOST11650_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Болт фундаментный.
        /// </summary>
        internal static string ID_GOST11651_NAME {
            get {
                return ResourceManager.GetString("ID_GOST11651_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Гайка высокая.
        /// </summary>
        internal static string ID_GOST11652_NAME {
            get {
                return ResourceManager.GetString("ID_GOST11652_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Болт с полупотайной головкой.
        /// </summary>
        internal static string ID_GOST11738_NAME {
            get {
                return ResourceManager.GetString("ID_GOST11738_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Винт М6-7H.
        /// </summary>
        internal static string ID_GOST11860_NAME {
            get {
                return ResourceManager.GetString("ID_GOST11860_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Винт установочный 1.
        /// </summary>
        internal static string ID_GOST11871_NAME {
            get {
                return ResourceManager.GetString("ID_GOST11871_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Винт с редкой резьбой.
        /// </summary>
        internal static string ID_GOST1476_NAME {
            get {
                return ResourceManager.GetString("ID_GOST1476_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Винт с потайной головкой.
        /// </summary>
        internal static string ID_GOST1477_NAME {
            get {
                return ResourceManager.GetString("ID_GOST1477_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Винт с полупотайной головкой.
        /// </summary>
        internal static string ID_GOST1478_NAME {
            get {
                return ResourceManager.GetString("ID_GOST1478_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Шпилька с дополнительным исполнением.
        /// </summary>
        internal static string ID_GOST1479_NAME {
            get {
                return ResourceManager.GetString("ID_GOST1479_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Винт 1.
        /// </summary>
        internal static string ID_GOST14797_NAME {
            get {
                return ResourceManager.GetString("ID_GOST14797_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Винт 2.
        /// </summary>
        internal static string ID_GOST14798_NAME {
            get {
                return ResourceManager.GetString("ID_GOST14798_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Шпилька 1.
        /// </summary>
        internal static string ID_GOST14799_NAME {
            get {
                return ResourceManager.GetString("ID_GOST14799_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Шпилька 2.
        /// </summary>
        internal static string ID_GOST14800_NAME {
            get {
                return ResourceManager.GetString("ID_GOST14800_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Шпилька 3.
        /// </summary>
        internal static string ID_GOST14801_NAME {
            get {
                return ResourceManager.GetString("ID_GOST14801_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Винт с полупотайной головкой.
        /// </summary>
        internal static string ID_GOST1481_NAME {
            get {
                return ResourceManager.GetString("ID_GOST1481_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Винт с квадратной головкой.
        /// </summary>
        internal static string ID_GOST1482_NAME {
            get {
                return ResourceManager.GetString("ID_GOST1482_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Штифт с гладким концом.
        /// </summary>
        internal static string ID_GOST1483_NAME {
            get {
                return ResourceManager.GetString("ID_GOST1483_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Штифт с насечкой и центральным отверстием A.
        /// </summary>
        internal static string ID_GOST1485_NAME {
            get {
                return ResourceManager.GetString("ID_GOST1485_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Штифт с насечкой и центральным отверстием B.
        /// </summary>
        internal static string ID_GOST1486_NAME {
            get {
                return ResourceManager.GetString("ID_GOST1486_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Воротки и ручки полированные.
        /// </summary>
        internal static string ID_GOST1488_NAME {
            get {
                return ResourceManager.GetString("ID_GOST1488_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Шпилька.
        /// </summary>
        internal static string ID_GOST1491_NAME {
            get {
                return ResourceManager.GetString("ID_GOST1491_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Шпилька с ушком.
        /// </summary>
        internal static string ID_GOST15521_NAME {
            get {
                return ResourceManager.GetString("ID_GOST15521_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Винт с ушком.
        /// </summary>
        internal static string ID_GOST15522_NAME {
            get {
                return ResourceManager.GetString("ID_GOST15522_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Шпилька с ушком.
        /// </summary>
        internal static string ID_GOST15523_NAME {
            get {
                return ResourceManager.GetString("ID_GOST15523_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Винт с чертой.
        /// </summary>
        internal static string ID_GOST15524_NAME {
            get {
                return ResourceManager.GetString("ID_GOST15524_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Шпилька с чертой.
        /// </summary>
        internal static string ID_GOST15525_NAME {
            get {
                return ResourceManager.GetString("ID_GOST15525_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Шпилька с чертой.
        /// </summary>
        internal static string ID_GOST15526_NAME {
            get {
                return ResourceManager.GetString("ID_GOST15526_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Винт с чертой.
        /// </summary>
        internal static string ID_GOST15589_NAME {
            get {
                return ResourceManager.GetString("ID_GOST15589_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Винт с шестигранным углублением «под ключ».
        /// </summary>
        internal static string ID_GOST15590_NAME {
            get {
                return ResourceManager.GetString("ID_GOST15590_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Винт установочный.
        /// </summary>
        internal static string ID_GOST15591_NAME {
            get {
                return ResourceManager.GetString("ID_GOST15591_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Болт 1.
        /// </summary>
        internal static string ID_GOST17473_NAME {
            get {
                return ResourceManager.GetString("ID_GOST17473_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Болт 2.
        /// </summary>
        internal static string ID_GOST17474_NAME {
            get {
                return ResourceManager.GetString("ID_GOST17474_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Болт 3.
        /// </summary>
        internal static string ID_GOST17475_NAME {
            get {
                return ResourceManager.GetString("ID_GOST17475_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Гайка 4.
        /// </summary>
        internal static string ID_GOST17673_NAME {
            get {
                return ResourceManager.GetString("ID_GOST17673_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Шпилька 1.
        /// </summary>
        internal static string ID_GOST2524_NAME {
            get {
                return ResourceManager.GetString("ID_GOST2524_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Шпилька 3.
        /// </summary>
        internal static string ID_GOST2526_NAME {
            get {
                return ResourceManager.GetString("ID_GOST2526_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Шпилька 5.
        /// </summary>
        internal static string ID_GOST2528_NAME {
            get {
                return ResourceManager.GetString("ID_GOST2528_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Шпилька 6.
        /// </summary>
        internal static string ID_GOST3032_NAME {
            get {
                return ResourceManager.GetString("ID_GOST3032_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Гайка 2.
        /// </summary>
        internal static string ID_GOST5915_NAME {
            get {
                return ResourceManager.GetString("ID_GOST5915_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Гайка 3.
        /// </summary>
        internal static string ID_GOST5916_NAME {
            get {
                return ResourceManager.GetString("ID_GOST5916_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Гайка 4.
        /// </summary>
        internal static string ID_GOST5918_NAME {
            get {
                return ResourceManager.GetString("ID_GOST5918_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Гайка 5.
        /// </summary>
        internal static string ID_GOST5919_NAME {
            get {
                return ResourceManager.GetString("ID_GOST5919_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Гайка 6.
        /// </summary>
        internal static string ID_GOST5927_NAME {
            get {
                return ResourceManager.GetString("ID_GOST5927_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Гайка 8.
        /// </summary>
        internal static string ID_GOST5929_NAME {
            get {
                return ResourceManager.GetString("ID_GOST5929_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Гайка 11.
        /// </summary>
        internal static string ID_GOST5931_NAME {
            get {
                return ResourceManager.GetString("ID_GOST5931_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Гайка 14.
        /// </summary>
        internal static string ID_GOST5932_NAME {
            get {
                return ResourceManager.GetString("ID_GOST5932_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Гайка 15.
        /// </summary>
        internal static string ID_GOST5933_NAME {
            get {
                return ResourceManager.GetString("ID_GOST5933_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Гайка 16.
        /// </summary>
        internal static string ID_GOST5935_NAME {
            get {
                return ResourceManager.GetString("ID_GOST5935_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Болт 2.
        /// </summary>
        internal static string ID_GOST6393_NAME {
            get {
                return ResourceManager.GetString("ID_GOST6393_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Болт 1.
        /// </summary>
        internal static string ID_GOST7785_NAME {
            get {
                return ResourceManager.GetString("ID_GOST7785_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Болт 5.
        /// </summary>
        internal static string ID_GOST7786_NAME {
            get {
                return ResourceManager.GetString("ID_GOST7786_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Болт 6.
        /// </summary>
        internal static string ID_GOST7787_NAME {
            get {
                return ResourceManager.GetString("ID_GOST7787_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Винт 1.
        /// </summary>
        internal static string ID_GOST7795_NAME {
            get {
                return ResourceManager.GetString("ID_GOST7795_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Винт 2.
        /// </summary>
        internal static string ID_GOST7796_NAME {
            get {
                return ResourceManager.GetString("ID_GOST7796_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Винт 4.
        /// </summary>
        internal static string ID_GOST7798_NAME {
            get {
                return ResourceManager.GetString("ID_GOST7798_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Винт 3.
        /// </summary>
        internal static string ID_GOST7801_NAME {
            get {
                return ResourceManager.GetString("ID_GOST7801_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Винт 5.
        /// </summary>
        internal static string ID_GOST7802_NAME {
            get {
                return ResourceManager.GetString("ID_GOST7802_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Винт 8.
        /// </summary>
        internal static string ID_GOST7805_NAME {
            get {
                return ResourceManager.GetString("ID_GOST7805_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Предельные отклонения для метрических линейных размеров и диаметров.
        /// </summary>
        internal static string ID_GOST7808_NAME {
            get {
                return ResourceManager.GetString("ID_GOST7808_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Винт М3.
        /// </summary>
        internal static string ID_GOST7811_NAME {
            get {
                return ResourceManager.GetString("ID_GOST7811_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Винт 1.
        /// </summary>
        internal static string ID_GOST7817_NAME {
            get {
                return ResourceManager.GetString("ID_GOST7817_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Винт М6-6g.
        /// </summary>
        internal static string ID_GOST7883_NAME {
            get {
                return ResourceManager.GetString("ID_GOST7883_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Гайка 1.
        /// </summary>
        internal static string ID_GOST8381_NAME {
            get {
                return ResourceManager.GetString("ID_GOST8381_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Гайка 7.
        /// </summary>
        internal static string ID_GOST8878_NAME {
            get {
                return ResourceManager.GetString("ID_GOST8878_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Гайка.
        /// </summary>
        internal static string ID_NUT_NAME {
            get {
                return ResourceManager.GetString("ID_NUT_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Гайка гладкая.
        /// </summary>
        internal static string ID_NUT2_NAME {
            get {
                return ResourceManager.GetString("ID_NUT2_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Гайка фланцевая.
        /// </summary>
        internal static string ID_NUT3_NAME {
            get {
                return ResourceManager.GetString("ID_NUT3_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Заклепка.
        /// </summary>
        internal static string ID_RIVET {
            get {
                return ResourceManager.GetString("ID_RIVET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Винт.
        /// </summary>
        internal static string ID_SCREW_NAME {
            get {
                return ResourceManager.GetString("ID_SCREW_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Вторая точка.
        /// </summary>
        internal static string ID_SECOND_POINT {
            get {
                return ResourceManager.GetString("ID_SECOND_POINT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Винт для деревянных конструкций.
        /// </summary>
        internal static string ID_WSCREW {
            get {
                return ResourceManager.GetString("ID_WSCREW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Угловые размеры.
        /// </summary>
        internal static string IDS_ANGLE_DIMENTION {
            get {
                return ResourceManager.GetString("IDS_ANGLE_DIMENTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Карандаш 1.
        /// </summary>
        internal static string IDS_BOLT2 {
            get {
                return ResourceManager.GetString("IDS_BOLT2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Выноска.
        /// </summary>
        internal static string IDS_CALLOUT {
            get {
                return ResourceManager.GetString("IDS_CALLOUT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Размеры вида.
        /// </summary>
        internal static string IDS_DIM_ALIGN {
            get {
                return ResourceManager.GetString("IDS_DIM_ALIGN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Авторазмеры по габаритам вида.
        /// </summary>
        internal static string IDS_DIM_AUTO_VIEW {
            get {
                return ResourceManager.GetString("IDS_DIM_AUTO_VIEW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Цепочки размеров.
        /// </summary>
        internal static string IDS_DIM_CHAIN {
            get {
                return ResourceManager.GetString("IDS_DIM_CHAIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Цепь размеров вдоль линии.
        /// </summary>
        internal static string IDS_DIM_CHAIN_VIEW {
            get {
                return ResourceManager.GetString("IDS_DIM_CHAIN_VIEW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Глубина.
        /// </summary>
        internal static string IDS_DIM_DEEPS {
            get {
                return ResourceManager.GetString("IDS_DIM_DEEPS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Высота.
        /// </summary>
        internal static string IDS_DIM_HEIGTH {
            get {
                return ResourceManager.GetString("IDS_DIM_HEIGTH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Горизонтальные.
        /// </summary>
        internal static string IDS_DIM_HORIZ {
            get {
                return ResourceManager.GetString("IDS_DIM_HORIZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Вертикальные.
        /// </summary>
        internal static string IDS_DIM_VERTICAL {
            get {
                return ResourceManager.GetString("IDS_DIM_VERTICAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ширина.
        /// </summary>
        internal static string IDS_DIM_WIDTH {
            get {
                return ResourceManager.GetString("IDS_DIM_WIDTH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Размеры.
        /// </summary>
        internal static string IDS_DIMENSIONS {
            get {
                return ResourceManager.GetString("IDS_DIMENSIONS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Виды отметок в стене.
        /// </summary>
        internal static string IDS_LEVELS {
            get {
                return ResourceManager.GetString("IDS_LEVELS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Линейные цепи размеров.
        /// </summary>
        internal static string IDS_LINEAR_CHAIN {
            get {
                return ResourceManager.GetString("IDS_LINEAR_CHAIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Гайка 12.
        /// </summary>
        internal static string IDS_NUT1 {
            get {
                return ResourceManager.GetString("IDS_NUT1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Гайка 22.
        /// </summary>
        internal static string IDS_NUT2 {
            get {
                return ResourceManager.GetString("IDS_NUT2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Заклепки с полукруглой головкой.
        /// </summary>
        internal static string IDS_RIVET {
            get {
                return ResourceManager.GetString("IDS_RIVET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Линии разреза поверхностей .
        /// </summary>
        internal static string IDS_ROUGHNESS {
            get {
                return ResourceManager.GetString("IDS_ROUGHNESS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Обозначение 1.
        /// </summary>
        internal static string IDS_SCREW1 {
            get {
                return ResourceManager.GetString("IDS_SCREW1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Обозначение 3.
        /// </summary>
        internal static string IDS_SCREW3 {
            get {
                return ResourceManager.GetString("IDS_SCREW3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Обозначение 4.
        /// </summary>
        internal static string IDS_SCREW4 {
            get {
                return ResourceManager.GetString("IDS_SCREW4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Обозначение 5.
        /// </summary>
        internal static string IDS_SCREW5 {
            get {
                return ResourceManager.GetString("IDS_SCREW5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Спецификация.
        /// </summary>
        internal static string IDS_Specification {
            get {
                return ResourceManager.GetString("IDS_Specification", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Спецификация.
        /// </summary>
        internal static string IDS_SPECLAYER {
            get {
                return ResourceManager.GetString("IDS_SPECLAYER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Точка вставки.
        /// </summary>
        internal static string INSPOINT {
            get {
                return ResourceManager.GetString("INSPOINT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не показывать окно выбора выносной лини при создании метки.
        /// </summary>
        internal static string NotShowLabelDialog {
            get {
                return ResourceManager.GetString("NotShowLabelDialog", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Строка не может быть преоброзована в число. Проверка не прошла.
        /// </summary>
        internal static string ParseNumberError {
            get {
                return ResourceManager.GetString("ParseNumberError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Показывать окно выбора выносной линии при создании метки..
        /// </summary>
        internal static string ShowLabelDialog {
            get {
                return ResourceManager.GetString("ShowLabelDialog", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Инструменты.
        /// </summary>
        internal static string Tools {
            get {
                return ResourceManager.GetString("Tools", resourceCulture);
            }
        }
    }
}
