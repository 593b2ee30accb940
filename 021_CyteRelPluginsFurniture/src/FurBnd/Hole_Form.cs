/*
 * Edits a list of hole records in a dialog. The working copy _hole is loaded into the text boxes
 * by setHoleData and updated one field at a time as each box loses focus. Set writes it into
 * m_list, either as a new item or over the item of the same name. The list box rows follow m_list
 * by index, so every add, remove, rename and sort changes both and then rebinds the operation
 * control through updateOpCtrlCommonBinding. Switching tabs carries the selected index between the
 * list box and the operation control.
 */
using System;
using System.Windows.Forms;
using drarebex.util;
using drarebex.ui;
using fo.material;
using foStrings = CyteRel.Plugins.Furniture.foStrings;
using CyteRel.Plugins.Furniture.FurBinding.Properties;


namespace CyteRel.Plugins.Furniture.FurBnd {
	public partial class Hole_Form : EditBaseForm {
		/// <summary>
		/// Working copy edited by the text boxes; selecting a row replaces it with a copy of that
		/// item, so edits reach m_list only through Set.
		/// </summary>
		private SimpleBnd.Hole _hole;
		/// <summary>
		/// Set only while rename removes and reinserts a list box row, so the brief loss of
		/// selection does not clear _hole.
		/// </summary>
		private bool    _fromDel;

