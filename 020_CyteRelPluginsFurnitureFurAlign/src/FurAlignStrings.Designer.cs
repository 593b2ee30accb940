namespace CyteRel.Plugins.Furniture.FurAlign {
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и т.д.
    /// </summary>
    // Этот класс создан автоматически классом StronglyTypedResourceBuilder
    // с помощью такого средства, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл .ResX и снова запустите ResGen
    // с параметром /str или перестройте свой проект VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class FurAlignStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal FurAlignStrings() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CyteRel.Plugins.Furniture.FurAlign.FurAlignStrings", typeof(FurAlignStrings).Assembly);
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
        ///   Ищет локализованную строку, похожую на Выравнивание по контуру мебели, ctrl + click - отмена.
        /// </summary>
        internal static string FurFullAlignToolTip {
            get {
                return ResourceManager.GetString("FurFullAlignToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Выравнивание по линии трепаральным методом с учетом толщин мебели, ctrl + click - отмена.
        /// </summary>
        internal static string FurLineAlignToolTip {
            get {
                return ResourceManager.GetString("FurLineAlignToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Одинарное выравнивание по контуру мебели, ctrl + click - отмена.
        /// </summary>
        internal static string FurOneAlignToolTip {
            get {
                return ResourceManager.GetString("FurOneAlignToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Выравнивание по контуру мебели.
        /// </summary>
        internal static string ID_FurFullAlign {
            get {
                return ResourceManager.GetString("ID_FurFullAlign", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Выравнивание по линии трепаральным методом.
        /// </summary>
        internal static string ID_FurLineAlign {
            get {
                return ResourceManager.GetString("ID_FurLineAlign", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Одиночное выравнивание по контуру мебели.
        /// </summary>
        internal static string ID_FurOneAlign {
            get {
                return ResourceManager.GetString("ID_FurOneAlign", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Укажите начало линии привязывания мебели....
        /// </summary>
        internal static string ID_LINE_BEGIN {
            get {
                return ResourceManager.GetString("ID_LINE_BEGIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Укажите конец линии привязывания мебели....
        /// </summary>
        internal static string ID_LINE_END {
            get {
                return ResourceManager.GetString("ID_LINE_END", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Укажите первый угол зоны для перемещения мебели....
        /// </summary>
        internal static string ID_MOVE_RECT_FIRST {
            get {
                return ResourceManager.GetString("ID_MOVE_RECT_FIRST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Укажите второй угол зоны для перемещения мебели....
        /// </summary>
        internal static string ID_MOVE_RECT_SECOND {
            get {
                return ResourceManager.GetString("ID_MOVE_RECT_SECOND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Укажите первый угол зоны для перемещения мебели....
        /// </summary>
        internal static string ID_RECT_FIRST {
            get {
                return ResourceManager.GetString("ID_RECT_FIRST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Укажите второй угол зоны для перемещения мебели....
        /// </summary>
        internal static string ID_RECT_SECOND {
            get {
                return ResourceManager.GetString("ID_RECT_SECOND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Выбирите доску, отталкиваясь от которой будет производиться выравнивание....
        /// </summary>
        internal static string ID_SEL_LEVELBRD {
            get {
                return ResourceManager.GetString("ID_SEL_LEVELBRD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Выбирите доску привязки....
        /// </summary>
        internal static string ID_SEL_SNAPBRD {
            get {
                return ResourceManager.GetString("ID_SEL_SNAPBRD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Выберите мебель для выравнивания.
        /// </summary>
        internal static string ID_SELOBJ {
            get {
                return ResourceManager.GetString("ID_SELOBJ", resourceCulture);
            }
        }
    }
}
