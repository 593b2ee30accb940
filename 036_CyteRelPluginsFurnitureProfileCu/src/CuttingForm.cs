/*
 * Shows a dialog for choosing which item containers and which parts go into a cutting run and for
 * editing the cutting parameters. The constructor builds the controls, opens an owned preview
 * window beside the form, asks the creator for three container arrays, and then setData copies the
 * stored CuttingParam values into the controls. Checking a source radio button sets
 * cutParam.ObjType and refills the material list from the matching array. Checking a material adds
 * or removes its parts in the parts list, and part checks decide whether OK is enabled. Text
 * fields are checked on Leave; valid values go straight into cutParam, and OK calls Save before
 * the caller reads CuttingParameters and ItemContainers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using ContBase;
using fo.ui;

namespace CyteRel.Plugins.Furniture.ProfileCutting
{
	public partial class CuttingForm : System.Windows.Forms.Form
	{
		public CuttingForm(ItemCreator creator)
		{
			// This call is required by the Windows Form Designer. 
			initForm();
			// The preview must exist before init runs, because setData can select a material, and
			// chListBoxMat_selectedIndexChanged calls previewSec.setContour.
			previewSec = new PreviewProfForm();
			setPreviewLocation();
			// Add any constructor code after InitializeComponent call 
			previewSec.Owner = this;
			previewSec.Visible = true;
			init(creator);
		}
		// Dispose method has been modified to remove the components from memory 
		protected override void Dispose(bool disposing)
		{
			// The preview is an owned form that is not in components, so it is disposed
			// separately.
			base.Dispose(disposing);
			if (disposing && components != null)
			{
				components.Dispose();
			}
			if (previewSec != null)
			{
				previewSec.Dispose();
			}
		}

		private void init(ItemCreator creator)
		{
			// A null array means that source has nothing to offer; setRbutEn disables the matching
			// radio button.
			m_allItems = creator.getItemContainers(ITEMS_ALL);
			m_visItems = creator.getItemContainers(ITEMS_VISIBLE);
			m_selItems = creator.getItemContainers(ITEMS_SELECTED);

			cutParam = new CuttingParam();
			setData();
		}

		private void setRbutEn(CutItemContainer[] c, RadioButton rBut)
		{
			// If a disabled source was the checked one, checking rButAll fires its handler, which
			// reloads the lists from m_allItems.
			if (c == null && rBut.Checked)
			{
				rButAll.Checked = true;
			}
			rBut.Enabled = c != null;
		}

		private void setData()
		{
			// Checking a radio here fires its CheckedChanged handler and fills the lists. The
			// setRbutEn calls come afterwards and move the choice back to All if the stored source
			// has no containers.
			switch (cutParam.ObjType)
			{
				case ITEMS_ALL:
					rButAll.Checked = true;
					break;
				case ITEMS_VISIBLE:
					rButVis.Checked = true;
					break;
				case ITEMS_SELECTED:
					rButSel.Checked = true;
					break;
				default:
					throw new ApplicationException("Unknown object type");
			}
			edtWhipLen.Text = "" + cutParam.WhipLen;
			edtWhipFacing.Text = "" + cutParam.WhipFacing;
			edtSawThickness.Text = "" + cutParam.SawThickness;
			edtOverMeasureCut.Text = "" + cutParam.OverMeasureCut;
			edtOverMeasureBend.Text = "" + cutParam.OverMeasureBend;
			setsUpDw.Value = cutParam.NumberOfSets;

			setRbutEn(m_allItems, rButAll);
			setRbutEn(m_visItems, rButVis);
			setRbutEn(m_selItems, rButSel);
		}

		private void setPreviewLocation()
		{
			if (previewSec != null)
			{
				// The preview's left edge is placed at the form's right edge less one frame border
				// width, and its top matches the form's top. For example, if the screen X is 510
				// and the border is 3, the preview's X is 507.
				Point p = PointToScreen(new Point(Width, Height));
				p.X = p.X - new Point(SystemInformation.FixedFrameBorderSize).X;
				p.Y = this.Location.Y;
				previewSec.Location = p;
			}
		}

		/// <summary>
		/// Rejects values below min or above max, and also rejects min or max itself when incMin or
		/// incMax is false. With min 0 and incMin false, "0" fails and "5" passes. A parsed value
		/// is written to resValue even when it is out of range. Text that does not parse or
		/// overflows returns false and leaves resValue unchanged.
		/// </summary>
		private bool getInt(TextBox edt, int min, int max, bool incMin, bool incMax, ref int resValue)
		{
			bool res = true;
			try
			{
				int val = int.Parse(edt.Text);
				if (val < min || !incMin && val == min)
				{
					res = false;
				}
				else if (val > max || !incMax && val == max)
				{
					res = false;
				}
				resValue = val;
			}
			catch (Exception)
			{
				res = false;
			}
			return res;
		}

		private string getErrorMessage(int min, int max, int type)
		{
			string res = String.Empty;
			// An unknown type returns an empty string, which clears any error shown on the
			// control.
			switch (type)
			{
				case TYPE_HIGHER:
					res = MSG_HIGHER + min;
					break;
				case TYPE_HIGHER_EQ:
					res = MSG_HIGHER_EQ + min;
					break;
				case TYPE_BETWEEN:
					res = MSG_BETWEEN + min + MSG_AND + max;
					break;
				default:
					res = String.Empty;
					break;
			}
			return res;
		}

		private void setCurrentContainer()
		{
			switch (cutParam.ObjType)
			{
				case ITEMS_ALL:
					current = m_allItems;
					break;
				case ITEMS_VISIBLE:
					current = m_visItems;
					break;
				case ITEMS_SELECTED:
					current = m_selItems;
					break;
				default:
					throw new ApplicationException("Unknown object type");
			}
			// if Items is empty then return to ITEMS_ALL object type.
			if (current == null)
			{
				rButAll.Checked = true;
			}
		}

		/// <summary>
		/// ItemCheck fires before the new state is applied, so CheckedIndices still holds the old
		/// count. k adds +1 or -1 to predict the count after the change. For example, with 2 parts
		/// checked, unchecking one gives -1+2=1 and OK stays enabled; unchecking the last gives
		/// -1+1=0 and OK is disabled. Passing -1 uses the current count unchanged.
		/// </summary>
		private void setButOKEn(int itemIdx)
		{
			int k = 0;
			if (itemIdx != -1)
			{
				k = (((CutItem)chListBoxDet.Items[itemIdx]).Selected) ? (1) : (-1);
			}
			k += chListBoxDet.CheckedIndices.Count;
			butOK.Enabled = k > 0;
		}

		private void setCutItemContainersToForm()
		{
			setCurrentContainer();

			chListBoxMat.BeginUpdate();
			chListBoxMat.Items.Clear();
			chListBoxDet.BeginUpdate();
			chListBoxDet.Items.Clear();

			for (int i = 0; current != null && i < current.Length; i++)
			{
				// Each material row starts with the check state stored in its container's Selected
				// flag.
				chListBoxMat.Items.Add(current[i], current[i].Selected);
			}

			chListBoxMat.EndUpdate();
			if (chListBoxMat.SelectedIndex < 0 && chListBoxMat.Items.Count > 0)
			{
				// Setting the first row as selected raises SelectedIndexChanged, which updates the
				// preview.
				chListBoxMat.SelectedIndex = 0;
			}

			chListBoxDet.EndUpdate();
			setButOKEn(-1);
		}

		private void setCutItemsToForm(CutItemContainer container)
		{
			List<CutItem> items = container.Items;

			chListBoxDet.BeginUpdate();
			// A checked material appends its parts, each with its own check state. An unchecked
			// one removes those same part objects from the list.
			if (container.Selected)
			{
				for (int i = 0; i < items.Count; i++)
				{
					chListBoxDet.Items.Add(items[i], items[i].Selected);
				}
			}
			else
			{
				for (int i = 0; i < items.Count; i++)
				{
					chListBoxDet.Items.Remove(items[i]);
				}
			}
			chListBoxDet.EndUpdate();
			setButOKEn(-1);
		}

		private void udNumberOfSets_valueChanged(System.Object source, System.EventArgs e)
		{
			// The spinner's range is 1 to 10000, so the cast cannot overflow.
			cutParam.NumberOfSets = (int)setsUpDw.Value;
		}

		private void edtOverMeasureBend_leave(System.Object source, System.EventArgs e)
		{
			int val = 0;
			// Allowances, saw thickness and facing accept zero. When a value is rejected, cutParam
			// keeps its previous value and the error icon appears next to the field.
			bool res = getInt(edtOverMeasureBend, 0, int.MaxValue, true, true, ref val);
			string err = String.Empty;
			if (res)
			{
				cutParam.OverMeasureBend = val;
			}
			else
			{
				err = getErrorMessage(0, 0, TYPE_HIGHER_EQ);
			}
			errorProvider.SetError(edtOverMeasureBend, err);
		}

		private void edtOverMeasureCut_leave(System.Object source, System.EventArgs e)
		{
			int val = 0;
			bool res = getInt(edtOverMeasureCut, 0, int.MaxValue, true, true, ref val);
			string err = String.Empty;
			if (res)
			{
				cutParam.OverMeasureCut = val;
			}
			else
			{
				err = getErrorMessage(0, 0, TYPE_HIGHER_EQ);
			}
			errorProvider.SetError(edtOverMeasureCut, err);
		}

		private void edtSawThickness_leave(System.Object source, System.EventArgs e)
		{
			int val = 0;
			bool res = getInt(edtSawThickness, 0, int.MaxValue, true, true, ref val);
			string err = String.Empty;
			if (res)
			{
				cutParam.SawThickness = val;
			}
			else
			{
				err = getErrorMessage(0, 0, TYPE_HIGHER_EQ);
			}
			errorProvider.SetError(edtSawThickness, err);
		}

		private void edtWhipFacing_leave(System.Object source, System.EventArgs e)
		{
			int val = 0;
			bool res = getInt(edtWhipFacing, 0, int.MaxValue, true, true, ref val);
			string err = String.Empty;
			if (res)
			{
				cutParam.WhipFacing = val;
			}
			else
			{
				err = getErrorMessage(0, 0, TYPE_HIGHER_EQ);
			}
			errorProvider.SetError(edtWhipFacing, err);
			// Enabling here requires this field, the stock length field and the parts selection to
			// be valid.
			butOK.Enabled = res && errorProvider.GetError(edtWhipLen).Length == 0 && chListBoxDet.CheckedIndices.Count > 0;
		}

		private void edtWhipLen_leave(System.Object source, System.EventArgs e)
		{
			int val = 0;
			// Stock length is the only field here that rejects zero, because incMin is false.
			bool res = getInt(edtWhipLen, 0, int.MaxValue, false, true, ref val);
			string err = String.Empty;
			if (res)
			{
				cutParam.WhipLen = val;
			}
			else
			{
				err = getErrorMessage(0, 0, TYPE_HIGHER);
			}
			errorProvider.SetError(edtWhipLen, err);
			// Same as for the facing field: OK requires both fields and the parts selection to be valid.
			butOK.Enabled = res && errorProvider.GetError(edtWhipFacing).Length == 0 && chListBoxDet.CheckedIndices.Count > 0;
		}

		private void rButAll_checkedChanged(System.Object source, System.EventArgs e)
		{
			if (rButAll.Checked)
			{
				cutParam.ObjType = ITEMS_ALL;
				setCutItemContainersToForm();
			}
		}

		private void rButVis_checkedChanged(System.Object source, System.EventArgs e)
		{
			if (rButVis.Checked)
			{
				cutParam.ObjType = ITEMS_VISIBLE;
				setCutItemContainersToForm();
			}
		}

		private void rButSel_checkedChanged(System.Object source, System.EventArgs e)
		{
			if (rButSel.Checked)
			{
				cutParam.ObjType = ITEMS_SELECTED;
				setCutItemContainersToForm();
			}
		}

		public CuttingParam CuttingParameters
		{
			get
			{
				return cutParam;
			}
		}

		public CutItemContainer[] ItemContainers
		{
			get
			{
				return current;
			}
		}

		private void butOK_click(System.Object source, System.EventArgs e)
		{
			// cutParam is updated while the user edits, so Cancel leaves those edits in memory.
			// Only OK calls Save.
			cutParam.Save();
			DialogResult = DialogResult.OK;
			Close();
		}

		private void butCancel_click(System.Object source, System.EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

		private void chListBoxMat_itemCheck(System.Object source, System.Windows.Forms.ItemCheckEventArgs e)
		{
			CutItemContainer cont = (CutItemContainer)chListBoxMat.Items[e.Index];
			// e.NewValue is the state about to be applied, not the one currently shown.
			cont.Selected = (e.NewValue == CheckState.Checked);
			setCutItemsToForm(cont);
		}

		private void chListBoxDet_itemCheck(System.Object source, System.Windows.Forms.ItemCheckEventArgs e)
		{
			CutItem item = (CutItem)chListBoxDet.Items[e.Index];
			item.Selected = (e.NewValue == CheckState.Checked);
			setButOKEn(e.Index);
		}

		private void edit_enter(System.Object source, System.EventArgs e)
		{
			((TextBox)source).SelectAll();
		}

		private void CuttingForm_move(System.Object source, System.EventArgs e)
		{
			setPreviewLocation();
		}

		private void FormResize(System.Object sender, System.EventArgs e)
		{
			setPreviewLocation();
		}

		private void chListBoxMat_selectedIndexChanged(System.Object source, System.EventArgs e)
		{
			CutItemContainer c = (CutItemContainer)chListBoxMat.SelectedItem;
			List<CutItem> items = c.Items;
			if (items != null && items.Count > 0)
			{
				// The preview uses the section contour of the container's first part, built as a
				// new Contour with both mirror flags cleared before display. A container with no
				// parts clears the preview instead.
				Contour cc = new Contour(items[0].SectionContour);
				if (cc != null)
				{
					cc.MirrorX = false;
					cc.MirrorY = false;
				}
				previewSec.setContour(cc);
				previewSec.Show();
			}
			else
			{
				previewSec.setContour(null);
			}
		}

		private void initForm()
		{
			// This call is required by the Windows Form Designer. 
			InitializeComponent();

			// Empties both lists after the designer setup, so they are filled only by
			// setCutItemContainersToForm.
			chListBoxMat.Items.Clear();
			chListBoxMat.Items.AddRange(new object[] {});
			chListBoxDet.Items.Clear();
			chListBoxDet.Items.AddRange(new object[] {});
		}

		private static string MSG_HIGHER = ProfileCuttingStrings.MSG_HIGHER;
		private static string MSG_HIGHER_EQ = ProfileCuttingStrings.MSG_HIGHER_EQ;
		private static string MSG_BETWEEN = ProfileCuttingStrings.MSG_BETWEEN;
		private static string MSG_AND = ProfileCuttingStrings.MSG_AND;
		/// <summary>
		/// These source codes are compared only as switch values against cutParam.ObjType.
		/// </summary>
		private const int ITEMS_ALL = 1;
		private const int ITEMS_VISIBLE = 2;
		private const int ITEMS_SELECTED = 4;
		private const int TYPE_HIGHER = 1;
		private const int TYPE_HIGHER_EQ = 2;
		private const int TYPE_BETWEEN = 4;
		private CuttingParam cutParam;
		CutItemContainer[] m_allItems;
		CutItemContainer[] m_visItems;
		CutItemContainer[] m_selItems;
		/// <summary>
		/// The container array for the current source, returned by ItemContainers. It can be null
		/// when that source has no containers.
		/// </summary>
		CutItemContainer[] current;
	}
}
