/*
 * A Windows Forms dialog that edits a list of currency records, each with a name, an indication
 * and a hundredth, held in a ListMat that the caller passes to setItemList. The list box shows the
 * item names in list order, so box index i always refers to list item i, and keeping that match is
 * what lets every handler index both the same way. Selecting an entry loads a copy of that item
 * into the working record m_data, which the three text boxes display and which their Leave
 * handlers update with trimmed text. Set adds m_data as a new item or updates the item with the
 * same name. Delete asks the parent EditMaterial how often the currency is used. Rename and Sort
 * change the list and the box together.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Reflection;
using System.Diagnostics.CodeAnalysis;
using CyteRel.Plugins.Furniture;
using fo.material;

namespace CyteRel.Plugins.Furniture.MaterialEditor
{
	public class EditCurrency : System.Windows.Forms.Form
	{
		[Obfuscation(Exclude = true)]
		private System.ComponentModel.IContainer components;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.ListBox listBoxItems;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.TextBox edtName;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.TextBox edtIndication;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.Label lblIndication;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.Label lblName;
		[Obfuscation(Exclude = true)]
		internal bCAD_Controls.BreakLine breakLine1;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.Button butDelete;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.Button butRename;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.Button butSet;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.Button butOK;
        [Obfuscation(Exclude = true)]
		internal System.Windows.Forms.ToolTip toolTip;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.Button butSort;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.Label lblHundredth;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.TextBox edtHundredth;

        #region Variables
        /// <summary>
        /// The list being edited; it stays null until setItemList is called, and updateItems treats
        /// null the same as an empty list.
        /// </summary>
        private ListMat m_itemList;
        /// <summary>
        /// Working record behind the text boxes; after a selection it is a new CurrencyProp built
        /// from the selected item, so typing changes this object rather than the stored item until
        /// Set copies values across.
        /// </summary>
        private CurrencyProp m_data;
        private ErrorProvider errorProvider;
        /// <summary>
        /// Created once in init and owned by this form, then shown again for each rename.
        /// </summary>
        private RenameForm m_renameForm;
        /// <summary>
        /// Used only by the Delete handler to count where a currency is referenced.
        /// </summary>
        private EditMaterial _parent;
        #endregion
        #region "Construction etc."
        /// <summary>
        /// InitializeComponent has to run first because init writes to the labels, tooltips and
        /// text boxes it creates.
        /// </summary>
        public EditCurrency(EditMaterial parent)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			init();
			//
			_parent = parent;
		
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion
		/// <summary>
		/// Overrides the designer texts for the labels, caption and three button tooltips; the OK
		/// and Sort tooltips keep their resource values.
		/// </summary>
		private void setLanguage()
		{
            toolTip.SetToolTip(butDelete, foStrings.IDS_DELETE_ITEM);
            toolTip.SetToolTip(butRename, foStrings.ID_RENAME_ITEM);
            toolTip.SetToolTip(butSet, foStrings.ID_SAVE_ITEM);
            lblName.Text = foStrings.IDS_DESIGNATION;
            lblIndication.Text = foStrings.ID_INDICATION;
            lblHundredth.Text = foStrings.ID_HUNDREDTH;
            Text = foStrings.ID_MONETARY_CAPTION;
        }
		/// <summary>
		/// Starts with no list and shows a placeholder record until a list is supplied and an item
		/// is selected.
		/// </summary>
		private void init()
		{
			m_itemList = null;
            setLanguage();
            m_data = new CurrencyProp("DEFAULT", "DEFAULT", "DEF");
            setCurrencyProp();
            m_renameForm = new RenameForm();
            m_renameForm.Owner = this;
        }
				// Fills the list and disables controls depending on how many objects are in the ItemList
		public virtual void updateItems()
		{
            // Every return path ends with EndUpdate, so the box is never left with drawing
            // suspended.
            listBoxItems.BeginUpdate();
            listBoxItems.Items.Clear();
            if ((null == m_itemList) || (0 == m_itemList.ItemsCount))
            {
                butDelete.Enabled = false;
                butRename.Enabled = false;
                listBoxItems.EndUpdate();
                return;
            };
            int items = m_itemList.ItemsCount;
            butDelete.Enabled = items != 0;
            butRename.Enabled = items != 0;
            if (items == 0)
            {
                listBoxItems.EndUpdate();
                return;
            }
            // Items are added in list order, which keeps box and list indexes aligned.
            List<ListObject> obj = m_itemList.List;
            for (int i = 0; i < items; i++)
            {
                listBoxItems.Items.Add(obj[i].Name);
            }
            // Setting the selection raises SelectedIndexChanged, which loads the first item into
            // m_data and the text boxes.
            listBoxItems.SelectedIndex = 0;
            listBoxItems.EndUpdate();
        }

		//passes the ItemList to edit
		public virtual void setItemList(ListMat list) 
		{
            m_itemList = list;
            updateItems();
        }

		private void setCurrencyProp()
		{
			edtName.Text		 = m_data.Name;
			edtIndication.Text = m_data.indication;
			edtHundredth.Text  = m_data.hundredth;
        }

        /// <summary>
        /// An empty name keeps focus in the box and shows an error; passing an empty string to
        /// SetError clears an earlier error. The new name reaches the list only through Set, where
        /// it is the lookup key, so typing a different name there adds a new item instead of
        /// renaming one.
        /// </summary>
        private void edtName_leave(object source, EventArgs e)
        {
            m_data.Name = edtName.Text.Trim();
            string errStr = String.Empty;
            if (m_data.Name.Length == 0)
            {
                edtName.Focus();
                errStr = foStrings.IDS_ENTER_CUR_NAME;
            }
            errorProvider.SetError(edtName, errStr);
        }

        private void edtIndication_leave(object source, EventArgs e)
        {
            String errStr = String.Empty;
            m_data.indication = edtIndication.Text.Trim();
            if (m_data.indication.Length == 0)
            {
                edtIndication.Focus();
                errStr = foStrings.IDS_ENTER_CUR_SIGN;
            }
            errorProvider.SetError(edtIndication, errStr);
        }

        private void edtHundredth_leave(object source, EventArgs e)
        {
            String errStr = String.Empty;
            m_data.hundredth = edtHundredth.Text.Trim();
            if (m_data.hundredth.Length == 0)
            {
                edtHundredth.Focus();
                errStr = foStrings.IDS_ENTER_CUR_SIGN;
            }
            errorProvider.SetError(edtHundredth, errStr);
        }

        /// <summary>
        /// A nonzero usedCount is treated as a cached value and recounted through the parent. The
        /// recount is stored back, and the item is removed only when it comes out as zero; for
        /// example, a currency found in 3 places shows the usage message with (3 ...) and is kept.
        /// </summary>
        private void butDelete_click(object source, EventArgs e)
        {
            int count = listBoxItems.SelectedIndex;
            if (count < 0)
            {
                return;
            }
            CurrencyProp data = (CurrencyProp)m_itemList.getItem(count);
            List<ListObject> CurList;
            if (data == null)
            {
                return;
            }
            if (data.usedCount != 0)
            {
                String ss;
                this.Cursor = Cursors.WaitCursor;
                CurList = _parent.FindCurrency(data);
                this.Cursor = Cursors.Default;
                data.usedCount = CurList.Count;
                if (data.usedCount > 0)
                {
                    ss = foStrings.ID_USABLE_CUR + "(" + CurList.Count + " " + foStrings.ID_TIMES_USAGE + ")";
                    MessageBox.Show(this,
                        ss,
                        foStrings.IDS_ERROR,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Exclamation);
                    return;
                }
            }
            m_itemList.removeItem(count);
            listBoxItems.Items.RemoveAt(count);
            int tmp = listBoxItems.Items.Count;
            if (tmp == 0)
            {
                butDelete.Enabled = false;
                butRename.Enabled = false;
                return;
            }
            // Chooses the next selection; with 3 items, deleting index 2 leaves 2, and 2 - 2 = 0
            // selects index 1, while deleting index 0 selects index 0, which now holds the former
            // second item.
            if ((tmp - count) <= 0)
            {
                listBoxItems.SelectedIndex = tmp - 1;
                return;
            }
            listBoxItems.SelectedIndex = count;
        }

        /// <summary>
        /// The lookup is by name. When no item matches, m_data itself is inserted at the position
        /// addItem returns, with its use count reset. When an item matches, only its indication and
        /// hundredth are overwritten.
        /// </summary>
        private void butSet_click(object source, EventArgs e)
        {
            CurrencyProp data = (CurrencyProp)m_itemList.findObject(m_data.Name);
            if (data == null)
            {
                m_data.usedCount = 0;
                int pos = m_itemList.addItem(m_data, false);
                listBoxItems.Items.Insert(pos, m_data.Name);
                listBoxItems.SelectedIndex = pos;
            }
            else
            {
                data.indication = m_data.indication;
                data.hundredth = m_data.hundredth;
            }
            butDelete.Enabled = true;
            butRename.Enabled = true;
        }

        /// <summary>
        /// A negative index with items still present falls back to the first item, so the text
        /// boxes always show a list entry.
        /// </summary>
        private void listBoxItems_selectedIndexChanged(object source, EventArgs e)
        {
            int index = listBoxItems.SelectedIndex;
            if (index < 0)
            {
                if (listBoxItems.Items.Count == 0)
                {
                    return;
                }
                index = 0;
            }
            m_data = new CurrencyProp((CurrencyProp)m_itemList.getItem(index));
            setCurrencyProp();
        }

        /// <summary>
        /// FindStringExact ignores case, so a name that differs from an existing one only in case
        /// is rejected, and so is keeping the current name. On success, the box entry, m_data and
        /// the list item at the same index all receive the new name, and the selection is restored
        /// to that index.
        /// </summary>
        private void butRename_click(object source, EventArgs e)
        {
            int x = listBoxItems.SelectedIndex;
            String tmp = listBoxItems.SelectedItem.ToString();
            m_renameForm.setNameString(tmp);
            if (m_renameForm.ShowDialog() == DialogResult.OK)
            {
                tmp = m_renameForm.NameString;
                if (listBoxItems.FindStringExact(tmp) != -1)
                {
                    MessageBox.Show(this,
                        foStrings.IDS_CUR_EXIST,
                        foStrings.IDS_ERROR,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Exclamation);
                    return;
                }
                listBoxItems.Items.RemoveAt(x);
                listBoxItems.Items.Insert(x, tmp);
                m_data.Name = String.Copy(tmp);
                edtName.Text = m_data.Name;
                m_itemList.getItem(x).Name = String.Copy(tmp);
                listBoxItems.SelectedIndex = x;          
            }
        }

        /// <summary>
        /// Rebuilding after the sort resets the box to the new order and selects the first item.
        /// </summary>
        private void butSort_click(object source, EventArgs e)
        {
            m_itemList.sort();
            updateItems();
        }
		// select all text in the TextBox
		private void edit_enter(object source,EventArgs e)
		{
			((TextBox)source).SelectAll();
		}

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditCurrency));
            this.listBoxItems = new System.Windows.Forms.ListBox();
            this.edtName = new System.Windows.Forms.TextBox();
            this.edtIndication = new System.Windows.Forms.TextBox();
            this.lblIndication = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.butOK = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.lblHundredth = new System.Windows.Forms.Label();
            this.edtHundredth = new System.Windows.Forms.TextBox();
            this.breakLine1 = new bCAD_Controls.BreakLine();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.butSort = new System.Windows.Forms.Button();
            this.butSet = new System.Windows.Forms.Button();
            this.butRename = new System.Windows.Forms.Button();
            this.butDelete = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // listBoxItems
            // 
            resources.ApplyResources(this.listBoxItems, "listBoxItems");
            this.listBoxItems.Name = "listBoxItems";
            this.listBoxItems.SelectedIndexChanged += new System.EventHandler(this.listBoxItems_selectedIndexChanged);
            // 
            // edtName
            // 
            this.edtName.AcceptsReturn = true;
            resources.ApplyResources(this.edtName, "edtName");
            this.edtName.Name = "edtName";
            this.edtName.Leave += new System.EventHandler(this.edtName_leave);
            this.edtName.Enter += new System.EventHandler(this.edit_enter);
            // 
            // edtIndication
            // 
            this.edtIndication.AcceptsReturn = true;
            resources.ApplyResources(this.edtIndication, "edtIndication");
            this.edtIndication.Name = "edtIndication";
            this.edtIndication.Leave += new System.EventHandler(this.edtIndication_leave);
            this.edtIndication.Enter += new System.EventHandler(this.edit_enter);
            // 
            // lblIndication
            // 
            resources.ApplyResources(this.lblIndication, "lblIndication");
            this.lblIndication.Name = "lblIndication";
            // 
            // lblName
            // 
            resources.ApplyResources(this.lblName, "lblName");
            this.lblName.Name = "lblName";
            // 
            // butOK
            // 
            resources.ApplyResources(this.butOK, "butOK");
            this.butOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.butOK.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.Check_32x32;
            this.butOK.Name = "butOK";
            this.toolTip.SetToolTip(this.butOK, resources.GetString("butOK.ToolTip"));
            // 
            // lblHundredth
            // 
            resources.ApplyResources(this.lblHundredth, "lblHundredth");
            this.lblHundredth.Name = "lblHundredth";
            // 
            // edtHundredth
            // 
            this.edtHundredth.AcceptsReturn = true;
            resources.ApplyResources(this.edtHundredth, "edtHundredth");
            this.edtHundredth.Name = "edtHundredth";
            this.edtHundredth.Leave += new System.EventHandler(this.edtHundredth_leave);
            this.edtHundredth.Enter += new System.EventHandler(this.edit_enter);
            // 
            // breakLine1
            // 
            resources.ApplyResources(this.breakLine1, "breakLine1");
            this.breakLine1.Name = "breakLine1";
            this.breakLine1.TabStop = false;
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // butSort
            // 
            resources.ApplyResources(this.butSort, "butSort");
            this.butSort.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.sortAJA;
            this.butSort.Name = "butSort";
            this.toolTip.SetToolTip(this.butSort, resources.GetString("butSort.ToolTip"));
            this.butSort.Click += new System.EventHandler(this.butSort_click);
            // 
            // butSet
            // 
            resources.ApplyResources(this.butSet, "butSet");
            this.butSet.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.set;
            this.butSet.Name = "butSet";
            this.toolTip.SetToolTip(this.butSet, resources.GetString("butSet.ToolTip"));
            this.butSet.Click += new System.EventHandler(this.butSet_click);
            // 
            // butRename
            // 
            resources.ApplyResources(this.butRename, "butRename");
            this.butRename.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.rename;
            this.butRename.Name = "butRename";
            this.toolTip.SetToolTip(this.butRename, resources.GetString("butRename.ToolTip"));
            this.butRename.Click += new System.EventHandler(this.butRename_click);
            // 
            // butDelete
            // 
            resources.ApplyResources(this.butDelete, "butDelete");
            this.butDelete.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.Delete_x16;
            this.butDelete.Name = "butDelete";
            this.toolTip.SetToolTip(this.butDelete, resources.GetString("butDelete.ToolTip"));
            this.butDelete.Click += new System.EventHandler(this.butDelete_click);
            // 
            // EditCurrency
            // 
            this.AcceptButton = this.butOK;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.edtHundredth);
            this.Controls.Add(this.lblHundredth);
            this.Controls.Add(this.butOK);
            this.Controls.Add(this.lblIndication);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.edtIndication);
            this.Controls.Add(this.edtName);
            this.Controls.Add(this.listBoxItems);
            this.Controls.Add(this.butSort);
            this.Controls.Add(this.butSet);
            this.Controls.Add(this.butRename);
            this.Controls.Add(this.butDelete);
            this.Controls.Add(this.breakLine1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditCurrency";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
