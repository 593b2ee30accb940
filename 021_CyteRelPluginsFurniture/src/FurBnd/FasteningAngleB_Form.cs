/*
 * Edits a list of named fastening-angle parameter sets held in the base form's m_list and mirrored
 * by listBoxData. m_fab is the working set shown in the six edit boxes. Selecting a list entry
 * rebuilds it from the stored item, edt_leave checks each box on leaving and writes accepted
 * values into it, and butSet stores it in the list by name. Adding, replacing and deleting keep
 * the currency usage counts in step, and every change to the list is followed by
 * updateOpCtrlCommonBinding or opCtrl.setCommonBinding. The parameter tab is index 0 and the
 * operation tab index 1, and warnings are only shown while tab 0 is selected.
 */
namespace CyteRel.Plugins.Furniture.FurBnd {
	public class FasteningAngleB_Form : EditBaseForm {
		/// <summary>
		/// Working set behind the edit boxes; changes reach m_list only through butSet.
		/// </summary>
		private SimpleBnd.FasteningAngleB m_fab;
		private System.ComponentModel.IContainer components;
		[System.Reflection.Obfuscation(Exclude = true)] internal System.Windows.Forms.PictureBox picBoxImage;
		[System.Reflection.Obfuscation(Exclude = true)] internal System.Windows.Forms.Label label12;
		[System.Reflection.Obfuscation(Exclude = true)] internal System.Windows.Forms.Button butOK;
		[System.Reflection.Obfuscation(Exclude = true)] internal System.Windows.Forms.TextBox edtH1;
		[System.Reflection.Obfuscation(Exclude = true)] internal System.Windows.Forms.ImageList imageList;
		[System.Reflection.Obfuscation(Exclude = true)] internal System.Windows.Forms.ToolTip toolTip;
		[System.Reflection.Obfuscation(Exclude = true)] internal System.Windows.Forms.Label label14;
		[System.Reflection.Obfuscation(Exclude = true)] internal System.Windows.Forms.Label label13;
		[System.Reflection.Obfuscation(Exclude = true)] internal System.Windows.Forms.Label label11;
		[System.Reflection.Obfuscation(Exclude = true)] internal System.Windows.Forms.TextBox edtH;
		[System.Reflection.Obfuscation(Exclude = true)] internal System.Windows.Forms.Label label10;
		[System.Reflection.Obfuscation(Exclude = true)] internal System.Windows.Forms.TextBox edtD;
		[System.Reflection.Obfuscation(Exclude = true)] internal System.Windows.Forms.Label label9;
		[System.Reflection.Obfuscation(Exclude = true)] internal System.Windows.Forms.Label label8;
		[System.Reflection.Obfuscation(Exclude = true)] internal System.Windows.Forms.Label label7;
		[System.Reflection.Obfuscation(Exclude = true)] internal System.Windows.Forms.Label label6;
		[System.Reflection.Obfuscation(Exclude = true)] internal System.Windows.Forms.TextBox edtC;
		[System.Reflection.Obfuscation(Exclude = true)] internal System.Windows.Forms.Label label5;
		[System.Reflection.Obfuscation(Exclude = true)] internal System.Windows.Forms.TextBox edtB;
		[System.Reflection.Obfuscation(Exclude = true)] internal System.Windows.Forms.Label label4;
		[System.Reflection.Obfuscation(Exclude = true)] internal System.Windows.Forms.TextBox edtA;
		[System.Reflection.Obfuscation(Exclude = true)] internal System.Windows.Forms.Label label3;
		[System.Reflection.Obfuscation(Exclude = true)] internal System.Windows.Forms.Button butSet;
		[System.Reflection.Obfuscation(Exclude = true)] internal System.Windows.Forms.Button butRename;
		[System.Reflection.Obfuscation(Exclude = true)] internal System.Windows.Forms.Button butDelete;
		[System.Reflection.Obfuscation(Exclude = true)] internal System.Windows.Forms.ListBox listBoxData;
		[System.Reflection.Obfuscation(Exclude = true)] internal System.Windows.Forms.TabPage tabPageOp;
		[System.Reflection.Obfuscation(Exclude = true)] internal System.Windows.Forms.TabPage tabPageParam;
		[System.Reflection.Obfuscation(Exclude = true)] internal System.Windows.Forms.TabControl tabCtrl;
		[System.Reflection.Obfuscation(Exclude = true)] internal System.Windows.Forms.TextBox edtNorm;
		[System.Reflection.Obfuscation(Exclude = true)] internal StdBndCtrl stdBndCtrl;
		[System.Reflection.Obfuscation(Exclude = true)] internal System.Windows.Forms.Button butSort;
		[System.Reflection.Obfuscation(Exclude = true)] internal BndSimpleOpCtrl opCtrl;

