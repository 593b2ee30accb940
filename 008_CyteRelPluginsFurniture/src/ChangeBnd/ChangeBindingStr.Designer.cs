namespace CyteRel.Plugins.Furniture.ChangeBnd {


	/// <summary>
	///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスなど。
	/// </summary>
	// このクラスは StronglyTypedResourceBuilder クラスが ResGen
	// または Visual Studio のようなツールを使用して自動生成されました。
	// メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションを指定して
	// ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
 [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
public class ChangeBindingStr {
		
		private static global::System.Resources.ResourceManager resourceMan;
		
		private static global::System.Globalization.CultureInfo resourceCulture;
		
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		internal ChangeBindingStr() {
		}
		
		/// <summary>
		///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public static global::System.Resources.ResourceManager ResourceManager {
			get {
				if (object.ReferenceEquals(resourceMan, null)) {
					global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CyteRel.Plugins.Furniture.ChangeBnd.ChangeBindingStr", typeof(ChangeBindingStr).Assembly);
					resourceMan = temp;
				}
				return resourceMan;
			}
		}
		
		/// <summary>
		///   厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースの現在のスレッドの CurrentUICulture
		///   プロパティをオーバーライドします。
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
		
		/// <summary>
		///   コードのコピーのようなルックアップ文字列を検索します。
		/// </summary>
		public static string CopyCode {
			get {
				return ResourceManager.GetString("CopyCode", resourceCulture);
			}
		}
		
		/// <summary>
		///   名前のコピーのようなルックアップ文字列を検索します。
		/// </summary>
		public static string CopyName {
			get {
				return ResourceManager.GetString("CopyName", resourceCulture);
			}
		}
		
		/// <summary>
		///   コードをコピーしないのようなルックアップ文字列を検索します。
		/// </summary>
		public static string DontCopyCode {
			get {
				return ResourceManager.GetString("DontCopyCode", resourceCulture);
			}
		}
		
		/// <summary>
		///   名前をコピーしないのようなルックアップ文字列を検索します。
		/// </summary>
		public static string DontCopyName {
			get {
				return ResourceManager.GetString("DontCopyName", resourceCulture);
			}
		}
		
		/// <summary>
		///   すべての部材のようなルックアップ文字列を検索します。
		/// </summary>
		public static string ID_ALL_BND {
			get {
				return ResourceManager.GetString("ID_ALL_BND", resourceCulture);
			}
		}
		
		/// <summary>
		///   変換のようなルックアップ文字列を検索します。
		/// </summary>
		public static string ID_APPLY {
			get {
				return ResourceManager.GetString("ID_APPLY", resourceCulture);
			}
		}
		
		/// <summary>
		///   部材と部材組のバインディング変更のようなルックアップ文字列を検索します。
		/// </summary>
		public static string ID_BND_CAP {
			get {
				return ResourceManager.GetString("ID_BND_CAP", resourceCulture);
			}
		}
		
		/// <summary>
		///   変更後のようなルックアップ文字列を検索します。
		/// </summary>
		public static string ID_BND_NEW {
			get {
				return ResourceManager.GetString("ID_BND_NEW", resourceCulture);
			}
		}
		
		/// <summary>
		///   変更前のようなルックアップ文字列を検索します。
		/// </summary>
		public static string ID_BND_OLD {
			get {
				return ResourceManager.GetString("ID_BND_OLD", resourceCulture);
			}
		}
		
		/// <summary>
		///   取消のようなルックアップ文字列を検索します。
		/// </summary>
		public static string ID_CANCEL {
			get {
				return ResourceManager.GetString("ID_CANCEL", resourceCulture);
			}
		}
		
		/// <summary>
		///   バインディング調整のようなルックアップ文字列を検索します。
		/// </summary>
		public static string ID_CAPTION {
			get {
				return ResourceManager.GetString("ID_CAPTION", resourceCulture);
			}
		}
		
		/// <summary>
		///   バインディングを調整しますのようなルックアップ文字列を検索します。
		/// </summary>
		public static string ID_CAPTION_TT {
			get {
				return ResourceManager.GetString("ID_CAPTION_TT", resourceCulture);
			}
		}
		
		/// <summary>
		///   変換のようなルックアップ文字列を検索します。
		/// </summary>
		public static string ID_CHANGE_BY {
			get {
				return ResourceManager.GetString("ID_CHANGE_BY", resourceCulture);
			}
		}
		
		/// <summary>
		///   組部材のようなルックアップ文字列を検索します。
		/// </summary>
		public static string ID_COMPONENTRY {
			get {
				return ResourceManager.GetString("ID_COMPONENTRY", resourceCulture);
			}
		}
		
		/// <summary>
		///   組部材を対象にしますのようなルックアップ文字列を検索します。
		/// </summary>
		public static string ID_COMPONENTRY_TT {
			get {
				return ResourceManager.GetString("ID_COMPONENTRY_TT", resourceCulture);
			}
		}
		
		/// <summary>
		///   CS コードコピーのようなルックアップ文字列を検索します。
		/// </summary>
		public static string ID_COPY_CODE {
			get {
				return ResourceManager.GetString("ID_COPY_CODE", resourceCulture);
			}
		}
		
		/// <summary>
		///   部材名をコピーのようなルックアップ文字列を検索します。
		/// </summary>
		public static string ID_COPY_NAME {
			get {
				return ResourceManager.GetString("ID_COPY_NAME", resourceCulture);
			}
		}
		
		/// <summary>
		///   部材分解のようなルックアップ文字列を検索します。
		/// </summary>
		public static string ID_DISASSEMBLY {
			get {
				return ResourceManager.GetString("ID_DISASSEMBLY", resourceCulture);
			}
		}
		
		/// <summary>
		///   閉じるのようなルックアップ文字列を検索します。
		/// </summary>
		public static string ID_EXIT {
			get {
				return ResourceManager.GetString("ID_EXIT", resourceCulture);
			}
		}
		
		/// <summary>
		///   ハンガー金具のようなルックアップ文字列を検索します。
		/// </summary>
		public static string ID_FAST_ANGLE {
			get {
				return ResourceManager.GetString("ID_FAST_ANGLE", resourceCulture);
			}
		}
		
		/// <summary>
		///   1のようなルックアップ文字列を検索します。
		/// </summary>
		public static string ID_NOBND1 {
			get {
				return ResourceManager.GetString("ID_NOBND1", resourceCulture);
			}
		}
		
		/// <summary>
		///   のバインディングに変換できませんのようなルックアップ文字列を検索します。
		/// </summary>
		public static string ID_NOBND2 {
			get {
				return ResourceManager.GetString("ID_NOBND2", resourceCulture);
			}
		}
		
		/// <summary>
		///   の組部材に変換できませんのようなルックアップ文字列を検索します。
		/// </summary>
		public static string ID_NOCMP {
			get {
				return ResourceManager.GetString("ID_NOCMP", resourceCulture);
			}
		}
		
		/// <summary>
		///   OKのようなルックアップ文字列を検索します。
		/// </summary>
		public static string ID_OK {
			get {
				return ResourceManager.GetString("ID_OK", resourceCulture);
			}
		}
		
		/// <summary>
		///   照合のようなルックアップ文字列を検索します。
		/// </summary>
		public static string ID_RIBBON_CAPTION {
			get {
				return ResourceManager.GetString("ID_RIBBON_CAPTION", resourceCulture);
			}
		}
		
		/// <summary>
		///   選択部材のようなルックアップ文字列を検索します。
		/// </summary>
		public static string ID_SEL_BND {
			get {
				return ResourceManager.GetString("ID_SEL_BND", resourceCulture);
			}
		}
		
		/// <summary>
		///   シンメトリーに部材を置くのようなルックアップ文字列を検索します。
		/// </summary>
		public static string ID_SYMMETRIC {
			get {
				return ResourceManager.GetString("ID_SYMMETRIC", resourceCulture);
			}
		}
		
		/// <summary>
		///   ユーザーバインディングのようなルックアップ文字列を検索します。
		/// </summary>
		public static string ID_USER_BND {
			get {
				return ResourceManager.GetString("ID_USER_BND", resourceCulture);
			}
		}
		
		/// <summary>
		///   表示している部材のようなルックアップ文字列を検索します。
		/// </summary>
		public static string ID_VIS_BND {
			get {
				return ResourceManager.GetString("ID_VIS_BND", resourceCulture);
			}
		}

        public static string ID_WAIT {
            get {
                return ResourceManager.GetString("ID_WAIT", resourceCulture);
            }
        }
    }
}
