/*
 * Builds a wall shelving as an ordered list of named sections in a WinForms dialog, then inserts
 * it into a bCAD drawing or updates an existing one. The controls edit one working section,
 * m_curSec: setShelvingSection pushes a section into the controls and getShelvingSection reads the
 * controls back into one. butSet_click stores the working section as a list item, and selecting a
 * list item copies that item back into m_curSec. While code rearranges the list, _existSecSet is
 * raised so the selection handler does not overwrite the working section. On insert, the list
 * becomes a doubly linked chain of typed sections, and closing saves the working section and
 * insert options to settings.
 */
namespace drarebex.sydevia.shelving {
  using System;
  using System.Drawing;
  using System.Drawing.Drawing2D;
  using System.Resources;
  using System.Windows.Forms;

  using bCAD_Controls;
  using CyteRel.bCAD4;

  /// <summary>Summary description for ShelvingForm.</summary>
  public class ShelvingForm : System.Windows.Forms.Form {
    /// <summary>
    /// The <code>_existSecSet</code> is <code>true</code> while the section list is changed from the code
    /// and selection changes must not replace the current section
    /// </summary>
    bool _existSecSet;
    #region Registry entries
    const string REG_ANGLE = "InsertAngleDelta";
    const string REG_DIR = "InsertDirection";
    /// <summary>
    /// Warning and prompt texts used by butSet_click, butRename_click and butDelete_click; the
    /// delete prompt has the selected item's text appended to it.
    /// </summary>
    private const string ERR_NEED_NAME = "Необходимо ввести наименование секции";
    private const string ERR_EXIST_NAME = "Секция с таким наименованием уже существует";
    private const string CONFIRM_DELETE = "Вы действительно хотите удалить секцию: ";
    #endregion
    /// <summary>m_curSec contains editing ShelvingSection</summary>
    ShelvingSection m_curSec;
    /// <summary>
    /// nextIdx determines name of next shelving section for the given type.
    /// For example: cboType.SelectedIndex=1, nextIdx[1]=5 => new section name = "Угловая внешняя 5"
    /// </summary>
    int[] m_nextIdx;
    /// <summary>
    /// Editor context from the constructor; butInsert_click passes it to SimpleShelving.load or
    /// update and to the InsertEditor. main passes null.
    /// </summary>
    bCADEditor m_ctxt;
    /// <summary>
    /// Transform of an existing shelving, set only by setShelving; while it is null,
    /// butInsert_click creates a new shelving instead of updating one.
    /// </summary>
    Tform m_tf;

    private System.Windows.Forms.ToolTip toolTip;
    /// <summary>
    /// Id of the existing shelving from setShelving, or -1; it is sent together with m_tf when
    /// updating.
    /// </summary>
    private int m_existId;
    /// <summary>
    /// Assigned only on the new-shelving path of butInsert_click, just before the dialog closes
    /// with OK, so the caller can use it afterwards.
    /// </summary>
    public InsertEditor _editor;
    #region Designer controls
    /// <summary>Required designer variable.</summary>
    private System.ComponentModel.IContainer components;
    internal System.Windows.Forms.Label label1;
    internal System.Windows.Forms.ComboBox cboType;
    internal System.Windows.Forms.Label label8;
    internal System.Windows.Forms.Label label5;
    internal System.Windows.Forms.ComboBox cboW;
    internal System.Windows.Forms.Label label4;
    internal System.Windows.Forms.Label label3;
    internal System.Windows.Forms.ComboBox cboH;
    internal System.Windows.Forms.Label label2;
    internal System.Windows.Forms.GroupBox groupBox5;
    internal System.Windows.Forms.GroupBox grBoxFrieze;
    internal System.Windows.Forms.CheckBox chBoxAddFrieze;
    internal System.Windows.Forms.CheckBox chBoxAddFriezeLamp;
    internal System.Windows.Forms.RadioButton rButFriezeSimple, rButFriezeMirror;
    internal System.Windows.Forms.Label lblFriezeD;
    internal System.Windows.Forms.ComboBox cboFriezeD;
    internal System.Windows.Forms.Label lblFriezeD_mm;
    internal System.Windows.Forms.ComboBox cboColor;
    internal System.Windows.Forms.ListBox listBoxItems;
    internal System.Windows.Forms.Button butDelete;
    internal System.Windows.Forms.Button butSet;
    internal System.Windows.Forms.Button butRename;
    internal System.Windows.Forms.Button butMoveDw;
    internal System.Windows.Forms.Button butMoveUp;
    internal bCAD_Controls.BreakLine breakLine2;
    internal System.Windows.Forms.Button butInsert;
    internal System.Windows.Forms.Button butExit;
    internal System.Windows.Forms.CheckBox chBoxAddPlug;
    internal System.Windows.Forms.Label lblName;
    internal System.Windows.Forms.TextBox edtName;
    internal System.Windows.Forms.Button butNextName;
    internal System.Windows.Forms.CheckBox rbtLeftDir, rbtRightDir;
    internal System.Windows.Forms.Label lblAngStep;
    internal System.Windows.Forms.ComboBox cboAngStep;
    internal SectionFillingCtrl secFillingCtrl;
    #endregion

