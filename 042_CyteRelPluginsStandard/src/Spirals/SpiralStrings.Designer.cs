namespace CyteRel.Plugins.Standard.Spirals {
	/// <summary>
	///   Класс ресурса со строгим типом для поиска локализованных строк и т.д.
	/// </summary>
	// Этот класс был автоматически создан при помощи StronglyTypedResourceBuilder
	// класс с помощью такого средства, как ResGen или Visual Studio.
	// Чтобы добавить или удалить член, измените файл .ResX и снова запустите ResGen
	// с параметром /str или перестройте свой проект VS.
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
	internal class SpiralStrings {
		private static global::System.Resources.ResourceManager resourceMan;
		private static global::System.Globalization.CultureInfo resourceCulture;
		
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		internal SpiralStrings() {
		}
		
		/// <summary>
		///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Resources.ResourceManager ResourceManager {
			get {
				if (object.ReferenceEquals(resourceMan, null)) {
					global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CyteRel.Plugins.Standard.Spirals.SpiralStrings", typeof(SpiralStrings).Assembly);
					resourceMan = temp;
				}
				return resourceMan;
			}
		}
		
		/// <summary>
		///   Перезаписывает свойство CurrentUICulture текущего потока для всех
		///   обращений к ресурсу с помощью этого класса ресурса со строгим типом.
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
		///   Ищет локализованную строку, похожую на Количество витков не может быть отрицательным.
		/// </summary>
		internal static string ERR_turns {
			get {
				return ResourceManager.GetString("ERR_turns", resourceCulture);
			}
		}
		
		/// <summary>
		///   Ищет локализованную строку, похожую на Значение {0} не может превышать {1}.
		/// </summary>
		internal static string ERR_val_max {
			get {
				return ResourceManager.GetString("ERR_val_max", resourceCulture);
			}
		}
		
		/// <summary>
		///   Ищет локализованную строку, похожую на Значение {0} не может быть меньше {1}.
		/// </summary>
		internal static string ERR_val_min {
			get {
				return ResourceManager.GetString("ERR_val_min", resourceCulture);
			}
		}
		
		/// <summary>
		///   Ищет локализованную строку, похожую на Укажите базовую точку.
		/// </summary>
		internal static string ids_selectBasePoint {
			get {
				return ResourceManager.GetString("ids_selectBasePoint", resourceCulture);
			}
		}
		
		/// <summary>
		///   Ищет локализованную строку, похожую на Укажите радиус основания.
		/// </summary>
		internal static string ids_selectBaseRadius {
			get {
				return ResourceManager.GetString("ids_selectBaseRadius", resourceCulture);
			}
		}
		
		/// <summary>
		///   Ищет локализованную строку, похожую на Укажите вершину.
		/// </summary>
		internal static string ids_selectCenterVertex {
			get {
				return ResourceManager.GetString("ids_selectCenterVertex", resourceCulture);
			}
		}
		
		/// <summary>
		///   Ищет локализованную строку, похожую на Укажите внутренний радиус.
		/// </summary>
		internal static string ids_selectInnerRadius {
			get {
				return ResourceManager.GetString("ids_selectInnerRadius", resourceCulture);
			}
		}
		
		/// <summary>
		///   Ищет локализованную строку, похожую на Укажите радиус.
		/// </summary>
		internal static string ids_selectRadius {
			get {
				return ResourceManager.GetString("ids_selectRadius", resourceCulture);
			}
		}
		
		/// <summary>
		///   Ищет локализованную строку, похожую на Укажите конечную вершину.
		/// </summary>
		internal static string ids_selectVertexPoint {
			get {
				return ResourceManager.GetString("ids_selectVertexPoint", resourceCulture);
			}
		}
		
		/// <summary>
		///   Ищет локализованную строку, похожую на Укажите радиус вершин.
		/// </summary>
		internal static string ids_selectVertexRadius {
			get {
				return ResourceManager.GetString("ids_selectVertexRadius", resourceCulture);
			}
		}
		
		/// <summary>
		///   Ищет локализованную строку, похожую на Укажите количество витков.
		/// </summary>
		internal static string ids_turnsAmount {
			get {
				return ResourceManager.GetString("ids_turnsAmount", resourceCulture);
			}
		}
	}
}
