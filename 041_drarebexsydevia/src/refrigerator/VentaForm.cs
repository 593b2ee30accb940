/*
 * The form keeps an ordered list of Venta sections in listBoxItems. Type, colour, connector and
 * name are edited in the controls. butSet copies those values into m_curSec and then adds or
 * overwrites the section with that name; selecting a list item loads it back into the controls. On
 * insert, the list becomes a doubly linked chain inside a RefrigeratorVenta. That refrigerator
 * either updates the one passed to setRefrigerator, or is loaded as new and handed to an
 * InsertEditor with the chosen angle step. The angle step and direction are saved to settings when
 * the form closes.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Collections.Generic;

using bCAD_Controls;
using drarebex;

namespace drarebex.sydevia.refrigerator
{
	public partial class VentaForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Angle steps in radians, in the same order as the cboAngStep items, and picked by its
		/// SelectedIndex; for example, index 2 gives 15*pi/180, about 0.2618.
		/// </summary>
		public static readonly double[] ANGLE_DELTA = {
			5 * Math.PI / 180.0, 
			10 * Math.PI / 180.0, 
			15 * Math.PI / 180.0,
			30 * Math.PI / 180.0, 
			45 * Math.PI / 180.0,
			90 * Math.PI / 180.0
		};
		
		private const string REG_ANGLE = "InsertAngleDelta";
		private const string REG_DIR = "InsertDirection";

		/// <summary>
		/// Set to true while the form itself changes the list, so that
		/// listBoxItems_selectedIndexChanged returns early and does not overwrite the edit
		/// controls.
		/// </summary>
		private bool _existSecSet = false;

		private const string ERR_NEED_NAME = "Необходимо ввести наименование секции";
		private const string ERR_EXIST_NAME = "Секция с таким наименованием уже существует";
		private const string CONFIRM_DELETE = "Вы действительно хотите удалить секцию: ";

		/// <summary>
		/// Counter for the default name suffix of each section type, indexed like cboType items;
		/// each counter starts at 1 and only grows.
		/// </summary>
		private int[] m_nextIdx;
		/// <summary>
		/// Scratch section holding the values from the controls; values are copied into and out of
		/// list items, and it is never added to the list itself.
		/// </summary>
		private Venta m_curSec;
		private CyteRel.bCAD4.bCADEditor m_ctxt;
		/// <summary>
		/// Set, together with m_existId, only by setRefrigerator; when it is non-null,
		/// butInsert_click updates the existing refrigerator instead of inserting a new one.
		/// </summary>
		private CyteRel.bCAD4.Tform m_tf;
		private System.Windows.Forms.RadioButton rbtRightDir;
		private System.Windows.Forms.RadioButton rbtLeftDir;
		private System.Windows.Forms.ToolTip toolTip;
		private int m_existId = -1;

		public InsertEditor _editor;

		/// <summary>
		/// m_nextIdx and m_curSec are created before cboType.SelectedIndex is set. Setting it
		/// raises cboType_selectedIndexChanged, which calls getSectionNextName, and that indexes
		/// m_nextIdx.
		/// </summary>
		private void init()
		{
			m_tf = null;
			m_existId = -1;
			_existSecSet = false;
			m_nextIdx = new int[cboType.Items.Count];
			for (int i = 0; i < m_nextIdx.Length; i++)
				m_nextIdx[i] = 1;
			m_curSec = new Venta();
			addColorItems();
			cboColor.SelectedIndex = 0;
			cboType.SelectedIndex = 0;
			radioButton1.Checked = true;
			setRefButtonState();
			fromRegistry();
			edtName.Text = getSectionNextName();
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
		/// Only when sections are returned are the transform, the id and the list taken over.
		/// Selecting index 0 then raises the selection handler, which loads the first section into
		/// the controls. The direction is applied in either case.
		/// </summary>
		public virtual void setRefrigerator(Refrigerator ref_Renamed)
		{
			RefItem[] secs = ref_Renamed.getSections();
			if (secs != null)
			{
				m_tf = ref_Renamed.m_tf;
				m_existId = ref_Renamed.m_id;
				listBoxItems.Items.Clear();
				listBoxItems.Items.AddRange(secs);
				listBoxItems.SelectedIndex = 0;
			}
			if (ref_Renamed.LeftDir)
			{
				rbtLeftDir.Checked = true;
				rbtRightDir.Checked = false;
			}
			else
			{
				rbtRightDir.Checked = true;
				rbtLeftDir.Checked = false;
			}
		}


		/// <summary>
		/// Stores the angle index and the left-direction flag in the Briririx settings and persists
		/// them; called from OnClosing.
		/// </summary>
		private void toRegistry()
		{
			SydeVia.Properties.Briririx.Default.VentaAngleIndex = cboAngStep.SelectedIndex;
			SydeVia.Properties.Briririx.Default.VentaLeftDir = rbtLeftDir.Checked; ;
			SydeVia.Properties.Briririx.Default.Save();
			
		}

		private void fromRegistry()
		{
			cboAngStep.SelectedIndex = SydeVia.Properties.Briririx.Default.VentaAngleIndex ; 
			rbtLeftDir.Checked = SydeVia.Properties.Briririx.Default.VentaLeftDir ;  ; 
			
		}

		/// <summary>
		/// Pushes a section into the controls. Colour is matched by Equals, and the selection is
		/// left unchanged if nothing matches. The type is stored 1-based, so 2 selects index 1. A
		/// connector value of 1 checks radioButton2, and any other value checks radioButton1.
		/// </summary>
		private void setVenta(Venta sec)
		{
			int i;
			for (i = 0; i < cboColor.Items.Count; i++)
			{
				if (((ColorItem) cboColor.Items[i]).Equals(sec.color))
				{
					cboColor.SelectedIndex = i;
					break;
				}
			}
			edtName.Text = sec.Name;
			cboType.SelectedIndex = sec.getType() - 1;
			if (sec.getConnector() == 1)
				radioButton2.Checked = true;
			else
				radioButton1.Checked = true;
		}

		/// <summary>
		/// Reverse of setVenta: radioButton2 maps to connector 1, otherwise 2, and the type is
		/// index + 1. The name is not copied.
		/// </summary>
		private void getVenta(Venta sec)
		{
			sec.color = ((ColorItem) cboColor.SelectedItem);
			if (radioButton2.Checked)
				sec.setConnector(1);
			else
				sec.setConnector(2);
			sec.setType(cboType.SelectedIndex + 1);
		}

		/// <summary>
		/// Example: with 3 items and index 2 selected, Down is disabled and Up is enabled; with an
		/// empty list, everything but Rename is disabled unless something is still selected.
		/// </summary>
		private void setRefButtonState()
		{
			int count = listBoxItems.Items.Count;
			int index = listBoxItems.SelectedIndex;
			butInsert.Enabled = (count > 0);
			butDelete.Enabled = (count > 0);
			butRename.Enabled = (index >= 0);
			butMoveDw.Enabled = ((count > 0) && (index < count - 1));
			butMoveUp.Enabled = ((count > 0) && (index > 0));
		}

		/// <summary>
		/// Returns the first item whose ToString exactly equals name (ordinal, case-sensitive), or
		/// null.
		/// </summary>
		private Venta getSectionWithName(string name)
		{
			for (int index = 0; index < listBoxItems.Items.Count; index++)
			{
				if (name.Equals(listBoxItems.Items[index].ToString()))
					return (Venta) listBoxItems.Items[index];
			}
			return null;
		}

		/// <summary>
		/// Example: with type "Venta 250" and items "Venta 250 1" and "Venta 250 2" present, the
		/// counter goes from 1 to 3 and the method returns "Venta 250 3"; the counter stays
		/// advanced.
		/// </summary>
		private string getSectionNextName()
		{
			string s = cboType.SelectedItem.ToString() + ' ';
			while ((getSectionWithName(s + m_nextIdx[cboType.SelectedIndex])) != null)
				m_nextIdx[cboType.SelectedIndex]++;
			return s + m_nextIdx[cboType.SelectedIndex];
		}

		/// <summary>
		/// The sign is +1 or -1. index + sign stays in range only because setRefButtonState
		/// disables Up on the first item and Down on the last.
		/// </summary>
		private void moveSelectedSection(int sign)
		{
			// Переставляет выделенную секцию вверх или вниз в зависимости от знака
			// переданного аргумента.
			int index = listBoxItems.SelectedIndex;
			_existSecSet = true;

			listBoxItems.BeginUpdate();
			object temp = listBoxItems.SelectedItem;
			listBoxItems.Items.RemoveAt(index);
			listBoxItems.Items.Insert(index + sign, temp);
			listBoxItems.SelectedIndex = index + sign;
			listBoxItems.EndUpdate();

			setRefButtonState();
			_existSecSet = false;
		}

		/// <summary>
		/// Builds a new Venta from the list item and stamps it with its list position.
		/// </summary>
		private Venta getVenta(int idx)
		{
			Venta venta = (Venta) listBoxItems.Items[idx];
			Venta v = new Venta(venta);
			v.SectionNumber = idx;
			return v;
		}

		/// <summary>
		/// Links items in list order, so 3 items give 0&lt;-&gt;1&lt;-&gt;2 with item 0 as the head
		/// in m_sec. Needs at least one item, which holds because butInsert is enabled only when
		/// the list is not empty.
		/// </summary>
		private Refrigerator getRefrigerator()
		{
			Refrigerator ref_Renamed = new RefrigeratorVenta();
			ref_Renamed.m_sec = getVenta(0);
			Venta sec = (Venta) ref_Renamed.m_sec;
			for (int i = 1; i < listBoxItems.Items.Count; i++)
			{
				sec.setNext(getVenta(i));
				sec.getNext().setPrev(sec);
				sec = (Venta) sec.getNext();
			}
			return ref_Renamed;
		}

		/// <summary>
		/// The selection is clamped after removal: deleting index 2 of 3 selects 1, and deleting
		/// the only item sets -1. The selection handler is not suppressed here, so the new
		/// selection is loaded into the controls.
		/// </summary>
		private void butDelete_click(object source, System.EventArgs e)
		{
			if (MessageBox.Show(this, CONFIRM_DELETE + listBoxItems.SelectedItem, Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
				return ;
			int index = listBoxItems.SelectedIndex;
			listBoxItems.Items.RemoveAt(index);
			if (index >= listBoxItems.Items.Count)
				index = listBoxItems.Items.Count - 1;
			listBoxItems.SelectedIndex = index;
			setRefButtonState();
		}

		/// <summary>
		/// The item is removed and reinserted so that the list box re-reads ToString and shows the
		/// new name. _existSecSet stops the reselection from reloading the controls. An unchanged
		/// name returns quietly, and a name used by another item is rejected.
		/// </summary>
		private void butRename_click(object source, System.EventArgs e)
		{
			DesignationForm df = new DesignationForm();
			df.setErrorCaption_Text(Text);
			df.Text = "Переименовать";
			df.DataString = listBoxItems.SelectedItem.ToString();
			Utils.setModalFormLocation(df, this);
			if (df.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
			{
				string newName = df.DataString;
				if (newName.Equals(listBoxItems.SelectedItem.ToString()))
					return ;
				if ((getSectionWithName(newName)) != null)
				{
					MessageBox.Show(this, ERR_EXIST_NAME, Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return ;
				}
				_existSecSet = true;
				Venta item = (Venta) listBoxItems.SelectedItem;
				item.Name = newName;
				int index = listBoxItems.SelectedIndex;
				listBoxItems.Items.RemoveAt(index);
				listBoxItems.Items.Insert(index, item);
				listBoxItems.SelectedItem = item;
				_existSecSet = false;
			}
		}

		private void butMoveDw_click(object source, System.EventArgs e)
		{
			moveSelectedSection((+ 1));
		}

		private void butMoveUp_click(object source, System.EventArgs e)
		{
			moveSelectedSection((- 1));
		}

		/// <summary>
		/// A blank trimmed name is rejected. An existing section with that name is overwritten with
		/// the current control values. A new one is added, and then the next free name is proposed.
		/// </summary>
		private void butSet_click(System.Object source, System.EventArgs e)
		{
			string name = edtName.Text.Trim();
			if (name.Length == 0)
			{
				MessageBox.Show(this, ERR_NEED_NAME, Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return ;
			}
			Venta v = getSectionWithName(name);
			getVenta(m_curSec);
			_existSecSet = true;
			if (v == null)
			{
				v = new Venta();
				v.copyFrom(m_curSec);
				v.Name = name ;
				listBoxItems.Items.Add(v);
				listBoxItems.SelectedItem = v;
				butNextName_click(source, e);
			}
			else
			{
				v.copyFrom(m_curSec);
				listBoxItems.SelectedItem = v;
			}
			setRefButtonState();
			_existSecSet = false;
		}

		/// <summary>
		/// Loads the selected section into m_curSec and the controls. Any NullReferenceException
		/// raised while loading, for example with nothing selected, is swallowed.
		/// </summary>
		private void listBoxItems_selectedIndexChanged(object source, System.EventArgs e)
		{
			if (_existSecSet || (listBoxItems.Items.Count == 0))
				return ;
			Venta v = (Venta) listBoxItems.SelectedItem;

			try
			{
				m_curSec.copyFrom(v);
				setVenta(m_curSec);
				// Set after setVenta, because changing cboType.SelectedIndex there can raise
				// cboType_selectedIndexChanged and replace the name with a generated one.
				edtName.Text = v.Name ;
				setRefButtonState();
			}
			catch (NullReferenceException)
			{}
		}

		private void cboType_selectedIndexChanged(object source, System.EventArgs e)
		{
			edtName.Text = getSectionNextName();
		}

		private void butNextName_click(object source, System.EventArgs e)
		{
			edtName.Text = getSectionNextName();
		}

		/// <summary>
		/// Index -1 is the edit area when no item is selected. The bounds are cleared with the
		/// window colour, then an area inset by 2 px is filled with the item's RGB and outlined.
		/// The hatch brush is used only for its ForegroundColor, which is that same colour.
		/// </summary>
		private void cboColor_drawItem(object source, System.Windows.Forms.DrawItemEventArgs e)
		{
			if (e.Index == - 1)
				return ;
			ColorItem sec = (ColorItem) cboColor.Items[e.Index];
			Pen p = new Pen(Color.FromArgb(sec.R, sec.G, sec.B));
			HatchBrush hb = new HatchBrush(HatchStyle.Percent90,
			                               Color.FromArgb(sec.R, sec.G, sec.B));
			SupportClass.GraphicsManager.manager.SetPen(e.Graphics, p);
			SupportClass.GraphicsManager.manager.SetBrush(e.Graphics, new SolidBrush(hb.ForegroundColor));
			SupportClass.GraphicsManager.manager.SetBackColor(e.Graphics, SystemColors.Window);
			e.Graphics.FillRectangle (new SolidBrush(SupportClass.GraphicsManager.manager.GetBackColor(e.Graphics)), e.Bounds);
			
			e.DrawFocusRectangle();
			Rectangle r = e.Bounds;
			r.Inflate(- 2, - 2);
			e.Graphics.FillRectangle (SupportClass.GraphicsManager.manager.GetBrush(e.Graphics), r);
			e.Graphics.DrawRectangle(SupportClass.GraphicsManager.manager.GetPen(e.Graphics), r);
		}

		/// <summary>
		/// Ignores a click on the button that is already checked; otherwise it checks the clicked
		/// direction and unchecks the other.
		/// </summary>
		private void butDir_click(object source, System.EventArgs e)
		{
			RadioButton b = (RadioButton) source;
			if (b.Checked)
				return ;
			if (b == rbtLeftDir)
			{
				rbtLeftDir.Checked = true;
				rbtRightDir.Checked = false;
			}
			else if (b == rbtRightDir)
			{
				rbtRightDir.Checked = true;
				rbtLeftDir.Checked = false;
			}
		}

		/// <summary>
		/// The Space key is routed through the same toggle as a click.
		/// </summary>
		private void but_keyDown(object source, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyData == Keys.Space)
			{
				butDir_click(source, e);
			}
		}

		/// <summary>
		/// Builds the controls, then centres the text and image on the buttons.
		/// </summary>
		private void initForm()
		{
			InitializeComponent();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(GetType());
			
			butSet.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			butSet.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;

			butMoveUp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			butMoveUp.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;

			butMoveDw.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			butMoveDw.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;

			butRename.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			butRename.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;

			butDelete.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			butDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;

			rbtRightDir.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			rbtRightDir.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;

			rbtLeftDir.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			rbtLeftDir.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;

			butNextName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			butNextName.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
		}

		/// <summary>
		/// Both paths start from an identity transform and the linked section chain. When m_tf is
		/// set, the existing transform and id are attached, update is called on the editor, and the
		/// form closes. Otherwise the refrigerator is loaded with a new Tform, its id is sent to
		/// the temporary buffer, and an InsertEditor with the selected angle step is given that id.
		/// setFantom then receives a zero point.
		/// </summary>
		private void butInsert_click(object sender, System.EventArgs e)
		{
			Cursor = Cursors.WaitCursor;
			CyteRel.bCAD4.bCAD.setTformIdentity();
			Refrigerator ref_Renamed = getRefrigerator();
			ref_Renamed.LeftDir = rbtLeftDir.Checked;

			int id;
			if(m_tf != null)
			{
				ref_Renamed.m_tf = m_tf;
				ref_Renamed.m_id = m_existId;
				ref_Renamed.update(m_ctxt);
				DialogResult=DialogResult.OK;
				Close();
			}
			else
			{
				id = ref_Renamed.load(m_ctxt, new CyteRel.bCAD4.Tform());
				CyteRel.bCAD4.bCAD.toTempBuf(id);
				Cursor = Cursors.Arrow;
				_editor = new InsertEditor(m_ctxt);
				_editor.AngleDelta = ANGLE_DELTA[cboAngStep.SelectedIndex];
				_editor.EditObjectsID(id);
				double[] p;
				p = new double[3];
				CyteRel.bCAD4.bCAD.setFantom(p, id);
				DialogResult=DialogResult.OK;
				Close();
			}
		}

		private void butExit_click(object source, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Saves the settings on every close, whether from Exit or after an insert.
		/// </summary>
		protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
		{
			toRegistry();
			base.OnClosing(e);
		}
	}
}
