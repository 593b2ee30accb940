/*
 * Shows a fixed dialog with a read-only current number and an editable new number, each with a
 * unit label. The caller first calls one of the setValue overloads, which chooses whole-number or
 * three-decimal mode, then shows the form and reads Value. Text in the new-value box is checked
 * when the box loses focus: it is parsed, rounded for the mode and accepted only if not negative;
 * otherwise focus returns to the box with a warning. OK closes the form only after that check has
 * passed, while Cancel closes it with DialogResult.Cancel.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using drarebex.ui;
using drarebex.util;
using CyteRel.Plugins.Furniture;

namespace fo.ui
{
	using Label = System.Windows.Forms.Label;
          public class ValueForm : Form
          {
                    private static readonly string ERROR = foStrings.ID_ERROR;
                    /// <summary>
                    /// Warning text; edtNew_leave appends zero, formatted at the current precision.
                    /// </summary>
                    private static readonly string ENTER_BIGER_OR_EQ = foStrings.ID_ENTER_VALUE_BIGGER + foStrings.ID_OR_EQUAL;
                    private double m_oldValue;
                    private double m_newValue;
                    /// <summary>
                    /// Set only by edtNew_leave, and false until a check passes, so it gates
                    /// butOK_click.
                    /// </summary>
                    private bool m_allOK;
                    private bool m_int;
                    /// <summary>
                    /// Decimal places used for display: 0 in whole-number mode, 3 otherwise.
                    /// </summary>
                    private int m_prec;

                    [Obfuscation(Exclude = true)]
                    internal Label lblCurrent;
                    [Obfuscation(Exclude = true)]
                    internal Label lblNew;
                    [Obfuscation(Exclude = true)]
                    internal TextBox edtCur;
                    [Obfuscation(Exclude = true)]
                    internal TextBox edtNew;
                    [Obfuscation(Exclude = true)]
                    internal Label lblCurUnit;
                    [Obfuscation(Exclude = true)]
                    internal Label lblNewUnit;
                    [Obfuscation(Exclude = true)]
                    internal Button butOK;
                    [Obfuscation(Exclude = true)]
                    internal Button butCancel;
                    internal System.ComponentModel.Container components = new System.ComponentModel.Container();

                    public ValueForm()
                    {
                              InitializeComponent();
                    }

                    protected override void Dispose(bool disposing)
                    {
                              if (disposing && components != null)
                                        components.Dispose();
                              base.Dispose(disposing);
                    }

                    /// <summary>
                    /// Whole-number mode. Old and new values both start at value, so Value returns
                    /// it unchanged if no edit is accepted.
                    /// </summary>
                    public virtual void setValue(int value, string unit)
                    {
                              m_int = true;
                              m_prec = 0;
                              m_oldValue = value;
                              m_newValue = value;
                              edtCur.Text = Round.round((double)value, m_prec);
                              edtNew.Text = edtCur.Text;
                              lblCurUnit.Text = unit;
                              lblNewUnit.Text = unit;
                    }

                    /// <summary>
                    /// Fractional mode, where three decimals match the 1e3 scaling in convertValue.
                    /// </summary>
                    public virtual void setValue(double value, string unit)
                    {
                              m_int = false;
                              m_oldValue = value;
                              m_newValue = value;
                              m_prec = 3;
                              edtCur.Text = Round.round(value, m_prec, Round.delimeter(), true);
                              edtNew.Text = edtCur.Text;
                              lblCurUnit.Text = unit;
                              lblNewUnit.Text = unit;
                    }

                    public virtual double Value
                    {
                              get
                              {
                                        return m_newValue;
                              }
                    }

                    #region private methods.

                    /// <summary>
                    /// Rounds half up after parsing, for example 2.6 gives (int)3.1 = 3 in
                    /// whole-number mode, and 1.23456 gives (int)(1234.56 + 0.5) / 1e3 = 1.235
                    /// otherwise.
                    /// </summary>
                    private double convertValue(string data)
                    {
                              ArithmeticParser p = new ArithmeticParser();
                              double res = p.Parse(data);
                              if (m_int)
                                        return (int)(res + 0.5);
                              else
                                        return (int)(res * 1e3 + 0.5) / 1e3;
                    }


                    private void edtNew_leave(System.Object source, EventArgs e)
                    {
                              string str = edtNew.Text;
                              m_allOK = false;
                              // convertValue runs only when this check returns true; otherwise
                              // m_allOK stays false.
                              if (FurUtil.convert(str, false))
                              {
                                        double num = convertValue(str);
                                        // Zero is allowed; m_newValue changes only for an accepted
                                        // number.
                                        if (num >= 0)
                                        {
                                                  m_newValue = num;
                                                  // Shows the text again in its rounded form, so the
                                                  // box matches Value.
                                                  edtNew.Text = Round.round(m_newValue, m_prec, Round.delimeter(), true);
                                                  m_allOK = true;
                                        }
                              }
                              // Keeps focus in the box and selects its text so the user can retype
                              // at once.
                              if (!m_allOK)
                              {
                                        this.ActiveControl = edtNew;
                                        edtNew.SelectAll();
                                        MessageBox.Show(this, ENTER_BIGER_OR_EQ + Round.round(0, m_prec), ERROR, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                              }
                    }

                    private void edit_enter(System.Object source, EventArgs e)
                    {
                              ((TextBox)source).SelectAll();
                    }

                    /// <summary>
                    /// Enter also comes here, because butOK is the AcceptButton.
                    /// </summary>
                    private void butOK_click(System.Object source, EventArgs e)
                    {
                              // Moving focus to OK fires edtNew's Leave first, so the typed text
                              // is checked before m_allOK is read.
                              butOK.Focus();
                              // On a failed check, DialogResult is not set, so the form stays
                              // open.
                              if (m_allOK) DialogResult = DialogResult.OK;
                    }


                    /// <summary>
                    /// On each activation, puts the caret in the new-value box with its text
                    /// selected for typing.
                    /// </summary>
                    private void OnSelectNew(object sender, EventArgs e)
                    {
                              edtNew.SelectAll();
                              edtNew.Focus();
                    }

                    /// <summary>
                    /// Layout and text come from the form's resources. Leave and Enter on edtNew,
                    /// Click on OK and the form's Activated event are wired to the handlers above.
                    /// </summary>
                    private void InitializeComponent()
                    {
                              System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ValueForm));
                              lblCurrent = new Label();
                              lblNew = new Label();
                              edtCur = new TextBox();
                              edtNew = new TextBox();
                              lblCurUnit = new Label();
                              lblNewUnit = new Label();
                              butOK = new Button();
                              butCancel = new Button();
                              this.SuspendLayout();

                              // current value caption
                              lblCurrent.AccessibleDescription = null;
                              lblCurrent.AccessibleName = null;
                              resources.ApplyResources(lblCurrent, "lblCurrent");
                              lblCurrent.Font = null;
                              lblCurrent.Name = "lblCurrent";

                              // new value caption
                              lblNew.AccessibleDescription = null;
                              lblNew.AccessibleName = null;
                              resources.ApplyResources(lblNew, "lblNew");
                              lblNew.Font = null;
                              lblNew.Name = "lblNew";

                              // current value (read only)
                              edtCur.AcceptsReturn = true;
                              edtCur.AccessibleDescription = null;
                              edtCur.AccessibleName = null;
                              resources.ApplyResources(edtCur, "edtCur");
                              edtCur.BackColor = SystemColors.Control;
                              edtCur.BackgroundImage = null;
                              edtCur.Font = null;
                              edtCur.Name = "edtCur";
                              edtCur.ReadOnly = true;
                              edtCur.TabStop = false;

                              // new value
                              edtNew.AcceptsReturn = true;
                              edtNew.AccessibleDescription = null;
                              edtNew.AccessibleName = null;
                              resources.ApplyResources(edtNew, "edtNew");
                              edtNew.BackgroundImage = null;
                              edtNew.Font = null;
                              edtNew.Name = "edtNew";
                              edtNew.Leave += new EventHandler(edtNew_leave);
                              edtNew.Enter += new EventHandler(edit_enter);

                              // current unit
                              lblCurUnit.AccessibleDescription = null;
                              lblCurUnit.AccessibleName = null;
                              resources.ApplyResources(lblCurUnit, "lblCurUnit");
                              lblCurUnit.Font = null;
                              lblCurUnit.Name = "lblCurUnit";

                              // new unit
                              lblNewUnit.AccessibleDescription = null;
                              lblNewUnit.AccessibleName = null;
                              resources.ApplyResources(lblNewUnit, "lblNewUnit");
                              lblNewUnit.Font = null;
                              lblNewUnit.Name = "lblNewUnit";

                              // OK
                              butOK.AccessibleDescription = null;
                              butOK.AccessibleName = null;
                              resources.ApplyResources(butOK, "butOK");
                              butOK.BackgroundImage = null;
                              butOK.Font = null;
                              butOK.Name = "butOK";
                              butOK.Click += new EventHandler(butOK_click);

                              // Cancel
                              butCancel.AccessibleDescription = null;
                              butCancel.AccessibleName = null;
                              resources.ApplyResources(butCancel, "butCancel");
                              butCancel.BackgroundImage = null;
                              butCancel.DialogResult = DialogResult.Cancel;
                              butCancel.Font = null;
                              butCancel.Name = "butCancel";

                              // form
                              AcceptButton = butOK;
                              this.AccessibleDescription = null;
                              this.AccessibleName = null;
                              resources.ApplyResources(this, "$this");
                              this.BackgroundImage = null;
                              CancelButton = butCancel;
                              this.Controls.Add(butCancel);
                              this.Controls.Add(butOK);
                              this.Controls.Add(lblNewUnit);
                              this.Controls.Add(lblCurUnit);
                              this.Controls.Add(edtNew);
                              this.Controls.Add(edtCur);
                              this.Controls.Add(lblNew);
                              this.Controls.Add(lblCurrent);
                              FormBorderStyle = FormBorderStyle.FixedDialog;
                              Icon = null;
                              MaximizeBox = false;
                              MinimizeBox = false;
                              this.Name = "ValueForm";
                              ShowInTaskbar = false;
                              Activated += new EventHandler(OnSelectNew);
                              this.ResumeLayout(false);
                              this.PerformLayout();
                    }
          }

          #endregion

}
