/*
 * A WinForms dialog assembles an ordered list of Vigora sections and then inserts them into, or
 * updates them in, the bCAD drawing as one refrigerator. The controls on the right edit a single
 * working section, m_curSec. butSet_click copies those settings into a new list entry or into the
 * entry with the same name, and selecting an entry copies it back into the controls. _existSecSet
 * suppresses that copy-back while the form changes the list selection itself. On insert,
 * getRefrigerator links copies of the entries into a prev/next chain and gives the end panel types
 * to the first and last sections according to the direction. butInsert_click then either updates
 * the object supplied to setRefrigerator or loads a new object for interactive placement.
 */
using System;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

using bCAD_Controls;
using CyteRel.bCAD4;

using drarebex.sydevia.refrigerator;

namespace drarebex.sydevia.refrigerator
{
	public class VigoraForm : Form
	{
		/// <summary>
		/// Radian equivalents of the 5°, 10°, 15°, 30°, 45° and 90° entries of cboAngStep, looked
		/// up by that combo's SelectedIndex, so both lists must keep the same order and length.
		/// </summary>
		public static readonly double[] ANGLE_DELTA = { 0.08726646259971647, 0.17453292519943295, 0.2617993877991494, 0.5235987755982988, 0.7853981633974483, 1.5707963267948966 };
		private const string REG_ANGLE		= "InsertAngleDelta";
		private const string REG_DIR		= "InsertDirection";

		/// <summary>
		/// Messages for butSet_click, butRename_click and butDelete_click; CONFIRM_DELETE gets the
		/// selected entry's text appended.
		/// </summary>
		private const string ERR_NEED_NAME	= "Необходимо ввести наименование секции";
		private const string ERR_EXIST_NAME	= "Секция с таким наименованием уже существует";
		private const string CONFIRM_DELETE	= "Вы действительно хотите удалить секцию: ";

		/// <summary>
		/// True while the form itself changes listBoxItems, so listBoxItems_selectedIndexChanged
		/// does not overwrite the edited controls with the newly selected entry.
		/// </summary>
		private bool _existSecSet				= false;
		/// <summary>
		/// Working section that mirrors the edit controls; getVigora(Vigora) fills it from them and
		/// list selection copies an entry into it.
		/// </summary>
		private Vigora m_curSec					= null;
		/// <summary>
		/// One auto-name counter per cboSecLen item, each starting at 1 and only ever increased.
		/// </summary>
		private int[] m_nextIdx					= null;
		/// <summary>
		/// Placement editor created by butInsert_click for a new insertion; null until then and in
		/// update mode.
		/// </summary>
		public InsertEditor _editor				= null;
		private bCADEditor m_ctxt				= null;
		/// <summary>
		/// Non-null only after setRefrigerator received sections; its presence switches
		/// butInsert_click from a new insertion to an update.
		/// </summary>
		private Tform m_tf						= null;
		private int m_existId					= -1;
		private System.ComponentModel.IContainer components;
		internal System.Windows.Forms.ListBox listBoxItems;
		internal System.Windows.Forms.Button butDelete;
		internal System.Windows.Forms.Button butRename;
		internal System.Windows.Forms.Button butMoveDw;
		internal System.Windows.Forms.Button butMoveUp;
		internal System.Windows.Forms.Button butSet;
		internal bCAD_Controls.BreakLine breakLine2;
		internal System.Windows.Forms.Button butInsert;
		internal System.Windows.Forms.Button butExit;
		internal System.Windows.Forms.Label lblAngStep;
		internal System.Windows.Forms.ComboBox cboAngStep;
		internal System.Windows.Forms.Label label8;
		internal System.Windows.Forms.ComboBox cboColor;
		internal System.Windows.Forms.Label label1;
		internal System.Windows.Forms.ComboBox cboType;
		internal System.Windows.Forms.Label lblName;
		internal System.Windows.Forms.TextBox edtName;
		internal System.Windows.Forms.Button butNextName;
		internal System.Windows.Forms.Label label2;
		internal System.Windows.Forms.ComboBox cboSecLen;
		internal System.Windows.Forms.Label label3;
		internal System.Windows.Forms.ComboBox cboSep;
		internal System.Windows.Forms.CheckBox chBoxCurtain;
		internal System.Windows.Forms.Label lblBreadTray400Qty;
		internal System.Windows.Forms.TextBox edtShelfSep500Qty;
		internal System.Windows.Forms.NumericUpDown udShelfSep500Qty;
		internal System.Windows.Forms.Label label4;
		internal System.Windows.Forms.TextBox edtShelfSep730Qty;
		internal System.Windows.Forms.NumericUpDown udShelfSep730Qty;
		internal System.Windows.Forms.CheckBox chBoxAddFrontFence;
		internal System.Windows.Forms.CheckBox chBoxShelfAngularly;
		private System.Windows.Forms.ToolTip toolTip;
		internal System.Windows.Forms.Label label5;
		internal System.Windows.Forms.Label label6;
		internal System.Windows.Forms.ComboBox cboLeftSide;
		internal System.Windows.Forms.ComboBox cboRightSide;
		internal bCAD_Controls.BreakLine breakLine1;
		private System.Windows.Forms.RadioButton rbtRightDir;
		private System.Windows.Forms.RadioButton rbtLeftDir;

