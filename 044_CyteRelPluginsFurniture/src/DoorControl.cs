using System;
using System.Drawing;
using System.Windows.Forms;

namespace CyteRel.Plugins.Furniture
{
	/// <summary>
	/// Page of the wardrobe designer for the doors: whether there are doors, how they are set (over
	/// the front, sliding, inset), their count, level above the floor, gap to the walls and between
	/// them, edges and thickness (from the door material), and per door its width, height and
	/// mirror. A new count shares the width out (section by section where the doors stand so); a
	/// box that is not a number of at least 0 is marked and keeps its value.
	/// </summary>
	[System.ComponentModel.ToolboxItem(true)]
	public class DoorControl : UserControl, IFurControl
	{
		private WardroabeCupe _wCupe = null;
		private bCAD4.bCADEditor _ctxt = null;
		private fo.material.MatTreeNode _tree = null;
		private int prec = 1;
		private DoorFur[] _door = new DoorFur[0];
		private int _cur = -1;
		private int m_y = 8;
		private bool m_loading = false;

		internal CheckBox chBoxDoor, chBoxMirror;
		internal RadioButton rButOverlap, rButSlider, rButInset;
		internal NumericUpDown upDownCount;
		internal TextBox edtLevel, edtDeltaWall, edtS, edtWidth, edtHeight;
		internal ComboBox cboDoor;
		internal Button btnThickness, btnMirror;
		internal EdgeButton edgeBut;
		private ErrorProvider errorProvider = new ErrorProvider();

		public DoorControl(bCAD4.bCADEditor ctxt)
		{
			_ctxt = ctxt;
			Size = new Size(400, 340);
			chBoxDoor = new CheckBox();
			chBoxDoor.Name = "chBoxDoor";
			chBoxDoor.Text = foStrings.ID_DOOR;
			addRow(chBoxDoor, string.Empty);
			rButOverlap = addRadio("rButOverlap", "1", 175);
			rButSlider = addRadio("rButSlider", "2", 225);
			rButInset = addRadio("rButInset", "3", 275);
			addRow(null, foStrings.ID_DOOR_PLACE);
			upDownCount = new NumericUpDown();
			upDownCount.Name = "upDownCount";
			upDownCount.Minimum = 1;
			upDownCount.Maximum = 10;
			upDownCount.ValueChanged += new EventHandler(upDownCount_valueChanged);
			addRow(upDownCount, foStrings.ID_DOOR_COUNT);
			edtLevel = addBox("edtLevel", foStrings.ID_LEVEL);
			edtDeltaWall = addBox("edtDeltaWall", foStrings.ID_INDENT);
			edtS = addBox("edtS", foStrings.ID_INDENT);
			btnThickness = new Button();
			btnThickness.Name = "btnThickness";
			btnThickness.Click += delegate { OnMaterialButton(7); };
			addRow(btnThickness, CupeMessage.MSG_THICKNESS);
			edgeBut = new EdgeButton();
			edgeBut.Name = "edgeBut";
			addRow(edgeBut, CupeMessage.MSG_EDGE);
			cboDoor = new ComboBox();
			cboDoor.Name = "cboDoor";
			cboDoor.DropDownStyle = ComboBoxStyle.DropDownList;
			cboDoor.SelectedIndexChanged += new EventHandler(cboDoor_selectedIndexChanged);
			addRow(cboDoor, foStrings.ID_DOOR_PROP);
			edtWidth = addBox("edtWidth", foStrings.ID_WIDTH);
			edtHeight = addBox("edtHeight", foStrings.ID_HEIGHT);
			chBoxMirror = new CheckBox();
			chBoxMirror.Name = "chBoxMirror";
			chBoxMirror.Text = foStrings.ID_MIRROR;
			btnMirror = new Button();
			btnMirror.Name = "btnMirror";
			btnMirror.Text = "...";
			btnMirror.Click += new EventHandler(btnMirror_click);
			addRow(chBoxMirror, string.Empty);
			btnMirror.SetBounds(295, m_y - 27, 60, 25);
			Controls.Add(btnMirror);
			chBoxDoor.CheckedChanged += new EventHandler(chBoxDoor_checkedChanged);
		}

		private void addRow(Control c, string label)
		{
			if (label.Length > 0)
			{
				Label l = new Label();
				l.Text = label;
				l.SetBounds(8, m_y + 3, 160, 17);
				Controls.Add(l);
			}
			if (c != null)
			{
				c.SetBounds(175, m_y, 115, c is Button ? 25 : 21);
				Controls.Add(c);
			}
			m_y += 27;
		}

		private TextBox addBox(string name, string label)
		{
			TextBox t = new TextBox();
			t.Name = name;
			t.Leave += new EventHandler(edt_leave);
			addRow(t, label);
			return t;
		}

		private RadioButton addRadio(string name, string text, int x)
		{
			RadioButton r = new RadioButton();
			r.Name = name;
			r.Text = text;
			r.SetBounds(x, m_y, 45, 21);
			r.CheckedChanged += new EventHandler(upDownCount_valueChanged);
			Controls.Add(r);
			return r;
		}

