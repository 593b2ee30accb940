/*
 * A modal dialog with a name text box and a checkbox whose values, together with the window size,
 * persist through SearchProfileFormSettings. The constructor applies the saved size, and the first
 * activation fills an empty name and restores the checkbox. OK stays disabled while the name is
 * empty. Pressing OK saves the name and checkbox, and closing saves the name and size.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace fo.ui
{
  #region SearchProfileForm

  /// <summary>
  /// Реализует окно поиска типоразмера мебели
  /// </summary>
  public class SearchProfileForm : Form
  {
    #region Определения

    private System.ComponentModel.IContainer components;
    private Button btnOK;
    private Button btnCancel;
    public TextBox edtName;
    public CheckBox chkNameRegister;
    private ToolTip toolTip;
    private ErrorProvider errorProvider;
    private bCAD_Controls.BreakLine breakLine1;
    /// <summary>
    /// Set on first activation and cleared in OnClosing, so each showing of the same instance
    /// restores the saved values once.
    /// </summary>
    private bool _restoredOnShow;

    #endregion

    public SearchProfileForm()
    {
      InitializeComponent();

      // Applied after InitializeComponent so the saved size overrides the size loaded from
      // resources.
      Height = SearchProfileFormSettings.Default.WindowHight;
      Width = SearchProfileFormSettings.Default.WindowWidth;
    }

    #region Обработчики

    /// <summary>
    /// Проверка сохраненного значения для имени
    /// </summary>
    private void OnActivated(object sender, EventArgs e)
    {
      // Runs only on the first activation after the form is shown, so a later activation keeps
      // what the user typed or set. The saved text fills only an empty box.
      if (_restoredOnShow)
        return;
      _restoredOnShow = true;
      if (String.IsNullOrEmpty(edtName.Text))
      {
        edtName.Text = SearchProfileFormSettings.Default.SearchNameString;
        edtName.Focus();
      }
      chkNameRegister.Checked = SearchProfileFormSettings.Default.SearchNameRegister;
      // Assigning Checked raises CheckedChanged only when the value changes, so this call keeps
      // the image in step even when it doesn't.
      ChangeRegister(chkNameRegister, EventArgs.Empty);
    }

    /// <summary>
    /// Сохранить значения полей при нажатии на кнопку Ok
    /// </summary>
    private void OnOk(object sender, EventArgs e)
    {
      SearchProfileFormSettings.Default.SearchNameRegister = chkNameRegister.Checked;
      SearchProfileFormSettings.Default.SearchNameString = edtName.Text;
      // Сохраняем пользовательские настройки
      SearchProfileFormSettings.Default.Save();
    }

    private void OnOkEnabled(object sender, EventArgs e)
    {
      btnOK.Enabled = !String.IsNullOrEmpty(edtName.Text);
    }

    private void OnClosing(object sender, FormClosingEventArgs e)
    {
      _restoredOnShow = false;
      // Runs on every close, OK or Cancel, so the typed name is saved either way; the checkbox
      // state is saved only by OnOk.
      SearchProfileFormSettings.Default.SearchNameString = edtName.Text;
      SearchProfileFormSettings.Default.WindowHight = Height;
      SearchProfileFormSettings.Default.WindowWidth = Width;
      SearchProfileFormSettings.Default.Save();

    }

    /// <summary>
    /// Смена значка регистра
    /// </summary>
    private void ChangeRegister(object sender, EventArgs e)
    {
      // Assumes sender is a CheckBox; both callers pass chkNameRegister.
      var chket = sender as CheckBox;
      // Checked shows the font image, unchecked the lowercase image.
      if(chket.Checked)
      {
        chket.Image = CyteRel.Plugins.Furniture.foIMG.font;
      }
      else
      {
        chket.Image = CyteRel.Plugins.Furniture.foIMG.lowercase;
      }
    }
    #endregion

    #region Доп функции

    /// <summary>
    /// Очистка ресурсов
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }


    /// <summary>
    /// Создание окна и заполнение
    /// </summary>
    private void InitializeComponent()
    {
      components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SearchProfileForm));
      btnOK = new System.Windows.Forms.Button();
      btnCancel = new System.Windows.Forms.Button();
      edtName = new System.Windows.Forms.TextBox();
      chkNameRegister = new System.Windows.Forms.CheckBox();
      toolTip = new System.Windows.Forms.ToolTip(components);
      breakLine1 = new bCAD_Controls.BreakLine();
      errorProvider = new System.Windows.Forms.ErrorProvider(components);
      ((System.ComponentModel.ISupportInitialize)(errorProvider)).BeginInit();
      SuspendLayout();
      //
      // btnOK
      //
      btnOK.AccessibleDescription = null;
      btnOK.AccessibleName = null;
      resources.ApplyResources(btnOK, "btnOK");
      btnOK.BackgroundImage = null;
      btnOK.DialogResult = DialogResult.OK;
      errorProvider.SetError(btnOK, resources.GetString("btnOK.Error"));
      btnOK.Font = null;
      errorProvider.SetIconAlignment(btnOK, ((ErrorIconAlignment)(resources.GetObject("btnOK.IconAlignment"))));
      errorProvider.SetIconPadding(btnOK, ((int)(resources.GetObject("btnOK.IconPadding"))));
      btnOK.Image = global::CyteRel.Plugins.Furniture.foIMG.Check_32x32;
      btnOK.Name = "btnOK";
      toolTip.SetToolTip(btnOK, resources.GetString("btnOK.ToolTip"));
      btnOK.UseVisualStyleBackColor = true;
      btnOK.Click += new EventHandler(OnOk);
      //
      // btnCancel
      //
      btnCancel.AccessibleDescription = null;
      btnCancel.AccessibleName = null;
      resources.ApplyResources(btnCancel, "btnCancel");
      btnCancel.BackgroundImage = null;
      btnCancel.DialogResult = DialogResult.Cancel;
      errorProvider.SetError(btnCancel, resources.GetString("btnCancel.Error"));
      btnCancel.Font = null;
      errorProvider.SetIconAlignment(btnCancel, ((ErrorIconAlignment)(resources.GetObject("btnCancel.IconAlignment"))));
      errorProvider.SetIconPadding(btnCancel, ((int)(resources.GetObject("btnCancel.IconPadding"))));
      btnCancel.Image = global::CyteRel.Plugins.Furniture.foIMG.Log_Out_32x32;
      btnCancel.Name = "btnCancel";
      toolTip.SetToolTip(btnCancel, resources.GetString("btnCancel.ToolTip"));
      btnCancel.UseVisualStyleBackColor = true;
      //
      // edtName
      //
      edtName.AccessibleDescription = null;
      edtName.AccessibleName = null;
      resources.ApplyResources(edtName, "edtName");
      edtName.BackgroundImage = null;
      errorProvider.SetError(edtName, resources.GetString("edtName.Error"));
      edtName.Font = null;
      errorProvider.SetIconAlignment(edtName, ((ErrorIconAlignment)(resources.GetObject("edtName.IconAlignment"))));
      errorProvider.SetIconPadding(edtName, ((int)(resources.GetObject("edtName.IconPadding"))));
      edtName.Name = "edtName";
      toolTip.SetToolTip(edtName, resources.GetString("edtName.ToolTip"));
      edtName.TextChanged += new EventHandler(OnOkEnabled);
      //
      // chkNameRegister
      //
      chkNameRegister.AccessibleDescription = null;
      chkNameRegister.AccessibleName = null;
      resources.ApplyResources(chkNameRegister, "chkNameRegister");
      chkNameRegister.BackgroundImage = null;
      errorProvider.SetError(chkNameRegister, resources.GetString("chkNameRegister.Error"));
      chkNameRegister.Font = null;
      errorProvider.SetIconAlignment(chkNameRegister, ((ErrorIconAlignment)(resources.GetObject("chkNameRegister.IconAlignment"))));
      errorProvider.SetIconPadding(chkNameRegister, ((int)(resources.GetObject("chkNameRegister.IconPadding"))));
      chkNameRegister.Image = global::CyteRel.Plugins.Furniture.foIMG.font;
      chkNameRegister.Name = "chkNameRegister";
      toolTip.SetToolTip(chkNameRegister, resources.GetString("chkNameRegister.ToolTip"));
      chkNameRegister.UseVisualStyleBackColor = true;
      chkNameRegister.CheckedChanged += new EventHandler(ChangeRegister);
      //
      // breakLine1
      //
      breakLine1.AccessibleDescription = null;
      breakLine1.AccessibleName = null;
      resources.ApplyResources(breakLine1, "breakLine1");
      breakLine1.BackgroundImage = null;
      errorProvider.SetError(breakLine1, resources.GetString("breakLine1.Error"));
      breakLine1.Font = null;
      errorProvider.SetIconAlignment(breakLine1, ((ErrorIconAlignment)(resources.GetObject("breakLine1.IconAlignment"))));
      errorProvider.SetIconPadding(breakLine1, ((int)(resources.GetObject("breakLine1.IconPadding"))));
      breakLine1.Name = "breakLine1";
      breakLine1.TabStop = false;
      toolTip.SetToolTip(breakLine1, resources.GetString("breakLine1.ToolTip"));
      //
      // errorProvider
      //
      errorProvider.ContainerControl = this;
      resources.ApplyResources(errorProvider, "errorProvider");
      //
      // SearchProfileForm
      //
      AcceptButton = btnOK;
      AccessibleDescription = null;
      AccessibleName = null;
      resources.ApplyResources(this, "$this");
      AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      BackgroundImage = null;
      CancelButton = btnCancel;
      Controls.Add(breakLine1);
      Controls.Add(chkNameRegister);
      Controls.Add(edtName);
      Controls.Add(btnCancel);
      Controls.Add(btnOK);
      MaximizeBox = false;
      MinimizeBox = false;
      Name = "SearchProfileForm";
      toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
      Activated += new EventHandler(OnActivated);
      FormClosing += new FormClosingEventHandler(OnClosing);
      ((System.ComponentModel.ISupportInitialize)(errorProvider)).EndInit();
      ResumeLayout(false);
      PerformLayout();
    }
    #endregion
  }
  #endregion
}
