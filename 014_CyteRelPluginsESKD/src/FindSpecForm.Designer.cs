using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CyteRel.bCAD4;
using CyteRel;
using CyteRel.Plugins.ESKD.Specification;

namespace CyteRel.Plugins.ESKD
{
  public class FindSpecForm : Form
  {
    int rectID = -1;
    int index = -1; //индекс выбранного элемента

    int[][] _objID;
    bCADEditor _ctxt;
    [global::System.Reflection.Obfuscation(Exclude=true)]
    IContainer components;
    [global::System.Reflection.Obfuscation(Exclude=true)]
    internal ListBox listBoxText;
    [global::System.Reflection.Obfuscation(Exclude=true)]
    internal Button butRead;
    [global::System.Reflection.Obfuscation(Exclude=true)]
    internal Button butCancel;
    [global::System.Reflection.Obfuscation(Exclude=true)]
    internal Button butMove;
    [global::System.Reflection.Obfuscation(Exclude=true)]
    internal Button butChange;

    public FindSpecForm(bCADEditor ctxt, int[][] newID)
		{
      initForm();    
      _ctxt = ctxt;
      _objID = newID;
      listBoxText.BeginUpdate();
      for (int i = 0; _objID != null && i < _objID.Length; i++)
        listBoxText.Items.Add(SpecificationResource.ID_SPEC_NUM + i);
      listBoxText.EndUpdate();
		}

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }
    /// <summary>
    /// Необходимо ли отображать форму.
    /// </summary>
    public virtual bool needShow()
    {
      return _objID != null;
    }

    /// <summary>
    /// Индекс текущего спецификации.
    /// </summary>
    public virtual int getSelectedObjectIndex()
    {
      if (_objID == null)
        return -1;
      return listBoxText.SelectedIndex;
    }

    #region	Buttons and RadioButtons event handlers

    void butMove_click(object source, EventArgs e)
    {
      this.Hide();
      MoveEditor me = new MoveEditor(_ctxt);
      me.runEditor(_ctxt);
      this.Show();
    }

    #endregion

    #region	ListBox event handlers

    void listBoxText_selectedIndexChanged(object source, EventArgs e)
    {
      if (_objID == null)
        return;
      bCAD.objectUnMarkAll();

      index = listBoxText.SelectedIndex;

      this.listBoxText.BeginUpdate();

      rectID = index;
      bCAD.objectMark(_objID[rectID]);
      this.listBoxText.EndUpdate();
    }

    #endregion

    #region	Form event handlers

    void FindTextForm_activate(object source, EventArgs e)
    {
      this.butRead.Focus();
      bCAD.setTformIdentity();
      bCAD.setColor(1);
      bCAD.setLinePattern("Solid");
      bCAD.setLineWidth(3.0);
      if (index == -1)
        this.listBoxText.SelectedIndex = 0;
    }

    void FindTextForm_closed(object source, EventArgs e)
    {
      if (rectID != -1)
        bCAD.objectUnMark(_objID[rectID]);
      rectID = index = -1;
    }

    #endregion	//Form event handlers

    #region Windows Form Designer generated code
    /// <summary>
    /// Initializes the form.
    /// </summary>
    void initForm()
    {
      InitializeComponent();
      System.Resources.ResourceManager res_man = new System.Resources.ResourceManager(this.GetType());

      this.butMove.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      this.butMove.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
    }

    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources =
          new System.ComponentModel.ComponentResourceManager(typeof(FindSpecForm));
      this.listBoxText = new System.Windows.Forms.ListBox();
      this.butRead = new System.Windows.Forms.Button();
      this.butCancel = new System.Windows.Forms.Button();
      this.butMove = new System.Windows.Forms.Button();
      this.butChange = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // listBoxText
      // 
      resources.ApplyResources(this.listBoxText, "listBoxText");
      this.listBoxText.Name = "listBoxText";
      this.listBoxText.SelectedIndexChanged += new System.EventHandler(this.listBoxText_selectedIndexChanged);
      // 
      // butRead
      // 
      this.butRead.DialogResult = System.Windows.Forms.DialogResult.OK;
      resources.ApplyResources(this.butRead, "butRead");
      this.butRead.Name = "butRead";
      // 
      // butCancel
      // 
      this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      resources.ApplyResources(this.butCancel, "butCancel");
      this.butCancel.Name = "butCancel";
      // 
      // butMove
      // 
      this.butMove.Image = global::CyteRel.Plugins.ESKD.Properties.Resources.Move;
      resources.ApplyResources(this.butMove, "butMove");
      this.butMove.Name = "butMove";
      this.butMove.Click += new System.EventHandler(this.butMove_click);
      // 
      // butChange
      // 
      this.butChange.DialogResult = System.Windows.Forms.DialogResult.Retry;
      resources.ApplyResources(this.butChange, "butChange");
      this.butChange.Name = "butChange";
      // 
      // FindSpecForm
      // 
      this.AcceptButton = this.butRead;
      resources.ApplyResources(this, "$this");
      this.CancelButton = this.butCancel;
      this.Controls.Add(this.butChange);
      this.Controls.Add(this.butMove);
      this.Controls.Add(this.butCancel);
      this.Controls.Add(this.butRead);
      this.Controls.Add(this.listBoxText);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "FindSpecForm";
      this.Closed += new System.EventHandler(this.FindTextForm_closed);
      this.Activated += new System.EventHandler(this.FindTextForm_activate);
      this.ResumeLayout(false);
    }
    #endregion
  }
}
