/*
 * A dialog for editing a named list of SimpleBnd.ShelfHolderA entries, with size fields, a
 * currency selector and an operations tab. The constructor builds the controls, fills in default
 * values and creates a working copy in m_shelf. The caller passes the list in with setShelfHolder
 * before showing the dialog and reads it back with getShelfHolder afterwards. The size edits check
 * each value when they lose focus and write it into m_shelf. butSet stores that copy in the list
 * by name, and picking a list row loads a fresh copy back into m_shelf. Switching tabs turns the
 * warning messages on or off and keeps the selected row in step with opCtrl.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using fo;
using fo.material;
using drarebex;
using drarebex.ui;
using drarebex.util;
using CyteRel.UILibrary;
using CyteRel.Plugins.Furniture.FurBinding.Properties;

namespace CyteRel.Plugins.Furniture.FurBnd{
/// Summary description for ShelfHolderA_Form.
[System.Reflection.Obfuscation(Exclude=true)]
public class ShelfHolderA_Form : EditBaseForm
{
    /// <summary>
    /// Working copy behind the edit fields. It is a separate object from the stored list entries,
    /// so edits change nothing in the list until Set is pressed.
    /// </summary>
    private SimpleBnd.ShelfHolderA m_shelf;  
    private System.ComponentModel.IContainer components;
    [System.Reflection.Obfuscation(Exclude=true)]	internal System.Windows.Forms.PictureBox picBoxImage;
    [System.Reflection.Obfuscation(Exclude=true)]	internal System.Windows.Forms.Label label11;
    [System.Reflection.Obfuscation(Exclude=true)]	internal System.Windows.Forms.Button butOK;
    [System.Reflection.Obfuscation(Exclude=true)]	internal System.Windows.Forms.Label label10;
    [System.Reflection.Obfuscation(Exclude=true)]	internal System.Windows.Forms.ToolTip toolTip;
    [System.Reflection.Obfuscation(Exclude=true)]	internal System.Windows.Forms.Label label12;
    [System.Reflection.Obfuscation(Exclude=true)]	internal System.Windows.Forms.TextBox edtL2;
    [System.Reflection.Obfuscation(Exclude=true)]	internal System.Windows.Forms.TextBox edtD1;
    [System.Reflection.Obfuscation(Exclude=true)]	internal System.Windows.Forms.Label label9;
    [System.Reflection.Obfuscation(Exclude=true)]	internal System.Windows.Forms.Label label8;
    [System.Reflection.Obfuscation(Exclude=true)]	internal System.Windows.Forms.Label label7;
    [System.Reflection.Obfuscation(Exclude=true)]	internal System.Windows.Forms.Label label6;
    [System.Reflection.Obfuscation(Exclude=true)]	internal System.Windows.Forms.TextBox edtL1;
    [System.Reflection.Obfuscation(Exclude=true)]	internal System.Windows.Forms.Label label5;
    [System.Reflection.Obfuscation(Exclude=true)]	internal System.Windows.Forms.TextBox edtL;
    [System.Reflection.Obfuscation(Exclude=true)]	internal System.Windows.Forms.Label label4;
    [System.Reflection.Obfuscation(Exclude=true)]	internal System.Windows.Forms.TextBox edtD;
    [System.Reflection.Obfuscation(Exclude=true)]	internal System.Windows.Forms.Label label3;
    [System.Reflection.Obfuscation(Exclude=true)]	internal System.Windows.Forms.Button butSet;
    [System.Reflection.Obfuscation(Exclude=true)]	internal System.Windows.Forms.Button butRename;
    [System.Reflection.Obfuscation(Exclude=true)]	internal System.Windows.Forms.Button butDelete;
    [System.Reflection.Obfuscation(Exclude=true)]	internal System.Windows.Forms.ListBox listBoxData;
	[System.Reflection.Obfuscation(Exclude=true)]	internal System.Windows.Forms.TabPage tabPageOp;
	[System.Reflection.Obfuscation(Exclude=true)]	internal System.Windows.Forms.TabPage tabPageParam;
    [System.Reflection.Obfuscation(Exclude=true)]	internal System.Windows.Forms.TabControl tabCtrl;
    [System.Reflection.Obfuscation(Exclude=true)]	internal StdBndCtrl stdBndCtrl;
    [System.Reflection.Obfuscation(Exclude=true)]	internal System.Windows.Forms.Button butSort;
    [System.Reflection.Obfuscation(Exclude=true)]	internal BndSimpleOpCtrl opCtrl;
    [System.Reflection.Obfuscation(Exclude=true)]	private System.Windows.Forms.ErrorProvider errorProvider;
    /// <summary>
    /// Extra edit box handed to opCtrl in initControlsData; the form's key handler hides it through
    /// opCtrl on Esc or Return.
    /// </summary>
    [System.Reflection.Obfuscation(Exclude=true)]	internal System.Windows.Forms.TextBox edtNorm;
    
    /// Constructor:
    public ShelfHolderA_Form()
    {/// Required for Windows Form Designer support.
        InitializeComponent();
        // Must run after InitializeComponent, because init reads and fills the controls created
        // there.
        init();
    }//ShelfHolderA_Form(){

    /// Clean up any resources being used.
    protected override void Dispose( bool disposing )
    {if( disposing )
        {if (components != null) 
        {components.Dispose();}}
        base.Dispose(disposing);}//Dispose

    #region Windows Form Designer generated code - Code not visiable for the user of this method

    /// Required method for Designer support - do not modify the contents of this method with the code editor.
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShelfHolderA_Form));
        this.label11 = new System.Windows.Forms.Label();
        this.butOK = new System.Windows.Forms.Button();
        this.label10 = new System.Windows.Forms.Label();
        this.toolTip = new System.Windows.Forms.ToolTip(this.components);
        this.label12 = new System.Windows.Forms.Label();
        this.edtL2 = new System.Windows.Forms.TextBox();
        this.edtD1 = new System.Windows.Forms.TextBox();
        this.label9 = new System.Windows.Forms.Label();
        this.label8 = new System.Windows.Forms.Label();
        this.label7 = new System.Windows.Forms.Label();
        this.label6 = new System.Windows.Forms.Label();
        this.edtL1 = new System.Windows.Forms.TextBox();
        this.label5 = new System.Windows.Forms.Label();
        this.edtL = new System.Windows.Forms.TextBox();
        this.label4 = new System.Windows.Forms.Label();
        this.edtD = new System.Windows.Forms.TextBox();
        this.label3 = new System.Windows.Forms.Label();
        this.listBoxData = new System.Windows.Forms.ListBox();
        this.tabPageOp = new System.Windows.Forms.TabPage();
        this.opCtrl = new CyteRel.Plugins.Furniture.FurBnd.BndSimpleOpCtrl();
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
        // label11
        resources.ApplyResources(this.label11, "label11");
        this.label11.Name = "label11";
        // butOK
        resources.ApplyResources(this.butOK, "butOK");
        this.butOK.Name = "butOK";
        this.butOK.Click += new System.EventHandler(this.butOK_click);
        // label10
        resources.ApplyResources(this.label10, "label10");
        this.label10.Name = "label10";
        // label12
        resources.ApplyResources(this.label12, "label12");
        this.label12.Name = "label12";
        // edtL2
        this.edtL2.AcceptsReturn = true;
        resources.ApplyResources(this.edtL2, "edtL2");
        this.edtL2.Name = "edtL2";
        this.edtL2.Leave += new System.EventHandler(this.edt_leave);
        this.edtL2.Enter += new System.EventHandler(this.edit_enter);
        // edtD1
        this.edtD1.AcceptsReturn = true;
        resources.ApplyResources(this.edtD1, "edtD1");
        this.edtD1.Name = "edtD1";
        this.edtD1.Leave += new System.EventHandler(this.edt_leave);
        this.edtD1.Enter += new System.EventHandler(this.edit_enter);
        // label9
        resources.ApplyResources(this.label9, "label9");
        this.label9.Name = "label9";
        // label8
        resources.ApplyResources(this.label8, "label8");
        this.label8.Name = "label8";
        // label7
        resources.ApplyResources(this.label7, "label7");
        this.label7.Name = "label7";
        // label6
        resources.ApplyResources(this.label6, "label6");
        this.label6.Name = "label6";
        // edtL1
        this.edtL1.AcceptsReturn = true;
        resources.ApplyResources(this.edtL1, "edtL1");
        this.edtL1.Name = "edtL1";
        this.edtL1.Leave += new System.EventHandler(this.edt_leave);
        this.edtL1.Enter += new System.EventHandler(this.edit_enter);
        // label5
        resources.ApplyResources(this.label5, "label5");
        this.label5.Name = "label5";
        // edtL
        this.edtL.AcceptsReturn = true;
        resources.ApplyResources(this.edtL, "edtL");
        this.edtL.Name = "edtL";
        this.edtL.Leave += new System.EventHandler(this.edt_leave);
        this.edtL.Enter += new System.EventHandler(this.edit_enter);
        // label4
        resources.ApplyResources(this.label4, "label4");
        this.label4.Name = "label4";
        // edtD
        this.edtD.AcceptsReturn = true;
        resources.ApplyResources(this.edtD, "edtD");
        this.edtD.Name = "edtD";
        this.edtD.Leave += new System.EventHandler(this.edt_leave);
        this.edtD.Enter += new System.EventHandler(this.edit_enter);
        // label3
        resources.ApplyResources(this.label3, "label3");
        this.label3.Name = "label3";
        // listBoxData
        resources.ApplyResources(this.listBoxData, "listBoxData");
        this.listBoxData.Name = "listBoxData";
        this.listBoxData.SelectedIndexChanged += new System.EventHandler(this.listBoxData_selectedIndexChanged);
        // tabPageOp
        this.tabPageOp.Controls.Add(this.opCtrl);
        resources.ApplyResources(this.tabPageOp, "tabPageOp");
        this.tabPageOp.Name = "tabPageOp";
        // opCtrl
        resources.ApplyResources(this.opCtrl, "opCtrl");
        this.opCtrl.Name = "opCtrl";
        this.opCtrl.SelectedBndIndex = -1;
        // tabPageParam
		this.tabPageParam.Controls.Add(this.stdBndCtrl);
        this.tabPageParam.Controls.Add(this.butSort);
		this.tabPageParam.Controls.Add(this.label12);
		this.tabPageParam.Controls.Add(this.edtL2);
		this.tabPageParam.Controls.Add(this.label11);
		this.tabPageParam.Controls.Add(this.label10);
		this.tabPageParam.Controls.Add(this.edtD1);
		this.tabPageParam.Controls.Add(this.label9);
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
		resources.ApplyResources(this.tabPageParam, "tabPageParam");
		this.tabPageParam.Name = "tabPageParam";
        // stdBndCtrl
        resources.ApplyResources(this.stdBndCtrl, "stdBndCtrl");
        this.stdBndCtrl.Name = "stdBndCtrl";
        // butSort
        resources.ApplyResources(this.butSort, "butSort");
        this.butSort.Image = Resources.sortAZ;
        this.butSort.Name = "butSort";
        this.butSort.Click += new System.EventHandler(this.butSort_click);
        // butSet
        resources.ApplyResources(this.butSet, "butSet");
        this.butSet.Image = Resources.set;
        this.butSet.Name = "butSet";
        this.butSet.Click += new System.EventHandler(this.butSet_click);
        // butRename
        resources.ApplyResources(this.butRename, "butRename");
        this.butRename.Image = Resources.rename;
        this.butRename.Name = "butRename";
        this.butRename.Click += new System.EventHandler(this.butRename_click);
        // butDelete
        resources.ApplyResources(this.butDelete, "butDelete");
        this.butDelete.Image = Resources.Delete;
        this.butDelete.Name = "butDelete";
        this.butDelete.Click += new System.EventHandler(this.butDelete_click);
        // picBoxImage
        resources.ApplyResources(this.picBoxImage, "picBoxImage");
        this.picBoxImage.Image = Resources.Shelf_holder_big;
        this.picBoxImage.Name = "picBoxImage";
        this.picBoxImage.TabStop = false;
        // tabCtrl
        resources.ApplyResources(this.tabCtrl, "tabCtrl");
		this.tabCtrl.Controls.Add(this.tabPageParam);
		this.tabCtrl.Controls.Add(this.tabPageOp);
		this.tabCtrl.Name = "tabCtrl";
		this.tabCtrl.SelectedIndex = 0;
		this.tabCtrl.SelectedIndexChanged += new System.EventHandler(this.tabCtrl_selectedIndexChanged);
        // edtNorm
        this.edtNorm.AcceptsReturn = true;
        this.edtNorm.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        resources.ApplyResources(this.edtNorm, "edtNorm");
        this.edtNorm.Name = "edtNorm";
        // errorProvider
        this.errorProvider.ContainerControl = this;
        // ShelfHolderA_Form
        resources.ApplyResources(this, "$this");
        this.Controls.Add(this.edtNorm);
		this.Controls.Add(this.tabCtrl);
        this.Controls.Add(this.butOK);
        this.KeyPreview = true;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "ShelfHolderA_Form";
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ShelfHolderA_Form_keyDown);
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

    /// Set all controls text
    private void setLanguage()
    {tabPageParam.Text = foStrings.ID_BND_LIST;
        tabPageOp.Text = foStrings.ID_ATTENDANT_OP;}//setLanguage

    private void initControlsData()
    {m_listBoxData = listBoxData;
        m_butDelete = butDelete;
        m_butRename = butRename;
        m_stdBndCtrl = stdBndCtrl;
        m_opCtrl = opCtrl;
        opCtrl.setEdtNorm(edtNorm);}//initControlsData

    /// Shelf holder
    private void initShelfHolder()
    {m_shelf = new SimpleBnd.ShelfHolderA();
        // These defaults meet every check in edt_leave: bD 6 > d 5, bL 15 > l1 + l2 = 7, l1 5 < bL
        // - l2 = 13, and l2 2 < bL - l1 = 10.
        m_shelf.price = 0.0;
        m_shelf.d = 5.0;
        m_shelf.bL = 15.0;
        m_shelf.l1 = 5.0;
        m_shelf.l2 = 2.0;
        m_shelf.bD = 6.0;	
        setShelfHolderData(false);}//initShelfHolder

    /// Initialization
    private void init()
    {m_showMessages = true;
        setLanguage();
        initControlsData();
        initShelfHolder();}//init

    /// Get the current shelf holder list.
    public virtual SimpleBnd.ShelfHolderA[] getShelfHolder()
    {SimpleBnd.ShelfHolderA[] msh_a = null;
        // An empty list gives null, not an empty array, so callers must check for null.
        if(m_list.ItemsCount != 0)
        {msh_a = new SimpleBnd.ShelfHolderA[m_list.ItemsCount];
            IList<ListObject> ml_a = m_list.List;
            for(int i = 0; i < msh_a.Length; i++)
            msh_a[i] = (SimpleBnd.ShelfHolderA)ml_a[i];}//if
        return msh_a;}

    /// Call this method before dialogue
    public virtual void setShelfHolder(SimpleBnd.ShelfHolderA[] sh_a)
    {//remove all
        // Clears the old entries first, so a null or empty argument leaves the list empty.
        m_list.removeAll();

        if((sh_a != null) && (sh_a.Length > 0))
        {m_list.setArray(sh_a);
            setData();}//if

        // Called on every path, even an empty one, so opCtrl always works on the same list object
        // as this form.
        opCtrl.setCommonBinding(m_list);}//setShelfHolder

    /// Set shelf holder data to controls
    private void setShelfHolderData(bool onlyDouble)
    {edtL.Text = Round.round(m_shelf.bL, m_prec);
        edtL1.Text = Round.round(m_shelf.l1, m_prec);
        edtD.Text = Round.round(m_shelf.bD, m_prec);
        edtD1.Text = Round.round(m_shelf.d, m_prec);
        edtL2.Text = Round.round(m_shelf.l2, m_prec);
        stdBndCtrl.setCommonBinding(m_shelf, !onlyDouble);}//setShelfHolderData

    /// Click on ok
    private void butOK_click(object source, EventArgs e)
    {butOK.Focus(); if(!butOK.Focused)return;//not exit when TextBox without focus 
        DialogResult = DialogResult.OK;
    }//butOK_click

    /// Leave shelf holder data input edit control
    private void edt_leave(object source, System.EventArgs e)
    {TextBox edt = source as TextBox;
        string str = edt.Text;
        bool ok = false;
        double tv = 0.0;

        int tabCtrlIdx = tabCtrl.SelectedIndex;

        //parse text
        drarebex.ui.ArithmeticParser parser = new drarebex.ui.ArithmeticParser();
        // The text is read as an arithmetic expression; a NaN result counts as a failed parse and
        // goes to the rejection path with tv still at 0.
        double val = parser.Parse(str);
        if(!double.IsNaN(val))
        {if(val >= 0)
            {if(edt == edtD)
                {if(val > m_shelf.d)
                    {m_shelf.bD = val;
                        ok = true;}//if
                    else tv = m_shelf.d;}//else if(edt == edtD)
                else if(edt == edtL)
                {if(val > m_shelf.l1 + m_shelf.l2)
                    {m_shelf.bL = val;
                        ok = true;}//if
                    else tv = m_shelf.l1 + m_shelf.l2;}//else if(edt == edtL)
                else if(edt == edtL1)
                {if(val < m_shelf.bL - m_shelf.l2)
                    {m_shelf.l1 = val;
                        ok = true;}//if
                    else tv = m_shelf.bL - m_shelf.l2;}//else if(edt == edtL1)
                else if(edt == edtD1)
                {if(val > 0)
                    {m_shelf.d = val;
                        ok = true;}//if
                    else tv = 0.0;}//else if(edt == edtD1)
                else if(edt == edtL2)
                {if(val < m_shelf.bL - m_shelf.l1)
                    {m_shelf.l2 = val;
                        ok = true;}//if
                    else tv = m_shelf.bL - m_shelf.l1;}//else if(edt == edtL2)
            }//if(val >= 0)
            // Only accepted values are written back to the box, rounded.
            if(ok)edt.Text = Round.round(val, m_prec);}//if

        if(!ok)
        {//on the operations tab restore the values without a message
            // On the operations tab, all five edits and stdBndCtrl are reloaded from m_shelf;
            // setShelfHolderData(true) passes false to stdBndCtrl.setCommonBinding.
            if(tabCtrlIdx == 1)
            {setShelfHolderData(true);
                return;}//if

        if(m_showMessages)
            {string Err = string.Empty;
                if(edt == edtD) Err = foStrings.ID_ENTER_VALUE_BIGGER + Round.round(tv, m_prec);
                else if(edt == edtL)Err = foStrings.ID_ENTER_VALUE_BIGGER + Round.round(tv, m_prec);
                else if(edt == edtL1)Err = foStrings.ID_ENTER_VALUE_LOW + Round.round(tv, m_prec);
                else if(edt == edtL2)Err = foStrings.ID_ENTER_VALUE_LOW + Round.round(tv, m_prec);
                else if(edt == edtD1)Err = foStrings.ID_ENTER_VALUE_BIGGER + Round.round(tv, m_prec);
                // Puts focus back on the rejected edit, so the user has to correct it before
                // moving on.
                edt.SelectAll();edt.Focus();
                errorProvider.SetError(edt, Err);}//if
            else
            {if(edt == edtD)edtD.Text = Round.round(m_shelf.bD, m_prec);
            else if(edt == edtL)edtL.Text = Round.round(m_shelf.bL, m_prec);
            else if(edt == edtL1)edtL1.Text = Round.round(m_shelf.l1, m_prec);
            else if(edt == edtL2)edtL2.Text = Round.round(m_shelf.l2, m_prec);
            else if(edt == edtD1)edtD1.Text = Round.round(m_shelf.d, m_prec);}//else
        }//if
    }//edt_leave

    /// Delete sh
    private void butDelete_click(object source, System.EventArgs e)
    {int selectedIndex = listBoxData.SelectedIndex;
        // The list box and m_list are kept in the same order, so one index addresses both.
        SimpleBnd.ShelfHolderA sh = (SimpleBnd.ShelfHolderA)m_list.getItem(selectedIndex);
        // Entries with a nonzero usedCount cannot be deleted.
        if(sh.usedCount != 0)
        {MessageBox.Show(this, foStrings.ID_USABLE, foStrings.IDS_ERROR, MessageBoxButtons.OK,	MessageBoxIcon.Warning);
            return;}//if

        //delete curr
        if(sh.currency != null)sh.currency.usedCount--;
        m_list.removeItem(selectedIndex);
        listBoxData.Items.RemoveAt(selectedIndex);

        int Count = listBoxData.Items.Count;
        if(Count == 0)
        {butDelete.Enabled = false; butRename.Enabled = false;}//if
        else if(Count - selectedIndex <= 0)
        listBoxData.SelectedIndex = Count - 1;
        else listBoxData.SelectedIndex = selectedIndex;
        updateOpCtrlCommonBinding();}//butDelete_click

    /// Set sh to list
    private void butSet_click(object source, System.EventArgs e)
    {SimpleBnd.ShelfHolderA sho = (SimpleBnd.ShelfHolderA)m_list.findObject(m_shelf.Name);
        if(sho == null)
        {m_shelf.usedCount = 0;		
            m_shelf.currency = stdBndCtrl.getSelectedCurrency();
            // Each stored entry counts one use of its selected currency; the other branch moves
            // that count from the old currency to the new one.
            m_shelf.currency.usedCount++;
            //Add new 
            int index = m_list.addItem(m_shelf, false);
            listBoxData.Items.Insert(index, m_shelf.Name);
            // Changing the selection runs the selection handler, which replaces m_shelf with a
            // copy of the stored entry.
            listBoxData.SelectedIndex = index;				
        }//if
        else
        {if(sho.currency != null)sho.currency.usedCount--;
            sho.copyFrom(m_shelf);
            sho.currency = stdBndCtrl.getSelectedCurrency();
            sho.currency.usedCount++;}//else

        butDelete.Enabled = true;
        // Rename is only offered when a rename dialog is available.
        butRename.Enabled = (m_rename != null);
        updateOpCtrlCommonBinding();}//butSet_click

    /// Set shelf holder and data from list box to controls 
    private void listBoxData_selectedIndexChanged(object source, System.EventArgs e)
    {int index = listBoxData.SelectedIndex;
        if(index >= 0)
        m_shelf = new SimpleBnd.ShelfHolderA((SimpleBnd.ShelfHolderA)m_list.getItem(index));
        setShelfHolderData(false);}//listBoxData_selectedIndexChanged

    /// Rename
    private void butRename_click(object source, System.EventArgs e)
    {if(m_rename == null)return;
        int index = listBoxData.SelectedIndex;
        string name = listBoxData.SelectedItem.ToString();
        m_rename.setNameString(name);

        BindingUtil.setModalFormLocation(m_rename, this);
        if(m_rename.ShowDialog(this) != DialogResult.OK)return;
        name = m_rename.NameString;

        if(string.IsNullOrEmpty(name))return;
        // FindStringExact matches whole items without regard to case, so a name that differs only
        // in case also counts as taken.
        if(listBoxData.FindStringExact(name) != -1)
        {MessageBox.Show(this, foStrings.ID_EXIST, foStrings.IDS_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return;}//if

        ListObject obj = m_list.getItem(index);
        // The list entry and its list box row are renamed at the same index, so both stay in the
        // same order.
        obj.Name = string.Copy(name);		
        listBoxData.Items.RemoveAt(index);	
        listBoxData.Items.Insert(index, obj);
        // The working copy gets the new name too; otherwise the next Set would not find the
        // renamed entry and would add a duplicate.
        m_shelf.Name = (name == null) ? string.Empty : string.Copy(name);
        stdBndCtrl.setCommonBindingNameToEdit(); 
        // Selecting the row again reloads m_shelf from the renamed entry.
        listBoxData.SelectedIndex = index;
        updateOpCtrlCommonBinding();}//butRename_click

    /// Sort
    private void butSort_click(object source, EventArgs e)
    {int selectedIndex = listBoxData.SelectedIndex;		
        m_list.sort();
        setData();
        updateOpCtrlCommonBinding();
        // The old position is selected again, which after sorting may be a different entry.
        listBoxData.SelectedIndex = selectedIndex;}//butSort_click

    /// Select when enter
    private void edit_enter(object source, System.EventArgs e)
    {TextBox edit = source as TextBox;	
        edit.SelectAll();}//edit_enter

    /// Hide edtNorm when pressed 'Esc'
    private void ShelfHolderA_Form_keyDown(object source, KeyEventArgs e)
    {int selectedTabIndex = tabCtrl.SelectedIndex;
        // The keys are only handled on the operations tab; KeyPreview lets the form see them
        // before the focused control does.
        if(selectedTabIndex != 1)return;

        if(e.KeyData == Keys.Escape)
        {if(edtNorm.Visible)
            {e.Handled = true;
                // Marking the key as handled stops it from being processed further once edtNorm is
                // hidden.
                opCtrl.hideEdtNorm();}//if
        }//if
        else if(e.KeyData == Keys.Return)
        {if(edtNorm.Visible)
            {opCtrl.hideEdtNorm();
                e.Handled = true;}//if
        }//else if
    }//ShelfHolderA_Form_keyDown

    /// Tab id switched
    private void tabCtrl_selectedIndexChanged(object source, EventArgs e)
    {int index = tabCtrl.SelectedIndex;
        // Warnings are shown only on the parameters tab; on the operations tab, edt_leave restores
        // values without any message.
        m_showMessages = (index == 0);//show messages when params tab
        stdBndCtrl.ShowMessages = m_showMessages;

        if(index == 0)//params 
            {int opCtrlbndIndex = opCtrl.SelectedBndIndex;
                // opCtrl may hold -1 or an index past the end of the list box, so the index is
                // checked before it is used.
                if(opCtrlbndIndex != -1 && opCtrlbndIndex < listBoxData.Items.Count)
                listBoxData.SelectedIndex = opCtrlbndIndex;}//if
        else//operations
            {int selIndex = listBoxData.SelectedIndex;
                opCtrl.SelectedBndIndex = selIndex;}//else

    }//tabCtrl_selectedIndexChanged

}/// Class Form

}//ns
