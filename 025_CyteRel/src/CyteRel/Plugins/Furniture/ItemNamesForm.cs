// Written from its callers (bPanelNames, bProfilelNames): the editor of the standard name lists.
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CyteRel.bCAD4;

namespace CyteRel.Plugins.Furniture
{
	/// <summary>
	/// Edits the list of standard panel names (BoardName.dat, the names the board dialogs offer) or of
	/// standard profile names (ProfileName.dat, those of the profile dialog), both in the user's data
	/// folder, one name a line. OK writes the list; Cancel leaves the file as it was.
	/// </summary>
	public class ItemNamesForm : Form
	{
		internal ListBox lstNames;
		internal TextBox edtName;
		internal Button butAdd;
		internal Button butDelete;
		internal Button butOK;
		internal Button butCancel;
		private string _fileName;

		public ItemNamesForm(bool panelNames)
		{
			InitializeComponent();
			Text = panelNames ? Strings.PanelNames : Strings.ProfileNames;
			_fileName = drarebex.sys.baseDir.getUserDataDir() + (panelNames ? fo.BoardObject.DROPDOWNDATA : "ProfileName.dat");
			if (File.Exists(_fileName))
			{
				foreach (string line in File.ReadAllLines(_fileName, bCAD.encodingAnsi()))
					addName(line);
			}
		}

		/// <summary>Adds the trimmed name unless it is empty or already in the list.</summary>
		private bool addName(string name)
		{
			name = name.Trim();
			if (name.Length == 0 || lstNames.Items.Contains(name))
				return false;
			lstNames.Items.Add(name);
			return true;
		}

		private void butAdd_Click(object sender, EventArgs e)
		{
			if (addName(edtName.Text))
				edtName.Text = string.Empty;
		}

		private void butDelete_Click(object sender, EventArgs e)
		{
			if (lstNames.SelectedIndex >= 0)
				lstNames.Items.RemoveAt(lstNames.SelectedIndex);
		}

		private void butOK_Click(object sender, EventArgs e)
		{
			File.WriteAllText(_fileName, string.Concat(lstNames.Items.Cast<string>().Select(s => s + "\r\n")), bCAD.encodingAnsi());
			DialogResult = DialogResult.OK;
			Close();
		}

		private void InitializeComponent()
		{
			lstNames = new ListBox();
			edtName = new TextBox();
			butAdd = new Button();
			butDelete = new Button();
			butOK = new Button();
			butCancel = new Button();
			SuspendLayout();
			lstNames.Location = new Point(8, 8);
			lstNames.Name = "lstNames";
			lstNames.Size = new Size(240, 186);
			lstNames.Sorted = true;
			edtName.Location = new Point(8, 200);
			edtName.Name = "edtName";
			edtName.Size = new Size(240, 21);
			butAdd.Location = new Point(256, 198);
			butAdd.Name = "butAdd";
			butAdd.Size = new Size(80, 24);
			butAdd.Text = "Add";
			butAdd.Click += new EventHandler(butAdd_Click);
			butDelete.Location = new Point(256, 8);
			butDelete.Name = "butDelete";
			butDelete.Size = new Size(80, 24);
			butDelete.Text = "Delete";
			butDelete.Click += new EventHandler(butDelete_Click);
			butOK.Image = Properties.Resources.Check_32x32;
			butOK.Location = new Point(8, 232);
			butOK.Name = "butOK";
			butOK.Size = new Size(100, 40);
			butOK.Text = "OK";
			butOK.TextImageRelation = TextImageRelation.ImageBeforeText;
			butOK.Click += new EventHandler(butOK_Click);
			butCancel.DialogResult = DialogResult.Cancel;
			butCancel.Image = Properties.Resources.Log_Out_32x32;
			butCancel.Location = new Point(236, 232);
			butCancel.Name = "butCancel";
			butCancel.Size = new Size(100, 40);
			butCancel.Text = "Cancel";
			butCancel.TextImageRelation = TextImageRelation.ImageBeforeText;
			AcceptButton = butOK;
			CancelButton = butCancel;
			ClientSize = new Size(344, 280);
			Controls.AddRange(new Control[] { lstNames, edtName, butAdd, butDelete, butOK, butCancel });
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "ItemNamesForm";
			StartPosition = FormStartPosition.CenterScreen;
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
