/*
 * Edits a list of screw definitions held in m_list and mirrored index-for-index in listBoxData.
 * m_screw is a working copy that the five edit boxes update after validation on Leave. Set stores
 * it in the list by name, while Delete, Rename and Sort change the list and the list box together.
 * Every list change is pushed to opCtrl. Tab 0 shows validation messages; on tab 1 invalid input
 * silently reloads the edits.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using fo;
using fo.material;
using drarebex.util;
using SimpleBnd;
using drarebex.ui;

namespace CyteRel.Plugins.Furniture.FurBnd {
	public partial class Screw_Form : EditBaseForm {
    /// <summary>
    /// Selecting a row replaces this with a copy of the stored item, so edits do not touch the list
    /// until Set is pressed.
    /// </summary>
    private Screw m_screw;

    public Screw_Form() {
      // init reads designer controls, so it must run after InitializeComponent.
      InitializeComponent();
      init();
    }

    private void setLanguage() {
      toolTip.SetToolTip(butDelete, foStrings.ID_DELETE_ITEM);
      toolTip.SetToolTip(butSet, foStrings.ID_SAVE_ITEM);
      toolTip.SetToolTip(butRename, foStrings.ID_RENAME_ITEM);
    }

    private void initControlsData() {
      // The m_ fields receive the designer controls so the shared list logic works on this form's
      // controls.
      m_listBoxData = listBoxData;
      m_butDelete = butDelete;
      m_butRename = butRename;
      m_stdBndCtrl = stdBndCtrl;
      m_opCtrl = opCtrl;
      opCtrl.setEdtNorm( edtNorm );
    }

    /// <summary>
    /// Creates the default screw shown before any list item is selected, then pushes it into the
    /// edit boxes.
    /// </summary>
    private void initScrew() {
      m_screw = new Screw();
      m_screw.price = 0;
      m_screw.d = 5;
      m_screw.bD = 8;
      m_screw.bL = 10;
      m_screw.k = 4;
      m_screw.l = 0;
      setScrewData(false);
    }

    private void init() {
      m_showMessages = true;
      setLanguage();
      initControlsData();
      initScrew();
      setType(0);
    }

    public virtual void setType(int type) {
      // Out-of-range types are ignored and the current image stays.
      if (type < 0 || type > 2) {
        return;
      }
      switch (type) {
        case 0:
          picBoxImage.Image = foBinding.CS_Screw_136;
          break;
        case 1:
          picBoxImage.Image = foBinding.Cyl_Screw_136;
          break;
        case 2:
          picBoxImage.Image = foBinding.WoodScrew_136;
          break;
      }
    }

    public Screw[] getScrew() {
      List<Screw> list = new List<Screw>();
      for (int i = 0; i < m_list.ItemsCount; ++i) {
        list.Add((Screw)m_list.getItem(i));
      }
      return list.ToArray();
    }

    public void setScrew(Screw[] sh_a) {
      // For null or empty input the list box is cleared and Rename/Delete are disabled. opCtrl
      // receives the list in both cases.
      m_list.removeAll();
      if (sh_a != null && sh_a.Length > 0) {
        m_list.setArray(sh_a);
        setData();
      } else {
        listBoxData.BeginUpdate();
        listBoxData.Items.Clear();
        listBoxData.EndUpdate();
        butRename.Enabled = false;
        butDelete.Enabled = false;
      }
      opCtrl.setCommonBinding(m_list);
    }

    private void setScrewData(bool onlyDouble) {
      edtL.Text = Round.round(m_screw.bL, m_prec);
      edtL1.Text = Round.round(m_screw.k, m_prec);
      edtD1.Text = Round.round(m_screw.d, m_prec);
      edtD.Text = Round.round(m_screw.bD, m_prec);
      edtL2.Text = Round.round(m_screw.l, m_prec);
      // The flag is passed inverted. edt_leave passes true when it reloads values after rejected
      // input on tab 1.
      m_stdBndCtrl.setCommonBinding(m_screw, !onlyDouble);
    }

    private void butOK_click(Object source, EventArgs e) {
      // Moving focus to OK fires Leave on the active edit box first. If validation pulls focus
      // back to show an error, OK is not focused and the dialog stays open.
      butOK.Focus();
      if (butOK.Focused) {
        DialogResult = DialogResult.OK;
      }
    }

    private void edt_leave(Object source, EventArgs e) {
      TextBox edt = source as TextBox;
      string text = edt.Text;
      bool ok = false;
      double val = 0;
      int idx = tabCtrl.SelectedIndex;
      ArithmeticParser parser = new ArithmeticParser();
      // NaN marks text the parser could not evaluate. Such text and negative values are both
      // rejected.
      double d0 = parser.Parse(text);
      if (!Double.IsNaN(d0)) {
        if (d0 >= 0) {
          // edtD must exceed m_screw.d; edtL, edtL1 and edtD1 must be positive; edtL2 may be zero.
          // val keeps the limit for the message. Example: with d = 5, entering 4 in edtD is
          // rejected with a limit of 5.
          if (edt == edtD) {
            if (d0 > m_screw.d) {
              m_screw.bD = d0;
              ok = true;
            } else {
              val = m_screw.d;
            }
          } else if (edt == edtL) {
            if (d0 > 0.0) {
              m_screw.bL = d0;
              ok = true;
            } else {
              val = 0.0;
            }
          } else if (edt == edtL1) {
            if (d0 > 0.0) {
              m_screw.k = d0;
              ok = true;
            } else {
              val = 0.0;
            }
          } else if (edt == edtL2) {
            if (d0 >= 0.0) {
              m_screw.l = d0;
              ok = true;
            } else {
              val = 0.0;
            }
          } else if (edt == edtD1) {
            if (d0 > 0.0) {
              m_screw.d = d0;
              ok = true;
            } else {
              val = 0.0;
            }
          }
        }
        if (ok) {
          edt.Text = Round.round(d0, m_prec);
        }
      }
      if (!ok) {
        // On the operations tab, all five edits are reloaded from m_screw without a message.
        if (idx == 1) {
          setScrewData(true);
        } else {
          if (m_showMessages) {
            string msg = string.Empty;
            if (edt == edtD) {
              msg = foStrings.ID_ENTER_VALUE_BIGGER + Round.round(val, m_prec);
            } else if (edt == edtL) {
              msg = foStrings.ID_ENTER_VALUE_BIGGER + Round.round(val, m_prec);
            } else if (edt == edtL1) {
              msg = foStrings.ID_ENTER_VALUE_BIGGER + Round.round(val, m_prec);
            } else if (edt == edtL2) {
              msg = foStrings.ID_ENTER_VALUE_BIGGER + foStrings.ID_OR_EQUAL + Round.round(val, m_prec);
            } else if (edt == edtD1) {
              msg = foStrings.ID_ENTER_VALUE_BIGGER + Round.round(val, m_prec);
            }
            // Selecting the text and refocusing the box before the message lets the user retype at
            // once.
            edt.SelectAll();
            edt.Focus();
            MessageBox.Show(
              this,
              msg,
              foStrings.IDS_ERROR,
              MessageBoxButtons.OK,
              MessageBoxIcon.Warning
            );
          } else {
            // With messages off, only the rejected box reverts to its stored value.
            if ( edt == edtD ) {
              edtD.Text = Round.round( m_screw.bD, m_prec );
            } else if (edt == edtL) {
              edtL.Text = Round.round( m_screw.bL, m_prec );
            } else if (edt == edtL1) {
              edtL1.Text = Round.round( m_screw.k, m_prec );
            } else if (edt == edtL2) {
              edtL2.Text = Round.round( m_screw.l, m_prec );
            } else if (edt == edtD1) {
              edtD1.Text = Round.round( m_screw.d, m_prec );
            }
          }
        }
      }
    }

    private void butDelete_click(Object source, EventArgs e) {
      int idx = listBoxData.SelectedIndex;
      // Items still counted as used cannot be deleted. Otherwise the currency's use count is
      // released before removal.
      Screw obj = (Screw)m_list.getItem(idx);
      if (obj.usedCount != 0) {
        MessageBox.Show(
          this,
          foStrings.ID_USABLE,
          foStrings.IDS_ERROR,
          MessageBoxButtons.OK,
          MessageBoxIcon.Warning
        );
        return;
      }
      if (obj.currency != null) {
        --obj.currency.usedCount;
      }
      // Removing the item at the same index in both m_list and the list box keeps them aligned.
      m_list.removeItem(idx);
      listBoxData.Items.RemoveAt(idx);
      int cnt = listBoxData.Items.Count;
      if (cnt == 0) {
        butDelete.Enabled = false;
        butRename.Enabled = false;
      } else if ((cnt - idx) <= 0) {
        listBoxData.SelectedIndex = (cnt - 1);
      } else {
        listBoxData.SelectedIndex = idx;
      }
      updateOpCtrlCommonBinding();
    }

    private void butSet_click(Object source, EventArgs e) {
      // Items are matched by name, so an unmatched name adds a new item and a matching one is
      // overwritten.
      Screw obj = (Screw)m_list.findObject(m_screw.Name);
      if (obj == null) {
        m_screw.usedCount = 0;
        m_screw.currency = m_stdBndCtrl.getSelectedCurrency();
        ++m_screw.currency.usedCount;
        // addItem returns the insertion position, which is reused for the list box insert so both
        // stay aligned.
        int idx = m_list.addItem(m_screw, false);
        listBoxData.Items.Insert(idx, m_screw.Name);
        // If the selection changes, selectedIndexChanged replaces m_screw with a copy of the
        // stored item.
        listBoxData.SelectedIndex = idx;
      } else {
        // The use count moves from the old currency to the newly selected one.
        if (obj.currency != null) {
          --obj.currency.usedCount;
        }
        obj.copyFrom(m_screw);
        obj.currency = m_stdBndCtrl.getSelectedCurrency();
        ++obj.currency.usedCount;
      }
      butDelete.Enabled = true;
      butRename.Enabled = (m_rename != null);
      updateOpCtrlCommonBinding();
    }

    private void listBoxData_selectedIndexChanged(Object source, EventArgs e) {
      int idx = listBoxData.SelectedIndex;
      // With no selection, m_screw is kept but still pushed back into the controls.
      if (idx >= 0) {
        m_screw = new Screw((Screw)m_list.getItem(idx));
      }
      setScrewData(false);
    }

    private void butRename_click(Object source, EventArgs e) {
      if (m_rename == null) {
        return;
      }
      int idx = listBoxData.SelectedIndex;
      string name = listBoxData.SelectedItem.ToString();
      m_rename.setNameString(name);
      BindingUtil.setModalFormLocation(m_rename, this);
      if (m_rename.ShowDialog(this) != DialogResult.OK) {
        return;
      }
      name = m_rename.NameString;
      // A name already in the list box is refused.
      if (listBoxData.FindStringExact(name) != -1) {
        MessageBox.Show(
          this,
          foStrings.ID_EXIST,
          foStrings.IDS_ERROR,
          MessageBoxButtons.OK,
          MessageBoxIcon.Warning
        );
        return;
      }
      fo.material.ListObject lobj = m_list.getItem(idx);
      lobj.Name = new string(name.ToCharArray());
      // Removing and reinserting the item refreshes the displayed text.
      listBoxData.Items.RemoveAt(idx);
      listBoxData.Items.Insert(idx, lobj);
      // m_screw is renamed too, so a later Set matches the renamed item.
      m_screw.Name = new string(name.ToCharArray());
      m_stdBndCtrl.setCommonBindingNameToEdit();
      listBoxData.SelectedIndex = idx;
      updateOpCtrlCommonBinding();
    }

    private void butSort_click(Object source, EventArgs e) {
      int idx = listBoxData.SelectedIndex;
      m_list.sort();
      setData();
      updateOpCtrlCommonBinding();
      // The old index is reselected, which after sorting may be a different item.
      listBoxData.SelectedIndex = idx;
    }

    private void edit_enter(Object source, EventArgs e) {
      ((TextBox)source).SelectAll();
    }

    private void Screw_Form_keyDown(Object source, KeyEventArgs e) {
      int idx = tabCtrl.SelectedIndex;
      // Keys are handled only on the operations tab. Escape and Enter close the edtNorm box and
      // are consumed.
      if (idx != 1) {
        return;
      }
      if (e.KeyData == Keys.Escape) {
        if (edtNorm.Visible) {
          e.Handled = true;
          opCtrl.hideEdtNorm();
        }
      } else if (e.KeyData == Keys.Enter) {
        if (edtNorm.Visible) {
          opCtrl.hideEdtNorm();
          e.Handled = true;
        }
      }
    }

    private void tabCtrl_selectedIndexChanged(Object source, EventArgs e) {
      int idx = tabCtrl.SelectedIndex;
      // Validation messages are shown only on the parameter tab.
      m_showMessages = (idx == 0);
      m_stdBndCtrl.ShowMessages = m_showMessages;
      if (idx == 0) {
        // The selected row is carried between the list box and opCtrl when switching tabs. An
        // index from opCtrl is applied only if it still exists in the list box.
        int rowIdx = opCtrl.SelectedBndIndex;
        if (rowIdx != -1) {
          if (rowIdx < listBoxData.Items.Count) {
            listBoxData.SelectedIndex = rowIdx;
            return;
          }
        }
      } else {
        int rowIdx = listBoxData.SelectedIndex;
        opCtrl.SelectedBndIndex = rowIdx;
      }
    }
  }
}