    #region construction
    /// <summary>
    /// Creates form with <code>SimpleShelving</code>.
    /// </summary>
    /// <param name="ctxt"></param>
    public ShelvingForm(bCADEditor ctxt) {
      // initForm must run first because init fills and selects controls that InitializeComponent
      // creates.
      initForm();
      m_ctxt = ctxt;
      init();
    }
    protected override void Dispose(bool disposing) {
      if (disposing){
        if (components != null) {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }
    /// <summary>
    /// Fills the height, width and frieze-depth combos from ShelvingConst and starts every per-type
    /// name counter at 1. It then applies the saved section; if applying it throws, for example
    /// because a stored index lies outside a combo's items, a default section is applied instead.
    /// The type is forced to 0 on both paths, before button states, saved insert options and the
    /// suggested name are set.
    /// </summary>
    void init() {
      m_tf = null;
      m_existId = -1;
      _existSecSet = false;
      for (int i=0; i<ShelvingConst.H.Length; ++i)
        cboH.Items.Add(ShelvingConst.H[i]);
      for (int i=0; i<ShelvingConst.W.Length; ++i)
        cboW.Items.Add(ShelvingConst.W[i]);
      for (int i=0; i<ShelvingConst.D_FRIEZE.Length; ++i)
        cboFriezeD.Items.Add(ShelvingConst.D_FRIEZE[i]);
      // Names of next section for each type
      m_nextIdx = new int[cboType.Items.Count];
      for (int i=0; i<m_nextIdx.Length; ++i)
          m_nextIdx[i] = 1;
      addColorItems();
      m_curSec = ShelvingSection.fromRegistry();
      try {
        m_curSec.m_type = 0;
        setShelvingSection(m_curSec);
      } catch (Exception) {
        m_curSec = new ShelvingSection();
        m_curSec.m_type = 0;
        setShelvingSection(m_curSec);
      }
      setShelvingButtonState();
      fromRegistry();
      // Valid only after setShelvingSection has selected a type, because getSectionNextName reads
      // cboType.SelectedItem.
      edtName.Text = getSectionNextName();
    }
    /// <summary>
    /// Loads the sections of an existing shelving into the list and remembers its transform and id,
    /// so that insert updates it. If getSections returns null, nothing changes and insert still
    /// creates a new shelving. Selecting index 0 raises listBoxItems_selectedIndexChanged, which
    /// loads the first section into the controls.
    /// </summary>
    public virtual void setShelving(SimpleShelving shelving) {
      ShelvingSection[] secs = shelving.getSections();
      if (secs != null) {
        m_tf = shelving.m_tf;
        m_existId = shelving.m_id;
        listBoxItems.Items.Clear();
        listBoxItems.Items.AddRange(secs);
        listBoxItems.SelectedIndex = 0;
      }
    }
    /// <summary>
    /// Stores the angle-step index and the direction, with true meaning left, in the application
    /// settings; fromRegistry reads them back.
    /// </summary>
    void toRegistry() {
      SydeVia.Settings.Default.InsertAngleDelta = cboAngStep.SelectedIndex;
      SydeVia.Settings.Default.InsertDirection = rbtLeftDir.Checked;
      SydeVia.Settings.Default.Save();
    }
    /// <summary>
    /// Exactly one direction button ends up checked, since initForm cleared both. A saved angle
    /// index that is out of range makes SelectedIndex throw, and the last angle item is chosen
    /// instead.
    /// </summary>
    void fromRegistry() {
      int angStep = SydeVia.Settings.Default.InsertAngleDelta;
      bool dir = SydeVia.Settings.Default.InsertDirection;
      if (dir)
        rbtLeftDir.Checked = true;
      else 
        rbtRightDir.Checked = true;
      try {
        cboAngStep.SelectedIndex = angStep;
      } catch (Exception) {
        cboAngStep.SelectedIndex = cboAngStep.Items.Count-1;
      }
    }
    /// <summary>
    /// A section's m_color is an index into this list, so the order of these items must match saved
    /// sections.
    /// </summary>
    void addColorItems() {
      cboColor.Items.Add(ColorItem.RAL_3002);
      cboColor.Items.Add(ColorItem.RAL_5005);
      cboColor.Items.Add(ColorItem.RAL_9022);
      cboColor.Items.Add(ColorItem.RAL_1018);
      cboColor.Items.Add(ColorItem.RAL_6029);
    }
    /// <summary>
    /// m_h holds a height value, not an index, so it is mapped to a combo position through
    /// findHeightCboIndex; m_w, m_color and m_friezeD are used as indices directly. A frieze type
    /// of 1 selects the simple radio button and any other value selects mirror. Callers such as
    /// listBoxItems_selectedIndexChanged overwrite edtName afterwards, replacing the name suggested
    /// by the type handler.
    /// </summary>
    void setShelvingSection(ShelvingSection sec) {
      cboH.SelectedIndex = ShelvingConst.findHeightCboIndex(sec.m_h, cboH);
      cboW.SelectedIndex = sec.m_w;
      cboColor.SelectedIndex = sec.m_color;
      #region Section filling controls
      secFillingCtrl.setSectionType(sec.m_type);
      secFillingCtrl.setHeightIndex(sec.m_h);
      secFillingCtrl.setWidthIndex(sec.m_w);
      secFillingCtrl.setShelvingSection(sec, "m_");
      #endregion
      #region Section plug controls
      chBoxAddPlug.Checked = sec.m_topPlug;
      #endregion
      #region Frieze controls
      chBoxAddFrieze.Checked = sec.m_frieze;
      cboFriezeD.SelectedIndex = sec.m_friezeD;
      if (sec.m_friezeType == 1)
        rButFriezeSimple.Checked = true;
      else
        rButFriezeMirror.Checked = true;
      chBoxAddFriezeLamp.Checked = sec.m_friezeLamp;
      // Assigning Checked raises CheckedChanged only when the value changes, so the direct call
      // keeps the frieze controls' enabled state in step in every case.
      chBoxAddFrieze_checkedChanged(chBoxAddFrieze, EventArgs.Empty);
      #endregion
      // Set last so that the type handler sees the frieze box already set; the lamp's enabled
      // state depends on both. The handler runs only if the index actually changes.
      cboType.SelectedIndex = sec.m_type;
    }
    /// <summary>
    /// Put values from controls to <code>sec</code>
    /// </summary>
    /// <param name="sec"></param>
    void getShelvingSection(ShelvingSection sec) {
      #region Section filling controls
      secFillingCtrl.getShelvingSection(sec, "m_");
      #endregion
      #region Section filling
      sec.m_h = ((HeightObject)cboH.SelectedItem).H_VALUE;
      sec.m_w = cboW.SelectedIndex;
      sec.m_color = cboColor.SelectedIndex;
      #endregion
      #region Horizontal support
      sec.m_setHorzSupport = true;
      #endregion
      #region Section plug
      sec.m_topPlug = chBoxAddPlug.Checked;
      #endregion
      #region Frieze
      sec.m_frieze = chBoxAddFrieze.Checked;
      sec.m_friezeD = cboFriezeD.SelectedIndex;
      if (rButFriezeSimple.Checked)
        sec.m_friezeType = 1;
      else
        sec.m_friezeType = 2;
      sec.m_friezeLamp = chBoxAddFriezeLamp.Checked;
      #endregion
      sec.m_type = cboType.SelectedIndex;
    }

    #endregion

    #region general methods (set ...)
    void setEditDataFromUpDown(TextBox edt, NumericUpDown upDw) {
      edt.Text = ((int)upDw.Value)+"";
    }
    /// <summary>
    /// Set <code>butInsert.Enabled</code> be <code>false</code>, if the shelving doesn't have
    /// even one section.
    /// </summary>
    void setShelvingButtonState() {
      // last is the item count, not the last index. Example: with 3 items and index 2 selected,
      // Down is disabled (2 < 2 is false) and Up is enabled.
      int last = listBoxItems.Items.Count;
      int curr = listBoxItems.SelectedIndex;
      butInsert.Enabled = (last > 0);
      butDelete.Enabled = (last > 0);
      butRename.Enabled = (curr >= 0);
      butMoveDw.Enabled = (last > 0 && curr < last-1);
      butMoveUp.Enabled = (last > 0 && curr > 0);
    }
    /// <summary>
    /// Returns shelving section with the given name if it is exist, otherwise returns null
    /// </summary>
    /// <param name="name"></param>
    /// <returns></returns>
    ShelvingSection getSectionWithName(String name) {
      for (int i=0; i<listBoxItems.Items.Count; ++i) {
        if (name.Equals(listBoxItems.Items[i].ToString()))
          return (ShelvingSection)listBoxItems.Items[i];
      }
      return null;
    }
    /// <summary>
    /// Returns the next name for section, depended on selected index in <code>cboType</code>
    /// </summary>
    /// <returns></returns>
    string getSectionNextName() {
      String start = cboType.SelectedItem.ToString()+' ';
      while (getSectionWithName(start+m_nextIdx[cboType.SelectedIndex]) != null) m_nextIdx[cboType.SelectedIndex]++;
      return start+m_nextIdx[cboType.SelectedIndex];
    }
    #endregion

    /// <summary>
    /// Width can be chosen only for type 0. When its enabled state flips, the width index is
    /// re-sent to secFillingCtrl. The frieze lamp also needs type 0, and the name field is replaced
    /// by a fresh suggestion for the new type.
    /// </summary>
    void cboType_selectedIndexChanged(object source, System.EventArgs e) {
			bool p = cboType.SelectedIndex == 0;
      secFillingCtrl.setSectionType(cboType.SelectedIndex);
      if (cboW.Enabled != p) {
				Utils.setControlEnabled(cboW, p);
        cboW_selectedIndexChanged(cboW, e);
			}
			chBoxAddFriezeLamp.Enabled = p && chBoxAddFrieze.Checked;
      edtName.Text = getSectionNextName();
    }
    /// <summary>
    /// sign is -1 or +1. setShelvingButtonState disables Up on the first item and Down on the last,
    /// which keeps idx+sign inside the list. RemoveAt and the new SelectedIndex both raise the
    /// selection handler; the flag stops it from reloading the moved section over unapplied edits
    /// in the controls.
    /// </summary>
    void moveSelectedSection(int sign) {
      int idx = listBoxItems.SelectedIndex;
      _existSecSet = true;
      listBoxItems.BeginUpdate();
      object obj = listBoxItems.SelectedItem;
      listBoxItems.Items.RemoveAt(idx);
      listBoxItems.Items.Insert(idx+sign, obj);
      listBoxItems.SelectedIndex = idx+sign;
      listBoxItems.EndUpdate();
      setShelvingButtonState();
      _existSecSet = false;
    }
    /// <summary>
    /// Returns newly created shelving section of the proper type with members copied
    /// from the list item at <code>idx</code>
    /// </summary>
    /// <returns></returns>
    ShelvingSection getSimpleShelving(int idx) {
      ShelvingSection item = (ShelvingSection)listBoxItems.Items[idx];
      ShelvingSection res;
      switch (item.m_type) {
        case 0 : res = new SectionParietalLine();
        break;
        case 1 : res = new SectionParietalExt();
        break;
        case 2 : res = new SectionParietalInt();
        break;
        default:
          throw new ApplicationException("Unknown section type");
      }
      res.copyFrom(item);
      // The StringBuilder round trip gives the copy a separate string instance with the same text.
      res.m_name = new System.Text.StringBuilder(item.m_name).ToString();
      res.SectionNumber = idx;
      return res;
    }
    /// <summary>
    /// Needs at least one list item, because item 0 is always converted; butInsert is enabled only
    /// when the list is not empty. The first section goes into m_sec, and each following item is
    /// linked through Next and Prev in list order.
    /// </summary>
    SimpleShelving getShelving() {
      SimpleShelving res = new SimpleShelving();
      res.m_sec = getSimpleShelving(0);
      ShelvingSection cur = res.m_sec;
      for (int i=1; i<listBoxItems.Items.Count; ++i) {
        cur.Next = getSimpleShelving(i);
        cur.Next.Prev = cur;
        cur = cur.Next;
      }
      return res;
    }
    void cboH_selectedIndexChanged(object source, System.EventArgs e) {
      secFillingCtrl.setHeightIndex(((HeightObject)cboH.SelectedItem).H_VALUE);
    }
    void cboW_selectedIndexChanged(object source, System.EventArgs e) {
      secFillingCtrl.setWidthIndex(cboW.SelectedIndex);
    }
    /// <summary>
    /// The lamp additionally requires type 0, which is the same rule that
    /// cboType_selectedIndexChanged applies.
    /// </summary>
    void chBoxAddFrieze_checkedChanged(object source, System.EventArgs e) {
			bool frz = chBoxAddFrieze.Checked;
			lblFriezeD.Enabled = frz;
			Utils.setControlEnabled(cboFriezeD, frz);
			lblFriezeD_mm.Enabled = frz;
			rButFriezeSimple.Enabled = frz;
			rButFriezeMirror.Enabled = frz;
			chBoxAddFriezeLamp.Enabled = frz && cboType.SelectedIndex == 0;
    }
    /// <summary>
    /// Fills the whole item with the window colour and draws the focus rectangle. It then fills and
    /// outlines a swatch inset by 2 px on each side in the item's RGB colour; for example, 64x16
    /// bounds give a 60x12 swatch. The HatchBrush only supplies its foreground colour for the solid
    /// fill brush.
    /// </summary>
    void cboColor_drawItem(object source, System.Windows.Forms.DrawItemEventArgs e) {
      ColorItem cur = (ColorItem)cboColor.Items[e.Index];
      Pen pn = new Pen(Color.FromArgb(cur.R, cur.G, cur.B));
      HatchBrush br = new HatchBrush(HatchStyle.Percent90,
        Color.FromArgb(cur.R, cur.G, cur.B));
      SupportClass.GraphicsManager.manager.SetPen(e.Graphics, pn);
      SupportClass.GraphicsManager.manager.SetBrush(e.Graphics, new SolidBrush(br.ForegroundColor));
      SupportClass.GraphicsManager.manager.SetBackColor(e.Graphics, SystemColors.Window);
      //track over and active state colors
      e.Graphics.FillRectangle(new SolidBrush(SupportClass.GraphicsManager.manager.GetBackColor(e.Graphics)), e.Bounds);
      e.DrawFocusRectangle();
      Rectangle r = e.Bounds;
      r.Inflate(-2, -2);
      e.Graphics.FillRectangle(SupportClass.GraphicsManager.manager.GetBrush(e.Graphics), r);
      e.Graphics.DrawRectangle(SupportClass.GraphicsManager.manager.GetPen(e.Graphics), r);
    }
    /// <summary>
    /// An empty or all-space name shows a warning and stops. The controls are read into m_curSec
    /// first. If a section with the trimmed name exists, its settings are overwritten and its name
    /// kept; otherwise a copy is added and selected, and the name suggestion advances past it. The
    /// flag keeps the selection handler from reloading the controls during this.
    /// </summary>
    void butSet_click(object source, System.EventArgs e) {
      if (edtName.Text.Trim().Length == 0) {
        MessageBox.Show( this,
          ERR_NEED_NAME,
          Text,
          MessageBoxButtons.OK,
          MessageBoxIcon.Warning);
        return;
      }
      ShelvingSection section = getSectionWithName(edtName.Text.Trim());
      getShelvingSection(m_curSec);
      _existSecSet = true;
      if (section == null) {
        section = new ShelvingSection();
        section.copyFrom(m_curSec);
        section.m_name = edtName.Text.Trim();
        listBoxItems.Items.Add(section);
        listBoxItems.SelectedItem = section;
        butNextName_click(source, e);
      } else {
        section.copyFrom(m_curSec);
        listBoxItems.SelectedItem = section;
      }
      setShelvingButtonState();
      _existSecSet = false;
    }
    void butMoveUp_click(object source, System.EventArgs e) {
      moveSelectedSection(-1);
    }
    void butMoveDw_click(object source, System.EventArgs e) {
      moveSelectedSection(+1);
    }
    /// <summary>
    /// Rename selected section, it is equals renewing section name
    /// </summary>
    /// <param name="source"></param>
    /// <param name="e"></param>
    void butRename_click(object source, System.EventArgs e) {
      // An unchanged name returns silently, and a name already in the list shows a warning.
      // Otherwise the item is removed and reinserted at the same index so the list shows the new
      // ToString text. The flag keeps the working section and the controls untouched while the
      // selection moves.
      DesignationForm namForm = new DesignationForm();
      namForm.setErrorCaption_Text(this.Text);
      namForm.Text = "Переименовать";
      namForm.DataString = listBoxItems.SelectedItem.ToString();
      Utils.setModalFormLocation(namForm, this);
      if (namForm.ShowDialog(this) == DialogResult.OK) {
        string name = namForm.DataString;
        if (name.Equals(listBoxItems.SelectedItem.ToString())) {
          return; // Name was not changed
        }
        if (getSectionWithName(name) != null) {
          MessageBox.Show(this,
            ERR_EXIST_NAME,
            Text,
            MessageBoxButtons.OK,
            MessageBoxIcon.Warning);
          return; // Name is exist already
        }
        _existSecSet = true; // because of deleting item in listBox with saving locally current section
        ShelvingSection section = (ShelvingSection)listBoxItems.SelectedItem;
        section.m_name = name;
        int idx = listBoxItems.SelectedIndex;
        listBoxItems.Items.RemoveAt(idx);
        listBoxItems.Items.Insert(idx, section);
        listBoxItems.SelectedItem = section;
        _existSecSet = false;
      }
    }
    /// <summary>
    /// Delete selected section. If the deleted section is the last position, additinally is selected
    /// item has been changed
    /// </summary>
    /// <param name="source"></param>
    /// <param name="e"></param>
    void butDelete_click(object source, System.EventArgs e) {
      // After removal, the same index is reselected, which is the following item, or the new last
      // item if the last one was deleted. Emptying the list gives -1, which clears the selection.
      // Selecting raises the handler, which loads the chosen section into the controls.
      if (MessageBox.Show(this,
        CONFIRM_DELETE+listBoxItems.SelectedItem,
        Text,
        MessageBoxButtons.YesNo,
        MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No) {
        return;
      }
      int idx = listBoxItems.SelectedIndex;
      listBoxItems.Items.RemoveAt(idx);
      if (idx >= listBoxItems.Items.Count)
        idx = listBoxItems.Items.Count-1;
      listBoxItems.SelectedIndex = idx;
      setShelvingButtonState();
    }
    /// <summary>
    /// Replace <code>m_curSec</code> with with the one specified by <code>SelectedItem</code>,
    /// update controls by it and refresh the displaying.
    /// <br/>Additional update <code>edtName</code> and <code>butDelete</code>
    /// 
    /// </summary>
    /// <param name="source"></param>
    /// <param name="e"></param>
    void listBoxItems_selectedIndexChanged(object source, System.EventArgs e) {
      // Returns at once while code sets the list itself; otherwise it copies the selected item
      // into m_curSec, so later edits to the controls do not touch the list item until
      // butSet_click.
      if (_existSecSet) return; // set directly in the code...
      ShelvingSection section = (ShelvingSection)listBoxItems.SelectedItem;
      try {
        m_curSec.copyFrom(section);
        setShelvingSection(m_curSec);
        edtName.Text = section.m_name;
        setShelvingButtonState();
      } catch (NullReferenceException) {}
    }
    void butNextName_click(object source, System.EventArgs e) {
      edtName.Text = getSectionNextName();
    }
    /// <summary>
    /// The two check buttons act as an exclusive pair. A click toggles the clicked box first, so
    /// forcing it back to true keeps an already pressed button pressed.
    /// </summary>
    void butDir_click(object source, System.EventArgs e) {
      System.Windows.Forms.CheckBox btn = (System.Windows.Forms.CheckBox) source;
      if (btn == rbtLeftDir) {
        rbtLeftDir.Checked = true;
        rbtRightDir.Checked = false;
      } else 
      if (btn == rbtRightDir) {
        rbtRightDir.Checked = true;
        rbtLeftDir.Checked = false;
      }
    }
    /// <summary>
    /// Routes Space on a direction button to the same logic as a click.
    /// </summary>
    void but_keyDown(object source, System.Windows.Forms.KeyEventArgs e) {
      if (e.KeyData == Keys.Space)
        butDir_click(source, e);
    }
    /// <summary>
    /// KeyPreview is on, so the form sees keys first: Ctrl+S applies the section, Escape closes the
    /// form, and Space is passed on to the focused control.
    /// </summary>
    void form_keyDown(object source, System.Windows.Forms.KeyEventArgs e) {
      if (e.KeyData == (Keys.S | Keys.Control)) {
        butSet_click(butSet, e);
        return;
      }
      if (e.KeyData == Keys.Space) {
        e.Handled = false;
        return;
      }
      if (e.KeyData == Keys.Escape) {
        e.Handled = true;
        butExit_click(source, e);
      }
    }
    /// <summary>
    /// Resets the bCAD transform to identity and builds the chain from the list. With m_tf set, it
    /// copies the old transform and id into the new shelving, updates it and closes. Otherwise it
    /// loads the shelving with a fresh Tform and sets up an InsertEditor on the returned id, using
    /// the angle step chosen in cboAngStep. It then starts a phantom at a zero-filled point.
    /// </summary>
    void butInsert_click(System.Object sender, System.EventArgs e) {
      this.Cursor = Cursors.WaitCursor;
      bCAD.setTformIdentity();
      SimpleShelving shelving = getShelving();
      shelving.LeftDir = rbtLeftDir.Checked;
      if (m_tf != null) {
        shelving.m_tf = m_tf;
        shelving.m_id = m_existId;
        shelving.update(m_ctxt, false);
        this.DialogResult = DialogResult.OK;
        Close();
        return;
      }
      int nameID = shelving.load(m_ctxt, new Tform());
      this.Cursor = Cursors.Arrow;
      _editor = new InsertEditor(m_ctxt);
      _editor.AngleDelta = ShelvingConst.ANGLE_DELTA[cboAngStep.SelectedIndex];
      _editor.EditObjectsID(nameID);
      double[] c = new double[3];
      bCAD.setFantom(c, nameID);
      this.DialogResult = DialogResult.OK;
      Close();
    }

    /// <summary>
    /// Closes the form.
    /// </summary>
    /// <param name="source"></param>
    /// <param name="e"></param>
    void butExit_click(System.Object source, System.EventArgs e) {
      Close();
    }
    /// <summary>
    /// Runs on every close, including after insert and on Escape. It saves the controls' current
    /// section, not the list, as the default that init loads next time, and it also saves the
    /// insert options.
    /// </summary>
    protected override void OnClosing(System.ComponentModel.CancelEventArgs e) {
      getShelvingSection(m_curSec);
      m_curSec.toRegistry();
      toRegistry();
      base.OnClosing(e);
    }
    /// <summary>
    /// After the designer setup, centres text and images on the small buttons and clears both
    /// direction buttons, so fromRegistry alone decides which one is pressed.
    /// </summary>
    void initForm() {
      // Required Windows Form Designer support
      InitializeComponent();
      ResourceManager manager = new ResourceManager(this.GetType());
      // Controls resizing
      butDelete.TextAlign = ContentAlignment.MiddleCenter;
      butDelete.ImageAlign = ContentAlignment.MiddleCenter;

      butSet.TextAlign = ContentAlignment.MiddleCenter;
      butSet.ImageAlign = ContentAlignment.MiddleCenter;

      butRename.TextAlign = ContentAlignment.MiddleCenter;
      butRename.ImageAlign = ContentAlignment.MiddleCenter;

      butMoveDw.TextAlign = ContentAlignment.MiddleCenter;
      butMoveDw.ImageAlign = ContentAlignment.MiddleCenter;

      butMoveUp.TextAlign = ContentAlignment.MiddleCenter;
      butMoveUp.ImageAlign = ContentAlignment.MiddleCenter;

      butNextName.TextAlign = ContentAlignment.MiddleCenter;
      butNextName.ImageAlign = ContentAlignment.MiddleCenter;

      rbtLeftDir.TextAlign = ContentAlignment.MiddleCenter;
      rbtLeftDir.ImageAlign = ContentAlignment.MiddleCenter;

      rbtLeftDir.Checked = false;

      rbtRightDir.TextAlign = ContentAlignment.MiddleCenter;
      rbtRightDir.ImageAlign = ContentAlignment.MiddleCenter;

      rbtRightDir.Checked = false;

    }
    /// <summary>
    /// Starts the form on its own, with no editor context.
    /// </summary>
    public static void main(String[] args) {
      Application.Run(new ShelvingForm(null));
    }
    #region initialization
    /// <summary>
    /// Designer layout and event wiring. Both direction buttons share butDir_click and but_keyDown,
    /// cboColor is owner-drawn through cboColor_drawItem, and KeyPreview routes keys to
    /// form_keyDown.
    /// </summary>
    private void InitializeComponent() {
      this.components =
        new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources =
        new System.ComponentModel.ComponentResourceManager(
        typeof(ShelvingForm));
      this.label1 = new System.Windows.Forms.Label();
      this.cboType = new System.Windows.Forms.ComboBox();
      this.label8 = new System.Windows.Forms.Label();
      this.label5 = new System.Windows.Forms.Label();
      this.cboW = new System.Windows.Forms.ComboBox();
      this.label4 = new System.Windows.Forms.Label();
      this.label3 = new System.Windows.Forms.Label();
      this.cboH = new System.Windows.Forms.ComboBox();
      this.label2 = new System.Windows.Forms.Label();
      this.groupBox5 = new System.Windows.Forms.GroupBox();
      this.chBoxAddPlug = new System.Windows.Forms.CheckBox();
      this.cboColor = new System.Windows.Forms.ComboBox();
      this.grBoxFrieze = new System.Windows.Forms.GroupBox();
      this.lblFriezeD_mm = new System.Windows.Forms.Label();
      this.cboFriezeD = new System.Windows.Forms.ComboBox();
      this.lblFriezeD = new System.Windows.Forms.Label();
      this.rButFriezeMirror = new System.Windows.Forms.RadioButton();
      this.rButFriezeSimple = new System.Windows.Forms.RadioButton();
      this.chBoxAddFriezeLamp = new System.Windows.Forms.CheckBox();
      this.chBoxAddFrieze = new System.Windows.Forms.CheckBox();
      this.listBoxItems = new System.Windows.Forms.ListBox();
      this.butDelete = new System.Windows.Forms.Button();
      this.butSet = new System.Windows.Forms.Button();
      this.butRename = new System.Windows.Forms.Button();
      this.butMoveDw = new System.Windows.Forms.Button();
      this.butMoveUp = new System.Windows.Forms.Button();
      this.breakLine2 = new bCAD_Controls.BreakLine();
      this.butInsert = new System.Windows.Forms.Button();
      this.butExit = new System.Windows.Forms.Button();
      this.lblName = new System.Windows.Forms.Label();
      this.edtName = new System.Windows.Forms.TextBox();
      this.butNextName = new System.Windows.Forms.Button();
      this.rbtLeftDir = new System.Windows.Forms.CheckBox();
      this.rbtRightDir = new System.Windows.Forms.CheckBox();
      this.lblAngStep = new System.Windows.Forms.Label();
      this.cboAngStep = new System.Windows.Forms.ComboBox();
      this.toolTip = new System.Windows.Forms.ToolTip(this.components);
      this.secFillingCtrl = new SectionFillingCtrl();
      this.groupBox5.SuspendLayout();
      this.grBoxFrieze.SuspendLayout();
      this.SuspendLayout();
      // 
      // label1
      // 
      this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
      this.label1.Location = new System.Drawing.Point(184, 11);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(72, 16);
      this.label1.TabIndex = 0;
      this.label1.Text = "Тип секции";
      // 
      // cboType
      // 
      this.cboType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.cboType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cboType.Items.AddRange(new object[] {
                                                 "Прямая",
                                                 "Угловая внешняя",
                                                 "Угловая внутренняя"});
      this.cboType.Location = new System.Drawing.Point(256, 8);
      this.cboType.Name = "cboType";
      this.cboType.Size = new System.Drawing.Size(136, 21);
      this.cboType.TabIndex = 1;
      this.cboType.SelectedIndexChanged += new System.EventHandler(this.cboType_selectedIndexChanged);
      // 
      // label8
      // 
      this.label8.Location = new System.Drawing.Point(296, 24);
      this.label8.Name = "label8";
      this.label8.Size = new System.Drawing.Size(88, 16);
      this.label8.TabIndex = 6;
      this.label8.Text = "Цвет элементов";
      // 
      // label5
      // 
      this.label5.Location = new System.Drawing.Point(256, 24);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(24, 16);
      this.label5.TabIndex = 5;
      this.label5.Text = "мм";
      // 
      // cboW
      // 
      this.cboW.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cboW.Location = new System.Drawing.Point(200, 21);
      this.cboW.Name = "cboW";
      this.cboW.Size = new System.Drawing.Size(48, 21);
      this.cboW.TabIndex = 4;
      this.cboW.SelectedIndexChanged += new System.EventHandler(this.cboW_selectedIndexChanged);
      // 
      // label4
      // 
      this.label4.Location = new System.Drawing.Point(152, 24);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(48, 16);
      this.label4.TabIndex = 3;
      this.label4.Text = "Длина";
      // 
      // label3
      // 
      this.label3.Location = new System.Drawing.Point(120, 24);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(24, 16);
      this.label3.TabIndex = 2;
      this.label3.Text = "мм";
      // 
      // cboH
      // 
      this.cboH.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cboH.Location = new System.Drawing.Point(64, 21);
      this.cboH.Name = "cboH";
      this.cboH.Size = new System.Drawing.Size(48, 21);
      this.cboH.TabIndex = 1;
      this.cboH.SelectedIndexChanged += new System.EventHandler(this.cboH_selectedIndexChanged);
      // 
      // label2
      // 
      this.label2.Location = new System.Drawing.Point(16, 24);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(48, 16);
      this.label2.TabIndex = 0;
      this.label2.Text = "Высота";
      // 
      // groupBox5
      // 
      this.groupBox5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.groupBox5.Controls.Add(this.chBoxAddPlug);
      this.groupBox5.Controls.Add(this.cboColor);
      this.groupBox5.Controls.Add(this.label8);
      this.groupBox5.Controls.Add(this.label5);
      this.groupBox5.Controls.Add(this.cboW);
      this.groupBox5.Controls.Add(this.label4);
      this.groupBox5.Controls.Add(this.label3);
      this.groupBox5.Controls.Add(this.cboH);
      this.groupBox5.Controls.Add(this.label2);
      this.groupBox5.Location = new System.Drawing.Point(176, 32);
      this.groupBox5.Name = "groupBox5";
      this.groupBox5.Size = new System.Drawing.Size(472, 80);
      this.groupBox5.TabIndex = 5;
      this.groupBox5.TabStop = false;
      this.groupBox5.Text = "Секция";
      // 
      // chBoxAddPlug
      // 
      this.chBoxAddPlug.Location = new System.Drawing.Point(16, 52);
      this.chBoxAddPlug.Name = "chBoxAddPlug";
      this.chBoxAddPlug.Size = new System.Drawing.Size(208, 16);
      this.chBoxAddPlug.TabIndex = 8;
      this.chBoxAddPlug.Text = "Установить заглушку на стойке";
      this.chBoxAddPlug.CheckedChanged += new System.EventHandler(this.chBoxAddFrieze_checkedChanged);
      // 
      // cboColor
      // 
      this.cboColor.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.cboColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cboColor.Location = new System.Drawing.Point(400, 21);
      this.cboColor.Name = "cboColor";
      this.cboColor.Size = new System.Drawing.Size(64, 22);
      this.cboColor.TabIndex = 7;
      this.cboColor.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cboColor_drawItem);
      // 
      // grBoxFrieze
      // 
      this.grBoxFrieze.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.grBoxFrieze.Controls.Add(this.lblFriezeD_mm);
      this.grBoxFrieze.Controls.Add(this.cboFriezeD);
      this.grBoxFrieze.Controls.Add(this.lblFriezeD);
      this.grBoxFrieze.Controls.Add(this.rButFriezeMirror);
      this.grBoxFrieze.Controls.Add(this.rButFriezeSimple);
      this.grBoxFrieze.Controls.Add(this.chBoxAddFriezeLamp);
      this.grBoxFrieze.Controls.Add(this.chBoxAddFrieze);
      this.grBoxFrieze.Location = new System.Drawing.Point(176, 448);
      this.grBoxFrieze.Name = "grBoxFrieze";
      this.grBoxFrieze.Size = new System.Drawing.Size(472, 56);
      this.grBoxFrieze.TabIndex = 7;
      this.grBoxFrieze.TabStop = false;
      // 
      // lblFriezeD_mm
      // 
      this.lblFriezeD_mm.Location = new System.Drawing.Point(120, 27);
      this.lblFriezeD_mm.Name = "lblFriezeD_mm";
      this.lblFriezeD_mm.Size = new System.Drawing.Size(24, 16);
      this.lblFriezeD_mm.TabIndex = 3;
      this.lblFriezeD_mm.Text = "мм";
      // 
      // cboFriezeD
      // 
      this.cboFriezeD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cboFriezeD.Location = new System.Drawing.Point(64, 24);
      this.cboFriezeD.Name = "cboFriezeD";
      this.cboFriezeD.Size = new System.Drawing.Size(48, 21);
      this.cboFriezeD.TabIndex = 2;
      // 
      // lblFriezeD
      // 
      this.lblFriezeD.Location = new System.Drawing.Point(5, 27);
      this.lblFriezeD.Name = "lblFriezeD";
      this.lblFriezeD.Size = new System.Drawing.Size(50, 16);
      this.lblFriezeD.TabIndex = 1;
      this.lblFriezeD.Text = "Глубина";
      // 
      // rButFriezeMirror
      // 
      this.rButFriezeMirror.Location = new System.Drawing.Point(368, 24);
      this.rButFriezeMirror.Name = "rButFriezeMirror";
      this.rButFriezeMirror.Size = new System.Drawing.Size(88, 23);
      this.rButFriezeMirror.TabIndex = 6;
      this.rButFriezeMirror.Text = "Зеркальный";
      // 
      // rButFriezeSimple
      // 
      this.rButFriezeSimple.Checked = true;
      this.rButFriezeSimple.Location = new System.Drawing.Point(240, 24);
      this.rButFriezeSimple.Name = "rButFriezeSimple";
      this.rButFriezeSimple.Size = new System.Drawing.Size(112, 23);
      this.rButFriezeSimple.TabIndex = 5;
      this.rButFriezeSimple.TabStop = true;
      this.rButFriezeSimple.Text = "\"Обыкновенный\"";
      // 
      // chBoxAddFriezeLamp
      // 
      this.chBoxAddFriezeLamp.Location = new System.Drawing.Point(152, 24);
      this.chBoxAddFriezeLamp.Name = "chBoxAddFriezeLamp";
      this.chBoxAddFriezeLamp.Size = new System.Drawing.Size(64, 23);
      this.chBoxAddFriezeLamp.TabIndex = 4;
      this.chBoxAddFriezeLamp.Text = "Лампа";
      // 
      // chBoxAddFrieze
      // 
      this.chBoxAddFrieze.Location = new System.Drawing.Point(16, 0);
      this.chBoxAddFrieze.Name = "chBoxAddFrieze";
      this.chBoxAddFrieze.Size = new System.Drawing.Size(112, 16);
      this.chBoxAddFrieze.TabIndex = 0;
      this.chBoxAddFrieze.Text = "Установить фриз";
      this.chBoxAddFrieze.CheckedChanged += new System.EventHandler(this.chBoxAddFrieze_checkedChanged);
      // 
      // listBoxItems
      // 
      this.listBoxItems.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
              | System.Windows.Forms.AnchorStyles.Left)
              | System.Windows.Forms.AnchorStyles.Right)));
      this.listBoxItems.IntegralHeight = false;
      this.listBoxItems.Location = new System.Drawing.Point(8, 8);
      this.listBoxItems.Name = "listBoxItems";
      this.listBoxItems.Size = new System.Drawing.Size(160, 464);
      this.listBoxItems.TabIndex = 20;
      this.listBoxItems.SelectedIndexChanged += new System.EventHandler(this.listBoxItems_selectedIndexChanged);
      // 
      // butDelete
      // 
      this.butDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.butDelete.Image = global::SydeVia.Properties.Resources.Delete_r_g;
      this.butDelete.Location = new System.Drawing.Point(8, 480);
      this.butDelete.Name = "butDelete";
      this.butDelete.Size = new System.Drawing.Size(23, 23);
      this.butDelete.TabIndex = 9;
      this.butDelete.Click += new System.EventHandler(this.butDelete_click);
      // 
      // butSet
      // 
      this.butSet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.butSet.Image = global::SydeVia.Properties.Resources.set;
      this.butSet.Location = new System.Drawing.Point(144, 480);
      this.butSet.Name = "butSet";
      this.butSet.Size = new System.Drawing.Size(23, 23);
      this.butSet.TabIndex = 8;
      this.butSet.Click += new System.EventHandler(this.butSet_click);
      // 
      // butRename
      // 
      this.butRename.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.butRename.Image = global::SydeVia.Properties.Resources.rename;
      this.butRename.Location = new System.Drawing.Point(36, 480);
      this.butRename.Name = "butRename";
      this.butRename.Size = new System.Drawing.Size(23, 23);
      this.butRename.TabIndex = 10;
      this.butRename.Click += new System.EventHandler(this.butRename_click);
      // 
      // butMoveDw
      // 
      this.butMoveDw.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.butMoveDw.Image = global::SydeVia.Properties.Resources.MoveDw;
      this.butMoveDw.Location = new System.Drawing.Point(64, 480);
      this.butMoveDw.Name = "butMoveDw";
      this.butMoveDw.Size = new System.Drawing.Size(23, 23);
      this.butMoveDw.TabIndex = 11;
      this.butMoveDw.Click += new System.EventHandler(this.butMoveDw_click);
      // 
      // butMoveUp
      // 
      this.butMoveUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.butMoveUp.Image = global::SydeVia.Properties.Resources.MoveUp;
      this.butMoveUp.Location = new System.Drawing.Point(92, 480);
      this.butMoveUp.Name = "butMoveUp";
      this.butMoveUp.Size = new System.Drawing.Size(23, 23);
      this.butMoveUp.TabIndex = 12;
      this.butMoveUp.Click += new System.EventHandler(this.butMoveUp_click);
      // 
      // breakLine2
      // 
      this.breakLine2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
              | System.Windows.Forms.AnchorStyles.Right)));
      this.breakLine2.Location = new System.Drawing.Point(8, 512);
      this.breakLine2.Name = "breakLine2";
      this.breakLine2.Size = new System.Drawing.Size(640, 8);
      this.breakLine2.TabIndex = 13;
      this.breakLine2.TabStop = false;
      this.breakLine2.Text = "breakLine2";
      // 
      // butInsert
      // 
      this.butInsert.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.butInsert.Image = global::SydeVia.Properties.Resources.Check_x32;
      this.butInsert.Location = new System.Drawing.Point(12, 526);
      this.butInsert.Name = "butInsert";
      this.butInsert.Size = new System.Drawing.Size(40, 40);
      this.butInsert.TabIndex = 14;
      this.toolTip.SetToolTip(this.butInsert, "Вставить");
      this.butInsert.Click += new System.EventHandler(this.butInsert_click);
      // 
      // butExit
      // 
      this.butExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.butExit.Image = global::SydeVia.Properties.Resources.LogOut_x32;
      this.butExit.Location = new System.Drawing.Point(58, 526);
      this.butExit.Name = "butExit";
      this.butExit.Size = new System.Drawing.Size(40, 40);
      this.butExit.TabIndex = 15;
      this.toolTip.SetToolTip(this.butExit, "Выход");
      this.butExit.Click += new System.EventHandler(this.butExit_click);
      // 
      // lblName
      // 
      this.lblName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.lblName.Location = new System.Drawing.Point(404, 11);
      this.lblName.Name = "lblName";
      this.lblName.Size = new System.Drawing.Size(80, 16);
      this.lblName.TabIndex = 2;
      this.lblName.Text = "Наименование";
      // 
      // edtName
      // 
      this.edtName.AcceptsReturn = true;
      this.edtName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.edtName.Location = new System.Drawing.Point(488, 8);
      this.edtName.MaxLength = 0;
      this.edtName.Name = "edtName";
      this.edtName.Size = new System.Drawing.Size(136, 21);
      this.edtName.TabIndex = 3;
      // 
      // butNextName
      // 
      this.butNextName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.butNextName.Image = global::SydeVia.Properties.Resources.Next;
      this.butNextName.Location = new System.Drawing.Point(628, 8);
      this.butNextName.Name = "butNextName";
      this.butNextName.Size = new System.Drawing.Size(20, 20);
      this.butNextName.TabIndex = 4;
      this.butNextName.Click += new System.EventHandler(this.butNextName_click);
      // 
      // rbtLeftDir
      // 
      this.rbtLeftDir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.rbtLeftDir.Appearance = System.Windows.Forms.Appearance.Button;
      this.rbtLeftDir.Image = global::SydeVia.Properties.Resources.LeftDir;
      this.rbtLeftDir.Location = new System.Drawing.Point(346, 528);
      this.rbtLeftDir.Name = "rbtLeftDir";
      this.rbtLeftDir.Size = new System.Drawing.Size(59, 40);
      this.rbtLeftDir.TabIndex = 16;
      this.rbtLeftDir.Click += new System.EventHandler(this.butDir_click);
      this.rbtLeftDir.KeyDown += new System.Windows.Forms.KeyEventHandler(this.but_keyDown);
      // 
      // rbtRightDir
      // 
      this.rbtRightDir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.rbtRightDir.Appearance = System.Windows.Forms.Appearance.Button;
      this.rbtRightDir.Image = global::SydeVia.Properties.Resources.RightDir;
      this.rbtRightDir.Location = new System.Drawing.Point(410, 528);
      this.rbtRightDir.Name = "rbtRightDir";
      this.rbtRightDir.Size = new System.Drawing.Size(59, 40);
      this.rbtRightDir.TabIndex = 17;
      this.rbtRightDir.Click += new System.EventHandler(this.butDir_click);
      this.rbtRightDir.KeyDown += new System.Windows.Forms.KeyEventHandler(this.but_keyDown);
      // 
      // lblAngStep
      // 
      this.lblAngStep.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.lblAngStep.Location = new System.Drawing.Point(512, 532);
      this.lblAngStep.Name = "lblAngStep";
      this.lblAngStep.Size = new System.Drawing.Size(80, 16);
      this.lblAngStep.TabIndex = 18;
      this.lblAngStep.Text = "Шаг по углу";
      // 
      // cboAngStep
      // 
      this.cboAngStep.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.cboAngStep.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cboAngStep.Items.AddRange(new object[] {
                                                    "5°",
                                                    "10°",
                                                    "15°",
                                                    "30°",
                                                    "45°",
                                                    "90°"});
      this.cboAngStep.Location = new System.Drawing.Point(600, 529);
      this.cboAngStep.Name = "cboAngStep";
      this.cboAngStep.Size = new System.Drawing.Size(44, 21);
      this.cboAngStep.TabIndex = 19;
      // 
      // secFillingCtrl
      // 
      this.secFillingCtrl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.secFillingCtrl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
      this.secFillingCtrl.Location = new System.Drawing.Point(176, 112);
      this.secFillingCtrl.Name = "secFillingCtrl";
      this.secFillingCtrl.Size = new System.Drawing.Size(472, 336);
      this.secFillingCtrl.TabIndex = 6;
      // 
      // ShelvingForm
      // 
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
      this.ClientSize = new System.Drawing.Size(656, 580);
      this.Controls.Add(this.secFillingCtrl);
      this.Controls.Add(this.cboAngStep);
      this.Controls.Add(this.lblAngStep);
      this.Controls.Add(this.rbtRightDir);
      this.Controls.Add(this.rbtLeftDir);
      this.Controls.Add(this.butNextName);
      this.Controls.Add(this.edtName);
      this.Controls.Add(this.lblName);
      this.Controls.Add(this.butExit);
      this.Controls.Add(this.butInsert);
      this.Controls.Add(this.breakLine2);
      this.Controls.Add(this.butMoveUp);
      this.Controls.Add(this.butMoveDw);
      this.Controls.Add(this.butRename);
      this.Controls.Add(this.butSet);
      this.Controls.Add(this.butDelete);
      this.Controls.Add(this.listBoxItems);
      this.Controls.Add(this.groupBox5);
      this.Controls.Add(this.grBoxFrieze);
      this.Controls.Add(this.cboType);
      this.Controls.Add(this.label1);
      this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.KeyPreview = true;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.MinimumSize = new System.Drawing.Size(672, 618);
      this.Name = "ShelvingForm";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Стеллаж пристенный";
      this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.form_keyDown);
      this.groupBox5.ResumeLayout(false);
      this.grBoxFrieze.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion
  }
}
