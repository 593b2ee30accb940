/*
 * A dialog that picks an entry from a ListMat, shown in lBCurrency in the same order as the list,
 * so a row index is also an index into the ListMat. In provider mode only a name is edited: the
 * Set button either selects an existing entry or adds a new one. In currency mode the name,
 * indication and hundredth boxes are edited through the scratch CurrencyProp m_data. The Leave
 * handlers and list selection fill m_data, and the Set button writes it back into the ListMat.
 * Callers read the choice with getSelectedProvider or getSelectedCurrency after the dialog closes.
 */
namespace CyteRel.Plugins.Furniture.TablePrice
{
    using System;
    using System.Windows.Forms;
    using System.Drawing;
    using System.ComponentModel;

    using CyteRel.Plugins.Furniture;
    using fo;

		using bCAD_Controls;

    public class TPCurrencyForm : Form
    {

	/// <summary>
	/// The controls must exist before init fills the list box. The caption set inside init is
	/// replaced here in both modes. Provider mode hides the indication and hundredth rows because
	/// only names are handled there.
	/// </summary>
	public TPCurrencyForm(fo.material.ListMat cList, bool provider) 
	{
	    initForm();
	    init(cList);

	    _provider = provider;

            if (provider)
            {
                Text = Strings.SelectProvider;
                lblIndication.Visible = false;
                edtIndication.Visible = false;
                lblHundredth.Visible = false;
                edtHundredth.Visible = false;
            }
            else
            {
                lblName.Text = foStrings.IDS_DESIGNATION;
                lblIndication.Text = foStrings.ID_INDICATION;
                lblHundredth.Text = foStrings.ID_HUNDREDTH;

                Text = foStrings.ID_MONETARY_CAPTION;
            }
	}

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            if (disposing && components != null)
            {
                components.Dispose();
            }
        }
	
	/// <summary>
	/// Loads each ListMat entry name into the list box in index order. It then starts m_data as a
	/// placeholder CurrencyProp whose three values are copied into the edit boxes.
	/// </summary>
	private void init(fo.material.ListMat cList)
	{
	    Text = foStrings.ID_SEL_CUR_CAP;

	    toolTip.SetToolTip(butSet, foStrings.ID_SAVE_ITEM);

	    _itemsList = cList;

	    for (int i = 0;i < _itemsList.ItemsCount;++ i)
		this.lBCurrency.Items.Add(_itemsList.getItem(i).Name);

	    m_data = new fo.material.CurrencyProp("DEFAULT", "DEFAULT", "DEF");

	    setCurrencyProp();
	}

	/// <summary>
	/// Returns null when no row is selected; otherwise returns the ListMat entry at the same index
	/// as the selected row.
	/// </summary>
	public virtual fo.material.ListObject getSelectedProvider()
	{
	    int idx = lBCurrency.SelectedIndex;
	    if (idx == -1)
		return null;

	    return _itemsList.getItem(idx);
	}

	public virtual fo.material.CurrencyProp getSelectedCurrency()
	{
	    int idx = lBCurrency.SelectedIndex;
	    if (idx == -1)
		return null;
	    // The cast throws InvalidCastException if the selected entry is not a CurrencyProp.
	    return (fo.material.CurrencyProp)_itemsList.getItem(idx);
	}

        protected override void OnActivated(EventArgs e)
        {
            // Selecting the first row raises selectedIndexChanged, which fills the edit boxes. So
            // OK returns an entry unless the list is empty.
            if (lBCurrency.Items.Count > 0 && lBCurrency.SelectedIndex == -1)
                lBCurrency.SelectedIndex = 0;

            base.OnActivated(e);
        }

	private void lBCurrency_doubleClick(object source, EventArgs e)
	{
	    DialogResult = DialogResult.OK;
	}

	private void lBCurrency_selectedIndexChanged(object source, EventArgs e)
	{
	    // OK is enabled on every selection change, even when the selection becomes -1.
	    butOK.Enabled = true;

	    if (lBCurrency.SelectedIndex == -1)
		return;

	    int idx = lBCurrency.SelectedIndex;
	    fo.material.ListObject obj = _itemsList.getItem(idx);
	    string name = obj.Name;
	    this.edtName.Text = name;

	    if (!_provider)
	    {
		// In currency mode the entry is found again by name. Its three values are copied both into
		// m_data and into the edit boxes, so a later Set click works against this entry.
		fo.material.CurrencyProp cp = (fo.material.CurrencyProp)_itemsList.findObject(name);
		if (cp != null)
		{
		    m_data.Name = edtName.Text = cp.Name;
		    m_data.indication = edtIndication.Text = cp.indication;
		    m_data.hundredth = edtHundredth.Text = cp.hundredth;
		}
	    }
	}

