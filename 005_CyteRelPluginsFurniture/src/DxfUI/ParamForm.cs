/*
 * A modal Windows Forms dialog for editing a list of named export settings, each one a BaseExport.
 * The caller fills it through setWrkData, passing the saved settings for the list box and the
 * machine templates for the type combo. Picking a setting selects the template with the same ID
 * and loads that setting's values into the controls. The combo puts the template's own control
 * into panelLathe. The set, rename, sort and delete buttons change the list, and getWrkSet returns
 * it in display order. The m_listBoxIndexCh flag sets the order in which values are pushed when
 * both selection handlers run.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using bCAD_Controls;
using fo.ui;
using fo.util;
using CyteRel.Plugins.Furniture.BoardDXF;
using CyteRel.Plugins.Furniture.DxfWoodworker;

namespace CyteRel.Plugins.Furniture.DxfUI
{
	public class ParamForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// getErrorMsg shows this when the name box is blank, and the rename dialog uses it as its
		/// error text.
		/// </summary>
		private static System.String ERR_NAME    = "Необходимо ввести наименование настройки";
		private static System.String ERR_EXIST   = "Настройка с таким именем уже существует";
		private static System.String ERR_LAST_ELEM = "Нельзя удалать все настройки";
		private static System.String DEL_CONFIRM = "Вы действительно хотитк удалить: ";
		/// <summary>
		/// Built on the first rename and reused for every later rename.
		/// </summary>
		private fo.ui.DesignationForm m_renameForm;
		/// <summary>
		/// Size given to each machine control placed in panelLathe; init computes it once.
		/// </summary>
		private System.Drawing.Point m_clientSize;
		/// <summary>
		/// True only while listBoxItems_selectedIndexChanged runs, so the combo handler leaves
		/// loading values to that handler.
		/// </summary>
		private bool m_listBoxIndexCh;

		public ParamForm()
		{
			InitializeComponent();
			init();
		}

		protected override void Dispose( bool disposing )
		{
			base.Dispose(true);
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
		}

		/// <summary>
		/// Инициализация параметров экспорта для общих и специфичных для станка
		/// </summary>
		private void init()
		{
            // The common parameters go on the first tab; the machine-specific control is swapped
            // into panelLathe on the second tab.
            var cmnParam = BaseExport.getCommonParamCtrl();
			cmnParam.Location = new System.Drawing.Point(4, 4);
			cmnParam.Size =new System.Drawing.Size(356, 244);
			cmnParam.TabIndex = 0;
			cmnParam.Text = "CommonParamCtrl";
			tabPage1.Controls.Add(cmnParam);
			System.Drawing.Point border = new System.Drawing.Point(SystemInformation.Border3DSize);
			// Panel size minus the 3D border on both sides, with 4 more pixels taken off the width
			// to allow for the control's X offset of 4. For example, 354×604 with a 2×2 border
			// gives 346×600.
			m_clientSize = new System.Drawing.Point(panelLathe.ClientSize);
			m_clientSize.X -= (border.X * 2) + 4;
			m_clientSize.Y -= (border.Y * 2);
			m_renameForm = null;
		}

        /// <summary>
        /// Обновление массива BaseExport станков
        /// </summary>
		public virtual void setWrkData(BaseExport[] wrkSet, BaseExport[] templates)
		{
			cboType.Items.Clear();
			cboType.Items.Clear();
			// The templates are the combo choices, and butSet copies new settings from them.
			cboType.Items.AddRange(templates);
			listBoxItems.Items.Clear();
			listBoxItems.BeginUpdate();
			if (wrkSet != null)
			{
				listBoxItems.Items.Clear();
				listBoxItems.Items.AddRange(wrkSet);
				// Selecting index 0 fires the list handler, which also selects the matching
				// template in the combo.
				listBoxItems.SelectedIndex = 0;
			}
			listBoxItems.EndUpdate();
			// When wrkSet is null or no template ID matches, the first template is selected, which
			// shows its control.
			if (cboType.SelectedIndex == -1)
			{
				cboType.SelectedIndex = 0;
			}
		}

        /// <summary>
        /// Выбранный станок с параметрами из общего массива станков
        /// </summary>
		public virtual int SelectedSetIndex
		{
			get
			{
				// Returns -1 when no setting is selected.
				return listBoxItems.SelectedIndex;
			}
			set
			{
				listBoxItems.SelectedIndex = value;
			}
		}
        /// <summary>
        /// Получить обновленный массив BaseExport всех станков
        /// </summary>
		public virtual BaseExport[] getWrkSet()
		{
			return getBaseExportArrayFromListBox();
		}
        /// <summary>
        /// Обновление занчения на выбранном компоненте cboType в соответствии с выбранным станком
        /// </summary>
		private void setProperBaseExportCtrlAndCbo(BaseExport be)
		{
			System.Int32 i;
			// Matches by getID and not by reference, because list items added by butSet are new
			// instances and not the template objects. When nothing matches, the combo selection is
			// left unchanged.
			for (i = 0; i < cboType.Items.Count; i++)
			{
				BaseExport be2 = (BaseExport)cboType.Items[i];
				if (be.getID() == be2.getID())
				{
					cboType.SelectedItem = be2;
					return;
				}
			}
		}
        /// <summary>
        /// Поиск индекса станка с имененме name
        /// </summary>
		private int findBaseExport(System.String name)
		{
			// Compares each item's display text exactly against name and returns the first match,
			// or -1 when none matches.
			for (int i = 0; i < listBoxItems.Items.Count; i++)
			{
				System.String s = listBoxItems.Items[i].ToString();
				if(s == name)
				{
					return i;
				}
			}
			return -1;
		}

		private System.String getErrorMsg(BaseExport be)
		{
			// Returns null when both the template's own check and the name check pass; otherwise
			// returns the name error and the template message joined by a line break.
			System.String msg = be.getGUIErrorMsg();
			if (edtSetting.Text.Trim().Length == 0)
			{
				if (msg == null)
				{
					return ERR_NAME;
				}
				return ERR_NAME + "\r\n" + msg;
			}
			return msg;
		}

		private BaseExport[] getBaseExportArrayFromListBox()
		{
			// Throws an invalid cast exception if the list holds anything other than a BaseExport.
			System.Object[] items = new System.Object[listBoxItems.Items.Count];
			listBoxItems.Items.CopyTo(items, 0);
			BaseExport[] rv = new BaseExport[items.Length];
			for (int i = 0; i < rv.Length; i++)
			{
				rv[i] = (BaseExport)items[i];
			}
			return rv;
		}

        #region Event handlers

        /// <summary>
        /// Изменить станок
        /// </summary>
		private void cboType_selectedIndexChanged(System.Object source, System.EventArgs e)
		{
			BaseExport be = (BaseExport)cboType.SelectedItem;
			System.Windows.Forms.UserControl uc = be.getUserControl();
			uc.Size = new System.Drawing.Size(m_clientSize);
			uc.AutoScroll = true;
			uc.Location = new System.Drawing.Point(4, 0);
			// Only one machine control is kept in the panel, so the old one is removed before the
			// new one is added.
			if (panelLathe.Controls.Count > 0)
			{
				panelLathe.Controls.Remove(panelLathe.Controls[0]);
			}
			panelLathe.Controls.Add(uc);
			// When the list handler drives this change, it loads its own item's values next.
			// Pushing the template's values here would just be overwritten.
			if (m_listBoxIndexCh)
			{
				return;
			}
			be.setExportParamsToGUI();
		}

        /// <summary>
        /// такоей-то станок выбран из списка станков 
        /// </summary>
		private void listBoxItems_selectedIndexChanged(System.Object source, System.EventArgs e)
		{
			BaseExport be = (BaseExport)listBoxItems.SelectedItem;
			if (be == null)
			{
				return;
			}
			m_listBoxIndexCh = true;
			// The matching control has to be in the panel before the setting pushes its values
			// into it.
			setProperBaseExportCtrlAndCbo(be);
			be.setExportParamsToGUI();
			edtSetting.Text = be.SettingName;
			m_listBoxIndexCh = false;
		}

        /// <summary>
        /// установить значения параметров экспорта
        /// </summary>
		private void butSet_click(System.Object source, System.EventArgs e)
		{
			BaseExport be = (BaseExport)cboType.SelectedItem;
			System.String msg = getErrorMsg(be);
			if (msg != null)
			{
				System.Windows.Forms.MessageBox.Show(this, msg, BoardDXF_Form.APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			// A fresh instance is filled from the controls so that the list item stays separate
			// from the template. A setting with the same name is replaced at its position; a new
			// name is appended.
			BaseExport be2 = be.getNewInstance();
			be2.getExportParamsFromGUI();
			be2.SettingName = edtSetting.Text.Trim();
			int idx = findBaseExport(be2.SettingName);
			if (idx == -1)
			{
				listBoxItems.Items.Add(be2);
			}
			else
			{
				listBoxItems.Items.RemoveAt(idx);
				listBoxItems.Items.Insert(idx, be2);
			}
			// Selecting the item fires the list handler, which reloads its values and name.
			listBoxItems.SelectedItem = be2;
		}

        /// <summary>
        /// перейменовать станок
        /// </summary>
		private void butRename_click(System.Object source, System.EventArgs e)
		{

			if (m_renameForm == null)
			{
				m_renameForm = new DesignationForm();
				m_renameForm.setOK_Text(butExit.Text);
				m_renameForm.setCancel_Text(CyteRel.Plugins.Furniture.BoardDXF.BoardDXFStrings.ID_CANCEL);
				m_renameForm.setDesidnation_Text(lblSetting.Text);
				m_renameForm.setErrorCaption_Text(BoardDXF_Form.APP_NAME);
				m_renameForm.setErrorText_Text(ERR_NAME);
			}

			// The rename box starts with the current display text.
			m_renameForm.DataString = listBoxItems.SelectedItem.ToString();
			Utils.setModalFormLocation(m_renameForm, this);
			if (m_renameForm.ShowDialog(this) == DialogResult.OK)
			{

				System.String nm = m_renameForm.DataString;
				int idx = findBaseExport(nm);

				// Renaming a setting to its own name does nothing.
				if (idx == listBoxItems.SelectedIndex)
				{
					return;
				}

				if (idx == -1)
				{
					BaseExport be = (BaseExport)listBoxItems.SelectedItem;
					be.SettingName=nm;
					int selIdx = listBoxItems.SelectedIndex;
					// Removing and reinserting the item at the same index makes the list box show
					// the new name.
					listBoxItems.Items.RemoveAt(selIdx);
					listBoxItems.Items.Insert(selIdx, be);

					listBoxItems.SelectedItem = be;

					listBoxItems.Items.IndexOf(be);

				}
				else
				{
					// The name belongs to another setting, so nothing is changed.
					MessageBox.Show(this, ERR_EXIST, BoardDXF_Form.APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
		}
		
        /// <summary>
        /// сортировка настроек
        /// </summary>
		private void butSort_click(System.Object source, System.EventArgs e)
		{
			// A single setting needs no sorting.
			if (listBoxItems.Items.Count == 1)
			{
				return;
			}
			BaseExport[] swItems = getBaseExportArrayFromListBox();
			BaseExportSorter.sort(swItems);
			// The selection is kept by reference so that the same setting is reselected after the
			// list is rebuilt.
			BaseExport selBe = (BaseExport)listBoxItems.SelectedItem;
			listBoxItems.BeginUpdate();
			listBoxItems.Items.Clear();
			listBoxItems.Items.Clear();
			listBoxItems.Items.AddRange(swItems);
			listBoxItems.EndUpdate();
			listBoxItems.SelectedItem = selBe;
			listBoxItems.Items.IndexOf(selBe);
		}

        /// <summary>
        /// удалить настройку
        /// </summary>
		private void butDel_click(System.Object source, System.EventArgs e)
		{
			// At least one setting must always remain.
			if (listBoxItems.Items.Count == 1)
			{
				MessageBox.Show(this, ERR_LAST_ELEM, BoardDXF_Form.APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			if (MessageBox.Show(this, (DEL_CONFIRM + listBoxItems.SelectedItem), BoardDXF_Form.APP_NAME, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;
			int selIdx = listBoxItems.SelectedIndex;
			listBoxItems.Items.RemoveAt(selIdx);
			// Selects the item that moved into the freed slot, or the new last item. For example,
			// deleting index 2 of 3 selects index 1.
			if (listBoxItems.Items.Count > selIdx)
			{
				listBoxItems.SelectedIndex = selIdx;
			}
			else
			{
				listBoxItems.SelectedIndex = listBoxItems.Items.Count - 1;
			}
		}

		private void butExit_click(System.Object source, System.EventArgs e)
		{
			// Setting DialogResult closes the modal dialog, after which the caller reads
			// getWrkSet.
			this.DialogResult = DialogResult.OK;
		}

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Holds the control of the machine type chosen in cboType, one control at a time.
        /// </summary>
        internal System.Windows.Forms.Panel panelLathe;
        private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ListBox listBoxItems;
		private System.Windows.Forms.Button butSet;
		private System.Windows.Forms.Button butSort;
		private System.Windows.Forms.Button butRename;
		private System.Windows.Forms.Button butDel;
		private System.Windows.Forms.TextBox edtSetting;
		private System.Windows.Forms.Label lblSetting;
		private System.Windows.Forms.Label lblType;
		private System.Windows.Forms.ComboBox cboType;
        private BreakLine breakLine1;
        internal System.Windows.Forms.TabControl tabCtrlParam;
        internal System.Windows.Forms.TabPage tabPage1;
        internal System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Button butExit;
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.listBoxItems = new System.Windows.Forms.ListBox();
            this.edtSetting = new System.Windows.Forms.TextBox();
            this.lblSetting = new System.Windows.Forms.Label();
            this.lblType = new System.Windows.Forms.Label();
            this.cboType = new System.Windows.Forms.ComboBox();
            this.tabCtrlParam = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.butExit = new System.Windows.Forms.Button();
            this.butSet = new System.Windows.Forms.Button();
            this.butSort = new System.Windows.Forms.Button();
            this.butRename = new System.Windows.Forms.Button();
            this.butDel = new System.Windows.Forms.Button();
            this.panelLathe = new System.Windows.Forms.Panel();
            this.breakLine1 = new bCAD_Controls.BreakLine();
            this.tabCtrlParam.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // listBoxItems
            // 
            this.listBoxItems.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.listBoxItems.IntegralHeight = false;
            this.listBoxItems.Location = new System.Drawing.Point(8, 8);
            this.listBoxItems.Name = "listBoxItems";
            this.listBoxItems.Size = new System.Drawing.Size(152, 628);
            this.listBoxItems.TabIndex = 0;
            this.listBoxItems.SelectedIndexChanged += new System.EventHandler(this.listBoxItems_selectedIndexChanged);
            // 
            // edtSetting
            // 
            this.edtSetting.AcceptsReturn = true;
            this.edtSetting.Location = new System.Drawing.Point(238, 8);
            this.edtSetting.MaxLength = 0;
            this.edtSetting.Name = "edtSetting";
            this.edtSetting.Size = new System.Drawing.Size(130, 21);
            this.edtSetting.TabIndex = 2;
            this.edtSetting.Text = "edit1";
            // 
            // lblSetting
            // 
            this.lblSetting.Location = new System.Drawing.Point(168, 11);
            this.lblSetting.Name = "lblSetting";
            this.lblSetting.Size = new System.Drawing.Size(64, 16);
            this.lblSetting.TabIndex = 1;
            this.lblSetting.Text = "Настройка";
            // 
            // lblType
            // 
            this.lblType.Location = new System.Drawing.Point(377, 11);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(32, 16);
            this.lblType.TabIndex = 3;
            this.lblType.Text = "Тип";
            // 
            // cboType
            // 
            this.cboType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboType.Location = new System.Drawing.Point(402, 8);
            this.cboType.Name = "cboType";
            this.cboType.Size = new System.Drawing.Size(134, 21);
            this.cboType.TabIndex = 4;
            this.cboType.SelectedIndexChanged += new System.EventHandler(this.cboType_selectedIndexChanged);
            // 
            // tabCtrlParam
            // 
            this.tabCtrlParam.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabCtrlParam.Controls.Add(this.tabPage1);
            this.tabCtrlParam.Controls.Add(this.tabPage2);
            this.tabCtrlParam.ItemSize = new System.Drawing.Size(0, 18);
            this.tabCtrlParam.Location = new System.Drawing.Point(168, 36);
            this.tabCtrlParam.Name = "tabCtrlParam";
            this.tabCtrlParam.SelectedIndex = 1;
            this.tabCtrlParam.Size = new System.Drawing.Size(368, 632);
            this.tabCtrlParam.TabIndex = 5;
            this.tabCtrlParam.Text = "tabControl1";
            // 
            // tabPage1
            // 
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(360, 608);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Общие параметры";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.panelLathe);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(360, 606);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Параметры станка";
            // 
            // butExit
            // 
            this.butExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.butExit.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.butExit.Location = new System.Drawing.Point(24, 684);
            this.butExit.Name = "butExit";
            this.butExit.Size = new System.Drawing.Size(75, 23);
            this.butExit.TabIndex = 11;
            this.butExit.Text = "OK";
            this.butExit.Click += new System.EventHandler(this.butExit_click);
            // 
            // butSet
            // 
            this.butSet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.butSet.Image = global::CyteRel.Plugins.Furniture.BoardDXF.BoardDXFImg.set;
            this.butSet.Location = new System.Drawing.Point(138, 644);
            this.butSet.Name = "butSet";
            this.butSet.Size = new System.Drawing.Size(23, 23);
            this.butSet.TabIndex = 6;
            this.butSet.Click += new System.EventHandler(this.butSet_click);
            // 
            // butSort
            // 
            this.butSort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.butSort.Image = global::CyteRel.Plugins.Furniture.BoardDXF.BoardDXFImg.sortAZ;
            this.butSort.Location = new System.Drawing.Point(72, 644);
            this.butSort.Name = "butSort";
            this.butSort.Size = new System.Drawing.Size(23, 23);
            this.butSort.TabIndex = 9;
            this.butSort.Click += new System.EventHandler(this.butSort_click);
            // 
            // butRename
            // 
            this.butRename.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.butRename.Image = global::CyteRel.Plugins.Furniture.BoardDXF.BoardDXFImg.rename_x16;
            this.butRename.Location = new System.Drawing.Point(40, 644);
            this.butRename.Name = "butRename";
            this.butRename.Size = new System.Drawing.Size(23, 23);
            this.butRename.TabIndex = 8;
            this.butRename.Click += new System.EventHandler(this.butRename_click);
            // 
            // butDel
            // 
            this.butDel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.butDel.Image = global::CyteRel.Plugins.Furniture.BoardDXF.BoardDXFImg.Delete;
            this.butDel.Location = new System.Drawing.Point(8, 644);
            this.butDel.Name = "butDel";
            this.butDel.Size = new System.Drawing.Size(23, 23);
            this.butDel.TabIndex = 7;
            this.butDel.Click += new System.EventHandler(this.butDel_click);
            // 
            // panelLathe
            // 
            this.panelLathe.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelLathe.Location = new System.Drawing.Point(0, 0);
            this.panelLathe.Name = "panelLathe";
            this.panelLathe.Size = new System.Drawing.Size(354, 604);
            this.panelLathe.TabIndex = 0;
            this.panelLathe.Text = "panel1";
            // 
            // breakLine1
            // 
            this.breakLine1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.breakLine1.Location = new System.Drawing.Point(8, 672);
            this.breakLine1.Name = "breakLine1";
            this.breakLine1.Size = new System.Drawing.Size(527, 8);
            this.breakLine1.TabIndex = 10;
            this.breakLine1.TabStop = false;
            this.breakLine1.Text = "breakLine1";
            // 
            // ParamForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
            this.ClientSize = new System.Drawing.Size(544, 712);
            this.Controls.Add(this.butExit);
            this.Controls.Add(this.tabCtrlParam);
            this.Controls.Add(this.breakLine1);
            this.Controls.Add(this.cboType);
            this.Controls.Add(this.lblType);
            this.Controls.Add(this.lblSetting);
            this.Controls.Add(this.edtSetting);
            this.Controls.Add(this.butSet);
            this.Controls.Add(this.butSort);
            this.Controls.Add(this.butRename);
            this.Controls.Add(this.butDel);
            this.Controls.Add(this.listBoxItems);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ParamForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Параметры";
            this.tabCtrlParam.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
} // namespace CyteRel.Plugins.Furniture.DxfUI