		public virtual bool canLeave()
		{
			return true;
		}

		public virtual string getErrorMessage()
		{
			return string.Empty;
		}

		public virtual void setMatTreeNode(fo.material.MatTreeNode tree)
		{
			_tree = tree;
		}

		public virtual void setParam(WardroabeCupe wCupe)
		{
			_wCupe = wCupe;
			setParam();
		}

		/// <summary>Shows the doors of the wardrobe; with none yet, one a section.</summary>
		public virtual void setParam()
		{
			if (_wCupe == null) return;
			m_loading = true;
			_door = _wCupe.door ?? new DoorFur[0];
			chBoxDoor.Checked = _wCupe.setDoor;
			rButOverlap.Checked = _wCupe.doorStyle == WardroabeCupe.OVERLAP;
			rButSlider.Checked = _wCupe.doorStyle == WardroabeCupe.SLIDER;
			rButInset.Checked = !rButOverlap.Checked && !rButSlider.Checked;
			if (_wCupe.doorMaterial != null)
				_wCupe.doorThickness = fo.material.MaterialUtil.getMaterialThickness(_wCupe.doorMaterial, _wCupe.faceDoorMaterial, _wCupe.backDoorMaterial);
			edgeBut.setEdge(_wCupe.door_edges);
			int n = _door.Length > 0 ? _door.Length : (_wCupe._sec != null && _wCupe._sec.Length > 0 ? _wCupe._sec.Length : 2);
			upDownCount.Value = Math.Min(n, (int)upDownCount.Maximum);
			m_loading = false;
			if (_door.Length == n)
				fillCombo();
			else
				upDownCount_valueChanged(upDownCount, EventArgs.Empty);
			chBoxDoor_checkedChanged(chBoxDoor, EventArgs.Empty);
			setPrecision(prec);
		}

		public virtual void getParam()
		{
			if (_wCupe == null) return;
			storeDoor();
			_wCupe.setDoor = chBoxDoor.Checked;
			_wCupe.doorStyle = rButOverlap.Checked ? WardroabeCupe.OVERLAP : rButSlider.Checked ? WardroabeCupe.SLIDER : (byte)3;
			_wCupe.door_edges = edgeBut.getEdge();
			_wCupe.door = _door;
		}

		public virtual void setPrecision(int prec)
		{
			if (prec < 0) return;
			this.prec = prec;
			if (_wCupe == null) return;
			edtLevel.Text = drarebex.util.Round.round(_wCupe.doorLevel, prec);
			edtDeltaWall.Text = drarebex.util.Round.round(_wCupe.door_deltawall, prec);
			edtS.Text = drarebex.util.Round.round(_wCupe.door_s, prec);
			btnThickness.Text = drarebex.util.Round.round(_wCupe.doorThickness, prec);
			showDoor();
		}

		/// <summary>
		/// Opens the material dialog of part index (7 the doors, 10 the mirror) and returns the
		/// thickness of the chosen material (the door or mirror thickness kept when none is chosen).
		/// </summary>
		public double OnMaterialButton(int index)
		{
			MatControlPartForm mtf = new MatControlPartForm(index);
			mtf.setContext(_ctxt);
			mtf.setMatTreeNode(_tree);
			mtf.setParam(_wCupe);
			mtf.ShowDialog();
			if (index == 10)
			{
				if (_wCupe.materialMirror == null)
					return _cur >= 0 ? _door[_cur].mirror_thickness : 0;
				return fo.material.MaterialUtil.getMaterialThickness(_wCupe.materialMirror, _wCupe.faceMaterialMirror, _wCupe.backMaterialMirror);
			}
			if (_wCupe.doorMaterial != null)
				_wCupe.doorThickness = fo.material.MaterialUtil.getMaterialThickness(_wCupe.doorMaterial, _wCupe.faceDoorMaterial, _wCupe.backDoorMaterial);
			btnThickness.Text = drarebex.util.Round.round(_wCupe.doorThickness, prec);
			return _wCupe.doorThickness;
		}

		private void chBoxDoor_checkedChanged(object source, EventArgs e)
		{
			foreach (Control c in Controls)
				if (c != chBoxDoor)
					c.Enabled = chBoxDoor.Checked;
		}

