/*
 * A Windows Forms dialog for editing a list of currency records, each with a name, a sign and a
 * hundredth string. setItemList supplies the list, and updateItems mirrors it into the list box by
 * index. Selecting an entry copies that record into m_data, which the three text boxes edit as the
 * focus leaves them. The Set, Delete, Rename and Sort buttons then write changes back, and each
 * keeps the list box positions aligned with the list.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using fo.material;
using CyteRel.Plugins.Furniture;

public class EditCurrency : Form {
    /// <summary>
    /// Edited in place; list box entry i always shows the name of item i, so every add, remove and
    /// rename touches both at the same index.
    /// </summary>
    private ListMat m_itemList;
    /// <summary>
    /// Working record shown in the edit boxes; the Leave handlers write into it, and butSet stores
    /// it.
    /// </summary>
    private CurrencyProp m_data;
    private ErrorProvider errorProvider;
    private RenameForm m_renameForm;
    [System.Reflection.Obfuscation(Exclude = true)]
    private System.ComponentModel.IContainer components;
    [System.Reflection.Obfuscation(Exclude = true)]
    internal System.Windows.Forms.ListBox listBoxItems;
    [System.Reflection.Obfuscation(Exclude = true)]
    internal System.Windows.Forms.TextBox edtName;
    [System.Reflection.Obfuscation(Exclude = true)]
    internal System.Windows.Forms.TextBox edtIndication;
    [System.Reflection.Obfuscation(Exclude = true)]
    internal System.Windows.Forms.Label lblIndication;
    [System.Reflection.Obfuscation(Exclude = true)]
    internal System.Windows.Forms.Label lblName;
    [System.Reflection.Obfuscation(Exclude = true)]
    internal bCAD_Controls.BreakLine breakLine1;
    [System.Reflection.Obfuscation(Exclude = true)]
    internal System.Windows.Forms.Button butDelete;
    [System.Reflection.Obfuscation(Exclude = true)]
    internal System.Windows.Forms.Button butRename;
    [System.Reflection.Obfuscation(Exclude = true)]
    internal System.Windows.Forms.Button butSet;
    [System.Reflection.Obfuscation(Exclude = true)]
    internal System.Windows.Forms.Button butOK;
    [System.Reflection.Obfuscation(Exclude = true)]
    internal System.Windows.Forms.ToolTip toolTip;
    [System.Reflection.Obfuscation(Exclude = true)]
    internal System.Windows.Forms.Button butSort;
    [System.Reflection.Obfuscation(Exclude = true)]
    internal System.Windows.Forms.Label lblHundredth;
    [System.Reflection.Obfuscation(Exclude = true)]
    internal System.Windows.Forms.TextBox edtHundredth;

    public EditCurrency() : base() {
        // init runs after InitializeComponent, so setLanguage replaces the resource texts and tool
        // tips set there.
        InitializeComponent();
        init();
    }
    protected override void Dispose(bool disposing) {
        if (disposing && components != null)
            components.Dispose();
        base.Dispose(disposing);
    }
    private void setLanguage() {
        toolTip.SetToolTip(butDelete, foStrings.IDS_DELETE_ITEM);
        toolTip.SetToolTip(butRename, foStrings.ID_RENAME_ITEM);
        toolTip.SetToolTip(butSet, foStrings.ID_SAVE_ITEM);
        lblName.Text = foStrings.IDS_DESIGNATION;
        lblIndication.Text = foStrings.ID_INDICATION;
        lblHundredth.Text = foStrings.ID_HUNDREDTH;
        Text = foStrings.ID_MONETARY_CAPTION;
    }
    private void init() {
        m_itemList = null;
        setLanguage();
        // Placeholder shown until a list with items is supplied.
        m_data = new CurrencyProp("DEFAULT",
                                  "DEFAULT",
                                  "DEF");
        setCurrencyProp();
        m_renameForm = new RenameForm();
        // Owning the rename dialog keeps it above this form.
        m_renameForm.Owner = this;
    }
    public virtual void updateItems() {
        listBoxItems.Items.Clear();
        if (m_itemList == null || m_itemList.ItemsNumber == 0)  {
            butDelete.Enabled = false;
            butRename.Enabled = false;
            return;
        }
        int n = m_itemList.ItemsNumber;
        butDelete.Enabled = !(n == 0);
        butRename.Enabled = !(n == 0);
        if (n == 0)
            return;
        // Names are added in list order; selecting index 0 then raises
        // listBoxItems_selectedIndexChanged, which loads the first record into the edit boxes.
        ListObject[] aList = m_itemList.getArray();
        for (int i = 0; i < n; ++i) {
            listBoxItems.Items.Add(aList[i].Name);
        }
        listBoxItems.SelectedIndex = 0;
    }
    public virtual void setItemList(ListMat list) {
        m_itemList = list;
        updateItems();
    }
    private void setCurrencyProp() {
        edtName.Text = m_data.Name;
        edtIndication.Text = m_data.indication;
        edtHundredth.Text = m_data.hundredth;
    }
    private void edtName_leave(object source, EventArgs e) {
        // Trimmed text is stored even when empty, and focus is then pulled back to the box with an
        // error icon; an empty error string clears the icon.
        m_data.Name = edtName.Text.Trim();
        string sError = string.Empty;
        if (m_data.Name.Length == 0) {
            edtName.Focus();
            sError = foStrings.IDS_ENTER_CUR_NAME;
        }
        errorProvider.SetError(edtName, sError);
    }
    private void edtIndication_leave(object source, EventArgs e) {
        string sError = string.Empty;
        m_data.indication = edtIndication.Text.Trim();
        if (m_data.indication.Length == 0) {
            edtIndication.Focus();
            sError = foStrings.IDS_ENTER_CUR_SIGN;
        }
        errorProvider.SetError(edtIndication, sError);
    }
    private void edtHundredth_leave(object source, EventArgs e) {
        string sError = string.Empty;
        m_data.hundredth = edtHundredth.Text.Trim();
        if (m_data.hundredth.Length == 0) {
            edtHundredth.Focus();
            sError = foStrings.IDS_ENTER_CUR_SIGN;
        }
        errorProvider.SetError(edtHundredth, sError);
    }
    private void butDelete_click(object source, EventArgs e) {
        int index = listBoxItems.SelectedIndex;
        CurrencyProp rProp = (CurrencyProp)m_itemList.getItem(index);
        // A record with a nonzero usedCount cannot be deleted.
        if (rProp.usedCount != 0)
        {
            MessageBox.Show(this, foStrings.ID_USABLE_CUR,
                            foStrings.IDS_ERROR,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);
            return;
        }
        m_itemList.removeItem(index);
        listBoxItems.Items.RemoveAt(index);
        int listCount = listBoxItems.Items.Count;
        if (listCount == 0) {
            butDelete.Enabled = false;
            butRename.Enabled = false;
        }
        else if ((listCount - index) > 0)
            listBoxItems.SelectedIndex = index;
        else
            listBoxItems.SelectedIndex = listCount-1;
    }
    private void butSet_click(object source, EventArgs e) {
        // The name is the lookup key: an unknown name adds m_data as a new record at the index
        // addItem returns, and a known name only updates the sign and hundredth of that record.
        CurrencyProp rProp = (CurrencyProp)m_itemList.findObject(m_data.Name);
        if (rProp == null) {
            m_data.usedCount = 0;
            int rIndex = m_itemList.addItem(m_data, false);
            listBoxItems.Items.Insert(rIndex, m_data.Name);
            listBoxItems.SelectedIndex = rIndex;
        }
        else {
            rProp.indication = m_data.indication;
            rProp.hundredth = m_data.hundredth;
        }
        butDelete.Enabled = true;
        butRename.Enabled = true;
    }
    private void listBoxItems_selectedIndexChanged(object source, EventArgs e) {
        int rIndex = listBoxItems.SelectedIndex;
        if (rIndex < 0)
            return;
        // A new object is built from the selected record, so edits change m_data rather than the
        // stored record until Set is clicked.
        m_data = new CurrencyProp((CurrencyProp)m_itemList.getItem(rIndex));
        setCurrencyProp();
    }
    private void butRename_click(object source, EventArgs e) {
        int rIndex = listBoxItems.SelectedIndex;
        string saveName = listBoxItems.SelectedItem.ToString();
        m_renameForm.setNameString(saveName);
        // Centers the dialog on this form; for a 400x300 form and a 200x100 dialog, the form point
        // (200,150) is converted to screen coordinates and then shifted by (-100,-50).
        System.Drawing.Point ptScreen = PointToScreen(new Point(Width / 2, Height / 2));
        ptScreen.X -= m_renameForm.Width / 2; 
        ptScreen.Y -= m_renameForm.Height / 2;
        m_renameForm.Location = ptScreen;
        if (m_renameForm.ShowDialog() == DialogResult.OK) {
            saveName = m_renameForm.getNameString();
            // FindStringExact ignores case, so a name differing only in case is also rejected, as
            // is the unchanged name.
            if (listBoxItems.FindStringExact(saveName) != -1) {
                MessageBox.Show(this, foStrings.IDS_CUR_EXIST,
                                foStrings.IDS_ERROR,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);
                return;
            }
            m_data.Name = String.Copy(saveName);
            edtName.Text = m_data.Name;
            // Name changes go to m_data, the stored record and the list box entry, all at the
            // selected index.
            m_itemList.getItem(rIndex).Name = String.Copy(saveName);
            listBoxItems.Items[rIndex] = saveName;
            listBoxItems.SelectedIndex = rIndex;
        }
    }
    private void butSort_click(object source, EventArgs e) {
        m_itemList.sort();
        // Sorting reorders the list, so the list box is rebuilt to restore the index match, and
        // the selection returns to index 0.
        updateItems();
    }

    /// <summary>
    /// Wired only to the Enter events of the three text boxes, so the cast holds.
    /// </summary>
    private void edit_enter(object source, EventArgs e) {
        ((TextBox)source).SelectAll();
    }

    /// <summary>
    /// butOK is both the AcceptButton and a DialogResult.OK button, so pressing Enter or clicking
    /// it closes the dialog with OK.
    /// </summary>
    private void InitializeComponent() {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditCurrency));
        this.listBoxItems = new System.Windows.Forms.ListBox();
        this.edtName = new System.Windows.Forms.TextBox();
        this.edtIndication = new System.Windows.Forms.TextBox();
        this.lblIndication = new System.Windows.Forms.Label();
        this.lblName = new System.Windows.Forms.Label();
        this.butOK = new System.Windows.Forms.Button();
        this.toolTip = new System.Windows.Forms.ToolTip(this.components);
        this.butSort = new System.Windows.Forms.Button();
        this.butSet = new System.Windows.Forms.Button();
        this.butRename = new System.Windows.Forms.Button();
        this.butDelete = new System.Windows.Forms.Button();
        this.lblHundredth = new System.Windows.Forms.Label();
        this.edtHundredth = new System.Windows.Forms.TextBox();
        this.breakLine1 = new bCAD_Controls.BreakLine();
        this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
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
        this.edtName.Enter += new System.EventHandler(edit_enter);
        // 
        // edtIndication
        // 
        this.edtIndication.AcceptsReturn = true;
        resources.ApplyResources(this.edtIndication, "edtIndication");
        this.edtIndication.Name = "edtIndication";
        this.edtIndication.Leave += new System.EventHandler(this.edtIndication_leave);
        this.edtIndication.Enter += new System.EventHandler(edit_enter);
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
        this.butOK.Name = "butOK";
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
        this.butDelete.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.Delete;
        this.butDelete.Name = "butDelete";
        this.toolTip.SetToolTip(this.butDelete, resources.GetString("butDelete.ToolTip"));
        this.butDelete.Click += new System.EventHandler(this.butDelete_click);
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
        this.edtHundredth.Enter += new System.EventHandler(edit_enter);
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
}