		/// <summary>
		/// InitializeComponent must run first because init reads the controls it creates.
		/// </summary>
		public FasteningAngleB_Form() {
			InitializeComponent();
			init();
		}
		protected override void Dispose(bool disposing) {
			if (disposing && components != null) components.Dispose();
			base.Dispose(disposing);
		}
		private void setLanguage() {
			toolTip.SetToolTip(butDelete, foStrings.ID_DELETE_ITEM);
			toolTip.SetToolTip(butSet, foStrings.ID_SAVE_ITEM);
			toolTip.SetToolTip(butRename, foStrings.ID_RENAME_ITEM);
		}
		/// <summary>
		/// Must run before initFasteningAngle, which uses the m_stdBndCtrl assigned here.
		/// </summary>
		private void initControlsData() {
			m_listBoxData = listBoxData;
			m_butDelete = butDelete;
			m_butRename = butRename;
			m_stdBndCtrl = stdBndCtrl;
			m_opCtrl = opCtrl;
			opCtrl.setEdtNorm(edtNorm);
		}
		/// <summary>
		/// Default set shown when the form opens; it is not added to the list until butSet is
		/// pressed.
		/// </summary>
		private void initFasteningAngle() {
			m_fab = new SimpleBnd.FasteningAngleB();
			m_fab.price = 0;
			m_fab.a = 21;
			m_fab.b = 17;
			m_fab.c = 16;
			m_fab.d = 7.5;
			m_fab.h = 2;
			m_fab.h1 = 13;
			setFasteningAngleBData(false);
		}
		/// <summary>
		/// m_showMessages starts true to match tab 0, which is selected first.
		/// </summary>
		private void init() {
			m_showMessages = true;
			setLanguage();
			initControlsData();
			initFasteningAngle();
		}
		/// <summary>
		/// Returns null rather than an empty array when the list holds no items.
		/// </summary>
		public virtual SimpleBnd.FasteningAngleB[] getFasteningAngleB() {
			SimpleBnd.FasteningAngleB[] tifa = null;
			if (m_list.ItemsCount != 0) {
				tifa = new SimpleBnd.FasteningAngleB[m_list.ItemsCount];
				for (int i = 0; i < tifa.Length; i++)
					tifa[i] = (SimpleBnd.FasteningAngleB)m_list.getItem(i);
			}
			return tifa;
		}
		/// <summary>
		/// Replaces the whole list. With null or empty input the rename and delete buttons are
		/// disabled, and opCtrl is rebound in either case.
		/// </summary>
		public virtual void setFasteningAngleB(SimpleBnd.FasteningAngleB[] fab) {
			m_list.removeAll();
			if (fab != null && fab.Length > 0) {
				m_list.setArray(fab);
				setData();
			} else {
				butRename.Enabled = false;
				butDelete.Enabled = false;
			}
			opCtrl.setCommonBinding(m_list);
		}
		/// <summary>
		/// Shows m_fab in the boxes rounded to m_prec. edt_leave passes true when it restores
		/// values without a message, and the flag reaches stdBndCtrl inverted.
		/// </summary>
		private void setFasteningAngleBData(bool onlyDouble) {
			edtA.Text = drarebex.util.Round.round(m_fab.a, m_prec);
			edtB.Text = drarebex.util.Round.round(m_fab.b, m_prec);
			edtC.Text = drarebex.util.Round.round(m_fab.c, m_prec);
			edtD.Text = drarebex.util.Round.round(m_fab.d, m_prec);
			edtH.Text = drarebex.util.Round.round(m_fab.h, m_prec);
			edtH1.Text = drarebex.util.Round.round(m_fab.h1, m_prec);
			m_stdBndCtrl.setCommonBinding(m_fab, !onlyDouble);
		}
		/// <summary>
		/// Focusing the button makes the box being left run edt_leave first. If that rejects the
		/// value with a message it takes focus back, butOK is not focused and the dialog stays
		/// open.
		/// </summary>
		private void butOK_click(object source, System.EventArgs e) {
			butOK.Focus();
			if (butOK.Focused == true)
				DialogResult = System.Windows.Forms.DialogResult.OK;
		}
		/// <summary>
		/// Parses the box as an arithmetic expression and accepts the result only if it is not NaN,
		/// not negative and fits the rules linking the dimensions. On failure, bound holds the
		/// limit quoted in the warning.
		/// </summary>
		private void edt_leave(object source, System.EventArgs e) {
			System.Windows.Forms.TextBox te = (System.Windows.Forms.TextBox)source;
			string s = te.Text;
			bool ok = false;
			double bound = 0;

			// When tab 1 is selected, rejected input is reverted quietly instead of reported.
			int selIdx = tabCtrl.SelectedIndex;
			drarebex.ui.ArithmeticParser p = new drarebex.ui.ArithmeticParser();
			double v = p.Parse(s);
			if (!double.IsNaN(v)) {
				if (v >= 0) {
					if (te == edtA) {
						// a must exceed c + d/2; with the defaults c=16 and d=7.5 that means more
						// than 19.75.
						if (v > m_fab.c+m_fab.d/2) {
							m_fab.a = v;
							ok = true;
						} else
							bound = m_fab.c+m_fab.d/2;
					} else if (te == edtB) {
						// b must exceed d, and c must exceed d/2.
						if (v > m_fab.d) {
							m_fab.b = v;
							ok = true;
						} else
							bound = m_fab.d;
					} else if (te == edtC) {
						if (v > m_fab.d/2) {
							m_fab.c = v;
							ok = true;
						} else
							bound = m_fab.d/2;
					} else if (te == edtD) {
						// d must stay under a and b, and d/2 under c. On failure bound is min(a,
						// 2c, b)/2, e.g. min(21, 32, 17)/2 = 8.5 with the defaults.
						if (v < m_fab.a && v/2 < m_fab.c && v < m_fab.b) {
							m_fab.d = v;
							ok = true;
						} else
							bound = System.Math.Min(System.Math.Min(m_fab.a,m_fab.c*2),m_fab.b)/2;
					} else if (te == edtH) {
						// h must stay under a; h1 accepts any non-negative value.
						if (v < m_fab.a) {
							m_fab.h = v;
							ok = true;
						} else
							bound = m_fab.a;
					} else if (te == edtH1) {
						m_fab.h1 = v;
						ok = true;
					}
				}
				// The box shows the value rounded to m_prec while m_fab keeps it unrounded.
				if (ok) {
					te.Text = drarebex.util.Round.round(v, m_prec);
				}
			}
			// Rejection also covers NaN and negative input, and then bound stays 0.
			if (!ok) {
				// On tab 1 all boxes are rewritten from m_fab, not just this one.
				if (selIdx == 1) {
					setFasteningAngleBData(true);
					return;
				}
				// With messages on, the bad text stays selected and focused; otherwise only this
				// box is reset from m_fab.
				if (m_showMessages) {
					string errMess = string.Empty;
					if (te == edtA) {
						errMess = (foStrings.ID_ENTER_VALUE_BIGGER+drarebex.util.Round.round(bound, m_prec));
					} else if (te == edtB) {
						errMess = (foStrings.ID_ENTER_VALUE_BIGGER+drarebex.util.Round.round(bound, m_prec));
					} else if (te == edtC) {
						errMess = (foStrings.ID_ENTER_VALUE_BIGGER+drarebex.util.Round.round(bound, m_prec));
					} else if (te == edtD) {
						// bound stays 0 for negative or unparsable input, which gets the "bigger
						// than" text instead of the upper limit.
						if (bound == 0)
							errMess = (foStrings.ID_ENTER_VALUE_BIGGER+drarebex.util.Round.round(bound, m_prec));
						else
							errMess = (foStrings.ID_ENTER_VALUE_LOW+drarebex.util.Round.round(bound, m_prec));
					} else if (te == edtH) {
						if (bound == 0)
							errMess = (foStrings.ID_ENTER_VALUE_BIGGER+drarebex.util.Round.round(bound, m_prec));
						else
							errMess = (foStrings.ID_ENTER_VALUE_LOW+drarebex.util.Round.round(bound, m_prec));
					} else if (te == edtH1)
						errMess = (foStrings.ID_ENTER_VALUE_BIGGER+foStrings.ID_OR_EQUAL+drarebex.util.Round.round(bound, m_prec));
					te.SelectAll();
					te.Focus();
					System.Windows.Forms.MessageBox.Show(this, errMess, foStrings.IDS_ERROR, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
				} else {
					if (te == edtA) {
						te.Text = drarebex.util.Round.round(m_fab.a, m_prec);
					} else if (te == edtB) {
						te.Text = drarebex.util.Round.round(m_fab.b, m_prec);
					} else if (te == edtC) {
						te.Text = drarebex.util.Round.round(m_fab.c, m_prec);
					} else if (te == edtD) {
						te.Text = drarebex.util.Round.round(m_fab.d, m_prec);
					} else if (te == edtH) {
						te.Text = drarebex.util.Round.round(m_fab.h, m_prec);
					} else if (te == edtH1)
						te.Text = drarebex.util.Round.round(m_fab.h1, m_prec);
				}
			}
		}
		/// <summary>
		/// Refuses to delete an item whose usedCount is not 0. Otherwise it releases the item's
		/// currency count, removes it from both lists and selects the same position or the new last
		/// one. Example: deleting index 2 of 3 leaves cnt 2, cnt-index is 0, so index 1 is
		/// selected.
		/// </summary>
		private void butDelete_click(object source, System.EventArgs e) {
			int index = listBoxData.SelectedIndex;
			SimpleBnd.FasteningAngleB fab = (SimpleBnd.FasteningAngleB)m_list.getItem(index);
			if (fab.usedCount != 0) {
				System.Windows.Forms.MessageBox.Show(this, foStrings.ID_USABLE, foStrings.IDS_ERROR, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
				return;
			}
			if (fab.currency != null)
				fab.currency.usedCount--;
			m_list.removeItem(index);
			listBoxData.Items.RemoveAt(index);
			int cnt = listBoxData.Items.Count;
			if (cnt == 0) {
				butDelete.Enabled = false;
				butRename.Enabled = false;
			} else {
				if (cnt-index > 0)
					listBoxData.SelectedIndex = index;
				else
					listBoxData.SelectedIndex = cnt-1;
			}
			updateOpCtrlCommonBinding();
		}
		private void butSet_click(object source, System.EventArgs e) {
			// Items are matched by name: an existing name is overwritten, a new one is added.
			SimpleBnd.FasteningAngleB fa = (SimpleBnd.FasteningAngleB)m_list.findObject(m_fab.Name);
			if (fa == null) {
				m_fab.usedCount = 0;
				m_fab.currency = m_stdBndCtrl.getSelectedCurrency();
				m_fab.currency.usedCount++;
				// The position returned by addItem is used for the list box too, so both keep the
				// same order.
				int ind = m_list.addItem(m_fab, false);
				listBoxData.Items.Insert(ind, m_fab.Name);
				listBoxData.SelectedIndex = ind;
			} else {
				// Moves one usage count from the old currency to the currently selected one.
				if (((fa)).currency != null)
((fa)).currency.usedCount--;
				((fa)).copyFrom(m_fab);
			((fa)).currency = m_stdBndCtrl.getSelectedCurrency();
			((fa)).currency.usedCount++;
			}
			butDelete.Enabled = true;
			// Rename is only possible when a rename dialog m_rename exists.
			butRename.Enabled = (m_rename != null ? true : false);
			updateOpCtrlCommonBinding();
		}
		private void listBoxData_selectedIndexChanged(object source, System.EventArgs e) {
			int index = listBoxData.SelectedIndex;
			if (index >= 0) {
				// m_fab becomes a new object built from the stored item, so it is not the same
				// reference as the list entry.
				m_fab = new SimpleBnd.FasteningAngleB((SimpleBnd.FasteningAngleB)m_list.getItem(index));
			}
			setFasteningAngleBData(false);
		}
		/// <summary>
		/// Asks m_rename for a new name and rejects one already shown in the list box. It then
		/// renames the stored item, its list-box entry and m_fab together.
		/// </summary>
		private void butRename_click(object source, System.EventArgs e) {
			if (m_rename == null)return;
			int index = listBoxData.SelectedIndex;
			if (index < 0)return;
			string name = listBoxData.SelectedItem.ToString();
			m_rename.setNameString(name);
			BindingUtil.setModalFormLocation(m_rename, this);
			if (((System.Windows.Forms.Form)m_rename).ShowDialog(this) != System.Windows.Forms.DialogResult.OK)return;
			name = m_rename.NameString;
			if (listBoxData.FindStringExact(name) != -1) {
				System.Windows.Forms.MessageBox.Show(this, foStrings.ID_EXIST, foStrings.IDS_ERROR, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
				return;
			}
			fo.material.ListObject to = (fo.material.ListObject)m_list.getItem(index);
			to.Name = System.String.Copy(name);
			listBoxData.Items.RemoveAt(index);
			listBoxData.Items.Insert(index, to);
			((m_fab)).Name = System.String.Copy(name);
			// Updates the name shown in stdBndCtrl.
			m_stdBndCtrl.setCommonBindingNameToEdit();
			listBoxData.SelectedIndex = index;
			updateOpCtrlCommonBinding();
		}
		private void butSort_click(object source, System.EventArgs e) {
			int index = listBoxData.SelectedIndex;
			m_list.sort();
			setData();
			updateOpCtrlCommonBinding();
			// The old position is restored, which after sorting may hold a different item.
			listBoxData.SelectedIndex = index;
		}
		/// <summary>
		/// Switching to tab 0 selects the binding chosen in opCtrl if it is still in range.
		/// Switching away passes the list selection to opCtrl.
		/// </summary>
		private void tabCtrl_selectedIndexChanged(object source, System.EventArgs e) {
			int selInd = tabCtrl.SelectedIndex;
			m_showMessages = (selInd == 0 ? true : false);
			m_stdBndCtrl.ShowMessages = m_showMessages;
			if (selInd == 0) {
				int ind = opCtrl.SelectedBndIndex;
				if (ind != -1 && ind < listBoxData.Items.Count) {
					listBoxData.SelectedIndex = ind;
				}
			} else {
			int ind = listBoxData.SelectedIndex;
			opCtrl.SelectedBndIndex = ind;
		}
	}
		/// <summary>
		/// Selects the whole text on entry so typing replaces it.
		/// </summary>
		private void edit_enter(object source, System.EventArgs e) {
			((System.Windows.Forms.TextBox)source).SelectAll();
		}
		/// <summary>
		/// KeyPreview lets the form see keys first. On tab 1, Escape or Return closes a visible
		/// edtNorm and is marked handled.
		/// </summary>
		private void FasteningAngleB_Form_keyDown(object source, System.Windows.Forms.KeyEventArgs e) {
			int selIdx = tabCtrl.SelectedIndex;
			if (selIdx != 1)
				return;
			if (e.KeyData == System.Windows.Forms.Keys.Escape) {
				if (edtNorm.Visible == true) {
					e.Handled = true;
					opCtrl.hideEdtNorm();
				}

			} else if (e.KeyData == System.Windows.Forms.Keys.Return) {
				if (edtNorm.Visible == true) {
					opCtrl.hideEdtNorm();
					e.Handled = true;
				}
			}
		}
		/// <summary>
		/// Tab pages are added parameter page first, so tabPageParam is index 0 and tabPageOp index
		/// 1, which edt_leave and tabCtrl_selectedIndexChanged rely on. Every edit box runs
		/// edt_leave on Leave and edit_enter on Enter.
		/// </summary>
		private void InitializeComponent() {
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FasteningAngleB_Form));
			this.label12 = new System.Windows.Forms.Label();
			this.butOK = new System.Windows.Forms.Button();
			this.edtH1 = new System.Windows.Forms.TextBox();
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.butSort = new System.Windows.Forms.Button();
			this.butSet = new System.Windows.Forms.Button();
			this.butRename = new System.Windows.Forms.Button();
			this.butDelete = new System.Windows.Forms.Button();
			this.label14 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.edtH = new System.Windows.Forms.TextBox();
			this.label10 = new System.Windows.Forms.Label();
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
			this.opCtrl = new CyteRel.Plugins.Furniture.FurBnd.BndSimpleOpCtrl();
			this.tabPageParam = new System.Windows.Forms.TabPage();
			this.stdBndCtrl = new CyteRel.Plugins.Furniture.FurBnd.StdBndCtrl();
			this.picBoxImage = new System.Windows.Forms.PictureBox();
			this.tabCtrl = new System.Windows.Forms.TabControl();
			this.edtNorm = new System.Windows.Forms.TextBox();
			this.tabPageOp.SuspendLayout();
			this.tabPageParam.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picBoxImage)).BeginInit();
			this.tabCtrl.SuspendLayout();
			this.SuspendLayout();
			// 
			// label12
			// 
			resources.ApplyResources(this.label12, "label12");
			this.label12.Name = "label12";
			// 
			// butOK
			// 
			resources.ApplyResources(this.butOK, "butOK");
			this.butOK.Name = "butOK";
			this.butOK.Click += new System.EventHandler(this.butOK_click);
			// 
			// edtH1
			// 
			this.edtH1.AcceptsReturn = true;
			resources.ApplyResources(this.edtH1, "edtH1");
			this.edtH1.Name = "edtH1";
			this.edtH1.Leave += new System.EventHandler(this.edt_leave);
			this.edtH1.Enter += new System.EventHandler(this.edit_enter);
			// 
			// imageList
			// 
			this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
			this.imageList.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList.Images.SetKeyName(0, "");
			this.imageList.Images.SetKeyName(1, "");
			this.imageList.Images.SetKeyName(2, "");
			this.imageList.Images.SetKeyName(3, "");
			// 
			// butSort
			// 
			resources.ApplyResources(this.butSort, "butSort");
			this.butSort.Image = global::CyteRel.Plugins.Furniture.FurBinding.Properties.Resources.sortAZ;
			this.butSort.Name = "butSort";
			this.toolTip.SetToolTip(this.butSort, resources.GetString("butSort.ToolTip"));
			this.butSort.Click += new System.EventHandler(this.butSort_click);
			// 
			// butSet
			// 
			resources.ApplyResources(this.butSet, "butSet");
			this.butSet.Image = global::CyteRel.Plugins.Furniture.FurBinding.Properties.Resources.@set;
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
			// label14
			// 
			resources.ApplyResources(this.label14, "label14");
			this.label14.Name = "label14";
			// 
			// label13
			// 
			resources.ApplyResources(this.label13, "label13");
			this.label13.Name = "label13";
			// 
			// label11
			// 
			resources.ApplyResources(this.label11, "label11");
			this.label11.Name = "label11";
			// 
			// edtH
			// 
			this.edtH.AcceptsReturn = true;
			resources.ApplyResources(this.edtH, "edtH");
			this.edtH.Name = "edtH";
			this.edtH.Leave += new System.EventHandler(this.edt_leave);
			this.edtH.Enter += new System.EventHandler(this.edit_enter);
			// 
			// label10
			// 
			resources.ApplyResources(this.label10, "label10");
			this.label10.Name = "label10";
			// 
			// edtD
			// 
			this.edtD.AcceptsReturn = true;
			resources.ApplyResources(this.edtD, "edtD");
			this.edtD.Name = "edtD";
			this.edtD.Leave += new System.EventHandler(this.edt_leave);
			this.edtD.Enter += new System.EventHandler(this.edit_enter);
			// 
			// label9
			// 
			resources.ApplyResources(this.label9, "label9");
			this.label9.Name = "label9";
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
			// edtC
			// 
			this.edtC.AcceptsReturn = true;
			resources.ApplyResources(this.edtC, "edtC");
			this.edtC.Name = "edtC";
			this.edtC.Leave += new System.EventHandler(this.edt_leave);
			this.edtC.Enter += new System.EventHandler(this.edit_enter);
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// edtB
			// 
			this.edtB.AcceptsReturn = true;
			resources.ApplyResources(this.edtB, "edtB");
			this.edtB.Name = "edtB";
			this.edtB.Leave += new System.EventHandler(this.edt_leave);
			this.edtB.Enter += new System.EventHandler(this.edit_enter);
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// edtA
			// 
			this.edtA.AcceptsReturn = true;
			resources.ApplyResources(this.edtA, "edtA");
			this.edtA.Name = "edtA";
			this.edtA.Leave += new System.EventHandler(this.edt_leave);
			this.edtA.Enter += new System.EventHandler(this.edit_enter);
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// listBoxData
			// 
			resources.ApplyResources(this.listBoxData, "listBoxData");
			this.listBoxData.Name = "listBoxData";
			this.listBoxData.SelectedIndexChanged += new System.EventHandler(this.listBoxData_selectedIndexChanged);
			// 
			// tabPageOp
			// 
			this.tabPageOp.Controls.Add(this.opCtrl);
			resources.ApplyResources(this.tabPageOp, "tabPageOp");
			this.tabPageOp.Name = "tabPageOp";
			// 
			// opCtrl
			// 
			resources.ApplyResources(this.opCtrl, "opCtrl");
			this.opCtrl.Name = "opCtrl";
			this.opCtrl.SelectedBndIndex = -1;
			// 
			// tabPageParam
			// 
			this.tabPageParam.Controls.Add(this.stdBndCtrl);
			this.tabPageParam.Controls.Add(this.butSort);
			this.tabPageParam.Controls.Add(this.label14);
			this.tabPageParam.Controls.Add(this.label13);
			this.tabPageParam.Controls.Add(this.label12);
			this.tabPageParam.Controls.Add(this.edtH1);
			this.tabPageParam.Controls.Add(this.label11);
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
			// 
			// stdBndCtrl
			// 
			resources.ApplyResources(this.stdBndCtrl, "stdBndCtrl");
			this.stdBndCtrl.Name = "stdBndCtrl";
			// 
			// picBoxImage
			// 
			resources.ApplyResources(this.picBoxImage, "picBoxImage");
			this.picBoxImage.Image = global::CyteRel.Plugins.Furniture.FurBinding.Properties.Resources.FasteningAngleB1;
			this.picBoxImage.Name = "picBoxImage";
			this.picBoxImage.TabStop = false;
			// 
			// tabCtrl
			// 
			resources.ApplyResources(this.tabCtrl, "tabCtrl");
			this.tabCtrl.Controls.Add(this.tabPageParam);
			this.tabCtrl.Controls.Add(this.tabPageOp);
			this.tabCtrl.Name = "tabCtrl";
			this.tabCtrl.SelectedIndex = 0;
			this.tabCtrl.SelectedIndexChanged += new System.EventHandler(this.tabCtrl_selectedIndexChanged);
			// 
			// edtNorm
			// 
			this.edtNorm.AcceptsReturn = true;
			this.edtNorm.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.edtNorm, "edtNorm");
			this.edtNorm.Name = "edtNorm";
			// 
			// FasteningAngleB_Form
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.edtNorm);
			this.Controls.Add(this.tabCtrl);
			this.Controls.Add(this.butOK);
			this.DoubleBuffered = true;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FasteningAngleB_Form";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FasteningAngleB_Form_keyDown);
			this.tabPageOp.ResumeLayout(false);
			this.tabPageParam.ResumeLayout(false);
			this.tabPageParam.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picBoxImage)).EndInit();
			this.tabCtrl.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