		/// <summary>
		/// A new count or style shares the front out evenly: over the front between the wall gaps,
		/// sliding doors across the inner width, inset doors between the sides less the wall gaps;
		/// doors over the front and inset doors leave the gap between them. With one or two doors a
		/// section, doors over the front and inset doors are shared out section by section, as
		/// DrawWardroabeCupe.createDoor places them (one a section from the left, the doors beyond
		/// the section count one a section from the right, so two share such a section): over the
		/// front to the middle of the partitions (the wall gap at the ends), inset the wall gap
		/// inside the section. Doors kept keep their mirror.
		/// </summary>
		private void upDownCount_valueChanged(object source, EventArgs e)
		{
			if (_wCupe == null || m_loading || (source is RadioButton && !((RadioButton)source).Checked))
				return;
			int n = (int)upDownCount.Value;
			double w, h = _wCupe.cupeH - _wCupe.doorLevel;
			if (rButSlider.Checked)
			{
				w = (_wCupe.cupeW - 2 * _wCupe.thickness) / n;
				h -= 2 * _wCupe.thickness;
			}
			else if (rButOverlap.Checked)
				w = (_wCupe.cupeW - 2 * _wCupe.door_deltawall - (n - 1) * _wCupe.door_s) / n;
			else
			{
				w = (_wCupe.cupeW - 2 * _wCupe.thickness - 2 * _wCupe.door_deltawall - (n - 1) * _wCupe.door_s) / n;
				h -= 2 * _wCupe.thickness;
			}
			DoorFur[] door = new DoorFur[n];
			for (int i = 0; i < n; i++)
			{
				door[i] = i < _door.Length ? _door[i] : new DoorFur();
				door[i].number = i;
				door[i].width = drarebex.util.Round.roundDouble(w, prec);
				door[i].height = drarebex.util.Round.roundDouble(h, prec);
			}
			int secs = _wCupe._sec == null ? 0 : _wCupe._sec.Length, m = Math.Max(n - secs, 0);
			double a = _wCupe.thickness, v = _wCupe.vertThickness, g = _wCupe.door_deltawall, s = _wCupe.door_s;
			for (int i = 0; !rButSlider.Checked && secs <= n && n <= 2 * secs && i < secs; a += _wCupe._sec[i++].width + v)
			{
				int first = i < secs - m ? i : 2 * i - secs + m, k = i < secs - m ? 1 : 2;
				double b = a + _wCupe._sec[i].width, l = a + g, r = i == secs - 1 ? _wCupe.cupeW - _wCupe.thickness - g : b - g;
				if (rButOverlap.Checked)
				{
					l = i == 0 ? g : a - v / 2 + s / 2;
					r = i == secs - 1 ? _wCupe.cupeW - g : b + v / 2 - s / 2;
				}
				for (int d = first; d < first + k; d++)
					door[d].width = drarebex.util.Round.roundDouble((r - l - (k - 1) * s) / k, prec);
			}
			_door = door;
			fillCombo();
		}

		private void fillCombo()
		{
			_cur = -1;
			cboDoor.Items.Clear();
			for (int i = 0; i < _door.Length; i++)
				cboDoor.Items.Add(foStrings.ID_DOOR + " " + (i + 1));
			if (_door.Length > 0)
				cboDoor.SelectedIndex = 0;
		}

		private void storeDoor()
		{
			if (_cur < 0 || _cur >= _door.Length) return;
			_door[_cur].setMirror = chBoxMirror.Checked;
		}

		private void showDoor()
		{
			if (_cur < 0 || _cur >= _door.Length) return;
			edtWidth.Text = drarebex.util.Round.round(_door[_cur].width, prec);
			edtHeight.Text = drarebex.util.Round.round(_door[_cur].height, prec);
			chBoxMirror.Checked = _door[_cur].setMirror;
		}

		private void cboDoor_selectedIndexChanged(object source, EventArgs e)
		{
			storeDoor();
			_cur = cboDoor.SelectedIndex;
			showDoor();
		}

		private void btnMirror_click(object source, EventArgs e)
		{
			if (_cur < 0) return;
			DoorFur d = _door[_cur];
			MirrorForm mf = new MirrorForm(this);
			mf.setPrecision(prec);
			mf.setValues(d.mirror_up, d.mirror_left, d.mirror_facet_s, d.mirror_facet_t, d.mirror_thickness);
			if (mf.ShowDialog(FindForm()) != DialogResult.OK) return;
			d.mirror_up = d.mirror_down = mf.V;
			d.mirror_left = d.mirror_right = mf.H;
			d.mirror_facet_s = mf.S;
			d.mirror_facet_t = mf.T;
			d.mirror_thickness = mf.Thickness;
			chBoxMirror.Checked = d.setMirror = true;
		}

		private void edt_leave(object source, EventArgs e)
		{
			TextBox edt = (TextBox)source;
			if (_wCupe == null) return;
			double d = new drarebex.ui.ArithmeticParser().Parse(edt.Text);
			if (double.IsNaN(d) || d < 0)
			{
				errorProvider.SetError(edt, CupeMessage.MSG_ENTER_HIGH + CupeMessage.MSG_OR_EQUAL + drarebex.util.Round.round(0, prec));
				return;
			}
			errorProvider.SetError(edt, string.Empty);
			if (edt == edtLevel) _wCupe.doorLevel = d;
			else if (edt == edtDeltaWall) _wCupe.door_deltawall = d;
			else if (edt == edtS) _wCupe.door_s = d;
			else if (_cur >= 0 && edt == edtWidth) _door[_cur].width = d;
			else if (_cur >= 0 && edt == edtHeight) _door[_cur].height = d;
			edt.Text = drarebex.util.Round.round(d, prec);
		}
	}
}