	/*
	** Задание выбранного индикатора котировки
	*/
	private void butSet_click(object sender, EventArgs e)
	{
	    string val = this.edtName.Text.Trim();

	    if (string.IsNullOrEmpty(val))
	    {
		return;
	    }

	    if (_provider)
	    {
		fo.material.ListObject lobj;
		lobj = _itemsList.findObject(val);
		int pos = -1;
		// A provider name that already exists is only selected; nothing is added.
		if (lobj != null)
		{
		    pos = _itemsList.getIndex(lobj);
		    lBCurrency.SelectedIndex = pos;
		    return ;
		}

		lobj = new fo.material.ListObject(val);
		pos = _itemsList.getIndex(lobj);
		if (pos == -1)
		{
		    // Новый элемент
		    pos = _itemsList.addItem(new fo.material.ListObject(val));
		    // The row is inserted at the index addItem returns, so list box rows keep matching
		    // ListMat indexes.
		    lBCurrency.Items.Insert(pos, val);
		}

		lBCurrency.SelectedIndex = pos;
		return ;
	    }
	    // Currency mode looks up m_data.Name, not val; m_data.Name comes from edtName_leave or
	    // from the last selection. A name not in the list adds a new CurrencyProp with usedCount 0
	    // and selects its new row. A name already in the list only has its indication and
	    // hundredth overwritten.
	    fo.material.CurrencyProp obj = (fo.material.CurrencyProp)_itemsList.findObject(m_data.Name);

	    if (obj == null) {
		fo.material.CurrencyProp added = new fo.material.CurrencyProp(m_data.Name, m_data.indication, m_data.hundredth);
		added.usedCount = 0;
		int pos = _itemsList.addItem(added, false);
		lBCurrency.Items.Insert(pos, added.Name);
		lBCurrency.SelectedIndex = pos;
	    } else {
		obj.indication = m_data.indication;
		obj.hundredth = m_data.hundredth;
	    }
	}

	/*
	** Инициализировать форму котировкой
	*/
	private void setCurrencyProp()
	{
	    this.edtName.Text = m_data.Name;
	    this.edtIndication.Text = m_data.indication;
	    this.edtHundredth.Text = m_data.hundredth;
	}

	private void edtName_leave(object sender, EventArgs e)
	{
	    // Each Leave handler copies its trimmed text into m_data. An empty value keeps focus in
	    // the box and shows an error; a non-empty value clears the error by passing an empty
	    // string.
	    m_data.Name = this.edtName.Text.Trim();

	    string errStr = string.Empty;
	    if (m_data.Name.Length == 0)
	    {
		edtName.Focus();
		errStr = foStrings.IDS_ENTER_CUR_NAME;
	    }
	    errorProvider.SetError(edtName, errStr);
	}

	private void edtIndication_leave(object sender, EventArgs e)
	{
	    string errStr = string.Empty;
	    m_data.indication = this.edtIndication.Text.Trim();

	    if (m_data.indication.Length == 0)
	    {
		edtIndication.Focus();
		errStr = foStrings.IDS_ENTER_CUR_SIGN;
	    }

	    errorProvider.SetError(edtIndication, errStr);
	}
	
	private void edtHundredth_leave(object sender, EventArgs e)
	{
	    string errStr = string.Empty;
	    m_data.hundredth = this.edtHundredth.Text.Trim();

	    if (m_data.hundredth.Length == 0)
	    {
		edtHundredth.Focus();
		errStr = foStrings.IDS_ENTER_CUR_SIGN;
	    }

	    errorProvider.SetError(edtHundredth, errStr);
	}
	
	private void initForm()
	{
	    InitializeComponent();
	}

