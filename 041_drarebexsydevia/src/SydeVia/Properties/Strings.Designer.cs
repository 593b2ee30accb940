namespace SydeVia.Properties {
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
    internal class Strings {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Strings() {
        }
        /// <summary>
        ///   Возврат кэшированного экземпляра ResourceManager, используемого этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("SydeVia.Properties.Strings", typeof(Strings).Assembly);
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
        ///   Поиск локализованной строки, похожей на Касса.
        /// </summary>
        internal static string CashDesk {
            get {
                return ResourceManager.GetString("CashDesk", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Добавить кассу.
        /// </summary>
        internal static string CashDeskToolTip {
            get {
                return ResourceManager.GetString("CashDeskToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Основное.
        /// </summary>
        internal static string CommonGroup {
            get {
                return ResourceManager.GetString("CommonGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Свойства.
        /// </summary>
        internal static string EditItem {
            get {
                return ResourceManager.GetString("EditItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Вызов редактора свойств модуля.
        /// </summary>
        internal static string EditItemToolTip {
            get {
                return ResourceManager.GetString("EditItemToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Стеллаж не продовольственный.
        /// </summary>
        internal static string NonFood {
            get {
                return ResourceManager.GetString("NonFood", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Цветовая шкала.
        /// </summary>
        internal static string NonFoodChangeColor {
            get {
                return ResourceManager.GetString("NonFoodChangeColor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Поставить/убрать цветовую шкалу.
        /// </summary>
        internal static string NonFoodChangeColorToolTip {
            get {
                return ResourceManager.GetString("NonFoodChangeColorToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Не продовольственные.
        /// </summary>
        internal static string NonFoodGroup {
            get {
                return ResourceManager.GetString("NonFoodGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Добавить стеллаж не продовольственный.
        /// </summary>
        internal static string NonFoodToolTip {
            get {
                return ResourceManager.GetString("NonFoodToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Ценникодержатель.
        /// </summary>
        internal static string PriceEditor {
            get {
                return ResourceManager.GetString("PriceEditor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Добавить ценникодержатель.
        /// </summary>
        internal static string PriceEditorToolTip {
            get {
                return ResourceManager.GetString("PriceEditorToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Витрина холодильная.
        /// </summary>
        internal static string Refrigerators {
            get {
                return ResourceManager.GetString("Refrigerators", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Спецификация.
        /// </summary>
        internal static string Report {
            get {
                return ResourceManager.GetString("Report", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Спецификация на взакрытую панель.
        /// </summary>
        internal static string ReportToolTip {
            get {
                return ResourceManager.GetString("ReportToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Торговое обоурдование.
        /// </summary>
        internal static string Shelving {
            get {
                return ResourceManager.GetString("Shelving", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Стеллаж продовольственный глубинный.
        /// </summary>
        internal static string ShelvingDeep {
            get {
                return ResourceManager.GetString("ShelvingDeep", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Добавить стеллаж продовольственный глубинный.
        /// </summary>
        internal static string ShelvingDeepToolTip {
            get {
                return ResourceManager.GetString("ShelvingDeepToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Стеллаж продовольственный островной.
        /// </summary>
        internal static string ShelvingInsular {
            get {
                return ResourceManager.GetString("ShelvingInsular", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Добавить стеллаж продовольственный островной.
        /// </summary>
        internal static string ShelvingInsularToolTip {
            get {
                return ResourceManager.GetString("ShelvingInsularToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Стеллаж продовольственный настенный.
        /// </summary>
        internal static string ShelvingParietal {
            get {
                return ResourceManager.GetString("ShelvingParietal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Добавить стеллаж продовольственный настенный.
        /// </summary>
        internal static string ShelvingParietalToolTip {
            get {
                return ResourceManager.GetString("ShelvingParietalToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Мебельное производство.
        /// </summary>
        internal static string SydeVia {
            get {
                return ResourceManager.GetString("SydeVia", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Панель прикассовой зоны.
        /// </summary>
        internal static string Snake {
            get {
                return ResourceManager.GetString("Snake", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Добавить панель прикассовой зоны.
        /// </summary>
        internal static string SnakeToolTip {
            get {
                return ResourceManager.GetString("SnakeToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Вента.
        /// </summary>
        internal static string Venta {
            get {
                return ResourceManager.GetString("Venta", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Добавить раздвижную панель.
        /// </summary>
        internal static string VentaToolTip {
            get {
                return ResourceManager.GetString("VentaToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Верса.
        /// </summary>
        internal static string Versa {
            get {
                return ResourceManager.GetString("Versa", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Добавить универсальный шкаф column.
        /// </summary>
        internal static string VersaToolTip {
            get {
                return ResourceManager.GetString("VersaToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Вигора.
        /// </summary>
        internal static string Vigora {
            get {
                return ResourceManager.GetString("Vigora", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Добавить боковую панель.
        /// </summary>
        internal static string VigoraToolTip {
            get {
                return ResourceManager.GetString("VigoraToolTip", resourceCulture);
            }
        }
    }
}
