/*
 * Edits a list of cork records. m_cork is a working copy shown in edtD, edtL and edtL1; choosing a
 * list entry copies it into m_cork, and butSet_click either adds m_cork to m_list or copies it
 * over the entry with the same name. edt_leave checks each typed value with ArithmeticParser and
 * keeps d > 0 and l1 < bL. Switching tabs turns messages on or off and passes the selected index
 * between listBoxData and opCtrl. setCork and getCork move arrays of CorkA into and out of m_list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Label = System.Windows.Forms.Label;

using drarebex.util;
using drarebex.ui;
using fo;
using SimpleBnd;

namespace CyteRel.Plugins.Furniture.FurBnd
{
	/// <summary>
	/// Form for editing the list of corks.
	/// </summary>
	public class CorkA_Form : EditBaseForm
	{
		/// <summary>
		/// Working copy being edited; changes reach m_list only through butSet_click.
		/// </summary>
		private CorkA m_cork;
		private ErrorProvider errorProvider;

		[global::System.Reflection.Obfuscation(Exclude=true)]
		private IContainer _components;

		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal TabControl tabCtrl;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal Label label5;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal Label label8;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal Button butOK;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal TextBox edtL;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal ToolTip toolTip;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal Label label7;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal Label label6;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal TextBox edtL1;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal Label label4;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal PictureBox picBoxImage;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal TextBox edtD;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal Label label3;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal Button butSet;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal Button butRename;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal Button butDelete;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal ListBox listBoxData;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal TabPage tabPageOp;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal TabPage tabPageParam;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal StdBndCtrl stdBndCtrl;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal BndSimpleOpCtrl opCtrl;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal TextBox edtNorm;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal Button butSort;

		/// <summary>
		/// Number of decimals passed to Round.round whenever a value is written back to a text box.
		/// </summary>
		private int m_prec = 1;

		
		public CorkA_Form()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Must follow InitializeComponent, because init reads the designer controls.
			init();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( _components != null )
				{
					_components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		private void initControlsData()
		{
			// Stores the designer controls in the m_ fields used elsewhere; for example,
			// setCorkData and butSet_click go through m_stdBndCtrl.
			m_listBoxData = listBoxData;
			m_butDelete = butDelete;
			m_butRename = butRename;
			m_stdBndCtrl = stdBndCtrl;
			m_opCtrl = opCtrl;
			
			opCtrl.setEdtNorm(edtNorm);
		}

		//---------------------------------------------------------------------
		/**
		 * Создание заглушки с заранее заданными параметрами. 
		 */
		private void initCork()
		{
			// Defaults d = 8, bL = 10 and l1 = 2 already meet the edt_leave rules (d > 0, l1 <
			// bL).
			m_cork = new CorkA();

			m_cork.Name = foStrings.ID_CORCK;
			m_cork.price = 0.0d;
			m_cork.d = 8.0d;
			m_cork.bL = 10.0d;
			m_cork.l1 = 2.0d;

			setCorkData(false);
		}

		/**
		 * Defines all structure initialization routines
		 * 
		 */
		private void init()
		{
			m_showMessages = true;

			initControlsData();
			initCork();
		}
		
		/**
		 * return cork data
		 */
		public virtual CorkA[] getCork()
		{
			// An empty list gives null, not an empty array; every item is cast to CorkA.
			CorkA[] cork_a = null;

			if ( m_list.ItemsCount != 0 )
			{
				cork_a = new CorkA[m_list.ItemsCount];
				List<fo.material.ListObject> items = m_list.List;

				for ( int i = 0; i < cork_a.Length; i++ )
					cork_a[i] = ( CorkA )items[i];
			}

			return cork_a;
		}
		
		/**
		 * set cork data
		 */
		public virtual void setCork( CorkA[] cork_a )
		{
			// The list is cleared first, so a null or empty array leaves it empty with rename and
			// delete disabled; opCtrl is refreshed in both cases.
			m_list.removeAll();

			if ( cork_a != null && cork_a.Length > 0 )
			{
				m_list.setArray( cork_a );

				setData();
			}
			else
			{
				butRename.Enabled = false;
				butDelete.Enabled = false;
			}

			opCtrl.setCommonBinding(m_list);
		}

		/**
		 * process all controls
		 */
		private void setCorkData( bool onlyDouble )
		{
			edtL.Text = Round.round( m_cork.bL, m_prec );
			edtL1.Text = Round.round( m_cork.l1, m_prec );
			edtD.Text = Round.round( m_cork.d, m_prec );
			// onlyDouble = true refreshes the numbers and passes false as the second argument to
			// setCommonBinding.
			m_stdBndCtrl.setCommonBinding(m_cork, !onlyDouble);
		}

		private void butOK_click(object source, EventArgs e)
		{
			// Taking focus fires Leave on the active text box; if edt_leave rejects the value and
			// calls Focus on that box again, butOK loses focus and the dialog stays open.
			butOK.Focus();

			if(butOK.Focused)
			{
				this.DialogResult = DialogResult.OK;
			}
		}

		private void edt_leave(object source, EventArgs e)
		{
			TextBox edt = source as TextBox;

			if ( edt == null )
				return;

			String str = edt.Text;
			bool   parseOk = false;

			double val 		= 0.0d;
			// Read before validation; tab 1 switches to silent restoring below.
			int tabSelIndex = tabCtrl.SelectedIndex;// set here to provide grid setting with empty array

			ArithmeticParser ap = new ArithmeticParser();

			// NaN or a negative result fails every field; val then stays 0.
			double t = ap.Parse( str );

			if ( !double.IsNaN( t ) && t >= 0.0d )
			{

				// val holds the bound quoted in the message. With bL = 10 and l1 = 2, entering 1.5
				// in edtL fails with val = 2, and entering 12 in edtL1 fails with val = 10.
				if ( edt == edtD )
				{
					if ( t > 0.0d )
					{
						m_cork.d = t;
						parseOk = true;
					}
					else
						val = 0.0d;
				}
				else if ( edt == edtL )
				{
					if ( t > m_cork.l1 )
					{
						m_cork.bL = t;
						parseOk = true;
					}
					else
						val =  m_cork.l1;
				}
				else if ( edt == edtL1 )
				{
					if ( t < m_cork.bL )
					{
						m_cork.l1 = t;
						parseOk = true;
					}
					else
						val = m_cork.bL;
				}
				else
					val = 0.0d;

				if ( parseOk )
					edt.Text = Round.round( t , m_prec );
			}

			if ( !parseOk )
			{
				// On the second tab, invalid input is replaced with m_cork's values, and the
				// return skips errorProvider entirely.
				if ( tabSelIndex == 1 )
				{
					setCorkData( true );
					return;
				}

				String msg = String.Empty;

				if ( m_showMessages )
				{
					if ( edt == edtD )
						msg = foStrings.ID_ENTER_VALUE_BIGGER + Round.round( val, m_prec );
					else if ( edt == edtL )
						msg = foStrings.ID_ENTER_VALUE_BIGGER + Round.round( val, m_prec );
					else if ( edt == edtL1 )
					{
						// For edtL1, val is 0 only when the text was unreadable or negative, so
						// zero itself is allowed and the message says "bigger or equal".
						if(val == 0)
							msg = foStrings.ID_ENTER_VALUE_BIGGER + foStrings.ID_OR_EQUAL + Round.round( val, m_prec );
						else
							msg = foStrings.ID_ENTER_VALUE_LOW + Round.round( val, m_prec );
					}

					// Focus is returned to the rejected box so the user must correct it.
					edt.SelectAll();
					edt.Focus();
				}
				else
				{
					// With messages off, the old value is restored and msg stays empty.
					if ( edt == edtD )
						edt.Text = Round.round( m_cork.d, m_prec );
					else if ( edt == edtL )
						edt.Text = Round.round( m_cork.bL, m_prec );
					else if ( edt == edtL1 )
						edt.Text = Round.round( m_cork.l1, m_prec );
				}

				// An empty msg clears the error mark; a non-empty one shows it next to the box.
				errorProvider.SetError( edt, msg );
			}
		}

		private void butDelete_click(object source, EventArgs e)
		{
			int idx = listBoxData.SelectedIndex;

			CorkA curCork = ( CorkA )m_list.getItem( idx );

			// A cork still in use cannot be deleted.
			if ( curCork.usedCount != 0 )
			{
				MessageBox.Show( this, foStrings.ID_USABLE,
					foStrings.IDS_ERROR,MessageBoxButtons.OK, MessageBoxIcon.Warning );
				return;
			}

			if(curCork.currency != null)
			{
				// Releases this cork's reference on its currency before removal.
				curCork.currency.usedCount--;
			}

			m_list.removeItem( idx );
			listBoxData.Items.RemoveAt( idx );

			int itemCount = listBoxData.Items.Count;

			if ( itemCount == 0 )
			{
				butDelete.Enabled = false;
				butRename.Enabled = false;
			}
			else
			{
				// Deleting the last entry selects the new last one; otherwise the same index now
				// shows the next entry. With 3 items, deleting index 2 leaves count 2, so 2 - 2 =
				// 0 and index 1 is selected.
				if ( ( itemCount - idx ) <= 0 )
					listBoxData.SelectedIndex = itemCount -1;
				else
					listBoxData.SelectedIndex = idx;
			}

			updateOpCtrlCommonBinding();
		}

		private void butSet_click(object source, EventArgs e)
		{
			// Entries are matched by name, so Set with a new name adds an entry and Set with an
			// existing name overwrites it.
			CorkA cork = ( CorkA )m_list.findObject( m_cork.Name );

			if ( cork == null )
			{
				m_cork.usedCount = 0;

				// Each stored cork counts once in its currency's usedCount; the old currency is
				// decremented before the new one is incremented.
				m_cork.currency = m_stdBndCtrl.getSelectedCurrency();
				m_cork.currency.usedCount++;

				int idx = m_list.addItem( m_cork, false );

				listBoxData.Items.Insert( idx, m_cork.Name );
				listBoxData.SelectedIndex = idx;
			}
			else
			{
				if(cork.currency != null)
				{
				   cork.currency.usedCount--;
				}

				cork.copyFrom( m_cork );
				cork.currency = m_stdBndCtrl.getSelectedCurrency();
				cork.currency.usedCount++;
			}

			butDelete.Enabled = true;
			butRename.Enabled = ( m_rename != null );
			updateOpCtrlCommonBinding();
		}

		private void listBoxData_selectedIndexChanged(object source, EventArgs e)
		{
			int idx = listBoxData.SelectedIndex;
			
			// Copies the entry so edits stay out of the list until Set; with no selection (-1),
			// the current working copy is kept.
			if ( idx >= 0 )
				m_cork = new CorkA( ( CorkA )m_list.getItem( idx ) );

			setCorkData( false );
		}

		private void butRename_click(object source, EventArgs e)
		{
			if ( m_rename == null )
				return;
			
			int idx = listBoxData.SelectedIndex;
			
			String oldName = listBoxData.SelectedItem.ToString();
			
			m_rename.setNameString( oldName );

			BindingUtil.setModalFormLocation(m_rename, this);
			
			if ( m_rename.ShowDialog( this ) != DialogResult.OK )
				return;

			String newName = m_rename.NameString;
			
			// Names must be unique in the list box.
			if ( listBoxData.FindStringExact( newName ) != -1 )
			{
				MessageBox.Show( this, foStrings.ID_EXIST,
					foStrings.IDS_ERROR,MessageBoxButtons.OK, MessageBoxIcon.Warning );
				
				return;
			}
			
			fo.material.ListObject item = m_list.getItem( idx );
			
			item.Name = String.Copy( newName );
			
			listBoxData.Items.RemoveAt( idx );
			// Reinserting at the same index refreshes the displayed text.
			listBoxData.Items.Insert( idx, item );
			
			// The working copy is renamed too, so a later Set still finds this entry by name.
			m_cork.Name = String.Copy( newName );
			m_stdBndCtrl.setCommonBindingNameToEdit();
			
			listBoxData.SelectedIndex = idx;
			updateOpCtrlCommonBinding();
		}

		private void tabCtrl_selectedIndexChanged(object source, EventArgs e)
		{
			int sel_idx = tabCtrl.SelectedIndex;

			// Messages are shown only on the parameter tab (index 0).
			m_showMessages = sel_idx == 0;
			m_stdBndCtrl.ShowMessages =  m_showMessages;

			if ( sel_idx == 0)
			{
				int bnd_idx = opCtrl.SelectedBndIndex;

				// Coming back to tab 0 restores the selection chosen in opCtrl if it is in range;
				// leaving passes the current selection to opCtrl.
				if ( bnd_idx >= 0 && bnd_idx < listBoxData.Items.Count )
					listBoxData.SelectedIndex = bnd_idx;
			}
			else
			{
				int curr_idx = listBoxData.SelectedIndex;
				opCtrl.SelectedBndIndex = curr_idx;
			}
		}

		private void CorkA_Form_keyDown(object source, KeyEventArgs e)
		{
			// KeyPreview lets the form see keys first; Escape and Enter only close the open
			// edtNorm editor on tab 1 and are marked handled.
			if(tabCtrl.SelectedIndex != 1)
			return;

			if(e.KeyData == Keys.Escape)
			{
				if ( edtNorm.Visible )
				{
					e.Handled = true;
					opCtrl.hideEdtNorm();
				}
			}
			else if(e.KeyData ==  Keys.Enter)
			{
				if ( edtNorm.Visible )
				{
					opCtrl.hideEdtNorm();
					e.Handled = true;
				}
			}
		}


		private void butSort_click(object source, EventArgs e)
		{
			int sel_idx = listBoxData.SelectedIndex;
			
			m_list.sort();
			setData();
			updateOpCtrlCommonBinding();

			// The earlier index is reselected, so after sorting it may point to another entry.
			listBoxData.SelectedIndex = sel_idx;
		}

		private void edit_enter(object source, System.EventArgs e)
		{
			( ( TextBox )source ).SelectAll();
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this._components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CorkA_Form));
			this.tabCtrl = new System.Windows.Forms.TabControl();
			this.tabPageParam = new System.Windows.Forms.TabPage();
			this.stdBndCtrl = new StdBndCtrl();
			this.butSort = new System.Windows.Forms.Button();
			this.label8 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.edtL1 = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.edtL = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.edtD = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.butSet = new System.Windows.Forms.Button();
			this.butRename = new System.Windows.Forms.Button();
			this.butDelete = new System.Windows.Forms.Button();
			this.listBoxData = new System.Windows.Forms.ListBox();
			this.picBoxImage = new System.Windows.Forms.PictureBox();
			this.tabPageOp = new System.Windows.Forms.TabPage();
			this.opCtrl = new BndSimpleOpCtrl();
			this.butOK = new System.Windows.Forms.Button();
			this.toolTip = new System.Windows.Forms.ToolTip(this._components);
			this.edtNorm = new System.Windows.Forms.TextBox();
			this.errorProvider = new System.Windows.Forms.ErrorProvider(this._components);
			this.tabCtrl.SuspendLayout();
			this.tabPageParam.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picBoxImage)).BeginInit();
			this.tabPageOp.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// tabCtrl
			// 
			resources.ApplyResources(this.tabCtrl, "tabCtrl");
			this.tabCtrl.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.tabPageParam,
            this.tabPageOp});
			this.tabCtrl.Name = "tabCtrl";
			this.tabCtrl.SelectedIndex = 0;
			this.tabCtrl.SelectedIndexChanged += new System.EventHandler(this.tabCtrl_selectedIndexChanged);
			// 
			// tabPageParam
			// 
			this.tabPageParam.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.stdBndCtrl,
            this.butSort,
            this.label8,
            this.label7,
            this.label6,
            this.edtL1,
            this.label5,
            this.edtL,
            this.label4,
            this.edtD,
            this.label3,
            this.butSet,
            this.butRename,
            this.butDelete,
            this.listBoxData,
            this.picBoxImage});
			resources.ApplyResources(this.tabPageParam, "tabPageParam");
			this.tabPageParam.Name = "tabPageParam";
			this.tabPageParam.UseVisualStyleBackColor = true;
			// 
			// stdBndCtrl
			// 
			resources.ApplyResources(this.stdBndCtrl, "stdBndCtrl");
			this.stdBndCtrl.Name = "stdBndCtrl";
			// 
			// butSort
			// 
			resources.ApplyResources(this.butSort, "butSort");
			this.butSort.Image = global::CyteRel.Plugins.Furniture.FurBinding.Properties.Resources.sortAZ;
			this.butSort.Name = "butSort";
			this.toolTip.SetToolTip(this.butSort, resources.GetString("butSort.ToolTip"));
			this.butSort.Click += new System.EventHandler(this.butSort_click);
			// 
			// label8
			// 
			resources.ApplyResources(this.label8, "label8");
			this.label8.Name = "label8";
			// 
			// label7
			// 
			resources.ApplyResources(this.label7, "label7");
			this.label7.Name = "label7";
			// 
			// label6
			// 
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			// 
			// edtL1
			// 
			this.edtL1.AcceptsReturn = true;
			resources.ApplyResources(this.edtL1, "edtL1");
			this.edtL1.Name = "edtL1";
			this.edtL1.Leave += new System.EventHandler(this.edt_leave);
			this.edtL1.Enter += new System.EventHandler(this.edit_enter);
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// edtL
			// 
			this.edtL.AcceptsReturn = true;
			resources.ApplyResources(this.edtL, "edtL");
			this.edtL.Name = "edtL";
			this.edtL.Leave += new System.EventHandler(this.edt_leave);
			this.edtL.Enter += new System.EventHandler(this.edit_enter);
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// edtD
			// 
			this.edtD.AcceptsReturn = true;
			resources.ApplyResources(this.edtD, "edtD");
			this.edtD.Name = "edtD";
			this.edtD.Leave += new System.EventHandler(this.edt_leave);
			this.edtD.Enter += new System.EventHandler(this.edit_enter);
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// butSet
			// 
			resources.ApplyResources(this.butSet, "butSet");
			this.butSet.Image = global::CyteRel.Plugins.Furniture.FurBinding.Properties.Resources.set;
			this.butSet.Name = "butSet";
			this.toolTip.SetToolTip(this.butSet, resources.GetString("butSet.ToolTip"));
			this.butSet.Click += new System.EventHandler(this.butSet_click);
			// 
			// butRename
			// 
			resources.ApplyResources(this.butRename, "butRename");
			this.butRename.Image = global::CyteRel.Plugins.Furniture.FurBinding.Properties.Resources.rename;
			this.butRename.Name = "butRename";
			this.toolTip.SetToolTip(this.butRename, resources.GetString("butRename.ToolTip"));
			this.butRename.Click += new System.EventHandler(this.butRename_click);
			// 
			// butDelete
			// 
			resources.ApplyResources(this.butDelete, "butDelete");
			this.butDelete.Image = global::CyteRel.Plugins.Furniture.FurBinding.Properties.Resources.Delete;
			this.butDelete.Name = "butDelete";
			this.toolTip.SetToolTip(this.butDelete, resources.GetString("butDelete.ToolTip"));
			this.butDelete.Click += new System.EventHandler(this.butDelete_click);
			// 
			// listBoxData
			// 
			resources.ApplyResources(this.listBoxData, "listBoxData");
			this.listBoxData.Name = "listBoxData";
			this.listBoxData.SelectedIndexChanged += new System.EventHandler(this.listBoxData_selectedIndexChanged);
			// 
			// picBoxImage
			// 
			resources.ApplyResources(this.picBoxImage, "picBoxImage");
			this.picBoxImage.Name = "picBoxImage";
			this.picBoxImage.TabStop = false;
			// 
			// tabPageOp
			// 
			this.tabPageOp.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.opCtrl});
			resources.ApplyResources(this.tabPageOp, "tabPageOp");
			this.tabPageOp.Name = "tabPageOp";
			this.tabPageOp.UseVisualStyleBackColor = true;
			// 
			// opCtrl
			// 
			resources.ApplyResources(this.opCtrl, "opCtrl");
			this.opCtrl.Name = "opCtrl";
			this.opCtrl.SelectedBndIndex = -1;
			// 
			// butOK
			// 
			resources.ApplyResources(this.butOK, "butOK");
			this.butOK.Name = "butOK";
			this.butOK.Click += new System.EventHandler(this.butOK_click);
			// 
			// edtNorm
			// 
			this.edtNorm.AcceptsReturn = true;
			this.edtNorm.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.edtNorm, "edtNorm");
			this.edtNorm.Name = "edtNorm";
			// 
			// errorProvider
			// 
			this.errorProvider.ContainerControl = this;
			// 
			// CorkA_Form
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.edtNorm,
            this.tabCtrl,
            this.butOK});
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CorkA_Form";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CorkA_Form_keyDown);
			this.tabCtrl.ResumeLayout(false);
			this.tabPageParam.ResumeLayout(false);
			this.tabPageParam.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picBoxImage)).EndInit();
			this.tabPageOp.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