        /// <summary>
        /// OK and Cancel close the dialog through their DialogResult values and also act as the
        /// Enter and Escape buttons. The handlers for the list, the Set button and the edit boxes
        /// are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TPCurrencyForm));
            this.lBCurrency = new System.Windows.Forms.ListBox();
            this.breakLine1 = new bCAD_Controls.BreakLine();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.butOK = new System.Windows.Forms.Button();
            this.butCancel = new System.Windows.Forms.Button();
            this.butSet = new System.Windows.Forms.Button();
            this.edtHundredth = new System.Windows.Forms.TextBox();
            this.lblHundredth = new System.Windows.Forms.Label();
            this.lblIndication = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.edtIndication = new System.Windows.Forms.TextBox();
            this.edtName = new System.Windows.Forms.TextBox();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // lBCurrency
            // 
            resources.ApplyResources(this.lBCurrency, "lBCurrency");
            this.lBCurrency.Name = "lBCurrency";
            this.lBCurrency.SelectedIndexChanged += new System.EventHandler(this.lBCurrency_selectedIndexChanged);
            this.lBCurrency.DoubleClick += new System.EventHandler(this.lBCurrency_doubleClick);
            // 
            // breakLine1
            // 
            resources.ApplyResources(this.breakLine1, "breakLine1");
            this.breakLine1.Name = "breakLine1";
            this.breakLine1.TabStop = false;
            // 
            // butOK
            // 
            resources.ApplyResources(this.butOK, "butOK");
            this.butOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.butOK.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.Check_32x32;
            this.butOK.Name = "butOK";
            this.toolTip.SetToolTip(this.butOK, resources.GetString("butOK.ToolTip"));
            // 
            // butCancel
            // 
            resources.ApplyResources(this.butCancel, "butCancel");
            this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butCancel.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.Log_Out_32x32;
            this.butCancel.Name = "butCancel";
            this.toolTip.SetToolTip(this.butCancel, resources.GetString("butCancel.ToolTip"));
            // 
            // butSet
            // 
            resources.ApplyResources(this.butSet, "butSet");
            this.butSet.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.set;
            this.butSet.Name = "butSet";
            this.toolTip.SetToolTip(this.butSet, resources.GetString("butSet.ToolTip"));
            this.butSet.Click += new System.EventHandler(this.butSet_click);
            // 
            // edtHundredth
            // 
            this.edtHundredth.AcceptsReturn = true;
            resources.ApplyResources(this.edtHundredth, "edtHundredth");
            this.edtHundredth.Name = "edtHundredth";
            this.edtHundredth.Leave += new System.EventHandler(this.edtHundredth_leave);
            // 
            // lblHundredth
            // 
            resources.ApplyResources(this.lblHundredth, "lblHundredth");
            this.lblHundredth.Name = "lblHundredth";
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
            // edtIndication
            // 
            this.edtIndication.AcceptsReturn = true;
            resources.ApplyResources(this.edtIndication, "edtIndication");
            this.edtIndication.Name = "edtIndication";
            this.edtIndication.Leave += new System.EventHandler(this.edtIndication_leave);
            // 
            // edtName
            // 
            this.edtName.AcceptsReturn = true;
            resources.ApplyResources(this.edtName, "edtName");
            this.edtName.Name = "edtName";
            this.edtName.Leave += new System.EventHandler(this.edtName_leave);
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // TPCurrencyForm
            // 
            this.AcceptButton = this.butOK;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.butCancel;
            this.Controls.Add(this.edtHundredth);
            this.Controls.Add(this.lblHundredth);
            this.Controls.Add(this.lblIndication);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.edtIndication);
            this.Controls.Add(this.edtName);
            this.Controls.Add(this.butSet);
            this.Controls.Add(this.butCancel);
            this.Controls.Add(this.butOK);
            this.Controls.Add(this.breakLine1);
            this.Controls.Add(this.lBCurrency);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TPCurrencyForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// The entries the dialog shows and edits; list box row i shows the name of entry i.
        /// </summary>
        private fo.material.ListMat _itemsList;

        internal System.Windows.Forms.TextBox edtHundredth;
        internal System.Windows.Forms.Label lblHundredth;
        internal System.Windows.Forms.Label lblIndication;
        internal System.Windows.Forms.Label lblName;
        internal System.Windows.Forms.TextBox edtIndication;
        internal System.Windows.Forms.TextBox edtName;
        internal System.Windows.Forms.Button butSet;
        /// <summary>
        /// Scratch currency values edited by the form. butSet_click copies them into a new
        /// CurrencyProp or into an existing entry.
        /// </summary>
        private fo.material.CurrencyProp m_data;
        private ErrorProvider errorProvider;
        /// <summary>
        /// True in provider mode, where only names are edited; it is set once in the constructor.
        /// </summary>
        private bool _provider;



        internal ListBox lBCurrency;
        internal BreakLine breakLine1;
        internal Button butOK;
        private System.ComponentModel.IContainer components;
        private ToolTip toolTip;
        internal Button butCancel;
    }
}
