/*
 * Edits a producer list whose rows are mirrored one for one in the list box, so a row index is
 * also the list index that every handler passes to getItem or removeItem. setItemList must be
 * called before the buttons are used, because it supplies the list and builds the rows. Adding,
 * deleting and sorting change the list first and then the rows. Renaming changes the selected item
 * and its row in place.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using fo.material;

namespace CyteRel.Plugins.Furniture.MaterialEditor
{
	/// <summary>
	/// Dialog that edits the producer list of the bank (written from EditMaterial's producer button, its only
	/// user; the producers are plain named items). Set adds the typed name, Delete refuses a producer that
	/// materials still use, Rename and Sort keep the list box rows in the list's order.
	/// </summary>
	public class EditProducer : Form
	{
		internal ListBox listBoxItems = new ListBox();
		internal TextBox edtName = new TextBox();
		internal Button butSet = new Button();
		internal Button butDelete = new Button();
		internal Button butRename = new Button();
		internal Button butSort = new Button();
		internal Button butOK = new Button();
		private ListMat m_itemList;
		private RenameForm m_renameForm = new RenameForm();
		private EditMaterial _parent;

		public EditProducer(EditMaterial parent)
		{
			_parent = parent;
			Text = foStrings.ID_PRODUCER_CAPTION;
			ClientSize = new Size(330, 260);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = MinimizeBox = ShowInTaskbar = false;
			listBoxItems.Name = "listBoxItems";
			listBoxItems.SetBounds(8, 8, 220, 210);
			edtName.Name = "edtName";
			edtName.SetBounds(8, 228, 220, 22);
			Button[] buttons = { butSet, butDelete, butRename, butSort, butOK };
			string[] names = { "butSet", "butDelete", "butRename", "butSort", "butOK" };
			for (int i = 0; i < buttons.Length; i++) {
				buttons[i].Name = names[i];
				// Dropping the "but" prefix of the control name gives the caption, e.g.
				// "butDelete" becomes "Delete".
				buttons[i].Text = names[i].Substring(3);
				// The buttons stack 36 pixels apart from y = 8, so OK, the fifth, sits at 8 + 4 ×
				// 36 = 152.
				buttons[i].SetBounds(240, 8 + i * 36, 80, 28);
				Controls.Add(buttons[i]);
			}
			butOK.DialogResult = DialogResult.OK;
			AcceptButton = butOK;
			Controls.Add(listBoxItems);
			Controls.Add(edtName);
			m_renameForm.Owner = this;
			// The index is -1 when nothing is selected, so the edit box is filled only for a real
			// row.
			listBoxItems.SelectedIndexChanged += delegate {
				if (listBoxItems.SelectedIndex >= 0)
					edtName.Text = m_itemList.getItem(listBoxItems.SelectedIndex).Name;
			};
			butSet.Click += butSet_click;
			butDelete.Click += butDelete_click;
			butRename.Click += butRename_click;
			// The rows are rebuilt after sorting because they must follow the list's new order.
			butSort.Click += delegate { m_itemList.sort(); updateItems(); };
		}

		public virtual void setItemList(ListMat list)
		{
			m_itemList = list;
			updateItems();
		}

		private void updateItems()
		{
			listBoxItems.Items.Clear();
			// A null list gives zero rows and leaves Delete and Rename disabled.
			int items = m_itemList == null ? 0 : m_itemList.ItemsCount;
			for (int i = 0; i < items; i++)
				listBoxItems.Items.Add(m_itemList.getItem(i).Name);
			butDelete.Enabled = butRename.Enabled = items > 0;
			// Selecting row 0 raises SelectedIndexChanged, which copies the first name into the
			// edit box.
			if (items > 0)
				listBoxItems.SelectedIndex = 0;
		}

		private void error(string text)
		{
			MessageBox.Show(this, text, foStrings.IDS_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
		}

		private void butSet_click(object source, EventArgs e)
		{
			string name = edtName.Text.Trim();
			if (name.Length == 0) {
				error(foStrings.IDS_ENTER_PRODUCER);
				return;
			}
			// A name already in the list is ignored without a message.
			if (m_itemList.findObject(name) != null)
				return;
			int pos = m_itemList.addItem(new ListObject(name), false);
			// The row goes in at the index addItem returns, so rows and list stay aligned.
			listBoxItems.Items.Insert(pos, name);
			listBoxItems.SelectedIndex = pos;
			butDelete.Enabled = butRename.Enabled = true;
		}

		private void butDelete_click(object source, EventArgs e)
		{
			int index = listBoxItems.SelectedIndex;
			if (index < 0)
				return;
			int used = _parent.FindProdusers(m_itemList.getItem(index)).Count;
			if (used > 0) {
				// The message includes the use count, e.g. "(3 …)" for three materials.
				error(foStrings.ID_USABLE_PRODUCER + "(" + used + " " + foStrings.ID_TIMES_USAGE + ")");
				return;
			}
			m_itemList.removeItem(index);
			updateItems();
		}

		private void butRename_click(object source, EventArgs e)
		{
			int index = listBoxItems.SelectedIndex;
			if (index < 0)
				return;
			m_renameForm.setNameString(m_itemList.getItem(index).Name);
			if (m_renameForm.ShowDialog(this) != DialogResult.OK)
				return;
			string name = m_renameForm.NameString;
			// FindStringExact ignores case, so a name differing only in case counts as existing.
			if (listBoxItems.FindStringExact(name) != -1) {
				error(foStrings.ID_PRODUCER_EXIST);
				return;
			}
			m_itemList.getItem(index).Name = name;
			listBoxItems.Items[index] = name;
		}
	}
}
