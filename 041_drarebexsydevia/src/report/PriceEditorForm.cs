/*
 * Price editor window with one tab per price group: three fixed groups, then one for each row of
 * the NonFoodCore table. Each tab hosts its PriceGroup's list view and edit box. The index in
 * m_prGr matches the tab index, and the key handler relies on this through SelectedIndex. Save
 * writes every group back through a new DBAccess connection, and Exit and closing ask to save
 * first when any group reports a change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using System.Drawing.Imaging;
using ADODB;

namespace drarebex.sydevia.report
{
	public class PriceEditorForm : System.Windows.Forms.Form
  {
    private PriceGroup[] m_prGr;
    private static int WND_W_MIN;
    internal ImageList imageListSort;
    private static int WND_H_MIN;
    private ToolTip toolTip;
    private System.ComponentModel.IContainer components;
    internal ImageList stateImageList;
    internal Button butExit;
    internal Button butSave;
    internal TabControl tabCtrl;

    public PriceEditorForm()
    {
      initForm();
	  loadDataToGrid();

	  WND_W_MIN = Width;
	  WND_H_MIN = Height;
    }

    protected override void Dispose( bool disposing )
    {
      if( disposing )
      {
	if (components != null) 
	{
	  components.Dispose();
	}
	base.Dispose( disposing );
      }
    }


    private void loadDataToGrid()
    {
      List<string> names   = new List<string>();
      List<string> tblname = new List<string>();
      DBAccess db = new DBAccess();

      db.openConnection( true );
	try
      {
	  ADODB.RecordsetClass rs = db.getTableRecordsetForRead("NonFoodCore");
	  if (!rs.EOF)
	  {
		  // Moves off a before-first position so the loop starts on a real row.
		  if (rs.BOF)
			  rs.MoveNext();

		  // Reads the table name and the display name side by side, so tblname[i] and names[i]
		  // describe the same group.
		  do
		  {
			tblname.Add(rs.Fields["ObjTblName"].Value.ToString());
			names.Add(rs.Fields["ShelvName"].Value.ToString());

			rs.MoveNext();
		  }
		  while(!rs.EOF);
	  }
      }catch(Exception)
      {
	// On a read failure only names is cleared; tblname may keep rows, but the page loop counts
	// names, so no NonFood pages are added.
	names.Clear();
      }
	  
	  // Slots 0 to 2 hold the fixed groups; with two NonFoodCore rows the array has 5 slots, and
	  // those rows go to 3 and 4.
	  m_prGr = new PriceGroup[3 + names.Count];
      addPricePage(0, db,
	  "Shelving", AppSpecific.getApplicationName(AppSpecific.SHELVING), false);
      
	  addPricePage(1, db, 
		  "CashDesk", AppSpecific.getApplicationName(AppSpecific.CASHDESK), false);
      
	  addPricePage(2, db,  
		  "Refrigerator", AppSpecific.getApplicationName(AppSpecific.REFRIGERATOR), false);

	  for(int i = 0;i < names.Count;i++)
	  {
		  addPricePage(i + 3, db, tblname[i], (string)names[i], true);
	  }
      db.closeConnection();
    }

    private void addPricePage(int idx, DBAccess db, string tblName, string name, bool checkAddToRep)
    {
      m_prGr[idx] = createPriceGroup(tblName, name, checkAddToRep);
      PriceGroup prG = m_prGr[idx];
      TabPage tbPg = new TabPage(name);
	  
      tbPg.AutoScroll = true;
      tabCtrl.TabPages.Add(tbPg);
      tbPg.Controls.Add(prG.edt);
      tbPg.Controls.Add(prG.lv);
      prG.lv.Width = tbPg.Size.Width;
      prG.createPriceItems(db);
    }

    /// <summary>
    /// NonFood groups, flagged by checkAddToRep, use DBAccess column names that include the
    /// add-to-report column; the fixed groups use the BlockAlias, ObjectName and Price columns.
    /// </summary>
    private PriceGroup createPriceGroup(string tblName, string name, bool checkAddToRep)
    {
      PriceGroup prG = new PriceGroup(tblName, name, this.stateImageList, checkAddToRep);
      if(checkAddToRep)
      {
		prG.tblAliasCol		= DBAccess.nfAlias;
		prG.tblNameCol		= DBAccess.nfName;
		prG.tblPriceCol		= DBAccess.nfPrice;
		prG.tblAddToReport	= DBAccess.nfAddToReport;
      }
      else
      {
	  prG.tblAliasCol = "BlockAlias";
	  prG.tblNameCol = "ObjectName";
	  prG.tblPriceCol = "Price";
      }
      return prG;
    }

    private bool isHaveChangedGroups()
    {
      for(int i = 0; i < m_prGr.Length; ++i)
      {
	if(m_prGr[i].isChangedGroup())
	{
	  return true;
	}
      }
      return false;
    }

    /// <summary>
    /// Calls updateDB on every group, changed or not, over one connection opened with false.
    /// </summary>
    private void OnSave(object source, EventArgs e)
    {
      DBAccess db = new DBAccess();
      db.openConnection( false );
      for(int i = 0; i < m_prGr.Length; ++i)
      {
	m_prGr[i].updateDB(db);
      }
      db.closeConnection();
    }

    private void butExit_click(object source, EventArgs e)
    {
      if(isHaveChangedGroups() &&
	 MessageBox.Show("Цены были изменены. Сохранить изменения?",
			 this.Text,
			 MessageBoxButtons.YesNo,
			 MessageBoxIcon.Question) == DialogResult.Yes)
      {
	OnSave(source, e);
      }
      // Close raises OnClosing, which runs its own change check and prompt.
      Close();
    }

    private void PriceEditorForm_keyDown(object source, KeyEventArgs e)
    {
      if(e.KeyData == Keys.Escape)
      {
	// Escape in an edit box is consumed and returns focus to the current tab's list; anywhere else
	// it acts like the Exit button.
	if(this.ActiveControl is TextBox)
	{
	  e.Handled = true;
	  m_prGr[tabCtrl.SelectedIndex].lv.Focus();
	}
	else
	{
	  butExit_click(source, e);
	}
      }
      else if(e.KeyData == Keys.Return)
      {
	if(this.ActiveControl is TextBox)
	{
	  TextBox edt = (TextBox)this.ActiveControl;
	  // Enter commits the new price and moves to the next row only when the box is not red; a red
	  // box leaves the key unhandled.
	  if(edt.BackColor != Color.Red)
	  {
	    m_prGr[tabCtrl.SelectedIndex].setElementsNewPrice();
	    m_prGr[tabCtrl.SelectedIndex].setNextRowToChangePrice();
	    e.Handled = true;
	  }
	}
	else if(this.ActiveControl is ListView)
	{
	  m_prGr[tabCtrl.SelectedIndex].lv_doubleClick(source, e);
	}
      }
    }

    protected override void OnClosing(CancelEventArgs e)
    {
      if(isHaveChangedGroups() &&
	 MessageBox.Show("Цены были изменены. Сохранить изменения?",
			 this.Text,
			 MessageBoxButtons.YesNo,
			 MessageBoxIcon.Question) == DialogResult.Yes)
      {
	OnSave(this, e);
      }
      base.OnClosing(e);
    }

    private void initForm()
    {
      InitializeComponent();
      ResourceManager appRm = new ResourceManager(GetType());
    }

    /// <summary>
    /// KeyPreview is set so PriceEditorForm_keyDown sees keys before the focused control;
    /// stateImageList is later passed to every PriceGroup.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PriceEditorForm));
      this.tabCtrl = new TabControl();
      this.butSave = new Button();
      this.butExit = new Button();
      this.stateImageList = new ImageList(this.components);
      this.imageListSort = new ImageList(this.components);
      this.toolTip = new ToolTip(this.components);
      this.SuspendLayout();
      // 
      // tabCtrl
      // 
      this.tabCtrl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      this.tabCtrl.ItemSize = new Size(0, 18);
      this.tabCtrl.Location = new Point(8, 16);
      this.tabCtrl.Name = "tabCtrl";
      this.tabCtrl.SelectedIndex = 0;
      this.tabCtrl.Size = new Size(568, 253);
      this.tabCtrl.TabIndex = 2;
      this.tabCtrl.Text = "tabControl1";
      // 
      // butSave
      // 
      this.butSave.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
      this.butSave.Image = SydeVia.Properties.Resources.Save_x32;
      this.butSave.Location = new Point(8, 275);
      this.butSave.Text = "Сохранить";
      this.butSave.Name = "butSave";
      this.butSave.Size = new Size(90, 40);
      this.butSave.TabIndex = 0;
      this.toolTip.SetToolTip(this.butSave, "Сохранить");
      this.butSave.Click += new EventHandler(this.OnSave);
      // 
      // butExit
      // 
      this.butExit.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
      this.butExit.Image = SydeVia.Properties.Resources.LogOut_x32;
      this.butExit.Location = new Point(104, 275);
      this.butExit.Text = "Выход";
      this.butExit.Name = "butExit";
      this.butExit.Size = new Size(90, 40);
      this.butExit.TabIndex = 1;
      this.toolTip.SetToolTip(this.butExit, "Выход");
      this.butExit.Click += new EventHandler(this.butExit_click);
      // 
      // stateImageList
      // 
      this.stateImageList.ImageStream = (ImageListStreamer)resources.GetObject("stateImageList.ImageStream");
      this.stateImageList.TransparentColor = Color.Transparent;
      this.stateImageList.Images.SetKeyName(0, "");
      // 
      // imageListSort
      // 
      this.imageListSort.ImageStream = (ImageListStreamer)resources.GetObject("imageListSort.ImageStream");
      this.imageListSort.TransparentColor = Color.Transparent;
      this.imageListSort.Images.SetKeyName(0, "");
      this.imageListSort.Images.SetKeyName(1, "");
      // 
      // PriceEditorForm
      // 
      this.AutoScaleBaseSize = new Size(5, 14);
      this.ClientSize = new Size(584, 327);
      this.Controls.Add(this.tabCtrl);
      this.Controls.Add(this.butExit);
      this.Controls.Add(this.butSave);
      this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
      this.KeyPreview = true;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.MinimumSize = new Size(600, 365);
      this.Name = "PriceEditorForm";
      this.ShowIcon = false;
      this.StartPosition = FormStartPosition.CenterScreen;
      this.Text = "Прайс-лист";
      this.KeyDown += new KeyEventHandler(this.PriceEditorForm_keyDown);
      this.ResumeLayout(false);
    }
  }
}
