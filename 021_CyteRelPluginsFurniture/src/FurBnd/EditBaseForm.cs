/*
 * A base Windows Forms dialog for editing a list of material records. It holds the list, a list
 * box of the record names, rename and delete buttons, an operation control and a standard-material
 * control. None of these controls are created here, so they must be assigned before the methods
 * that use them are called. setData fills the list box from m_list and sets which buttons are
 * enabled. The edited state combines a local flag with the operation control's own state.
 */
using System;
using System.Windows.Forms;

using fo.material;

using drarebex;

using CyteRel.Plugins.Furniture.MaterialEditor;
using CyteRel.UILibrary;

namespace CyteRel.Plugins.Furniture.FurBnd {
	/// <summary>
	/// 部材編集の共通部分を受け持つベース 

	/// クラス。

	/// </summary>

	public class EditBaseForm : Form {
		
		#region フィールド
		/// <summary>
		/// Holds designer components and is disposed in Dispose.
		/// </summary>
		internal System.ComponentModel.Container components = new System.ComponentModel.Container();
		protected internal fo.material.ListMat m_list;      //資材データのリスト
		
		protected internal RenameForm m_rename;	//要素名変更ダイアログ オブジェクト
		
		protected internal ListBox m_listBoxData;		//リスト ボックス オブジェクト
		protected internal Button m_butRename;		//要素名変更ボタン オブジェクト
		protected internal Button m_butDelete;		//要素削除ボタン オブジェクト
		
		protected internal BndSimpleOpCtrl m_opCtrl;//資材用作業コントロール オブジェクト
			
		protected internal StdBndCtrl m_stdBndCtrl; //部材用標準資材コントロール オブジェクト
		
		/// <summary>
		/// Set only by updateOpCtrlCommonBinding and never cleared in this class.
		/// </summary>
		private bool m_isEdited;				//編集されたかどうかのフラグ
		
		protected internal bool m_showMessages;				//操作エラーなどのメッセージを表示するフラグ
		protected internal int  m_prec = 1;		// 精度
		#endregion

		public EditBaseForm() : base() {
			this.InitializeComponent();
			this.m_list = new fo.material.ListMat();
		}

		#region プロパティ

		/// <summary>
		/// 要素の名前変更フォームを指定する 
		/// （外部の親オブジェクトが本オブジェクトの生成前に名前変更オブジェクトを生成する場合）
		/// </summary>
		/// <param name="form"></param>
		public virtual void setRenameForm(RenameForm form) {
			this.m_rename = form;
			// The rename button is usable only when a rename form exists; setData also requires at
			// least one item.
			if (m_rename == null) {
				this.m_butRename.Enabled = false;
			} else {
				this.m_butRename.Enabled = true;
			}
		}
		/// <summary>
		/// 貨幣リストを指定
		/// </summary>
		/// <param name="currency"></param>
		public virtual void setCurrency(fo.material.ListMat currency) {
			// The currency list is silently ignored when no standard control is assigned, unlike
			// setOperations, which does not check.
			if (this.m_stdBndCtrl == null) return;
			this.m_stdBndCtrl.setCurrency(currency);
		}

		public virtual void setOperations(fo.material.ListMat operation) {
			this.m_opCtrl.setOperations(operation);
		}

		/// <summary>
		/// 編集されたかどうかを問い合わせる
		/// </summary>
		/// <returns></returns>
		public virtual bool isEdited() {
			// The non-short-circuit | means the operation control is always asked, even when the
			// local flag is already true.
			return (this.m_isEdited | this.m_opCtrl.isEdited());
		}

		/// <summary>
		/// 現在選択されている要素のインデックスを返す
		/// 
		/// </summary>
		/// <returns>インデックス</returns>
		public int getBndSelectedIndex() {
			return this.m_listBoxData.SelectedIndex;
		}
		/// <summary>
		/// 要素を選択する
		/// 
		/// </summary>
		/// <param name="idx">インデックス</param>
		/// <returns></returns>
		public bool setBndSelectedIndex(int idx) {
			bool rt = true;
			try {
				// An index at or past the item count is ignored but still returns true. An index
				// of -1 clears the selection, and lower values throw inside the try, so the method
				// returns false.
				if(this.m_listBoxData.Items.Count > idx) this.m_listBoxData.SelectedIndex = idx;
			}
			catch(Exception e) {
				rt = false;
				drarebex.sys.baseDir.traceErrorMessage(e);
			}
			return rt;
		}
		#endregion
		#region 内部メソッド

		/// <summary>
		/// 作業コントロールの共通バインドを更新し、編集済みにする
		/// </summary>
		protected internal virtual void updateOpCtrlCommonBinding() {
			this.m_opCtrl.updateCommonBinding();
			this.m_isEdited = true;
		}
		/// <summary>
		/// リスト ボックスに資材データの名前を登録
		/// </summary>
		protected internal virtual void setData() {
			// With no list, the list box keeps its previous contents.
			if (this.m_list == null) {
				this.m_butDelete.Enabled = false;
				this.m_butRename.Enabled = false;
				return;
			}
			this.m_listBoxData.BeginUpdate();
			this.m_listBoxData.Items.Clear();
			int n = this.m_list.ItemsCount;
			this.m_butDelete.Enabled = (n == 0 ? false : true);
			this.m_butRename.Enabled = (n == 0||m_rename==null ?false : true);
			if (n == 0) {
				// EndUpdate must still pair with BeginUpdate on this early return.
				this.m_listBoxData.EndUpdate();
				return;
			}
			for (int i = 0; i < n; ++i) {
				this.m_listBoxData.Items.Add(this.m_list.List[i].Name);
			}
			// After a refill nothing is selected; for example, three records give three names and
			// no selection.
			this.m_listBoxData.SelectedIndex = -1;
			this.m_listBoxData.EndUpdate();
		}
		#endregion
	
		#region Windows フォーム デザイナで生成されたコード 
		/// <summary>
		/// リソースをクリーンアップします。
		/// </summary>
		protected override void Dispose( bool disposing ) {
			// Components are released only on explicit disposal, not from the finalizer.
			if( disposing ) {
			if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion
	
		#region Windows フォーム デザイナ生成コード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。 
		/// このメソッドの内容を コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent() {
			this.SuspendLayout();
			//
			// EditBaseForm
			//
			this.ClientSize = new System.Drawing.Size(300, 300);
			this.Name = "EditBaseForm";
			this.Text = "EditBaseForm";
			this.ResumeLayout(false);
		}
		#endregion

	}
}
