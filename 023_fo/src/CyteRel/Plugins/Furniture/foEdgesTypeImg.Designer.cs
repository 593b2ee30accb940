#pragma warning disable 1591

namespace CyteRel.Plugins.Furniture {
    /// <summary>
    ///   Класс ресурса со строгими типами для поиска локализованных строк и пр.
    /// </summary>
    // Этот класс создан автоматически классом StronglyTypedResourceBuilder
    // с помощью такого средства, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл .ResX, а затем снова запустите ResGen
    // с параметром /str или перестройте свой проект VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class foEdgesTypeImg {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal foEdgesTypeImg() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CyteRel.Plugins.Furniture.foEdgesTypeImg", typeof(foEdgesTypeImg).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Переопределяет свойство CurrentUICulture текущего потока для всех
        ///   обращений к ресурсу с помощью этого класса ресурса со строгими типами.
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
        ///   Searches for a resource object of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Edge_Type1 {
            get {
                object obj = ResourceManager.GetObject("Edge_Type1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Searches for a resource object of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Edge_Type10 {
            get {
                object obj = ResourceManager.GetObject("Edge_Type10", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Searches for a resource object of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Edge_Type11 {
            get {
                object obj = ResourceManager.GetObject("Edge_Type11", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Searches for a resource object of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Edge_Type12 {
            get {
                object obj = ResourceManager.GetObject("Edge_Type12", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Searches for a resource object of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Edge_Type13 {
            get {
                object obj = ResourceManager.GetObject("Edge_Type13", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Searches for a resource object of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Edge_Type14 {
            get {
                object obj = ResourceManager.GetObject("Edge_Type14", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Searches for a resource object of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Edge_Type15 {
            get {
                object obj = ResourceManager.GetObject("Edge_Type15", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Searches for a resource object of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Edge_Type16 {
            get {
                object obj = ResourceManager.GetObject("Edge_Type16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Searches for a resource object of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Edge_Type17 {
            get {
                object obj = ResourceManager.GetObject("Edge_Type17", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Searches for a resource object of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Edge_Type18 {
            get {
                object obj = ResourceManager.GetObject("Edge_Type18", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Searches for a resource object of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Edge_Type19 {
            get {
                object obj = ResourceManager.GetObject("Edge_Type19", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Searches for a resource object of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Edge_Type2 {
            get {
                object obj = ResourceManager.GetObject("Edge_Type2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Searches for a resource object of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Edge_Type20 {
            get {
                object obj = ResourceManager.GetObject("Edge_Type20", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Searches for a resource object of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Edge_Type21 {
            get {
                object obj = ResourceManager.GetObject("Edge_Type21", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Searches for a resource object of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Edge_Type22 {
            get {
                object obj = ResourceManager.GetObject("Edge_Type22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Searches for a resource object of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Edge_Type3 {
            get {
                object obj = ResourceManager.GetObject("Edge_Type3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Searches for a resource object of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Edge_Type4 {
            get {
                object obj = ResourceManager.GetObject("Edge_Type4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Searches for a resource object of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Edge_Type5 {
            get {
                object obj = ResourceManager.GetObject("Edge_Type5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Searches for a resource object of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Edge_Type6 {
            get {
                object obj = ResourceManager.GetObject("Edge_Type6", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Searches for a resource object of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Edge_Type7 {
            get {
                object obj = ResourceManager.GetObject("Edge_Type7", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Searches for a resource object of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Edge_Type8 {
            get {
                object obj = ResourceManager.GetObject("Edge_Type8", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Searches for a resource object of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Edge_Type9 {
            get {
                object obj = ResourceManager.GetObject("Edge_Type9", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
