/*
 * Windows Forms dialog that edits a set of dowel records, each with a diameter, an overall length
 * and two inner lengths. A working copy, m_dowel, is shown in four text boxes; each box's Leave
 * handler parses the text as arithmetic, checks it against the other dimensions, and either stores
 * it or warns and restores the old value. Set adds the working copy to m_list by name, or copies
 * it over the entry with that name, keeping currency usage counts balanced. Delete, Rename and
 * Sort keep listBoxData in step with m_list index by index. The second tab holds an operations
 * control bound to the same list, and tab switches carry the selection across.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using drarebex.ui;
using drarebex.util;
using fo;
using fo.material;

namespace CyteRel.Plugins.Furniture.FurBnd
{
	public class Dowel_Form : EditBaseForm
	{
		/// <summary>
		/// Working copy behind the edit boxes. Selecting a list entry replaces it with a new Dowel
		/// built from that entry, so edits reach the list only through Set.
		/// </summary>
		private SimpleBnd.Dowel m_dowel;
		[Obfuscation(Exclude = true)]
		private System.ComponentModel.IContainer _components;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.TextBox edtL2;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.Label label12;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.TextBox edtL1;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.Label label11;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.Button butOK;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.Label label5;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.ToolTip toolTip;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.Label label8;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.Label label7;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.Label label6;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.TextBox edtL;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.Label label4;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.TextBox edtD;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.Label label3;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.Button butSet;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.Button butRename;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.Button butDelete;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.ListBox listBoxData;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.PictureBox picBoxImage;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.TabPage tabPageOp;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.TabPage tabPageParam;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.TabControl tabCtrl;
		[Obfuscation(Exclude = true)]
		internal StdBndCtrl stdBndCtrl;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.Button butSort;
		[Obfuscation(Exclude = true)]
		internal BndSimpleOpCtrl opCtrl;
		[Obfuscation(Exclude = true)]
		private System.Windows.Forms.ErrorProvider errorProvider;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.TextBox edtNorm;
		
		public Dowel_Form()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			
			// Must follow InitializeComponent, because init reads the controls it creates.
			init();
		}
		
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (_components != null)
				{
					_components.Dispose();
				}
			}

			base.Dispose(disposing);
		}
		
		private void setLanguage()
		{
			
		}
		
		private void initControlsData()
		{
			// Hands the designer controls to the inherited m_ fields that the rest of the code
			// works through.
			this.m_listBoxData = this.listBoxData;
			this.m_butDelete = this.butDelete;
			this.m_butRename = this.butRename;
			this.m_stdBndCtrl = this.stdBndCtrl;
			
			this.m_opCtrl = this.opCtrl;
			// edtNorm sits on the form itself rather than on a tab page; opCtrl shows it, and
			// Dowel_Form_keyDown asks opCtrl to hide it.
			opCtrl.setEdtNorm(edtNorm);
		}
		
		private void initDowel()
		{
			// These defaults pass every check in edt_leave: bL 16 is above both 2·l1 = 2 and l =
			// 8, l 8 is below bL, and l1 1 is below 16/2 and 5/2.
			m_dowel = new SimpleBnd.Dowel();
			m_dowel.price = 0;
			m_dowel.d = 5.0;
			m_dowel.bL = 16.0;
			
			m_dowel.l1 = 1.0;
			m_dowel.l = 8.0;
			
			setDowelData(false);
		}
		
		private void init()
		{
			m_showMessages = true;
			setLanguage();
			initControlsData();
			initDowel();
		}
		
		/// <summary>
		/// Returns null rather than an empty array when the list is empty; each item is cast, so
		/// every entry must be a Dowel.
		/// </summary>
		public virtual SimpleBnd.Dowel[] getDowel()
		{
			SimpleBnd.Dowel[] res = null;
			if (m_list.ItemsCount != 0)
			{
				res = new SimpleBnd.Dowel[m_list.ItemsCount];
				List<ListObject> list = m_list.List;
				for (int i = 0; i < res.Length; i++)
					res[i] = (SimpleBnd.Dowel)list[i];
			}
			return res; 
		}
		
		public virtual void setDowel(SimpleBnd.Dowel[] sh_a)
		{
			// The list is cleared first, so a null or empty argument leaves nothing selected and
			// Rename and Delete disabled. opCtrl is rebound in both cases.
			m_list.removeAll();
			if (sh_a != null && sh_a.Length > 0)
			{
				m_list.setArray(sh_a);
				setData();
			}
			else
			{
				listBoxData.Items.Clear();
				this.butRename.Enabled = false;
				this.butDelete.Enabled = false;
			}
			opCtrl.setCommonBinding(m_list);
		}
		
		private void setDowelData(bool onlyDouble)
		{
			// Box names are offset from the fields: edtL shows bL, edtL1 shows l, and edtL2 shows
			// l1.
			edtL.Text = Round.round(m_dowel.bL, m_prec);
			edtL1.Text = Round.round(m_dowel.l, m_prec);
			edtD.Text = Round.round(m_dowel.d, m_prec);
			edtL2.Text = Round.round(m_dowel.l1, m_prec);
			
			m_stdBndCtrl.setCommonBinding(m_dowel, !onlyDouble);
		}
		
		void butOK_click(object source, EventArgs e)
		{
			// Focusing the button first runs the Leave handler of the box being edited; if that
			// handler puts focus back on the box after a warning, the dialog stays open.
			butOK.Focus();
			if (butOK.Focused)
			{
				this.DialogResult = DialogResult.OK;
			}
		}
		
		void edt_leave(object source, EventArgs e)
		{
			TextBox tb = (TextBox)source;
			string text = tb.Text;
			
			bool res = false;
			
			double newWidthData = 0.0;
			int tabInd = this.tabCtrl.SelectedIndex;

			ArithmeticParser parser = new ArithmeticParser();
			// NaN marks text the parser could not read; it skips every check and falls through to
			// the failure path with newWidthData 0.
			double  v = parser.Parse(text);
			if (!Double.IsNaN(v))
			{
				if (v >= 0.0)
				{
					if (tb == edtD)
					{
						// Zero is rejected, so the warning asks for a value bigger than 0.
						if (v > 0.0)
						{
							m_dowel.d = v;
							res = true;
						}
						else
						{
							newWidthData = 0.0;
						}
					}
					else if (tb == edtL)
					{
						// The overall length must exceed both 2·l1 and l. With l1 = 1 and l = 8,
						// entering 6 fails, and the warning offers max(2, 8) = 8.
						if (v > 2 * m_dowel.l1 && v > m_dowel.l)
						{
							m_dowel.bL = v;
							res = true;
						}
						else
						{
							newWidthData = Math.Max(2.0 * m_dowel.l1, m_dowel.l);
						}
					}
					else if (tb == edtL1)
					{
						// l must stay below bL; the warning offers bL as the limit.
						if (v < m_dowel.bL)
						{
							m_dowel.l = v;
							res = true;
						}
						else
						{
							newWidthData = m_dowel.bL;
						}
					}
					else if (tb == edtL2)
					{
						// l1 must be below half of both bL and d. With bL = 16 and d = 5 the limit
						// is 2.5, so entering 3 fails and the hint is min(16, 5)/2 = 2.5.
						if (v < m_dowel.bL/2 && v < m_dowel.d/2)
						{
							m_dowel.l1 = v;
							res = true;
						}
						else
						{
							newWidthData = Math.Min(m_dowel.bL, m_dowel.d)/2.0;
						}
					}
				}
				
				if (res)
				{
					// Rewrites accepted input rounded to m_prec, so an expression such as 2*4
					// shows as its result.
					tb.Text = Round.round(v, m_prec);
				}

			}
			
			if (!res)
			{
				// On the operations tab, bad input is dropped silently and all boxes are refilled
				// from m_dowel.
				if (tabInd == 1)
				{
					setDowelData(true);
					return;
				}
				
				if (m_showMessages)
				{
					string msg = "";
					if (tb == edtD)
					{
						msg = foStrings.ID_ENTER_VALUE_BIGGER + Round.round(newWidthData, m_prec);
					}
					else if (tb == edtL)
					{
						msg = foStrings.ID_ENTER_VALUE_BIGGER + Round.round(newWidthData, m_prec);
					}
					else if (tb == edtL1)
					{
						// A negative or unreadable entry leaves newWidthData at 0, so the message
						// asks for a value bigger than or equal to 0 instead of naming an upper
						// limit.
						if (newWidthData == 0.0)
							msg = foStrings.ID_ENTER_VALUE_BIGGER + foStrings.ID_OR_EQUAL + Round.round(newWidthData, m_prec);
						else
							msg = foStrings.ID_ENTER_VALUE_LOW + Round.round(newWidthData, m_prec);
					}
					else if (tb == edtL2)
					{
						if (newWidthData == 0.0)
							msg = foStrings.ID_ENTER_VALUE_BIGGER + foStrings.ID_OR_EQUAL + Round.round(newWidthData, m_prec);
						else
							msg = foStrings.ID_ENTER_VALUE_LOW + Round.round(newWidthData, m_prec);
					}
					
					// Focus returns to the box before the warning appears, so its text is selected
					// again once the message closes.
					tb.SelectAll();
					tb.Focus();
					
					MessageBox.Show(this, msg, foStrings.IDS_ERROR, 
					                MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
				else
				{
					// With messages off, the box simply shows the stored value again.
					if (tb == edtD)
					{
						tb.Text = Round.round(m_dowel.d, m_prec);
					}
					else if (tb == edtL)
					{
						tb.Text = Round.round(m_dowel.bL, m_prec);
					}
					else if (tb == edtL1)
					{
						tb.Text = Round.round(m_dowel.l, m_prec);
					}
					else if (tb == edtL2)
					{
						tb.Text = Round.round(m_dowel.l1, m_prec);
					}
				}
			}
		}
		
		void butDelete_click(object source, EventArgs e)
		{
			int curInd = listBoxData.SelectedIndex;
			SimpleBnd.Dowel edg = (SimpleBnd.Dowel)m_list.getItem(curInd);
			// An entry with a nonzero usedCount cannot be deleted.
			if (edg.usedCount != 0)
			{
				MessageBox.Show(this, foStrings.ID_USABLE, foStrings.IDS_ERROR, 
					              MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
				
			
			if (edg.currency != null)
				edg.currency.usedCount--;
			
			m_list.removeItem(curInd);
			
			listBoxData.Items.RemoveAt(curInd);
			int count = listBoxData.Items.Count;
			if (count == 0)
			{
				butDelete.Enabled = false;
				butRename.Enabled = false;
			}
			else
			{
				// Keeps the same position selected, or the last one when the deleted entry was
				// last. For example, with three items and index 2 deleted, count becomes 2 and
				// index 1 is selected.
				if ((count - curInd) <= 0)
					listBoxData.SelectedIndex = count - 1;
				else
					listBoxData.SelectedIndex = curInd;
			}
			updateOpCtrlCommonBinding();
		}
		
		void butSet_click(object source, EventArgs e)
		{
			// Matching is by name. A new name is inserted at the index addItem returns; an
			// existing name has its entry overwritten by copyFrom. Either way the chosen
			// currency's usedCount goes up, after the old currency's count is released.
			SimpleBnd.Dowel mat = (SimpleBnd.Dowel)m_list.findObject(m_dowel.Name);
			if (mat == null)
			{
				m_dowel.usedCount = 0;
				m_dowel.currency = m_stdBndCtrl.getSelectedCurrency();
				m_dowel.currency.usedCount++;
				int ind = m_list.addItem(m_dowel, false);
				listBoxData.Items.Insert(ind, m_dowel.Name);
				listBoxData.SelectedIndex = ind;
			}
			else
			{
				if (mat.currency != null)
					mat.currency.usedCount--;

				mat.copyFrom(m_dowel);
				mat.currency = m_stdBndCtrl.getSelectedCurrency();
				mat.currency.usedCount++;
			}
			
			butDelete.Enabled = true;
			// Rename stays disabled when no rename dialog is available.
			butRename.Enabled = (m_rename != null);
			
			updateOpCtrlCommonBinding();
		}
		
		void listBoxData_selectedIndexChanged(object source, EventArgs e)
		{
			int ind = listBoxData.SelectedIndex;
			// With no selection (-1) the current working copy is kept, but the boxes are still
			// refreshed.
			if (ind >= 0)
			{
				m_dowel = new SimpleBnd.Dowel((SimpleBnd.Dowel)m_list.getItem(ind));
			}
			setDowelData(false);
		}
		
		void butRename_click(object source, EventArgs e)
		{
			if (m_rename == null)
				return;
			int ind = listBoxData.SelectedIndex;
			string str = listBoxData.SelectedItem.ToString();
			m_rename.setNameString(str);
			BindingUtil.setModalFormLocation(m_rename, this);
			if (m_rename.ShowDialog(this) != DialogResult.OK)
				return;
			str = m_rename.NameString;
			// A name already shown in the list is refused, and nothing is changed.
			if (listBoxData.FindStringExact(str) != -1)
			{
				MessageBox.Show(this, foStrings.ID_EXIST, foStrings.IDS_ERROR, 
				                MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			ListObject item = m_list.getItem(ind);
			item.Name = string.Copy(str);

			listBoxData.Items.RemoveAt(ind);
			// The item is removed and reinserted so the list box shows the new name. m_dowel is
			// renamed too, so a later Set matches the renamed entry rather than adding a new one.
			listBoxData.Items.Insert(ind, item);

			m_dowel.Name = string.Copy(str);
			m_stdBndCtrl.setCommonBindingNameToEdit();
			listBoxData.SelectedIndex = ind;
			
			updateOpCtrlCommonBinding();
		}
		void tabCtrl_selectedIndexChanged(object source, EventArgs e)
		{
			int ind = this.tabCtrl.SelectedIndex;
			// Index 0 is tabPageParam, which was added first. Warnings appear only there, and the
			// selected index is carried between listBoxData and opCtrl in whichever direction the
			// switch goes.
			m_showMessages = (ind == 0);
			m_stdBndCtrl.ShowMessages = m_showMessages;
			if (ind == 0)
			{
				int ind1 = this.opCtrl.SelectedBndIndex;
				if (ind1 >= 0 && ind1 < listBoxData.Items.Count)
					this.listBoxData.SelectedIndex = ind1;
			}
			else
			{
				int ind1 = this.listBoxData.SelectedIndex;
				this.opCtrl.SelectedBndIndex = ind1;
			}
		}
		
		void butSort_click(object source, EventArgs e)
		{
			int ind = listBoxData.SelectedIndex;
			// After the sort the old index is selected again, so it may now point at a different
			// entry.
			m_list.sort();
			setData();
			updateOpCtrlCommonBinding();
			
			listBoxData.SelectedIndex = ind;
		}
		
		void edit_enter(object source, EventArgs e)
		{
			// Selecting all text on entry lets typing replace the whole value.
			TextBox tb = (TextBox)source;
			tb.SelectAll();
		}
		
					
		/// <summary>
		/// All four dimension boxes share edt_leave and edit_enter. KeyPreview lets
		/// Dowel_Form_keyDown see keys before the focused control.
		/// </summary>
		private void InitializeComponent()
		{
			this._components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CyteRel.Plugins.Furniture.FurBnd.Dowel_Form));
			this.edtL2 = new System.Windows.Forms.TextBox();
			this.label12 = new System.Windows.Forms.Label();
			this.edtL1 = new System.Windows.Forms.TextBox();
			this.label11 = new System.Windows.Forms.Label();
			this.butOK = new System.Windows.Forms.Button();
			this.label5 = new System.Windows.Forms.Label();
			this.toolTip = new System.Windows.Forms.ToolTip(this._components);
			this.butSort = new System.Windows.Forms.Button();
			this.butSet = new System.Windows.Forms.Button();
			this.butRename = new System.Windows.Forms.Button();
			this.butDelete = new System.Windows.Forms.Button();
			this.label8 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.edtL = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.edtD = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.listBoxData = new System.Windows.Forms.ListBox();
			this.tabPageOp = new System.Windows.Forms.TabPage();
			this.opCtrl = new BndSimpleOpCtrl();
			this.tabPageParam = new System.Windows.Forms.TabPage();
			this.stdBndCtrl = new StdBndCtrl();
			this.picBoxImage = new System.Windows.Forms.PictureBox();
			this.tabCtrl = new System.Windows.Forms.TabControl();
			this.edtNorm = new System.Windows.Forms.TextBox();
			this.errorProvider = new System.Windows.Forms.ErrorProvider(this._components);
			this.tabPageOp.SuspendLayout();
			this.tabPageParam.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picBoxImage)).BeginInit();
			this.tabCtrl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			this.SuspendLayout();
			// edtL2
			this.edtL2.AcceptsReturn = true;
			this.edtL2.AccessibleDescription = null;
			this.edtL2.AccessibleName = null;
			resources.ApplyResources(this.edtL2, "edtL2");
			this.edtL2.BackgroundImage = null;
			this.errorProvider.SetError(this.edtL2, resources.GetString("edtL2.Error"));
			this.edtL2.Font = null;
			this.errorProvider.SetIconAlignment(this.edtL2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtL2.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.edtL2, ((int)(resources.GetObject("edtL2.IconPadding"))));
			this.edtL2.Name = "edtL2";
			this.toolTip.SetToolTip(this.edtL2, resources.GetString("edtL2.ToolTip"));
			this.edtL2.Leave += new System.EventHandler(this.edt_leave);
			this.edtL2.Enter += new System.EventHandler(this.edit_enter);
			// label12
			this.label12.AccessibleDescription = null;
			this.label12.AccessibleName = null;
			resources.ApplyResources(this.label12, "label12");
			this.errorProvider.SetError(this.label12, resources.GetString("label12.Error"));
			this.label12.Font = null;
			this.errorProvider.SetIconAlignment(this.label12, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label12.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.label12, ((int)(resources.GetObject("label12.IconPadding"))));
			this.label12.Name = "label12";
			this.toolTip.SetToolTip(this.label12, resources.GetString("label12.ToolTip"));
			// edtL1
			this.edtL1.AcceptsReturn = true;
			this.edtL1.AccessibleDescription = null;
			this.edtL1.AccessibleName = null;
			resources.ApplyResources(this.edtL1, "edtL1");
			this.edtL1.BackgroundImage = null;
			this.errorProvider.SetError(this.edtL1, resources.GetString("edtL1.Error"));
			this.edtL1.Font = null;
			this.errorProvider.SetIconAlignment(this.edtL1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtL1.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.edtL1, ((int)(resources.GetObject("edtL1.IconPadding"))));
			this.edtL1.Name = "edtL1";
			this.toolTip.SetToolTip(this.edtL1, resources.GetString("edtL1.ToolTip"));
			this.edtL1.Leave += new System.EventHandler(this.edt_leave);
			this.edtL1.Enter += new System.EventHandler(this.edit_enter);
			// label11
			this.label11.AccessibleDescription = null;
			this.label11.AccessibleName = null;
			resources.ApplyResources(this.label11, "label11");
			this.errorProvider.SetError(this.label11, resources.GetString("label11.Error"));
			this.label11.Font = null;
			this.errorProvider.SetIconAlignment(this.label11, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label11.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.label11, ((int)(resources.GetObject("label11.IconPadding"))));
			this.label11.Name = "label11";
			this.toolTip.SetToolTip(this.label11, resources.GetString("label11.ToolTip"));
			// butOK
			this.butOK.AccessibleDescription = null;
			this.butOK.AccessibleName = null;
			resources.ApplyResources(this.butOK, "butOK");
			this.butOK.BackgroundImage = null;
			this.errorProvider.SetError(this.butOK, resources.GetString("butOK.Error"));
			this.butOK.Font = null;
			this.errorProvider.SetIconAlignment(this.butOK, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butOK.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.butOK, ((int)(resources.GetObject("butOK.IconPadding"))));
			this.butOK.Name = "butOK";
			this.toolTip.SetToolTip(this.butOK, resources.GetString("butOK.ToolTip"));
			this.butOK.Click += new System.EventHandler(this.butOK_click);
			// label5
			this.label5.AccessibleDescription = null;
			this.label5.AccessibleName = null;
			resources.ApplyResources(this.label5, "label5");
			this.errorProvider.SetError(this.label5, resources.GetString("label5.Error"));
			this.label5.Font = null;
			this.errorProvider.SetIconAlignment(this.label5, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label5.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.label5, ((int)(resources.GetObject("label5.IconPadding"))));
			this.label5.Name = "label5";
			this.toolTip.SetToolTip(this.label5, resources.GetString("label5.ToolTip"));
			// butSort
			this.butSort.AccessibleDescription = null;
			this.butSort.AccessibleName = null;
			resources.ApplyResources(this.butSort, "butSort");
			this.butSort.BackgroundImage = null;
			this.errorProvider.SetError(this.butSort, resources.GetString("butSort.Error"));
			this.butSort.Font = null;
			this.errorProvider.SetIconAlignment(this.butSort, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butSort.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.butSort, ((int)(resources.GetObject("butSort.IconPadding"))));
			this.butSort.Image = FurBinding.Properties.Resources.sortAZ;
			this.butSort.Name = "butSort";
			this.toolTip.SetToolTip(this.butSort, resources.GetString("butSort.ToolTip"));
			this.butSort.Click += new System.EventHandler(this.butSort_click);
			// butSet
			this.butSet.AccessibleDescription = null;
			this.butSet.AccessibleName = null;
			resources.ApplyResources(this.butSet, "butSet");
			this.butSet.BackgroundImage = null;
			this.errorProvider.SetError(this.butSet, resources.GetString("butSet.Error"));
			this.butSet.Font = null;
			this.errorProvider.SetIconAlignment(this.butSet, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butSet.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.butSet, ((int)(resources.GetObject("butSet.IconPadding"))));
			this.butSet.Image = FurBinding.Properties.Resources.set;
			this.butSet.Name = "butSet";
			this.toolTip.SetToolTip(this.butSet, resources.GetString("butSet.ToolTip"));
			this.butSet.Click += new System.EventHandler(this.butSet_click);
			// butRename
			this.butRename.AccessibleDescription = null;
			this.butRename.AccessibleName = null;
			resources.ApplyResources(this.butRename, "butRename");
			this.butRename.BackgroundImage = null;
			this.errorProvider.SetError(this.butRename, resources.GetString("butRename.Error"));
			this.butRename.Font = null;
			this.errorProvider.SetIconAlignment(this.butRename, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butRename.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.butRename, ((int)(resources.GetObject("butRename.IconPadding"))));
			this.butRename.Image = FurBinding.Properties.Resources.rename;
			this.butRename.Name = "butRename";
			this.toolTip.SetToolTip(this.butRename, resources.GetString("butRename.ToolTip"));
			this.butRename.Click += new System.EventHandler(this.butRename_click);
			// butDelete
			this.butDelete.AccessibleDescription = null;
			this.butDelete.AccessibleName = null;
			resources.ApplyResources(this.butDelete, "butDelete");
			this.butDelete.BackgroundImage = null;
			this.errorProvider.SetError(this.butDelete, resources.GetString("butDelete.Error"));
			this.butDelete.Font = null;
			this.errorProvider.SetIconAlignment(this.butDelete, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butDelete.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.butDelete, ((int)(resources.GetObject("butDelete.IconPadding"))));
			this.butDelete.Image = FurBinding.Properties.Resources.Delete;
			this.butDelete.Name = "butDelete";
			this.toolTip.SetToolTip(this.butDelete, resources.GetString("butDelete.ToolTip"));
			this.butDelete.Click += new System.EventHandler(this.butDelete_click);
			// label8
			this.label8.AccessibleDescription = null;
			this.label8.AccessibleName = null;
			resources.ApplyResources(this.label8, "label8");
			this.errorProvider.SetError(this.label8, resources.GetString("label8.Error"));
			this.label8.Font = null;
			this.errorProvider.SetIconAlignment(this.label8, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label8.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.label8, ((int)(resources.GetObject("label8.IconPadding"))));
			this.label8.Name = "label8";
			this.toolTip.SetToolTip(this.label8, resources.GetString("label8.ToolTip"));
			// label7
			this.label7.AccessibleDescription = null;
			this.label7.AccessibleName = null;
			resources.ApplyResources(this.label7, "label7");
			this.errorProvider.SetError(this.label7, resources.GetString("label7.Error"));
			this.label7.Font = null;
			this.errorProvider.SetIconAlignment(this.label7, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label7.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.label7, ((int)(resources.GetObject("label7.IconPadding"))));
			this.label7.Name = "label7";
			this.toolTip.SetToolTip(this.label7, resources.GetString("label7.ToolTip"));
			// label6
			this.label6.AccessibleDescription = null;
			this.label6.AccessibleName = null;
			resources.ApplyResources(this.label6, "label6");
			this.errorProvider.SetError(this.label6, resources.GetString("label6.Error"));
			this.label6.Font = null;
			this.errorProvider.SetIconAlignment(this.label6, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label6.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.label6, ((int)(resources.GetObject("label6.IconPadding"))));
			this.label6.Name = "label6";
			this.toolTip.SetToolTip(this.label6, resources.GetString("label6.ToolTip"));
			// edtL
			this.edtL.AcceptsReturn = true;
			this.edtL.AccessibleDescription = null;
			this.edtL.AccessibleName = null;
			resources.ApplyResources(this.edtL, "edtL");
			this.edtL.BackgroundImage = null;
			this.errorProvider.SetError(this.edtL, resources.GetString("edtL.Error"));
			this.edtL.Font = null;
			this.errorProvider.SetIconAlignment(this.edtL, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtL.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.edtL, ((int)(resources.GetObject("edtL.IconPadding"))));
			this.edtL.Name = "edtL";
			this.toolTip.SetToolTip(this.edtL, resources.GetString("edtL.ToolTip"));
			this.edtL.Leave += new System.EventHandler(this.edt_leave);
			this.edtL.Enter += new System.EventHandler(this.edit_enter);
			// label4
			this.label4.AccessibleDescription = null;
			this.label4.AccessibleName = null;
			resources.ApplyResources(this.label4, "label4");
			this.errorProvider.SetError(this.label4, resources.GetString("label4.Error"));
			this.label4.Font = null;
			this.errorProvider.SetIconAlignment(this.label4, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label4.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.label4, ((int)(resources.GetObject("label4.IconPadding"))));
			this.label4.Name = "label4";
			this.toolTip.SetToolTip(this.label4, resources.GetString("label4.ToolTip"));
			// edtD
			this.edtD.AcceptsReturn = true;
			this.edtD.AccessibleDescription = null;
			this.edtD.AccessibleName = null;
			resources.ApplyResources(this.edtD, "edtD");
			this.edtD.BackgroundImage = null;
			this.errorProvider.SetError(this.edtD, resources.GetString("edtD.Error"));
			this.edtD.Font = null;
			this.errorProvider.SetIconAlignment(this.edtD, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtD.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.edtD, ((int)(resources.GetObject("edtD.IconPadding"))));
			this.edtD.Name = "edtD";
			this.toolTip.SetToolTip(this.edtD, resources.GetString("edtD.ToolTip"));
			this.edtD.Leave += new System.EventHandler(this.edt_leave);
			this.edtD.Enter += new System.EventHandler(this.edit_enter);
			// label3
			this.label3.AccessibleDescription = null;
			this.label3.AccessibleName = null;
			resources.ApplyResources(this.label3, "label3");
			this.errorProvider.SetError(this.label3, resources.GetString("label3.Error"));
			this.label3.Font = null;
			this.errorProvider.SetIconAlignment(this.label3, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label3.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.label3, ((int)(resources.GetObject("label3.IconPadding"))));
			this.label3.Name = "label3";
			this.toolTip.SetToolTip(this.label3, resources.GetString("label3.ToolTip"));
			// listBoxData
			this.listBoxData.AccessibleDescription = null;
			this.listBoxData.AccessibleName = null;
			resources.ApplyResources(this.listBoxData, "listBoxData");
			this.listBoxData.BackgroundImage = null;
			this.errorProvider.SetError(this.listBoxData, resources.GetString("listBoxData.Error"));
			this.listBoxData.Font = null;
			this.errorProvider.SetIconAlignment(this.listBoxData, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("listBoxData.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.listBoxData, ((int)(resources.GetObject("listBoxData.IconPadding"))));
			this.listBoxData.Name = "listBoxData";
			this.toolTip.SetToolTip(this.listBoxData, resources.GetString("listBoxData.ToolTip"));
			this.listBoxData.SelectedIndexChanged += new System.EventHandler(this.listBoxData_selectedIndexChanged);
			// tabPageOp
			this.tabPageOp.AccessibleDescription = null;
			this.tabPageOp.AccessibleName = null;
			resources.ApplyResources(this.tabPageOp, "tabPageOp");
			this.tabPageOp.BackgroundImage = null;
			this.tabPageOp.Controls.Add(this.opCtrl);
			this.tabPageOp.Font = null;
			// Mono's ErrorProvider puts its icon window into the control's parent, which a TabControl
			// refuses (it takes only tab pages): there the tab pages get no error icon.
			if (System.Type.GetType("Mono.Runtime") == null)
			{
				this.errorProvider.SetError(this.tabPageOp, resources.GetString("tabPageOp.Error"));
				this.errorProvider.SetIconAlignment(this.tabPageOp, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tabPageOp.IconAlignment"))));
				this.errorProvider.SetIconPadding(this.tabPageOp, ((int)(resources.GetObject("tabPageOp.IconPadding"))));
			}
			this.tabPageOp.Name = "tabPageOp";
			this.toolTip.SetToolTip(this.tabPageOp, resources.GetString("tabPageOp.ToolTip"));
			// opCtrl
			this.opCtrl.AccessibleDescription = null;
			this.opCtrl.AccessibleName = null;
			resources.ApplyResources(this.opCtrl, "opCtrl");
			this.opCtrl.BackgroundImage = null;
			this.errorProvider.SetError(this.opCtrl, resources.GetString("opCtrl.Error"));
			this.errorProvider.SetIconAlignment(this.opCtrl, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("opCtrl.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.opCtrl, ((int)(resources.GetObject("opCtrl.IconPadding"))));
			this.opCtrl.Name = "opCtrl";
			this.opCtrl.SelectedBndIndex = -1;
			this.toolTip.SetToolTip(this.opCtrl, resources.GetString("opCtrl.ToolTip"));
			// tabPageParam
			this.tabPageParam.AccessibleDescription = null;
			this.tabPageParam.AccessibleName = null;
			resources.ApplyResources(this.tabPageParam, "tabPageParam");
			this.tabPageParam.BackgroundImage = null;
			this.tabPageParam.Controls.Add(this.stdBndCtrl);
			this.tabPageParam.Controls.Add(this.butSort);
			this.tabPageParam.Controls.Add(this.label12);
			this.tabPageParam.Controls.Add(this.edtL2);
			this.tabPageParam.Controls.Add(this.label11);
			this.tabPageParam.Controls.Add(this.label8);
			this.tabPageParam.Controls.Add(this.label7);
			this.tabPageParam.Controls.Add(this.label6);
			this.tabPageParam.Controls.Add(this.edtL1);
			this.tabPageParam.Controls.Add(this.label5);
			this.tabPageParam.Controls.Add(this.edtL);
			this.tabPageParam.Controls.Add(this.label4);
			this.tabPageParam.Controls.Add(this.edtD);
			this.tabPageParam.Controls.Add(this.label3);
			this.tabPageParam.Controls.Add(this.butSet);
			this.tabPageParam.Controls.Add(this.butRename);
			this.tabPageParam.Controls.Add(this.butDelete);
			this.tabPageParam.Controls.Add(this.listBoxData);
			this.tabPageParam.Controls.Add(this.picBoxImage);
			this.tabPageParam.Font = null;
			// Mono's ErrorProvider puts its icon window into the control's parent, which a TabControl
			// refuses (it takes only tab pages): there the tab pages get no error icon.
			if (System.Type.GetType("Mono.Runtime") == null)
			{
				this.errorProvider.SetError(this.tabPageParam, resources.GetString("tabPageParam.Error"));
				this.errorProvider.SetIconAlignment(this.tabPageParam, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tabPageParam.IconAlignment"))));
				this.errorProvider.SetIconPadding(this.tabPageParam, ((int)(resources.GetObject("tabPageParam.IconPadding"))));
			}
			this.tabPageParam.Name = "tabPageParam";
			this.toolTip.SetToolTip(this.tabPageParam, resources.GetString("tabPageParam.ToolTip"));
			// stdBndCtrl
			this.stdBndCtrl.AccessibleDescription = null;
			this.stdBndCtrl.AccessibleName = null;
			resources.ApplyResources(this.stdBndCtrl, "stdBndCtrl");
			this.stdBndCtrl.BackgroundImage = null;
			this.errorProvider.SetError(this.stdBndCtrl, resources.GetString("stdBndCtrl.Error"));
			this.errorProvider.SetIconAlignment(this.stdBndCtrl, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("stdBndCtrl.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.stdBndCtrl, ((int)(resources.GetObject("stdBndCtrl.IconPadding"))));
			this.stdBndCtrl.Name = "stdBndCtrl";
			this.toolTip.SetToolTip(this.stdBndCtrl, resources.GetString("stdBndCtrl.ToolTip"));
			// picBoxImage
			this.picBoxImage.AccessibleDescription = null;
			this.picBoxImage.AccessibleName = null;
			resources.ApplyResources(this.picBoxImage, "picBoxImage");
			this.picBoxImage.BackgroundImage = null;
			this.errorProvider.SetError(this.picBoxImage, resources.GetString("picBoxImage.Error"));
			this.picBoxImage.Font = null;
			this.errorProvider.SetIconAlignment(this.picBoxImage, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("picBoxImage.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.picBoxImage, ((int)(resources.GetObject("picBoxImage.IconPadding"))));
			this.picBoxImage.ImageLocation = null;
			this.picBoxImage.Name = "picBoxImage";
			this.picBoxImage.TabStop = false;
			this.toolTip.SetToolTip(this.picBoxImage, resources.GetString("picBoxImage.ToolTip"));
			// tabCtrl
			this.tabCtrl.AccessibleDescription = null;
			this.tabCtrl.AccessibleName = null;
			resources.ApplyResources(this.tabCtrl, "tabCtrl");
			this.tabCtrl.BackgroundImage = null;
			this.tabCtrl.Controls.Add(this.tabPageParam);
			this.tabCtrl.Controls.Add(this.tabPageOp);
			this.errorProvider.SetError(this.tabCtrl, resources.GetString("tabCtrl.Error"));
			this.tabCtrl.Font = null;
			this.errorProvider.SetIconAlignment(this.tabCtrl, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tabCtrl.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.tabCtrl, ((int)(resources.GetObject("tabCtrl.IconPadding"))));
			this.tabCtrl.Name = "tabCtrl";
			this.tabCtrl.SelectedIndex = 0;
			this.toolTip.SetToolTip(this.tabCtrl, resources.GetString("tabCtrl.ToolTip"));
			this.tabCtrl.SelectedIndexChanged += new System.EventHandler(this.tabCtrl_selectedIndexChanged);
			// edtNorm
			this.edtNorm.AcceptsReturn = true;
			this.edtNorm.AccessibleDescription = null;
			this.edtNorm.AccessibleName = null;
			resources.ApplyResources(this.edtNorm, "edtNorm");
			this.edtNorm.BackgroundImage = null;
			this.errorProvider.SetError(this.edtNorm, resources.GetString("edtNorm.Error"));
			this.edtNorm.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.edtNorm.Font = null;
			this.errorProvider.SetIconAlignment(this.edtNorm, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtNorm.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.edtNorm, ((int)(resources.GetObject("edtNorm.IconPadding"))));
			this.edtNorm.Name = "edtNorm";
			this.toolTip.SetToolTip(this.edtNorm, resources.GetString("edtNorm.ToolTip"));
			// errorProvider
			this.errorProvider.ContainerControl = this;
			resources.ApplyResources(this.errorProvider, "errorProvider");
			// Dowel_Form
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.BackgroundImage = null;
			this.Controls.Add(this.edtNorm);
			this.Controls.Add(this.tabCtrl);
			this.Controls.Add(this.butOK);
			this.Icon = null;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Dowel_Form";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Dowel_Form_keyDown);
			this.tabPageOp.ResumeLayout(false);
			this.tabPageParam.ResumeLayout(false);
			this.tabPageParam.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picBoxImage)).EndInit();
			this.tabCtrl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		
		void Dowel_Form_keyDown(object source, KeyEventArgs e)
		{
			int ind = this.tabCtrl.SelectedIndex;
			// Only the operations tab uses edtNorm. Escape or Enter hides it when it is visible
			// and marks the key handled, so the key goes no further.
			if (ind != 1)
				return;
			if (e.KeyData == Keys.Escape)
			{
				if (this.edtNorm.Visible)
				{
					e.Handled = true;
					opCtrl.hideEdtNorm();
				}
			}
			else if (e.KeyData == Keys.Enter)
			{
				if (this.edtNorm.Visible)
				{
					opCtrl.hideEdtNorm();
					e.Handled = true;
				}
			}
		}
	}
}