		public Hole_Form()
		{
			InitializeComponent();
			// init must follow InitializeComponent because it hands the created controls to the
			// base-class fields.
			init();
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		
		
		private void initControlsData()
		{
			m_listBoxData = listBoxData;
			m_butDelete = butDelete;
			m_butRename = butRename;
			m_opCtrl = opCtrl;
			// The operation control gets the form-level edtNorm box, which the key handler later
			// hides on Escape or Return.
			opCtrl.setEdtNorm(edtNorm);
		}
		
		private void initHole()
		{
			// hole data
			_hole = new SimpleBnd.Hole();
			_hole.d = 5.0;
			_hole.diam = 5.0;
			_hole.bL = 10.0;
			_hole.len = 0.0;
			
			setHoleData(false);
		}
		
		private void init()
		{
			initControlsData();
			initHole();
		}
		
		
		
		public virtual SimpleBnd.Hole[] getHole()
		{
			SimpleBnd.Hole[] holes = null;
			// An empty list gives null rather than an empty array; the cast assumes every list
			// object is a SimpleBnd.Hole.
			if (m_list.ItemsCount != 0)
			{
				System.Collections.Generic.List<fo.material.ListObject> ls = m_list.List;
				if (ls == null || ls.Count == 0) return null;
				holes = new SimpleBnd.Hole[m_list.ItemsCount];
				for (int i = 0; i < holes.Length; i++)
				{
					holes[i] = (SimpleBnd.Hole)ls[i];
				}
			}
			return holes;
		}
		
		
		public virtual void setHole(SimpleBnd.Hole[] hole)
		{
			// The list is cleared first, so a null or empty argument leaves it empty with Rename
			// and Delete disabled; the operation control is rebound in either case.
			m_list.removeAll();
			if (hole != null && hole.Length > 0)
			{
				m_list.setArray(hole);
				setData();
			}
			else
			{
				butRename.Enabled = false;
				butDelete.Enabled = false;
			}
			opCtrl.setCommonBinding(m_list);
		}
		
		private void setHoleData(bool onlyDouble)
		{
			edtL.Text = Round.round(_hole.bL, m_prec);
			edtD1.Text = Round.round(_hole.d, m_prec);
			edtL2.Text = Round.round(_hole.len, m_prec);
			// extra is stored as a fraction and shown as a percentage with two decimals, so a
			// stored 0.015 appears as 1.5.
			edtExtra.Text = Round.round(_hole.extra * 100.0, 2);
			
			// With onlyDouble true only the numeric boxes are refreshed and the name and comment
			// keep what was typed.
			if (!onlyDouble)
			{
				edtName.Text = _hole.Name;
				edtComment.Text = _hole.comment;
			}
		}
		
		
		
		private void butOK_click (object source, EventArgs e)
		{
			// Moving focus to OK first runs the Leave handler of the box being edited; if that
			// handler pulls focus back for bad input, Focused is false and the dialog stays open.
			butOK.Focus();
			if (butOK.Focused)
			{
				DialogResult = DialogResult.OK;
			}
		}
		
		
		
		private void edtName_leave(object source, EventArgs e)
		{
			string txt = edtName.Text;
			// A blank or whitespace-only name keeps focus in the box and shows a warning;
			// otherwise the trimmed name is stored and written back.
			if (String.IsNullOrEmpty(txt) || txt.Trim().Length == 0)
			{
				edtName.Focus();
				MessageBox.Show (this, foStrings.ID_ENTER_TITLE, foStrings.IDS_ERROR, 
				                 MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			else
			{
				_hole.Name = String.Copy(txt.Trim());
				edtName.Text = _hole.Name;
			}
		}
		
		private void edtComment_leave(object source, EventArgs e)
		{
			_hole.comment = edtComment.Text.Trim();
			edtComment.Text = _hole.comment;
		}
		
		private void edt_leave(object source, EventArgs e)
		{
			TextBox edt = source as TextBox;
			if (edt == null) return;
			
			string text = edt.Text;
			
			int roundPrec = m_prec;
			bool setted = false;
			double min = 0;
			int curTab = tabCtrl.SelectedIndex;
			
			//calculator
			ArithmeticParser arP = new ArithmeticParser();
			// NaN from the parser marks text it could not evaluate; negative results are rejected
			// for every box.
			double result = arP.Parse(text);
			if (!Double.IsNaN(result))		//no error
			{
				if (result >= 0.0)
				{
					// bL and the diameter must be above zero, while len and extra may be zero;
					// entering 8 in edtD1 sets both d and diam to 8.
					if (edt == edtL)
					{
						if (result > 0.0)
						{
							_hole.bL = result;
							setted = true;
						}
						else min = 0.0;
					}
					else if (edt == edtL2)
					{
						if (result >= 0.0)
						{
							_hole.len = result;
							setted = true;
						}
						else min = 0.0;
					}
					else if (edt == edtD1)
					{
						if (result > 0.0)
						{
							_hole.diam = _hole.d = result;
							setted = true;
						}
						else min = 0.0;
					}
					else if (edt == edtExtra)
					{
						_hole.extra = result / 100.0;
						setted = true;
						roundPrec = 2;
					}
				}
				if (setted)
				{
					edt.Text = Round.round(result, roundPrec);
				}
			}
			
			// On tab 1 rejected input is just overwritten from _hole; on tab 0 the box keeps focus
			// with its text selected and an error message whose limit min is always 0.
			if (!setted)
			{
				if (curTab == 1)
				{
					setHoleData(true);
				}
				else
				{
					string mess = String.Empty;
					if (edt == edtL || edt == edtD1)
					{
						mess = foStrings.ID_ENTER_VALUE_BIGGER + Round.round(min, roundPrec);
					}
					else if (edt == edtL2 || edt == edtExtra)
					{
						mess = foStrings.ID_ENTER_VALUE_BIGGER + foStrings.ID_OR_EQUAL + Round.round(min, roundPrec);
					}
					edt.SelectAll();
					edt.Focus();
					errorProvider.SetError(edt, mess);
				}
			}
			
		}
		
		
		private void butDelete_click(object source, EventArgs e)
		{   
		    // The row index is used directly as the m_list index because both hold the items in
		    // the same order.
		    int index = listBoxData.SelectedIndex;
		    
		   	SimpleBnd.Hole obj = (SimpleBnd.Hole)m_list.getItem(index);
			// Items with a non-zero use count are kept; deleting an item lowers the use count of
			// its linked currency.
			if (obj.usedCount != 0)		// if part used
			{
				MessageBox.Show (this, foStrings.ID_USABLE, foStrings.IDS_ERROR, MessageBoxButtons.OK, 
				                 MessageBoxIcon.Exclamation);
			}
			else
			{
				if (obj.currency != null)
				{
					obj.currency.usedCount--;
				}
				m_list.removeItem(index);
				listBoxData.Items.RemoveAt(index);
				
		   		int count = listBoxData.Items.Count;
		   		if (count == 0)
		   		{
		   			butDelete.Enabled = false;
		   			butRename.Enabled = false;
		   		}
		   		else
		   		{
		   			// The same index is reselected, now holding the next item, or the last one if
		   			// the end was deleted: removing index 4 of 5 leaves count 4, so index 3 is
		   			// selected.
		   			if (count - index <= 0)
		   			{
		   				listBoxData.SelectedIndex = count - 1;
		   			}
		   			else
		   			{
		   				listBoxData.SelectedIndex = index;
		   			}
		   		}

				updateOpCtrlCommonBinding();
			}
		}
		
		private void butSet_click(object source, EventArgs e)
		{
			// Items are matched by name: a new name adds _hole itself with a zero use count, an
			// existing name has its item overwritten by copyFrom after its currency count is
			// lowered.
			SimpleBnd.Hole obj = (SimpleBnd.Hole)m_list.findObject(_hole.Name);
			if (obj == null)
			{
				_hole.usedCount = 0;
				int index = m_list.addItem(_hole, false);
				listBoxData.Items.Insert(index, _hole.Name);
				
				// select row listbox
	  			listBoxData.SelectedIndex = index;
			}
			else
			{
				if (obj.currency != null)
				{
					obj.currency.usedCount--;
				}
				obj.copyFrom(_hole);
			}
			butDelete.Enabled = true;
			butRename.Enabled = (m_rename != null); 
			
			updateOpCtrlCommonBinding();
		}
		
		private void listBoxData_selectedIndexChanged (object source, EventArgs e)
		{
			int index = listBoxData.SelectedIndex;
			if (index >= 0)
			{
				// A copy keeps box edits away from the stored item until Set.
				_hole = new SimpleBnd.Hole((SimpleBnd.Hole)m_list.getItem(index));
				
				setHoleData(false);
			}
			else
			{
				if (!_fromDel)
					_hole = null;
			}
		}
		
		private void butRename_click (object source, EventArgs e)
		{
			if (m_rename == null) return;
			
			int index = listBoxData.SelectedIndex;
			string oldName = listBoxData.SelectedItem.ToString();
			m_rename.setNameString(oldName);
			
			BindingUtil.setModalFormLocation(m_rename, this);
			if (DialogResult.OK != m_rename.ShowDialog(this)) return;
			
			string newName = m_rename.NameString;
		    // A name that any row already shows, compared case-insensitively, is refused.
		    int file = listBoxData.FindStringExact(newName);
		   
		    if (file != -1)		// if name already exist in data base
		    {
				MessageBox.Show (this, foStrings.ID_EXIST, foStrings.IDS_ERROR, 
				                 MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
		    }
		    

		    ListObject obj = m_list.getItem(index);
		    obj.Name = String.Copy(newName);
		    
		    _fromDel = true;
		    listBoxData.Items.RemoveAt(index);
		    listBoxData.Items.Insert(index, obj);
		    _fromDel = false;
		    
		    // change current name in edit name
		    _hole.Name = String.Copy(newName);
		    
		    edtName.Text = _hole.Name;
			// select row listbox
  			listBoxData.SelectedIndex = index;
			updateOpCtrlCommonBinding();
		}
		
		private void butSort_click(object source, EventArgs e)
		{
			// The old index is restored after sorting, so it may now select a different item.
			int lastSelectedIndex = listBoxData.SelectedIndex;

			m_list.sort();
			setData();

  			updateOpCtrlCommonBinding();
  			listBoxData.SelectedIndex = lastSelectedIndex;
		}
		
		private void tabCtrl_selectedIndexChanged(object source, EventArgs e)
		{
			int curTab = tabCtrl.SelectedIndex;
			// Tab 0 is the parameter page and tab 1 the operation page, by the order they were
			// added; coming back to tab 0 the index is used only if it lies within the list box.
			if (curTab == 0)
			{
				int index = opCtrl.SelectedBndIndex;
				if (index >= 0 && index < listBoxData.Items.Count)
				{
					listBoxData.SelectedIndex = index;
				}
			}
			else
			{
				int index = listBoxData.SelectedIndex;
				opCtrl.SelectedBndIndex = index;
			}
		}
		
		private void edit_enter(object source, EventArgs e)
		{
			((TextBox)source).SelectAll();
		}

		private void Hole_Form_keyDown(object source, KeyEventArgs e)
		{
			int curTab = tabCtrl.SelectedIndex;
			
			// Escape and Return are handled only on the operation tab while edtNorm is shown;
			// KeyPreview lets the form see these keys before the focused control.
			if (curTab != 1) return;
			
			if (e.KeyData == (Keys.Escape))
			{
				if (edtNorm.Visible)
				{
					e.Handled = true;
					opCtrl.hideEdtNorm();
				}
			}
			else if (e.KeyData == (Keys.Return))
			{
				if (edtNorm.Visible)
				{
					opCtrl.hideEdtNorm();
					e.Handled = true;
				}
			}
		}

	}
}