		/// <summary>
		/// initForm must run before init, because init fills and selects the controls that
		/// InitializeComponent creates.
		/// </summary>
		public VigoraForm(bCADEditor ctxt)
		{
			this.initForm();
			m_ctxt = ctxt;
			this.init();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The order matters: the colour and combo items must exist before setVigora selects among
		/// them, and the name is generated last. It overwrites the name setVigora wrote, using the
		/// length selection that setVigora made.
		/// </summary>
		private void init()
		{
			m_tf = null;
			m_existId = -1;
			_existSecSet = false;
			m_curSec = new Vigora();
			this.addColorItems();
			this.fillCboItems();
			this.setVigora(m_curSec);
			this.setRefButtonState();
			this.fromRegistry();
			this.edtName.Text = this.getSectionNextName();
		}

		private void addColorItems()
		{
			cboColor.Items.Add(ColorItem.RAL_3002);
			cboColor.Items.Add(ColorItem.RAL_5005);
			cboColor.Items.Add(ColorItem.RAL_9022);
			cboColor.Items.Add(ColorItem.RAL_1018);
			cboColor.Items.Add(ColorItem.RAL_6029);
		}

		/// <summary>
		/// CboItem values are what Utils.getCboSelValue returns and Utils.selectCboIndex matches,
		/// so the panel types are 2 and 3, not list positions. m_nextIdx is sized from cboSecLen
		/// after its items are added, so every length option has its own counter.
		/// </summary>
		private void fillCboItems()
		{
			cboLeftSide.Items.Add(new CboItem(2, "Обзорная"));
			cboLeftSide.Items.Add(new CboItem(3, "Зеркальная"));

			cboRightSide.Items.Add(new CboItem(2, "Обзорная"));
			cboRightSide.Items.Add(new CboItem(3, "Зеркальная"));

			cboType.Items.Add(new CboItem(1, "Virora M"));
			cboType.Items.Add(new CboItem(2, "Virora MF"));

			cboSecLen.Items.Add(new CboItem(1, "Virora 190"));
			cboSecLen.Items.Add(new CboItem(2, "Virora 250"));
			cboSecLen.Items.Add(new CboItem(3, "Virora 375"));

			m_nextIdx = new int[cboSecLen.Items.Count];
			for (int i = 0; i < m_nextIdx.Length; ++i)
			{
				m_nextIdx[i] = 1;
			}

			cboSep.Items.Add(new CboItem(1, "\"Обычный\""));
			cboSep.Items.Add(new CboItem(2, "Полнопрофильный"));

			this.cboLeftSide.SelectedIndex = 0;
			this.cboRightSide.SelectedIndex = 0;
		}

		/// <summary>
		/// Loads an existing refrigerator for editing. Selecting index 0 fires
		/// listBoxItems_selectedIndexChanged, which loads the first section into the controls. The
		/// panel types are read back from the ends of the chain, mirroring getRefrigerator: with
		/// left direction the first section holds the right panel and the last holds the left
		/// panel.
		/// </summary>
		public virtual void setRefrigerator(Refrigerator ref_Renamed)
		{
			RefItem[] items = ref_Renamed.getSections();
			if (items != null)
			{
				m_tf = ref_Renamed.m_tf;
				m_existId = ref_Renamed.m_id;
				
				listBoxItems.Items.Clear();
				listBoxItems.Items.AddRange(items);
				listBoxItems.SelectedIndex = 0;
			}

			if (ref_Renamed.LeftDir)
			{
				Utils.selectCboIndex(((Vigora)items[0]).getRightSideType(), this.cboRightSide);
				Utils.selectCboIndex(((Vigora)items[items.Length - 1]).getLeftSideType(), this.cboLeftSide);
				this.rbtLeftDir.Checked = true;
				this.rbtRightDir.Checked = false;
			}
			else
			{
				Utils.selectCboIndex(((Vigora)items[0]).getLeftSideType(), this.cboLeftSide);
				Utils.selectCboIndex(((Vigora)items[items.Length - 1]).getRightSideType(), this.cboRightSide);
				this.rbtRightDir.Checked = true;
				this.rbtLeftDir.Checked = false;
			}
		}

		/// <summary>
		/// Called from OnClosing, so the angle step and direction are saved on every close path.
		/// </summary>
		private void toRegistry()
		{
			SydeVia.Properties.Briririx.Default.VigoraAngleIndex = this.cboAngStep.SelectedIndex;
			SydeVia.Properties.Briririx.Default.VigoraLeftDir = this.rbtLeftDir.Checked;
			SydeVia.Properties.Briririx.Default.Save();
		}

		/// <summary>
		/// Only rbtLeftDir is restored. When it comes back unchecked, getRefrigerator and
		/// butInsert_click, which test only rbtLeftDir, treat the direction as right.
		/// </summary>
		private void fromRegistry()
		{
			this.cboAngStep.SelectedIndex = SydeVia.Properties.Briririx.Default.VigoraAngleIndex;
			this.rbtLeftDir.Checked = SydeVia.Properties.Briririx.Default.VigoraLeftDir;
		}

		/// <summary>
		/// Copies a section into the controls. If no colour item equals sec.color, the colour
		/// selection is left unchanged. NumericUpDown rejects values outside Minimum..Maximum
		/// (0..50 here), and the text boxes are rewritten from the up-downs so both show the same
		/// number.
		/// </summary>
		private void setVigora(Vigora sec)
		{
			for (int i = 0; i < this.cboColor.Items.Count; ++i)
			{
				if (((ColorItem)this.cboColor.Items[i]).Equals(sec.color))
				{
					this.cboColor.SelectedIndex = i;
					break;
				}
			}
			Utils.selectCboIndex(sec.getType(), this.cboType);
			Utils.selectCboIndex(sec.getSize(), this.cboSecLen);
			Utils.selectCboIndex(sec.getSeparatorType(), this.cboSep);
			
			this.chBoxCurtain.Checked = sec.getAddCurtain();
			this.chBoxAddFrontFence.Checked = sec.getAddFrontFence();
			this.chBoxShelfAngularly.Checked = sec.getShelfAngularly();
			this.udShelfSep500Qty.Value = sec.getShelfSepQty();
			this.udShelfSep730Qty.Value = sec.getBotSepQty();
			this.edtShelfSep500Qty.Text = "" + ((int)this.udShelfSep500Qty.Value);
			this.edtShelfSep730Qty.Text = "" + ((int)this.udShelfSep730Qty.Value);
			this.edtName.Text = sec.Name;
		}

		/// <summary>
		/// Reverse of setVigora, except for the name, which callers assign separately. Quantities
		/// come from the up-downs, which edtQty_leave keeps in step with the text boxes.
		/// </summary>
		private void getVigora(Vigora sec)
		{
			sec.color = (ColorItem)this.cboColor.SelectedItem;
			sec.setType(Utils.getCboSelValue(this.cboType));
			sec.setSize(Utils.getCboSelValue(this.cboSecLen));
			sec.setSeparatorType(Utils.getCboSelValue(this.cboSep));
			sec.setAddCurtain(this.chBoxCurtain.Checked);
			sec.setAddFrontFence(this.chBoxAddFrontFence.Checked);
			sec.setShelfAngularly(this.chBoxShelfAngularly.Checked);
			sec.setShelfSepQty((int)this.udShelfSep500Qty.Value);
			sec.setBotSepQty((int)this.udShelfSep730Qty.Value);
			
		}

		/// <summary>
		/// Example: with 3 entries and index 2 selected, Down is disabled and Up is enabled; with
		/// an empty list every button except Rename (which needs a selection) is disabled.
		/// </summary>
		private void setRefButtonState()
		{
			int size = listBoxItems.Items.Count;
			int idx  = listBoxItems.SelectedIndex;
			this.butInsert.Enabled	= size > 0;
			this.butDelete.Enabled	= size > 0;
			this.butRename.Enabled	= idx >= 0;
			this.butMoveDw.Enabled  = size > 0 && idx < size - 1;
			this.butMoveUp.Enabled  = size > 0 && idx > 0;
		}

		/// <summary>
		/// Linear search for the first entry whose display text equals name exactly, case included;
		/// returns null if none matches.
		/// </summary>
		private Vigora getSectionWithName(string name)
		{
			for (int i = 0; i < listBoxItems.Items.Count; ++i)
			{
				if (name.Equals(listBoxItems.Items[i].ToString()))
				{
					return (Vigora)listBoxItems.Items[i];
				}
			}
			return null;
		}

		/// <summary>
		/// Example: for "Virora 250" with entries "Virora 250 1" and "Virora 250 2" present, the
		/// counter advances from 1 to 3 and "Virora 250 3" is returned. Because the counter never
		/// decreases, numbers freed by later deletions are not offered again.
		/// </summary>
		private string getSectionNextName()
		{
			int idx = cboSecLen.SelectedIndex;
			string prefix = cboSecLen.SelectedItem.ToString() + ' ';
			while (getSectionWithName(prefix + m_nextIdx[idx]) != null)
			{
				++m_nextIdx[idx];
			}
			return prefix + m_nextIdx[idx];
		}

		/// <summary>
		/// sign is +1 for down and -1 for up; the callers rely on setRefButtonState disabling the
		/// buttons that would move past either end. _existSecSet keeps the remove and insert from
		/// reloading the controls.
		/// </summary>
		private void moveSelectedSection(int sign)
		{
			int idx = listBoxItems.SelectedIndex;
			_existSecSet = true;
			listBoxItems.BeginUpdate();
			object elem   = listBoxItems.SelectedItem;
			listBoxItems.Items.RemoveAt(idx);
			listBoxItems.Items.Insert(idx + sign, elem);
			listBoxItems.SelectedIndex = idx + sign;
			listBoxItems.EndUpdate();
			setRefButtonState();
			_existSecSet = false;
		}

		/// <summary>
		/// Returns a copy so that linking the chain for insertion leaves the list entries
		/// untouched; SectionNumber records the list position.
		/// </summary>
		private Vigora getVigora(int idx)
		{
			Vigora j = (Vigora)listBoxItems.Items[idx];
			Vigora sec = new Vigora();
			sec.copyFrom(j);
			sec.Name = j.Name;
			sec.SectionNumber = idx;
			return sec;
		}

		/// <summary>
		/// Needs at least one entry, which butInsert's enabled state ensures. With a single entry,
		/// sec is still the first section, so both panel types land on it. With left direction the
		/// panel assignment is swapped, so the first section gets the right panel.
		/// </summary>
		private Refrigerator getRefrigerator()
		{
			Refrigerator ref_Renamed = new RefrigeratorVigora();
			ref_Renamed.m_sec = getVigora(0);
			Vigora sec = (Vigora)ref_Renamed.m_sec;
			for (int i = 1; i < listBoxItems.Items.Count; ++i)
			{
				sec.setNext(getVigora(i));
				sec.getNext().setPrev(sec);
				sec = (Vigora)sec.getNext();
			}
			if (rbtLeftDir.Checked)
			{
				((Vigora)ref_Renamed.m_sec).setRightSideType(Utils.getCboSelValue(this.cboRightSide));
				sec.setLeftSideType(Utils.getCboSelValue(this.cboLeftSide));
			}
			else
			{
				((Vigora)ref_Renamed.m_sec).setLeftSideType(Utils.getCboSelValue(this.cboLeftSide));
				sec.setRightSideType(Utils.getCboSelValue(this.cboRightSide));
			}
			return ref_Renamed;
		}

		/// <summary>
		/// After removal the selection is clamped to the new end. Example: with 3 entries, deleting
		/// index 2 selects index 1; deleting the only entry sets index -1. The selection change is
		/// not suppressed, so the newly selected entry is loaded into the controls.
		/// </summary>
		private void butDelete_click(object source, System.EventArgs e)
		{
			if (System.Windows.Forms.MessageBox.Show(this, CONFIRM_DELETE + listBoxItems.SelectedItem,
				this.Text, System.Windows.Forms.MessageBoxButtons.YesNo,
				System.Windows.Forms.MessageBoxIcon.Question) == DialogResult.No)
			{
				return;
			}
			int idx = listBoxItems.SelectedIndex;
			listBoxItems.Items.RemoveAt(idx);
			if (idx >= listBoxItems.Items.Count)
			{
				idx = listBoxItems.Items.Count - 1;
			}
			listBoxItems.SelectedIndex = idx;
			setRefButtonState();
		}

		/// <summary>
		/// Ignores an unchanged name and rejects a name already used by another entry. Reassigning
		/// the item in Items makes the list redraw the new text, and _existSecSet prevents that
		/// from reloading the controls.
		/// </summary>
		private void butRename_click(object source, System.EventArgs e)
		{
			DesignationForm dlg = new DesignationForm();
			dlg.setErrorCaption_Text(this.Text);
			dlg.Text = "Переименовать";
			dlg.DataString = listBoxItems.SelectedItem.ToString();
			Utils.setModalFormLocation(dlg, this);
			if (dlg.ShowDialog(this) == DialogResult.OK)
			{
				string name = dlg.DataString;
				if (name.Equals(listBoxItems.SelectedItem.ToString()))
				{
					return;
				}
				if (getSectionWithName(name) != null)
				{
					System.Windows.Forms.MessageBox.Show(this, ERR_EXIST_NAME, this.Text,
						System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
					return;
				}
				_existSecSet = true;
				Vigora sec = (Vigora)listBoxItems.SelectedItem;
				sec.Name = name;
				listBoxItems.Items[listBoxItems.SelectedIndex] = sec;
				listBoxItems.SelectedItem = sec;
				_existSecSet = false;
			}
		}

		/// <summary>
		/// Move the selection one place down (+1) or up (-1).
		/// </summary>
		private void butMoveDw_click(object source, System.EventArgs e)
		{
			moveSelectedSection(1);
		}

		private void butMoveUp_click(object source, System.EventArgs e)
		{
			moveSelectedSection(-1);
		}

		/// <summary>
		/// The controls are read into m_curSec before the copy, so both branches store current
		/// values. A name that is already in the list overwrites that entry's settings and keeps
		/// its position. A new name appends a copy and advances the suggested name, which now skips
		/// the name just used.
		/// </summary>
		private void butSet_click(object source, System.EventArgs e)
		{
			string name = this.edtName.Text.Trim();
			if (name.Length == 0)
			{
				System.Windows.Forms.MessageBox.Show(this, ERR_NEED_NAME, this.Text,
					System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
				return;
			}
			Vigora j = this.getSectionWithName(name);
			this.getVigora(m_curSec);
			_existSecSet = true;
			if (j == null)
			{
				j = new Vigora();
				j.copyFrom(m_curSec);
				j.Name = name;
				listBoxItems.Items.Add(j);
				listBoxItems.SelectedItem = j;
				this.butNextName_click(source, e);
			}
			else
			{
				j.copyFrom(m_curSec);
				listBoxItems.SelectedItem = j;
			}
			this.setRefButtonState();
			_existSecSet = false;
		}

		/// <summary>
		/// Ignored while the form changes the selection itself or when the list is empty. A
		/// NullReferenceException raised during the update is swallowed, leaving the controls as
		/// far as they got. The name shown comes from the entry itself, not from m_curSec.
		/// </summary>
		private void listBoxItems_selectedIndexChanged(object source, System.EventArgs e)
		{
			if (_existSecSet || listBoxItems.Items.Count == 0)
			{
				return;
			}
			Vigora j = (Vigora)listBoxItems.SelectedItem;
			try
			{
				m_curSec.copyFrom(j);
				this.setVigora(m_curSec);
				this.edtName.Text = j.Name;
				this.setRefButtonState();
			}
			catch (System.NullReferenceException)
			{
			}
		}

		/// <summary>
		/// Also called by butSet_click after a new entry is added.
		/// </summary>
		private void butNextName_click(object source, System.EventArgs e)
		{
			this.edtName.Text = this.getSectionNextName();
		}

		/// <summary>
		/// Owner-draw handler for cboColor; index -1 means there is no item to draw. Clears the
		/// bounds with the window colour, draws the focus rectangle, then fills and outlines a
		/// swatch inset by 2 pixels in the item's RGB. The HatchBrush is used only for its
		/// foreground colour, which is the same RGB.
		/// </summary>
		private void cboColor_drawItem(object source, System.Windows.Forms.DrawItemEventArgs e)
		{
			if (e.Index == -1)
			{
				return;
			}

			ColorItem color = (ColorItem)this.cboColor.Items[e.Index];
			Pen p = new Pen(Color.FromArgb(color.R, color.G, color.B));
			HatchBrush brush = new HatchBrush(HatchStyle.Percent90, Color.FromArgb(color.R, color.G, color.B));
			SupportClass.GraphicsManager.manager.SetPen(e.Graphics,
				p);
			SupportClass.GraphicsManager.manager.SetBrush(e.Graphics,
				new SolidBrush(brush.ForegroundColor));
			SupportClass.GraphicsManager.manager.SetBackColor(e.Graphics,
				SystemColors.Window);
			e.Graphics.FillRectangle(new SolidBrush(SupportClass.GraphicsManager.manager.GetBackColor(e.Graphics)), e.Bounds);
			e.DrawFocusRectangle();

			Rectangle rect = e.Bounds;
			rect.Inflate(-2, -2);
			e.Graphics.FillRectangle(SupportClass.GraphicsManager.manager.GetBrush(e.Graphics), rect);
			e.Graphics.DrawRectangle(SupportClass.GraphicsManager.manager.GetPen(e.Graphics), rect);
		}

		/// <summary>
		/// Checks the clicked direction button and unchecks the other, keeping the two button-style
		/// radio buttons exclusive.
		/// </summary>
		private void butDir_click(object source, System.EventArgs e)
		{
			RadioButton rbt = source as RadioButton;
			if (rbt == this.rbtLeftDir)
			{
				this.rbtLeftDir.Checked = true;
				this.rbtRightDir.Checked = false;
			}
			else if (rbt == this.rbtRightDir)
			{
				this.rbtRightDir.Checked = true;
				this.rbtLeftDir.Checked = false;
			}
		}

		/// <summary>
		/// Space on either direction button acts like a click; the key arguments are passed on as
		/// plain EventArgs.
		/// </summary>
		private void but_keyDown(object source, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyData == Keys.Space)
			{
				this.butDir_click(source, e);
			}
		}

		/// <summary>
		/// In update mode, with m_tf set by setRefrigerator, the rebuilt refrigerator reuses the
		/// existing transform and id and the form closes. Otherwise the model is loaded with a
		/// fresh Tform, its objects go to the temporary buffer, and an InsertEditor is attached
		/// with the chosen angle step. A phantom with a zero vector is then set for the new id.
		/// </summary>
		private void butInsert_click(object source, System.EventArgs e)
		{

			Cursor = Cursors.WaitCursor;

			bCAD.setTformIdentity();
			Refrigerator ref_Renamed = this.getRefrigerator();

			ref_Renamed.LeftDir = rbtLeftDir.Checked;

			// Вызов запроса на редактирование ранее помещенных объектов
			if (m_tf != null)
			{
				ref_Renamed.m_tf = m_tf;
				ref_Renamed.m_id = m_existId;
				ref_Renamed.update(m_ctxt);

				this.DialogResult = DialogResult.OK;
				this.Close();
				return;
			}

			// Первоначальная вставка
			int id = ref_Renamed.load(m_ctxt, new Tform());

			// Поместить все объекты во временный буфер
			bCAD.toTempBuf(id);

			Cursor = Cursors.Arrow;

			_editor = new InsertEditor(m_ctxt);
			_editor.AngleDelta = VigoraForm.ANGLE_DELTA[this.cboAngStep.SelectedIndex];
			_editor.EditObjectsID(id);

			double[] flt;

			double[] dir = { 0, 0, 0 };
			flt = dir;
			bCAD.setFantom(flt, id);

			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		/// <summary>
		/// Closing runs OnClosing, so the settings are saved here too.
		/// </summary>
		private void butExit_click(object source, System.EventArgs e)
		{
			this.Close();
		}


		/// <summary>
		/// Commits a typed quantity to its up-down on leaving the box. Unparsable text restores the
		/// up-down's current value; parsed values are clamped, so "75" becomes 50 and "-3" becomes
		/// 0. Text boxes other than the two quantity boxes are ignored.
		/// </summary>
		private void edtQty_leave(object source, System.EventArgs e)
		{
			if (!(source is TextBox)) return;
			TextBox edt = (TextBox)source;
			if (edt.ReadOnly) return;
			NumericUpDown ud = null;
			int val = 0;
			bool ok;
			try
			{
				val = Int32.Parse(edt.Text);
				ok = true;
			}
			catch (System.FormatException)
			{
				ok = false;
			}
			if (edt == this.edtShelfSep500Qty)
			{
				ud = this.udShelfSep500Qty;
			}
			else if (edt == this.edtShelfSep730Qty)
			{
				ud = this.udShelfSep730Qty;
			}
			else
			{
				ok = true;
				return;
			}
			if (ok)
			{
				if (val < ud.Minimum)
				{
					val = (int)ud.Minimum;
				}
				else if (val > ud.Maximum)
				{
					val = (int)ud.Maximum;
				}
				ud.Value = val;
			}
			edt.Text = "" + ((int)ud.Value);
			ok = true;
		}

		/// <summary>
		/// Each length option has its own counter, so the suggested name is regenerated for the new
		/// length.
		/// </summary>
		private void cboSecLen_selectedIndexChanged(object source, System.EventArgs e)
		{
			this.edtName.Text = this.getSectionNextName();
		}

		protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
		{
			this.toRegistry();
			base.OnClosing(e);
		}

		/// <summary>
		/// Designer setup followed by centring text and image on the icon buttons and direction
		/// buttons.
		/// </summary>
		private void initForm()
		{
			InitializeComponent();

			ResourceManager resources = new ResourceManager(this.GetType());


			this.butDelete.TextAlign = ContentAlignment.MiddleCenter;
			this.butDelete.ImageAlign = ContentAlignment.MiddleCenter;
			this.butRename.TextAlign = ContentAlignment.MiddleCenter;
			this.butRename.ImageAlign = ContentAlignment.MiddleCenter;
			this.butMoveDw.TextAlign = ContentAlignment.MiddleCenter;
			this.butMoveDw.ImageAlign = ContentAlignment.MiddleCenter;
			this.butMoveUp.TextAlign = ContentAlignment.MiddleCenter;
			this.butMoveUp.ImageAlign = ContentAlignment.MiddleCenter;
			this.butSet.TextAlign = ContentAlignment.MiddleCenter;
			this.butSet.ImageAlign = ContentAlignment.MiddleCenter;
			this.butNextName.TextAlign = ContentAlignment.MiddleCenter;
			this.butNextName.ImageAlign = ContentAlignment.MiddleCenter;
			this.rbtLeftDir.TextAlign = ContentAlignment.MiddleCenter;
			this.rbtLeftDir.ImageAlign = ContentAlignment.MiddleCenter;
			this.rbtRightDir.TextAlign = ContentAlignment.MiddleCenter;
			this.rbtRightDir.ImageAlign = ContentAlignment.MiddleCenter;
		}

		/// <summary>
		/// Builds and places the controls and wires the handlers: list selection, buttons, owner
		/// drawing of cboColor, Leave on both quantity boxes, and Click/KeyDown on the direction
		/// buttons. Both up-downs cap at 50 and ignore arrow keys.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.listBoxItems = new System.Windows.Forms.ListBox();
			this.butDelete = new System.Windows.Forms.Button();
			this.butRename = new System.Windows.Forms.Button();
			this.butMoveDw = new System.Windows.Forms.Button();
			this.butMoveUp = new System.Windows.Forms.Button();
			this.butSet = new System.Windows.Forms.Button();
			this.breakLine2 = new bCAD_Controls.BreakLine();
			this.butInsert = new System.Windows.Forms.Button();
			this.butExit = new System.Windows.Forms.Button();
			this.lblAngStep = new System.Windows.Forms.Label();
			this.cboAngStep = new System.Windows.Forms.ComboBox();
			this.label8 = new System.Windows.Forms.Label();
			this.cboColor = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.cboType = new System.Windows.Forms.ComboBox();
			this.lblName = new System.Windows.Forms.Label();
			this.edtName = new System.Windows.Forms.TextBox();
			this.butNextName = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.cboSecLen = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.cboSep = new System.Windows.Forms.ComboBox();
			this.chBoxCurtain = new System.Windows.Forms.CheckBox();
			this.lblBreadTray400Qty = new System.Windows.Forms.Label();
			this.edtShelfSep500Qty = new System.Windows.Forms.TextBox();
			this.udShelfSep500Qty = new System.Windows.Forms.NumericUpDown();
			this.label4 = new System.Windows.Forms.Label();
			this.edtShelfSep730Qty = new System.Windows.Forms.TextBox();
			this.udShelfSep730Qty = new System.Windows.Forms.NumericUpDown();
			this.chBoxAddFrontFence = new System.Windows.Forms.CheckBox();
			this.chBoxShelfAngularly = new System.Windows.Forms.CheckBox();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.cboLeftSide = new System.Windows.Forms.ComboBox();
			this.cboRightSide = new System.Windows.Forms.ComboBox();
			this.breakLine1 = new bCAD_Controls.BreakLine();
			this.rbtRightDir = new System.Windows.Forms.RadioButton();
			this.rbtLeftDir = new System.Windows.Forms.RadioButton();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			((System.ComponentModel.ISupportInitialize)(this.udShelfSep500Qty)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.udShelfSep730Qty)).BeginInit();
			this.SuspendLayout();
			// 
			// listBoxItems
			// 
			this.listBoxItems.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.listBoxItems.IntegralHeight = false;
			this.listBoxItems.Location = new System.Drawing.Point(8, 48);
			this.listBoxItems.Name = "listBoxItems";
			this.listBoxItems.Size = new System.Drawing.Size(160, 240);
			this.listBoxItems.TabIndex = 5;
			this.listBoxItems.SelectedIndexChanged += new System.EventHandler(this.listBoxItems_selectedIndexChanged);
			// 
			// butDelete
			// 
			this.butDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.butDelete.Image = SydeVia.Properties.Resources.Delete_r_g;
			this.butDelete.Location = new System.Drawing.Point(8, 296);
			this.butDelete.Text = "×";
			this.butDelete.Name = "butDelete";
			this.butDelete.Size = new System.Drawing.Size(23, 23);
			this.butDelete.TabIndex = 6;
			this.butDelete.Click += new System.EventHandler(this.butDelete_click);
			// 
			// butRename
			// 
			this.butRename.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.butRename.Image = SydeVia.Properties.Resources.rename;
			this.butRename.Location = new System.Drawing.Point(36, 296);
			this.butRename.Text = "✎";
			this.butRename.Name = "butRename";
			this.butRename.Size = new System.Drawing.Size(23, 23);
			this.butRename.TabIndex = 7;
			this.butRename.Click += new System.EventHandler(this.butRename_click);
			// 
			// butMoveDw
			// 
			this.butMoveDw.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.butMoveDw.Image = SydeVia.Properties.Resources.MoveDw;
			this.butMoveDw.Location = new System.Drawing.Point(64, 296);
			this.butMoveDw.Text = "↓";
			this.butMoveDw.Name = "butMoveDw";
			this.butMoveDw.Size = new System.Drawing.Size(23, 23);
			this.butMoveDw.TabIndex = 8;
			this.butMoveDw.Click += new System.EventHandler(this.butMoveDw_click);
			// 
			// butMoveUp
			// 
			this.butMoveUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.butMoveUp.Image = SydeVia.Properties.Resources.MoveUp;
			this.butMoveUp.Location = new System.Drawing.Point(92, 296);
			this.butMoveUp.Text = "↑";
			this.butMoveUp.Name = "butMoveUp";
			this.butMoveUp.Size = new System.Drawing.Size(23, 23);
			this.butMoveUp.TabIndex = 9;
			this.butMoveUp.Click += new System.EventHandler(this.butMoveUp_click);
			// 
			// butSet
			// 
			this.butSet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.butSet.Image = SydeVia.Properties.Resources.@set;
			this.butSet.Location = new System.Drawing.Point(144, 296);
			this.butSet.Text = "+";
			this.butSet.Name = "butSet";
			this.butSet.Size = new System.Drawing.Size(23, 23);
			this.butSet.TabIndex = 10;
			this.butSet.Click += new System.EventHandler(this.butSet_click);
			// 
			// breakLine2
			// 
			this.breakLine2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.breakLine2.Location = new System.Drawing.Point(8, 328);
			this.breakLine2.Name = "breakLine2";
			this.breakLine2.Size = new System.Drawing.Size(432, 8);
			this.breakLine2.TabIndex = 37;
			this.breakLine2.TabStop = false;
			this.breakLine2.Text = "breakLine2";
			// 
			// butInsert
			// 
			this.butInsert.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.butInsert.Image = SydeVia.Properties.Resources.Check_x32;
			this.butInsert.Location = new System.Drawing.Point(8, 342);
			this.butInsert.Text = "Вставить";
			this.butInsert.Name = "butInsert";
			this.butInsert.Size = new System.Drawing.Size(80, 40);
			this.butInsert.TabIndex = 31;
			this.toolTip.SetToolTip(this.butInsert, "Вставить");
			this.butInsert.Click += new System.EventHandler(this.butInsert_click);
			// 
			// butExit
			// 
			this.butExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.butExit.Image = SydeVia.Properties.Resources.LogOut_x32;
			this.butExit.Location = new System.Drawing.Point(92, 342);
			this.butExit.Text = "Выход";
			this.butExit.Name = "butExit";
			this.butExit.Size = new System.Drawing.Size(80, 40);
			this.butExit.TabIndex = 32;
			this.toolTip.SetToolTip(this.butExit, "Выход");
			this.butExit.Click += new System.EventHandler(this.butExit_click);
			// 
			// lblAngStep
			// 
			this.lblAngStep.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.lblAngStep.Location = new System.Drawing.Point(320, 351);
			this.lblAngStep.Name = "lblAngStep";
			this.lblAngStep.Size = new System.Drawing.Size(80, 16);
			this.lblAngStep.TabIndex = 35;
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
			this.cboAngStep.Location = new System.Drawing.Point(400, 348);
			this.cboAngStep.Name = "cboAngStep";
			this.cboAngStep.Size = new System.Drawing.Size(44, 21);
			this.cboAngStep.TabIndex = 36;
			// 
			// label8
			// 
			this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label8.Location = new System.Drawing.Point(184, 147);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(88, 16);
			this.label8.TabIndex = 18;
			this.label8.Text = "Цвет элементов";
			// 
			// cboColor
			// 
			this.cboColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cboColor.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cboColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboColor.Location = new System.Drawing.Point(272, 144);
			this.cboColor.Name = "cboColor";
			this.cboColor.Size = new System.Drawing.Size(64, 22);
			this.cboColor.TabIndex = 19;
			this.cboColor.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cboColor_drawItem);
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label1.Location = new System.Drawing.Point(184, 51);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(80, 16);
			this.label1.TabIndex = 11;
			this.label1.Text = "Тип витрины";
			// 
			// cboType
			// 
			this.cboType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cboType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboType.Location = new System.Drawing.Point(272, 48);
			this.cboType.Name = "cboType";
			this.cboType.Size = new System.Drawing.Size(136, 21);
			this.cboType.TabIndex = 12;
			// 
			// lblName
			// 
			this.lblName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblName.Location = new System.Drawing.Point(184, 115);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(80, 16);
			this.lblName.TabIndex = 15;
			this.lblName.Text = "Наименование";
			// 
			// edtName
			// 
			this.edtName.AcceptsReturn = true;
			this.edtName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.edtName.Location = new System.Drawing.Point(272, 112);
			this.edtName.MaxLength = 0;
			this.edtName.Name = "edtName";
			this.edtName.Size = new System.Drawing.Size(136, 21);
			this.edtName.TabIndex = 16;
			// 
			// butNextName
			// 
			this.butNextName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.butNextName.Image = SydeVia.Properties.Resources.Next;
			this.butNextName.Location = new System.Drawing.Point(416, 112);
			this.butNextName.Text = ">";
			this.butNextName.Name = "butNextName";
			this.butNextName.Size = new System.Drawing.Size(20, 20);
			this.butNextName.TabIndex = 17;
			this.butNextName.Click += new System.EventHandler(this.butNextName_click);
			// 
			// label2
			// 
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label2.Location = new System.Drawing.Point(184, 83);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(80, 16);
			this.label2.TabIndex = 13;
			this.label2.Text = "Длина секции";
			// 
			// cboSecLen
			// 
			this.cboSecLen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cboSecLen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboSecLen.Location = new System.Drawing.Point(272, 80);
			this.cboSecLen.Name = "cboSecLen";
			this.cboSecLen.Size = new System.Drawing.Size(136, 21);
			this.cboSecLen.TabIndex = 14;
			this.cboSecLen.SelectedIndexChanged += new System.EventHandler(this.cboSecLen_selectedIndexChanged);
			// 
			// label3
			// 
			this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label3.Location = new System.Drawing.Point(184, 179);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(88, 16);
			this.label3.TabIndex = 20;
			this.label3.Text = "Соединение";
			// 
			// cboSep
			// 
			this.cboSep.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cboSep.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboSep.Location = new System.Drawing.Point(272, 176);
			this.cboSep.Name = "cboSep";
			this.cboSep.Size = new System.Drawing.Size(136, 21);
			this.cboSep.TabIndex = 21;
			// 
			// chBoxCurtain
			// 
			this.chBoxCurtain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.chBoxCurtain.Location = new System.Drawing.Point(184, 208);
			this.chBoxCurtain.Name = "chBoxCurtain";
			this.chBoxCurtain.Size = new System.Drawing.Size(224, 18);
			this.chBoxCurtain.TabIndex = 22;
			this.chBoxCurtain.Text = "Добавить комплект шторок Vigora M/F";
			// 
			// lblBreadTray400Qty
			// 
			this.lblBreadTray400Qty.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblBreadTray400Qty.Location = new System.Drawing.Point(184, 234);
			this.lblBreadTray400Qty.Name = "lblBreadTray400Qty";
			this.lblBreadTray400Qty.Size = new System.Drawing.Size(176, 16);
			this.lblBreadTray400Qty.TabIndex = 23;
			this.lblBreadTray400Qty.Text = "Делитель полки  L=500";
			// 
			// edtShelfSep500Qty
			// 
			this.edtShelfSep500Qty.AcceptsReturn = true;
			this.edtShelfSep500Qty.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.edtShelfSep500Qty.Location = new System.Drawing.Point(368, 232);
			this.edtShelfSep500Qty.MaxLength = 0;
			this.edtShelfSep500Qty.Name = "edtShelfSep500Qty";
			this.edtShelfSep500Qty.Size = new System.Drawing.Size(32, 21);
			this.edtShelfSep500Qty.TabIndex = 24;
			this.edtShelfSep500Qty.Text = "0";
			this.edtShelfSep500Qty.Leave += new System.EventHandler(this.edtQty_leave);
			// 
			// udShelfSep500Qty
			// 
			this.udShelfSep500Qty.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.udShelfSep500Qty.InterceptArrowKeys = false;
			this.udShelfSep500Qty.Location = new System.Drawing.Point(400, 232);
			this.udShelfSep500Qty.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
			this.udShelfSep500Qty.Name = "udShelfSep500Qty";
			this.udShelfSep500Qty.Size = new System.Drawing.Size(17, 21);
			this.udShelfSep500Qty.TabIndex = 25;
			this.udShelfSep500Qty.TabStop = false;
			this.udShelfSep500Qty.ThousandsSeparator = true;
			// 
			// label4
			// 
			this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label4.Location = new System.Drawing.Point(184, 258);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(176, 16);
			this.label4.TabIndex = 26;
			this.label4.Text = "Делитель базовой полки  L=730";
			// 
			// edtShelfSep730Qty
			// 
			this.edtShelfSep730Qty.AcceptsReturn = true;
			this.edtShelfSep730Qty.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.edtShelfSep730Qty.Location = new System.Drawing.Point(368, 256);
			this.edtShelfSep730Qty.MaxLength = 0;
			this.edtShelfSep730Qty.Name = "edtShelfSep730Qty";
			this.edtShelfSep730Qty.Size = new System.Drawing.Size(32, 21);
			this.edtShelfSep730Qty.TabIndex = 27;
			this.edtShelfSep730Qty.Text = "0";
			this.edtShelfSep730Qty.Leave += new System.EventHandler(this.edtQty_leave);
			// 
			// udShelfSep730Qty
			// 
			this.udShelfSep730Qty.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.udShelfSep730Qty.InterceptArrowKeys = false;
			this.udShelfSep730Qty.Location = new System.Drawing.Point(400, 256);
			this.udShelfSep730Qty.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
			this.udShelfSep730Qty.Name = "udShelfSep730Qty";
			this.udShelfSep730Qty.Size = new System.Drawing.Size(17, 21);
			this.udShelfSep730Qty.TabIndex = 28;
			this.udShelfSep730Qty.TabStop = false;
			this.udShelfSep730Qty.ThousandsSeparator = true;
			// 
			// chBoxAddFrontFence
			// 
			this.chBoxAddFrontFence.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.chBoxAddFrontFence.Location = new System.Drawing.Point(184, 280);
			this.chBoxAddFrontFence.Name = "chBoxAddFrontFence";
			this.chBoxAddFrontFence.Size = new System.Drawing.Size(252, 16);
			this.chBoxAddFrontFence.TabIndex = 29;
			this.chBoxAddFrontFence.Text = "Добавить фронтальное ограждение";
			// 
			// chBoxShelfAngularly
			// 
			this.chBoxShelfAngularly.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.chBoxShelfAngularly.Location = new System.Drawing.Point(184, 304);
			this.chBoxShelfAngularly.Name = "chBoxShelfAngularly";
			this.chBoxShelfAngularly.Size = new System.Drawing.Size(208, 16);
			this.chBoxShelfAngularly.TabIndex = 30;
			this.chBoxShelfAngularly.Text = "Установить полки под углом";
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(8, 11);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(80, 16);
			this.label5.TabIndex = 0;
			this.label5.Text = "Левая панель";
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(232, 11);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(80, 16);
			this.label6.TabIndex = 2;
			this.label6.Text = "Правая панель";
			// 
			// cboLeftSide
			// 
			this.cboLeftSide.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboLeftSide.Location = new System.Drawing.Point(96, 8);
			this.cboLeftSide.Name = "cboLeftSide";
			this.cboLeftSide.Size = new System.Drawing.Size(88, 21);
			this.cboLeftSide.TabIndex = 1;
			// 
			// cboRightSide
			// 
			this.cboRightSide.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboRightSide.Location = new System.Drawing.Point(320, 8);
			this.cboRightSide.Name = "cboRightSide";
			this.cboRightSide.Size = new System.Drawing.Size(88, 21);
			this.cboRightSide.TabIndex = 3;
			// 
			// breakLine1
			// 
			this.breakLine1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.breakLine1.Location = new System.Drawing.Point(8, 32);
			this.breakLine1.Name = "breakLine1";
			this.breakLine1.Size = new System.Drawing.Size(432, 8);
			this.breakLine1.TabIndex = 4;
			this.breakLine1.TabStop = false;
			this.breakLine1.Text = "breakLine2";
			// 
			// rbtRightDir
			// 
			this.rbtRightDir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.rbtRightDir.Appearance = System.Windows.Forms.Appearance.Button;
			this.rbtRightDir.Image = SydeVia.Properties.Resources.RightDir;
			this.rbtRightDir.Location = new System.Drawing.Point(241, 342);
			this.rbtRightDir.Text = "Вправо";
			this.rbtRightDir.Name = "rbtRightDir";
			this.rbtRightDir.Size = new System.Drawing.Size(59, 40);
			this.rbtRightDir.TabIndex = 34;
			this.rbtRightDir.TabStop = true;
			this.rbtRightDir.UseVisualStyleBackColor = true;
			this.rbtRightDir.Click += new System.EventHandler(this.butDir_click);
			this.rbtRightDir.KeyDown += new System.Windows.Forms.KeyEventHandler(this.but_keyDown);
			// 
			// rbtLeftDir
			// 
			this.rbtLeftDir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.rbtLeftDir.Appearance = System.Windows.Forms.Appearance.Button;
			this.rbtLeftDir.Image = SydeVia.Properties.Resources.LeftDir;
			this.rbtLeftDir.Location = new System.Drawing.Point(176, 342);
			this.rbtLeftDir.Text = "Влево";
			this.rbtLeftDir.Name = "rbtLeftDir";
			this.rbtLeftDir.Size = new System.Drawing.Size(59, 40);
			this.rbtLeftDir.TabIndex = 33;
			this.rbtLeftDir.TabStop = true;
			this.rbtLeftDir.UseVisualStyleBackColor = true;
			this.rbtLeftDir.Click += new System.EventHandler(this.butDir_click);
			this.rbtLeftDir.KeyDown += new System.Windows.Forms.KeyEventHandler(this.but_keyDown);
			// 
			// VigoraForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.ClientSize = new System.Drawing.Size(448, 395);
			this.Controls.Add(this.rbtRightDir);
			this.Controls.Add(this.rbtLeftDir);
			this.Controls.Add(this.breakLine1);
			this.Controls.Add(this.cboRightSide);
			this.Controls.Add(this.cboLeftSide);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.chBoxShelfAngularly);
			this.Controls.Add(this.chBoxAddFrontFence);
			this.Controls.Add(this.udShelfSep730Qty);
			this.Controls.Add(this.edtShelfSep730Qty);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.udShelfSep500Qty);
			this.Controls.Add(this.edtShelfSep500Qty);
			this.Controls.Add(this.lblBreadTray400Qty);
			this.Controls.Add(this.chBoxCurtain);
			this.Controls.Add(this.cboSep);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.cboSecLen);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.butNextName);
			this.Controls.Add(this.edtName);
			this.Controls.Add(this.lblName);
			this.Controls.Add(this.cboType);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.cboColor);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.cboAngStep);
			this.Controls.Add(this.lblAngStep);
			this.Controls.Add(this.butExit);
			this.Controls.Add(this.butInsert);
			this.Controls.Add(this.breakLine2);
			this.Controls.Add(this.butSet);
			this.Controls.Add(this.butMoveUp);
			this.Controls.Add(this.butMoveDw);
			this.Controls.Add(this.butRename);
			this.Controls.Add(this.butDelete);
			this.Controls.Add(this.listBoxItems);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(464, 413);
			this.Name = "VigoraForm";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Пристенные холодильные витрины-горки серия VIGORA";
			((System.ComponentModel.ISupportInitialize)(this.udShelfSep500Qty)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.udShelfSep730Qty)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
