namespace CyteRel.Plugins.Furniture {
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и т.д.
    /// </summary>
    // Этот класс создан автоматически классом StronglyTypedResourceBuilder
    // с помощью такого средства, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл .ResX и снова запустите ResGen
    // с параметром /str или перестройте свой проект VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CyteRel.Plugins.Furniture.Strings", typeof(Strings).Assembly);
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
        ///   Ищет локализованную строку, подобную Скрыть.
        /// </summary>
        internal static string Deselect {
            get {
                return ResourceManager.GetString("Deselect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, подобную В Excel все поля.
        /// </summary>
        internal static string ExportAllItems {
            get {
                return ResourceManager.GetString("ExportAllItems", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, подобную В Excel только отмеченные поля.
        /// </summary>
        internal static string ExportSelectedOnly {
            get {
                return ResourceManager.GetString("ExportSelectedOnly", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, подобную В программу Excel.
        /// </summary>
        internal static string ExportToExcel {
            get {
                return ResourceManager.GetString("ExportToExcel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, подобную Значение должно быть не менее.
        /// </summary>
        internal static string ID_ENTER_HIGH {
            get {
                return ResourceManager.GetString("ID_ENTER_HIGH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, подобную Не обновлять цену в базе.
        /// </summary>
        internal static string NotRecalcPrice {
            get {
                return ResourceManager.GetString("NotRecalcPrice", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Ищет локализованную строку, подобную Обновить цену в базе.
        /// </summary>
        internal static string RecalcPrice {
            get {
                return ResourceManager.GetString("RecalcPrice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, подобную Выделить.
        /// </summary>
        internal static string Select {
            get {
                return ResourceManager.GetString("Select", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, подобную Производитель.
        /// </summary>
        internal static string SelectProvider {
            get {
                return ResourceManager.GetString("SelectProvider", resourceCulture);
            }
        }
    }
}
