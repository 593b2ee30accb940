namespace CyteRel.Plugins.Furniture {
    /// <summary>
    ///   Класс ресурса со strongly-typed свойствами, предназначенными для поиска локализованных строк и т.д.
    /// </summary>
    // Этот класс создан автоматически средством StronglyTypedResourceBuilder
    // с помощью такого средства, как ResGen или  Visual Studio.
    // Чтобы добавить или удалить член, измените файл .ResX и снова запустите ResGen
    // с параметром /str или перестройте свой VS-проект.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class foMetrStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal foMetrStrings() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CyteRel.Plugins.Furniture.foMetrStrings", typeof(foMetrStrings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Перезаписывает свойство CurrentUICulture текущего потока для всех
        ///   обращений к ресурсу с помощью этого класса ресурса со strongly-typed.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string ID_CUBICAL_METER {
            get {
                return ResourceManager.GetString("ID_CUBICAL_METER", resourceCulture);
            }
        }
        
        public static string ID_CUBICAL_METER_PER_CUBICAL_METER {
            get {
                return ResourceManager.GetString("ID_CUBICAL_METER_PER_CUBICAL_METER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на метр кубический на килограмм.
        /// </summary>
        public static string ID_CUBICAL_METER_PER_KILOGRAM {
            get {
                return ResourceManager.GetString("ID_CUBICAL_METER_PER_KILOGRAM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на метр кубический на минуту.
        /// </summary>
        public static string ID_CUBICAL_METER_PER_MINUTE {
            get {
                return ResourceManager.GetString("ID_CUBICAL_METER_PER_MINUTE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на метр кубический на штуку.
        /// </summary>
        public static string ID_CUBICAL_METER_PER_PIECE {
            get {
                return ResourceManager.GetString("ID_CUBICAL_METER_PER_PIECE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на метр кубический на погонный метр.
        /// </summary>
        public static string ID_CUBICAL_METER_PER_RUNNING_METER {
            get {
                return ResourceManager.GetString("ID_CUBICAL_METER_PER_RUNNING_METER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на метр кубический на квадратный метр.
        /// </summary>
        public static string ID_CUBICAL_METER_PER_SQUARE_METER {
            get {
                return ResourceManager.GetString("ID_CUBICAL_METER_PER_SQUARE_METER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на грамм.
        /// </summary>
        public static string ID_GRAMME {
            get {
                return ResourceManager.GetString("ID_GRAMME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на грамм в минуту.
        /// </summary>
        public static string ID_GRAMME_PER_MINUTE {
            get {
                return ResourceManager.GetString("ID_GRAMME_PER_MINUTE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на кг..
        /// </summary>
        public static string ID_KILOGRAM {
            get {
                return ResourceManager.GetString("ID_KILOGRAM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на килограмм на метр кубический.
        /// </summary>
        public static string ID_KILOGRAM_PER_CUBICAL_METER {
            get {
                return ResourceManager.GetString("ID_KILOGRAM_PER_CUBICAL_METER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на килограмм на килограмм.
        /// </summary>
        public static string ID_KILOGRAM_PER_KILOGRAM {
            get {
                return ResourceManager.GetString("ID_KILOGRAM_PER_KILOGRAM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на килограмм на минуту.
        /// </summary>
        public static string ID_KILOGRAM_PER_MINUTE {
            get {
                return ResourceManager.GetString("ID_KILOGRAM_PER_MINUTE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на килограмм на штуку.
        /// </summary>
        public static string ID_KILOGRAM_PER_PIECE {
            get {
                return ResourceManager.GetString("ID_KILOGRAM_PER_PIECE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на килограмм на погонный метр.
        /// </summary>
        public static string ID_KILOGRAM_PER_RUNNING_METER {
            get {
                return ResourceManager.GetString("ID_KILOGRAM_PER_RUNNING_METER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на килограмм на квадратный метр.
        /// </summary>
        public static string ID_KILOGRAM_PER_SQUARE_METER {
            get {
                return ResourceManager.GetString("ID_KILOGRAM_PER_SQUARE_METER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на литр.
        /// </summary>
        public static string ID_LITRE {
            get {
                return ResourceManager.GetString("ID_LITRE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на литр на метр кубический.
        /// </summary>
        public static string ID_LITRE_PER_CUBICAL_METER {
            get {
                return ResourceManager.GetString("ID_LITRE_PER_CUBICAL_METER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на литр на килограмм.
        /// </summary>
        public static string ID_LITRE_PER_KILOGRAM {
            get {
                return ResourceManager.GetString("ID_LITRE_PER_KILOGRAM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на литр на штуку.
        /// </summary>
        public static string ID_LITRE_PER_PIECE {
            get {
                return ResourceManager.GetString("ID_LITRE_PER_PIECE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на литр на погонный метр.
        /// </summary>
        public static string ID_LITRE_PER_RUNNING_METER {
            get {
                return ResourceManager.GetString("ID_LITRE_PER_RUNNING_METER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на литр на квадратный метр.
        /// </summary>
        public static string ID_LITRE_PER_SQUARE_METER {
            get {
                return ResourceManager.GetString("ID_LITRE_PER_SQUARE_METER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на минута.
        /// </summary>
        public static string ID_MINUTE {
            get {
                return ResourceManager.GetString("ID_MINUTE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на метр длины контура на метр кубический.
        /// </summary>
        public static string ID_PERIMETER_METER_PER_CUBICAL_METER {
            get {
                return ResourceManager.GetString("ID_PERIMETER_METER_PER_CUBICAL_METER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на метр длины контура на килограмм.
        /// </summary>
        public static string ID_PERIMETER_METER_PER_KILOGRAM {
            get {
                return ResourceManager.GetString("ID_PERIMETER_METER_PER_KILOGRAM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на метр длины контура на литр.
        /// </summary>
        public static string ID_PERIMETER_METER_PER_LITRE {
            get {
                return ResourceManager.GetString("ID_PERIMETER_METER_PER_LITRE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на метр длины контура на минуту.
        /// </summary>
        public static string ID_PERIMETER_METER_PER_MINUTE {
            get {
                return ResourceManager.GetString("ID_PERIMETER_METER_PER_MINUTE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на метр длины контура на штуку.
        /// </summary>
        public static string ID_PERIMETER_METER_PER_PIECE {
            get {
                return ResourceManager.GetString("ID_PERIMETER_METER_PER_PIECE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на метр длины контура на погонный метр.
        /// </summary>
        public static string ID_PERIMETER_METER_PER_RUNNING_METER {
            get {
                return ResourceManager.GetString("ID_PERIMETER_METER_PER_RUNNING_METER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на метр длины контура на квадратный метр.
        /// </summary>
        public static string ID_PERIMETER_METER_PER_SQUARE_METER {
            get {
                return ResourceManager.GetString("ID_PERIMETER_METER_PER_SQUARE_METER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на шт..
        /// </summary>
        public static string ID_PIECE {
            get {
                return ResourceManager.GetString("ID_PIECE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на штука на метр кубический.
        /// </summary>
        public static string ID_PIECE_PER_CUBICAL_METER {
            get {
                return ResourceManager.GetString("ID_PIECE_PER_CUBICAL_METER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на штука на килограмм.
        /// </summary>
        public static string ID_PIECE_PER_KILOGRAM {
            get {
                return ResourceManager.GetString("ID_PIECE_PER_KILOGRAM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на штука минуту.
        /// </summary>
        public static string ID_PIECE_PER_MINUTE {
            get {
                return ResourceManager.GetString("ID_PIECE_PER_MINUTE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на штука на штука.
        /// </summary>
        public static string ID_PIECE_PER_PIECE {
            get {
                return ResourceManager.GetString("ID_PIECE_PER_PIECE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на штука на погонный метр.
        /// </summary>
        public static string ID_PIECE_PER_RUNNING_METER {
            get {
                return ResourceManager.GetString("ID_PIECE_PER_RUNNING_METER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на штука на квадратный метр.
        /// </summary>
        public static string ID_PIECE_PER_SQUARE_METER {
            get {
                return ResourceManager.GetString("ID_PIECE_PER_SQUARE_METER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на погонный метр.
        /// </summary>
        public static string ID_RUNNING_METER {
            get {
                return ResourceManager.GetString("ID_RUNNING_METER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на погонный метр на метр кубический.
        /// </summary>
        public static string ID_RUNNING_METER_PER_CUBICAL_METER {
            get {
                return ResourceManager.GetString("ID_RUNNING_METER_PER_CUBICAL_METER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на погонный метр на килограмм.
        /// </summary>
        public static string ID_RUNNING_METER_PER_KILOGRAM {
            get {
                return ResourceManager.GetString("ID_RUNNING_METER_PER_KILOGRAM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на погонный метр на минуту.
        /// </summary>
        public static string ID_RUNNING_METER_PER_MINUTE {
            get {
                return ResourceManager.GetString("ID_RUNNING_METER_PER_MINUTE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на погонный метр на штуку.
        /// </summary>
        public static string ID_RUNNING_METER_PER_PIECE {
            get {
                return ResourceManager.GetString("ID_RUNNING_METER_PER_PIECE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на погонный метр на погонный метр.
        /// </summary>
        public static string ID_RUNNING_METER_PER_RUNNING_METER {
            get {
                return ResourceManager.GetString("ID_RUNNING_METER_PER_RUNNING_METER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на погонный метр на квадратный метр.
        /// </summary>
        public static string ID_RUNNING_METER_PER_SQUARE_METER {
            get {
                return ResourceManager.GetString("ID_RUNNING_METER_PER_SQUARE_METER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на квадратный метр.
        /// </summary>
        public static string ID_SQUARE_METER {
            get {
                return ResourceManager.GetString("ID_SQUARE_METER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на квадратный метр на метр кубический.
        /// </summary>
        public static string ID_SQUARE_METER_PER_CUBICAL_METER {
            get {
                return ResourceManager.GetString("ID_SQUARE_METER_PER_CUBICAL_METER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на квадратный метр на килограмм.
        /// </summary>
        public static string ID_SQUARE_METER_PER_KILOGRAM {
            get {
                return ResourceManager.GetString("ID_SQUARE_METER_PER_KILOGRAM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на квадратный метр на минуту.
        /// </summary>
        public static string ID_SQUARE_METER_PER_MINUTE {
            get {
                return ResourceManager.GetString("ID_SQUARE_METER_PER_MINUTE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на квадратный метр на штуку.
        /// </summary>
        public static string ID_SQUARE_METER_PER_PIECE {
            get {
                return ResourceManager.GetString("ID_SQUARE_METER_PER_PIECE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на квадратный метр на погонный метр.
        /// </summary>
        public static string ID_SQUARE_METER_PER_RUNNING_METER {
            get {
                return ResourceManager.GetString("ID_SQUARE_METER_PER_RUNNING_METER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на квадратный метр на квадратный метр.
        /// </summary>
        public static string ID_SQUARE_METER_PER_SQUARE_METER {
            get {
                return ResourceManager.GetString("ID_SQUARE_METER_PER_SQUARE_METER", resourceCulture);
            }
        }
    }
}
