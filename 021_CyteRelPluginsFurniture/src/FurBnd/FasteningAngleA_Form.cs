/*
 * A WinForms dialog for editing a list of FasteningAngleA items. Each item has five dimensions (a,
 * b, c, d, h), a currency, and an optional screw and cork. The selected list entry is copied into
 * the working object m_faa. edt_leave checks each typed dimension against the others before
 * writing it to m_faa. butSet then adds m_faa to m_list by name, or copies it over the stored item
 * with that name, and keeps the usedCount of the referenced currency, screw and cork in step. The
 * screw and cork choices come from isScrew and isCork, whose combo indexes, minus one for the
 * leading "none" entry, map back into m_screw and m_cork. The first tab edits parameters and shows
 * error messages; the second tab hands the same list to opCtrl.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Label = System.Windows.Forms.Label;
using fo;
using fo.material;
using SimpleBnd;
using drarebex.ui;
using drarebex.util;

namespace CyteRel.Plugins.Furniture.FurBnd
{
	/// <summary>
	/// Summary description for FasteningAngleA_Form.
	/// </summary>
	public class FasteningAngleA_Form : EditBaseForm
	{
		/// <summary>
		/// Working copy shown in the text boxes; a list selection replaces it with a copy of the
		/// stored item, so edits reach the list only through butSet.
		/// </summary>
		private FasteningAngleA m_faa;
		/// <summary>
		/// Combo index k of cboScrew, for k of 1 or more, maps to m_screw[k-1].
		/// </summary>
		private List<Screw> m_screw;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal ComboBox cboScrew;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal ComboBox cboCork;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal TextBox edtH;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal Label label14;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal Button butOK;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal Label label10;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal ImageList imageList;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal ToolTip toolTip;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal Label label11;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal Label label13;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal Label label12;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal TextBox edtD;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal Label label9;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal Label label8;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal Label label7;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal Label label6;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal TextBox edtC;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal Label label5;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal TextBox edtB;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal Label label4;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal TextBox edtA;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal Label label3;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal ListBox listBoxData;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal TabPage tabPageOp;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal Button butSet;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal Button butRename;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal Button butDelete;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal PictureBox picBoxImage;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal TabPage tabPageParam;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal TabControl tabCtrl;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal StdBndCtrl stdBndCtrl;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal TextBox edtNorm;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal Button butSort;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal BndSimpleOpCtrl opCtrl;

		/// <summary>
		/// Shows the rejection message beside the text box that edt_leave refused.
		/// </summary>
		private ErrorProvider errorProvider;
		/// <summary>
		/// Combo index k of cboCork, for k of 1 or more, maps to m_cork[k-1].
		/// </summary>
		private CorkA[] m_cork;
		private IContainer components;
		
		public FasteningAngleA_Form()
		{
			// Must run before init, which sets tooltips and data on these controls.
			InitializeComponent();
			init();
		}
		
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					{
						components.Dispose();
					}
			}
			base.Dispose( disposing );
		}
		
		#region Методы

		private void setLanguage()
		{
			toolTip.SetToolTip(butDelete, foStrings.ID_DELETE_ITEM);
			toolTip.SetToolTip(butSet, foStrings.ID_SAVE_ITEM);
			toolTip.SetToolTip(butRename, foStrings.ID_RENAME_ITEM);
		}
		
		/// <summary>
		/// Hands this form's controls to fields it inherits, so inherited helpers such as setData
		/// and updateOpCtrlCommonBinding act on them; opCtrl gets edtNorm, which the key handler
		/// hides.
		/// </summary>
		private void initControlsData()
		{
			m_listBoxData = listBoxData;
			m_butDelete = butDelete;
			m_butRename = butRename;
			m_opCtrl = opCtrl;
			m_stdBndCtrl = stdBndCtrl;

			opCtrl.setEdtNorm(edtNorm);
		}

		private void initFasteningAngle()
		{
			// The defaults pass every check in edt_leave, for example a = 21 > c + d/2 = 16 + 3.75
			// = 19.75, and d = 7.5 is below a, 2c and b.
			m_faa = new FasteningAngleA();
			m_faa.Name = foStrings.ID_PARTNAME_0;
			m_faa.price = 0d;
			m_faa.a = 21d;
			m_faa.b = 17d;
			m_faa.c = 16d;
			m_faa.d = 7.5d;
			m_faa.h = 2d;
			m_faa.isScrew = false;
			m_faa.isCork = false;
			//остальные атрибуты - по умолчанию.
			setFasteningAngleAData(false);
		}
		
		private void init()
		{
			m_screw = null;
			m_cork = null;
			setLanguage();
			initControlsData();
			initFasteningAngle();
			// Set last to match the first tab, which InitializeComponent selects.
			m_showMessages = true;
		}
		
		/// <summary>
		/// Returns null rather than an empty array when the list is empty, and casts each entry, so
		/// every list item must be a FasteningAngleA.
		/// </summary>
		public virtual FasteningAngleA[] getFasteningAngleA()
		{
			FasteningAngleA[] fab = null;
			
			if( m_list.ItemsCount != 0 )
			{
				fab = new FasteningAngleA[m_list.ItemsCount];
				List<ListObject> li = m_list.List;
				for( int i=0; i<fab.Length; i++ )
				{
					fab[i] = (FasteningAngleA)li[i];
				}
			}
			return fab;
		}
		
		/// <summary>
		/// Entry 0 means no screw; unlike isCork, screw must not be null here because its Count is
		/// read.
		/// </summary>
		public virtual void isScrew( List<Screw> screw )
		{
			m_screw = screw;
			cboScrew.BeginUpdate();
			cboScrew.Items.Clear();
			cboScrew.Items.Add(foStrings.ID_NO_SCREW);
			for( int i=0; i<screw.Count; i++ )
			{
				cboScrew.Items.Add(screw[i].Name);
			}
			cboScrew.SelectedIndex = 0;
			cboScrew.EndUpdate();
		}
		
		/// <summary>
		/// A null or empty array leaves only the "no cork" entry.
		/// </summary>
		public virtual void isCork(CorkA[] cork)
		{
			m_cork = cork;
			cboCork.BeginUpdate();
			cboCork.Items.Clear();
			cboCork.Items.Add(foStrings.ID_NO_CORK);
			if( cork != null && cork.Length > 0 )
			{
				for( int i=0; i<cork.Length; i++ )
				{
					cboCork.Items.Add(cork[i].Name);
				}
			}
			cboCork.SelectedIndex = 0;
			cboCork.EndUpdate();
		}
		
		/// <summary>
		/// Replaces the whole list; with nothing to load, rename and delete are disabled, and
		/// opCtrl is rebound either way.
		/// </summary>
		public virtual void setFasteningAngleA( FasteningAngleA[] fab )
		{
			m_list.removeAll();
			if( fab != null && fab.Length > 0 )
			{
				m_list.setArray(fab);
				setData();
			}
			else
			{
				m_butRename.Enabled = false;
				m_butDelete.Enabled = false;
			}
			opCtrl.setCommonBinding(m_list);
		}

		/// <summary>
		/// With onlyDouble true only the five numbers are rewritten, which undoes a rejected entry;
		/// false also rebinds stdBndCtrl and selects the combos by name, or sets index -1, which
		/// butSet treats as none.
		/// </summary>
		private void setFasteningAngleAData(bool onlyDouble)
		{
			edtA.Text = Round.round(m_faa.a, m_prec);
			edtB.Text = Round.round(m_faa.b, m_prec);
			edtC.Text = Round.round(m_faa.c, m_prec);
			edtD.Text = Round.round(m_faa.d, m_prec);
			edtH.Text = Round.round(m_faa.h, m_prec);
			
			m_stdBndCtrl.setCommonBinding(m_faa, !onlyDouble);
			
			if( !onlyDouble )
			{
				if( m_faa.isCork && m_faa.cork != null )
				{
					cboCork.SelectedItem = m_faa.cork.Name;
				}
				else
				{
					cboCork.SelectedIndex = -1;
				}
				if( m_faa.isScrew && m_faa.screw != null )
				{
					cboScrew.SelectedItem = m_faa.screw.Name;
				}
				else
				{
					cboScrew.SelectedIndex = -1;
				}
			}
		}
		
		private void butOK_click( object source, EventArgs e )
		{
			// Moving focus first fires Leave on the box being edited; if edt_leave refuses the
			// value it takes focus back, so Focused is false and the dialog stays open.
			butOK.Focus();
			if( butOK.Focused )
			{
				DialogResult = DialogResult.OK;
			}
		}
		
		/// <summary>
		/// Parses the text as arithmetic, where NaN means unparsable. It keeps a value of 0 or more
		/// only if A &gt; C + D/2, B &gt; D, C &gt; D/2, D &lt; A, D &lt; 2C, D &lt; B and H &lt;
		/// A; f1 holds the limit for the message.
		/// </summary>
		private void edt_leave( object source, EventArgs e )
		{
			TextBox edt = (TextBox)source;
			string s = edt.Text;
			bool good = false;
			double f1 = 0, f2 = 0, f3 = 0;
			double v = 0;
			int tabIndex =tabCtrl.SelectedIndex;
			ArithmeticParser parser = new ArithmeticParser();

			v = parser.Parse(s);			//значение из edt
			if( !double.IsNaN(v) )
			{
				if( v >= 0 )
				{
					if( edt == edtA )			//--A--
					{
						// With c = 16 and d = 7.5 the limit is 19.75, so typing 19 is refused and
						// the message names 19.75.
						if( v > m_faa.c + m_faa.d / 2 )
						{
							m_faa.a = v;
							good = true;
						}
						else
						{
							f1 = m_faa.c + m_faa.d / 2;
						}
					}
					//--B--
					else if( edt == edtB )
					{
						if( v > m_faa.d )
						{
							m_faa.b = v;
							good = true;
						}
						else
						{
							f1 = m_faa.d;
						}
					}
					//--C--
					else if( edt == edtC )
					{
						if( v > m_faa.d / 2 )
						{
							m_faa.c = v;
							good = true;
						}
						else
						{
							f1 = m_faa.d / 2;
						}
					}
					//--D--
					else if( edt == edtD )
					{
						if( v < m_faa.a && v / 2 < m_faa.c && v < m_faa.b )
						{
							m_faa.d = v;
							good = true;
						}
						else
						{
							// For a value that is too large, f1 is set to min(A, 2C, B).
							// With A = 21, C = 16, B = 17 that is 17.
							f1 = m_faa.a;
							f2 = m_faa.c * 2;
							f3 = m_faa.b;
							f1 = Math.Min(Math.Min(f1, f2), f3);
						}
					}
					//--H--
					else if( edt == edtH )
					{
						if( v < m_faa.a )
						{
							m_faa.h = v;
							good = true;
						}
						else
						{
							f1 = m_faa.a;
						}
					}
				}
				// Rewrites accepted text rounded to m_prec, so "10+2" shows as 12.
				if( good ) edt.Text = Round.round(v, m_prec);
			}
			if( !good )
			{
				// On the operations tab a refused value is restored silently with the other
				// numbers.
				if( tabIndex == 1 )
				{
					setFasteningAngleAData(true);
				}
				else
				{
					if( m_showMessages )
					{
						string sm = String.Empty;
						if( edt == edtA )
						{
							sm = foStrings.ID_ENTER_VALUE_BIGGER + Round.round(f1, m_prec);
						}
						else if( edt == edtB )
						{
							sm = foStrings.ID_ENTER_VALUE_BIGGER + Round.round(f1, m_prec);
						}
						else if( edt == edtC )
						{
							sm = foStrings.ID_ENTER_VALUE_BIGGER + Round.round(f1, m_prec);
						}
						else if( edt == edtD )
						{
							// f1 still being 0 means the input was negative or unparsable, so the
							// message asks for a value above zero instead of below the limit.
							if( f1 == 0 )
							{
								sm = foStrings.ID_ENTER_VALUE_BIGGER + Round.round(f1, m_prec);
							}
							else
							{
								sm = foStrings.ID_ENTER_VALUE_LOW + Round.round(f1, m_prec);
							}
						}
						else if( edt == edtH )
						{
							if( f1 == 0 )
							{
								sm = foStrings.ID_ENTER_VALUE_BIGGER + Round.round(f1, m_prec);
							}
							else
							{
								sm = foStrings.ID_ENTER_VALUE_LOW + Round.round(f1, m_prec);
							}
						}
						
						edt.SelectAll();
						edt.Focus();
						errorProvider.SetError(edt, sm);
					}
					else
					{
						// Without messages only the refused field is restored from m_faa.
						if( edt == edtA )
						{
							edtA.Text = Round.round(m_faa.a, m_prec);
						}
						else if( edt == edtB )
						{
							edtB.Text = Round.round(m_faa.b, m_prec);
						}
						else if( edt == edtC )
						{
							edtC.Text = Round.round(m_faa.c, m_prec);
						}
						else if( edt == edtD )
						{
							edtD.Text = Round.round(m_faa.d, m_prec);
						}
						else if( edt == edtH )
						{
							edtH.Text = Round.round(m_faa.h, m_prec);
						}
					}
				}
			}
		}
		
		private void butDelete_click( object source, EventArgs e )
		{
			// Items with a nonzero usedCount cannot be deleted; otherwise their own counts on
			// currency, cork and screw are released before removal.
			int index = listBoxData.SelectedIndex;
			FasteningAngleA fab = (FasteningAngleA)m_list.getItem(index);
			if( fab.usedCount != 0 )
			{
				MessageBox.Show(this, foStrings.ID_USABLE, foStrings.IDS_ERROR,
				                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return; 
			}
			//удаление
			if( fab.currency != null ) fab.currency.usedCount--;
			if( fab.cork != null ) fab.cork.usedCount--;
			if( fab.screw != null ) fab.screw.usedCount--;
			// m_list and listBoxData are removed at the same index and must stay in the same
			// order.
			m_list.removeItem(index);
			listBoxData.Items.RemoveAt(index);
			int count = listBoxData.Items.Count;
			if( count == 0 )
			{
				butDelete.Enabled = false;
				butRename.Enabled = false;
			}
			else if( count - index <= 0 )
			{
				listBoxData.SelectedIndex = count-1;
			}
			else
			{
				listBoxData.SelectedIndex = index;
			}

			updateOpCtrlCommonBinding();
		}

		/// <summary>
		/// The name decides between add and edit: an unknown name stores m_faa itself, and a known
		/// name copies it over the stored item.
		/// </summary>
		private void butSet_click( object source, EventArgs e )
		{
			FasteningAngleA fa = (FasteningAngleA)m_list.findObject(m_faa.Name);
			if( fa == null ) //добавить
			{
				// Each stored item holds one count on its currency, screw and cork, taken here and
				// released on edit or delete.
				m_faa.usedCount = 0;
				m_faa.currency = m_stdBndCtrl.getSelectedCurrency();
				m_faa.currency.usedCount++;
				if( cboScrew.SelectedIndex <= 0 )
				{
					m_faa.isScrew = false;
					m_faa.screw = null;
				}
				else
				{
					m_faa.isScrew = true;
					m_faa.screw = m_screw[cboScrew.SelectedIndex - 1];
					m_faa.screw.usedCount++;
				}
				if( cboCork.SelectedIndex <= 0 )
				{
					m_faa.isCork = false;
					m_faa.cork = null;
				}
				else
				{
					m_faa.isCork = true;
					m_faa.cork = m_cork[cboCork.SelectedIndex - 1];
					m_faa.cork.usedCount++;
				}
				// The returned index is where m_list placed the item, so the list box inserts at
				// the same position.
				int index = m_list.addItem(m_faa, false);
				listBoxData.Items.Insert(index, m_faa.Name);
				listBoxData.SelectedIndex = index;
			}
			else //исправить
			{
				// Releases the old references before copyFrom so the counts move to the new
				// choices.
				if( fa.currency != null ) fa.currency.usedCount--;
				if( fa.cork != null ) fa.cork.usedCount--;
				if( fa.screw != null ) fa.screw.usedCount--;
				fa.copyFrom(m_faa);
				fa.currency = m_stdBndCtrl.getSelectedCurrency();
				fa.currency.usedCount++;
				if( cboScrew.SelectedIndex <= 0 )
				{
					fa.isScrew = false;
					fa.screw = null;
				}
				else
				{
					fa.isScrew = true;
					fa.screw = m_screw[cboScrew.SelectedIndex - 1];
					fa.screw.usedCount++;
				}
				if( cboCork.SelectedIndex <= 0 )
				{
					fa.isCork = false;
					fa.cork = null;
				}
				else
				{
					fa.isCork = true;
					fa.cork = m_cork[cboCork.SelectedIndex - 1];
					fa.cork.usedCount++;
				}
			}

			m_butDelete.Enabled = true;
			// Rename needs the rename dialog m_rename.
			m_butRename.Enabled = (m_rename != null);
			
			updateOpCtrlCommonBinding();
		}
		
		private void listBoxData_selectedIndexChanged( object source, EventArgs e )
		{
			int index = listBoxData.SelectedIndex;
			if( index >= 0 )
			{
				// Copies the item so later edits do not change the stored one; at index -1 the
				// current m_faa is shown again.
				m_faa = new FasteningAngleA((FasteningAngleA)m_list.getItem(index));
			}
			setFasteningAngleAData(false);
		}
		
		/// <summary>
		/// A name already in the list box is refused; FindStringExact ignores case, so names
		/// differing only in case also clash.
		/// </summary>
		private void butRename_click( object source, EventArgs e )
		{
			if( m_rename == null ) return;
			
			int index = listBoxData.SelectedIndex;
			string s = listBoxData.SelectedItem.ToString();

			m_rename.setNameString(s);

			BindingUtil.setModalFormLocation(m_rename, this);
			if( m_rename.ShowDialog(this) != DialogResult.OK ) return;

			s = m_rename.NameString;
			if( listBoxData.FindStringExact(s) != -1 )
			{
				MessageBox.Show(this, foStrings.ID_EXIST, foStrings.IDS_ERROR,
				                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			ListObject o = m_list.getItem(index);
			o.Name = String.Copy(s);
			listBoxData.Items.RemoveAt(index);
			listBoxData.Items.Insert(index, o);
			// m_faa is renamed too, so a later butSet finds the stored item under the new name
			// instead of adding another.
			m_faa.Name = String.Copy(s);
			m_stdBndCtrl.setCommonBindingNameToEdit();
			listBoxData.SelectedIndex = index;

			updateOpCtrlCommonBinding();
		}
		
		private void butSort_click( object source, EventArgs e )
		{
			// After sorting, the old index is selected again, which may now hold a different item.
			int index = listBoxData.SelectedIndex;
			m_list.sort();
			setData();
			updateOpCtrlCommonBinding();
			listBoxData.SelectedIndex = index;
		}

		#endregion

		#region Обработчики событий
		private void tabCtrl_selectedIndexChanged( object source, EventArgs e )
		{
			int tabIndex = tabCtrl.SelectedIndex;
			// Error messages are shown only on the parameters tab, in both this form and
			// stdBndCtrl.
			m_showMessages = (tabIndex == 0);
			m_stdBndCtrl.ShowMessages = m_showMessages;
			if( tabIndex == 0 )
			{
				// Moves the selection between the list box and opCtrl so both tabs show the same
				// item.
				int index = opCtrl.SelectedBndIndex;
				if( index != -1 && index < listBoxData.Items.Count )
				{
					listBoxData.SelectedIndex = index;
				}
			}
			else
			{
				int index = listBoxData.SelectedIndex;
				opCtrl.SelectedBndIndex = index;
			}
		}

		private void edit_enter( object source, EventArgs e )
		{
			((TextBox)source).SelectAll();
		}

		private void FasteningAngleA_Form_keyDown( object source, KeyEventArgs e )
		{
			// KeyPreview lets the form see keys first; on the operations tab, Escape or Return
			// close edtNorm while it is visible and are consumed.
			int tabIndex = tabCtrl.SelectedIndex;
			if( tabIndex != 1 ) return;
			
			Keys keyDat = e.KeyData;
			if( keyDat == Keys.Escape )
			{
				if( edtNorm.Visible )
				{
					e.Handled = true;
					opCtrl.hideEdtNorm();
				}
			}
			else if( keyDat == Keys.Return && edtNorm.Visible )
			{
				opCtrl.hideEdtNorm();
				e.Handled = true;
			}
		}
		#endregion


		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FasteningAngleA_Form));
			this.cboScrew = new System.Windows.Forms.ComboBox();
			this.cboCork = new System.Windows.Forms.ComboBox();
			this.edtH = new System.Windows.Forms.TextBox();
			this.label14 = new System.Windows.Forms.Label();
			this.butOK = new System.Windows.Forms.Button();
			this.label10 = new System.Windows.Forms.Label();
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.label11 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.edtD = new System.Windows.Forms.TextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.edtC = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.edtB = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.edtA = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.listBoxData = new System.Windows.Forms.ListBox();
			this.tabPageOp = new System.Windows.Forms.TabPage();
			this.opCtrl = new BndSimpleOpCtrl();
			this.tabPageParam = new System.Windows.Forms.TabPage();
			this.stdBndCtrl = new StdBndCtrl();
			this.butSort = new System.Windows.Forms.Button();
			this.butSet = new System.Windows.Forms.Button();
			this.butRename = new System.Windows.Forms.Button();
			this.butDelete = new System.Windows.Forms.Button();
			this.picBoxImage = new System.Windows.Forms.PictureBox();
			this.tabCtrl = new System.Windows.Forms.TabControl();
			this.edtNorm = new System.Windows.Forms.TextBox();
			this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this.tabPageOp.SuspendLayout();
			this.tabPageParam.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picBoxImage)).BeginInit();
			this.tabCtrl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			this.SuspendLayout();
			resources.ApplyResources(this.cboScrew, "cboScrew");
			this.cboScrew.Name = "cboScrew";
			this.cboScrew.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cboCork, "cboCork");
			this.cboCork.Name = "cboCork";
			this.cboCork.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.edtH, "edtH");
			this.edtH.AcceptsReturn = true;
			this.edtH.Leave += new System.EventHandler(this.edt_leave);
			this.edtH.Name = "edtH";
			this.edtH.Enter += new System.EventHandler(this.edit_enter);
			resources.ApplyResources(this.label14, "label14");
			this.label14.Name = "label14";
			resources.ApplyResources(this.butOK, "butOK");
			this.butOK.Name = "butOK";
			this.butOK.Click += new System.EventHandler(this.butOK_click);
			resources.ApplyResources(this.label10, "label10");
			this.label10.Name = "label10";
			this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
			this.imageList.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList.Images.SetKeyName(0, "");
			this.imageList.Images.SetKeyName(1, "");
			this.imageList.Images.SetKeyName(2, "");
			this.imageList.Images.SetKeyName(3, "");
			resources.ApplyResources(this.label11, "label11");
			this.label11.Name = "label11";
			resources.ApplyResources(this.label13, "label13");
			this.label13.Name = "label13";
			resources.ApplyResources(this.label12, "label12");
			this.label12.Name = "label12";
			resources.ApplyResources(this.edtD, "edtD");
			this.edtD.AcceptsReturn = true;
			this.edtD.Leave += new System.EventHandler(this.edt_leave);
			this.edtD.Name = "edtD";
			this.edtD.Enter += new System.EventHandler(this.edit_enter);
			resources.ApplyResources(this.label9, "label9");
			this.label9.Name = "label9";
			resources.ApplyResources(this.label8, "label8");
			this.label8.Name = "label8";
			resources.ApplyResources(this.label7, "label7");
			this.label7.Name = "label7";
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			resources.ApplyResources(this.edtC, "edtC");
			this.edtC.AcceptsReturn = true;
			this.edtC.Leave += new System.EventHandler(this.edt_leave);
			this.edtC.Name = "edtC";
			this.edtC.Enter += new System.EventHandler(this.edit_enter);
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			resources.ApplyResources(this.edtB, "edtB");
			this.edtB.AcceptsReturn = true;
			this.edtB.Leave += new System.EventHandler(this.edt_leave);
			this.edtB.Name = "edtB";
			this.edtB.Enter += new System.EventHandler(this.edit_enter);
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			resources.ApplyResources(this.edtA, "edtA");
			this.edtA.AcceptsReturn = true;
			this.edtA.Leave += new System.EventHandler(this.edt_leave);
			this.edtA.Name = "edtA";
			this.edtA.Enter += new System.EventHandler(this.edit_enter);
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			resources.ApplyResources(this.listBoxData, "listBoxData");
			this.listBoxData.Name = "listBoxData";
			this.listBoxData.SelectedValueChanged += new System.EventHandler(this.listBoxData_selectedIndexChanged);
			this.tabPageOp.Controls.Add(this.opCtrl);
			resources.ApplyResources(this.tabPageOp, "tabPageOp");
			this.tabPageOp.Name = "tabPageOp";
			resources.ApplyResources(this.opCtrl, "opCtrl");
			this.opCtrl.Name = "opCtrl";
			this.opCtrl.SelectedBndIndex = -1;
			this.tabPageParam.Controls.Add(this.stdBndCtrl);
			this.tabPageParam.Controls.Add(this.butSort);
			this.tabPageParam.Controls.Add(this.cboCork);
			this.tabPageParam.Controls.Add(this.cboScrew);
			this.tabPageParam.Controls.Add(this.label14);
			this.tabPageParam.Controls.Add(this.label11);
			this.tabPageParam.Controls.Add(this.label13);
			this.tabPageParam.Controls.Add(this.label12);
			this.tabPageParam.Controls.Add(this.edtH);
			this.tabPageParam.Controls.Add(this.label10);
			this.tabPageParam.Controls.Add(this.edtD);
			this.tabPageParam.Controls.Add(this.label9);
			this.tabPageParam.Controls.Add(this.label8);
			this.tabPageParam.Controls.Add(this.label7);
			this.tabPageParam.Controls.Add(this.label6);
			this.tabPageParam.Controls.Add(this.edtC);
			this.tabPageParam.Controls.Add(this.label5);
			this.tabPageParam.Controls.Add(this.edtB);
			this.tabPageParam.Controls.Add(this.label4);
			this.tabPageParam.Controls.Add(this.edtA);
			this.tabPageParam.Controls.Add(this.label3);
			this.tabPageParam.Controls.Add(this.butSet);
			this.tabPageParam.Controls.Add(this.butRename);
			this.tabPageParam.Controls.Add(this.butDelete);
			this.tabPageParam.Controls.Add(this.listBoxData);
			this.tabPageParam.Controls.Add(this.picBoxImage);
			resources.ApplyResources(this.tabPageParam, "tabPageParam");
			this.tabPageParam.Name = "tabPageParam";
			resources.ApplyResources(this.stdBndCtrl, "stdBndCtrl");
			this.stdBndCtrl.Name = "stdBndCtrl";
			resources.ApplyResources(this.butSort, "butSort");
			this.butSort.ImageList = this.imageList;
			this.butSort.Name = "butSort";
			this.butSort.Click += new System.EventHandler(this.butSort_click);
			resources.ApplyResources(this.butSet, "butSet");
			this.butSet.ImageList = this.imageList;
			this.butSet.Name = "butSet";
			this.butSet.Click += new System.EventHandler(this.butSet_click);
			resources.ApplyResources(this.butRename, "butRename");
			this.butRename.ImageList = this.imageList;
			this.butRename.Name = "butRename";
			this.butRename.Click += new System.EventHandler(this.butRename_click);
			resources.ApplyResources(this.butDelete, "butDelete");
			this.butDelete.ImageList = this.imageList;
			this.butDelete.Name = "butDelete";
			this.butDelete.Click += new System.EventHandler(this.butDelete_click);
			resources.ApplyResources(this.picBoxImage, "picBoxImage");
			this.picBoxImage.Image = global::CyteRel.Plugins.Furniture.FurBinding.Properties.Resources.FasteningAngleA;
			this.picBoxImage.Name = "picBoxImage";
			this.picBoxImage.TabStop = false;
			resources.ApplyResources(this.tabCtrl, "tabCtrl");
			this.tabCtrl.Controls.Add(this.tabPageParam);
			this.tabCtrl.Controls.Add(this.tabPageOp);
			this.tabCtrl.Name = "tabCtrl";
			this.tabCtrl.SelectedIndex = 0;
			this.tabCtrl.SelectedIndexChanged += new System.EventHandler(this.tabCtrl_selectedIndexChanged);
			resources.ApplyResources(this.edtNorm, "edtNorm");
			this.edtNorm.AcceptsReturn = true;
			this.edtNorm.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.edtNorm.Name = "edtNorm";
			this.errorProvider.ContainerControl = this;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.edtNorm);
			this.Controls.Add(this.tabCtrl);
			this.Controls.Add(this.butOK);
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FasteningAngleA_Form";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FasteningAngleA_Form_keyDown);
			this.tabPageOp.ResumeLayout(false);
			this.tabPageParam.ResumeLayout(false);
			this.tabPageParam.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picBoxImage)).EndInit();
			this.tabCtrl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
