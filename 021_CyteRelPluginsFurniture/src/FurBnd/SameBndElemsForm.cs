/*
 * Collects the caller's choice when a block or binding being added clashes with one already in the
 * bank. The caller sets the previews with setURL and the two block paths, then calls setBlockData
 * and setElemData, where mode 0 turns a group off. Each radio or name change runs updateState,
 * which reads the modes from the radios and checks any new name against the taken names. A button
 * click records Result, and the button's DialogResult closes the form. The caller then reads the
 * modes and the trimmed names.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace CyteRel.Plugins.Furniture.FurBnd
{
	/// <summary>
	/// Asked while user bindings are added from block files, when a block of the same file name or a
	/// binding of the same name is already in the bank. Block modes: 1 replace the block, 2 store it
	/// under a new name; binding modes: 4 update the existing binding, 8 make a new one under a new
	/// name; 0 = no clash. OK keeps the modes, Auto renames this and every later clash itself, Skip
	/// leaves the file out, Cancel (DialogResult.Abort) stops adding.
	/// </summary>
	public class SameBndElemsForm : System.Windows.Forms.Form
	{
		public const int BLOCK_REPLACE = 1;
		public const int BLOCK_NEW = 2;
		public const int ELEM_REPLACE = 4;
		public const int ELEM_NEW = 8;

		/// <summary>
		/// Stays 0 while its group is off, because updateState only rewrites the mode of an enabled
		/// group.
		/// </summary>
		private int m_blockMode, m_elemMode;
		private string[] m_blockNames, m_elemNames;
		/// <summary>
		/// Closing the window without pressing a button leaves this Cancel, because butClick does
		/// not run.
		/// </summary>
		private SameElementResult m_result = SameElementResult.Cancel;

		internal GroupBox grpBlock, grpElem;
		internal RadioButton rButBlockReplace, rButBlockNew, rButElemReplace, rButElemNew;
		internal TextBox edtBlockName, edtElemName;
		internal BndPreview picCurBlock, picNewBlock;
		internal Button butOK, butAuto, butSkip, butCancel;

		public SameBndElemsForm()
		{
			InitializeComponent();
		}

		public SameElementResult Result { get { return m_result; } }

		public virtual void setURL(string url, string noBndImgPath)
		{
			picCurBlock.setURL(url, noBndImgPath);
			picNewBlock.setURL(url, noBndImgPath);
		}

		/// <summary> The block in the bank: its picture is the .bmp beside the block file. </summary>
		public virtual void setCurBlockPath(string path)
		{
			picCurBlock.setImagePath(imagePath(path));
		}

		/// <summary> The block being added. </summary>
		public virtual void setNewBlockPath(string path)
		{
			picNewBlock.setImagePath(imagePath(path));
		}

		public virtual void setBlockData(string name, string[] names, int mode)
		{
			m_blockNames = names;
			setGroup(grpBlock, edtBlockName, name, mode, rButBlockReplace, rButBlockNew, BLOCK_NEW);
		}

		public virtual void setElemData(string name, string[] names, int mode)
		{
			m_elemNames = names;
			setGroup(grpElem, edtElemName, name, mode, rButElemReplace, rButElemNew, ELEM_NEW);
		}

		public virtual int getBlockMode() { return m_blockMode; }
		public virtual int getElemMode() { return m_elemMode; }
		public virtual string getBlockName() { return edtBlockName.Text.Trim(); }
		public virtual string getElemName() { return edtElemName.Text.Trim(); }

		private static string imagePath(string blockPath)
		{
			return string.IsNullOrEmpty(blockPath) ? null : Path.ChangeExtension(blockPath, ".bmp");
		}

		private void setGroup(GroupBox grp, TextBox edt, string name, int mode, RadioButton replace, RadioButton create, int newMode)
		{
			// With mode 0 the group is off and Replace ends up checked, since 0 is never the new
			// mode. That name then counts as valid.
			grp.Enabled = mode != 0;
			edt.Text = name ?? string.Empty;
			// The radios' handlers read the modes back; set the one asked for last.
			replace.Checked = mode != newMode;
			create.Checked = mode == newMode;
			// Stores the passed mode so that a disabled group keeps it. For an enabled group,
			// updateState overwrites it from the radios.
			if (grp == grpBlock) m_blockMode = mode; else m_elemMode = mode;
			updateState();
		}

		private static bool isNameFree(string name, string[] names)
		{
			// An empty name is never free. The comparison is exact and case-sensitive, so "Shelf"
			// is free when only "shelf" is taken.
			if (name.Length == 0) return false;
			if (names != null)
				foreach (string s in names)
					if (name.Equals(s)) return false;
			return true;
		}

		/// <summary> Modes from the radios; a new name must be given and free, else it turns red and OK is off. </summary>
		private void updateState()
		{
			if (grpBlock.Enabled) m_blockMode = rButBlockNew.Checked ? BLOCK_NEW : BLOCK_REPLACE;
			if (grpElem.Enabled) m_elemMode = rButElemNew.Checked ? ELEM_NEW : ELEM_REPLACE;
			bool ok = checkName(edtBlockName, m_blockMode == BLOCK_NEW, m_blockNames);
			// The &= operator does not short-circuit, so the second box is coloured even when the
			// first name fails.
			ok &= checkName(edtElemName, m_elemMode == ELEM_NEW, m_elemNames);
			butOK.Enabled = ok;
		}

		private static bool checkName(TextBox edt, bool newName, string[] names)
		{
			edt.Enabled = newName;
			bool ok = !newName || isNameFree(edt.Text.Trim(), names);
			// A name that is not asked for is greyed out and counts as valid. Only a new name that
			// is empty or already taken turns red.
			edt.BackColor = !newName ? SystemColors.Control : ok ? SystemColors.Window : Color.Red;
			return ok;
		}

		private void changed(object sender, EventArgs e)
		{
			updateState();
		}

		private void butClick(object sender, EventArgs e)
		{
			// Any sender other than the three named buttons counts as Cancel.
			if (sender == butOK) m_result = SameElementResult.OK;
			else if (sender == butAuto) m_result = SameElementResult.AUTO;
			else if (sender == butSkip) m_result = SameElementResult.SKIP;
			else m_result = SameElementResult.Cancel;
		}

		private void InitializeComponent()
		{
			grpBlock = new GroupBox(); grpElem = new GroupBox();
			rButBlockReplace = new RadioButton(); rButBlockNew = new RadioButton();
			rButElemReplace = new RadioButton(); rButElemNew = new RadioButton();
			edtBlockName = new TextBox(); edtElemName = new TextBox();
			picCurBlock = new BndPreview(); picNewBlock = new BndPreview();
			butOK = new Button(); butAuto = new Button(); butSkip = new Button(); butCancel = new Button();
			SuspendLayout();

			grpBlock.Text = "Блок с таким именем уже есть";
			grpBlock.SetBounds(8, 8, 280, 100);
			rButBlockReplace.Text = "Заменить блок"; rButBlockReplace.Name = "rButBlockReplace";
			rButBlockReplace.SetBounds(8, 20, 260, 20);
			rButBlockNew.Text = "Сохранить под новым именем:"; rButBlockNew.Name = "rButBlockNew";
			rButBlockNew.SetBounds(8, 44, 260, 20);
			edtBlockName.Name = "edtBlockName"; edtBlockName.SetBounds(24, 68, 244, 20);
			grpBlock.Controls.AddRange(new Control[] { rButBlockReplace, rButBlockNew, edtBlockName });

			grpElem.Text = "Крепёж с таким именем уже есть";
			grpElem.SetBounds(8, 112, 280, 100);
			rButElemReplace.Text = "Обновить крепёж"; rButElemReplace.Name = "rButElemReplace";
			rButElemReplace.SetBounds(8, 20, 260, 20);
			rButElemNew.Text = "Новый крепёж под именем:"; rButElemNew.Name = "rButElemNew";
			rButElemNew.SetBounds(8, 44, 260, 20);
			edtElemName.Name = "edtElemName"; edtElemName.SetBounds(24, 68, 244, 20);
			grpElem.Controls.AddRange(new Control[] { rButElemReplace, rButElemNew, edtElemName });

			picCurBlock.Name = "picCurBlock"; picCurBlock.SetBounds(296, 14, 96, 96);
			picNewBlock.Name = "picNewBlock"; picNewBlock.SetBounds(296, 116, 96, 96);
			picCurBlock.SizeMode = picNewBlock.SizeMode = PictureBoxSizeMode.Zoom;
			picCurBlock.BorderStyle = picNewBlock.BorderStyle = BorderStyle.FixedSingle;

			butOK.Text = "OK"; butOK.Name = "butOK"; butOK.DialogResult = DialogResult.OK;
			butAuto.Text = "Авто"; butAuto.Name = "butAuto"; butAuto.DialogResult = DialogResult.Yes;
			butSkip.Text = "Пропустить"; butSkip.Name = "butSkip"; butSkip.DialogResult = DialogResult.Ignore;
			butCancel.Text = "Отмена"; butCancel.Name = "butCancel"; butCancel.DialogResult = DialogResult.Abort;
			Button[] buts = { butOK, butAuto, butSkip, butCancel };
			for (int i = 0; i < buts.Length; i++)
			{
				buts[i].SetBounds(8 + i * 98, 222, 90, 24);
				buts[i].Click += new EventHandler(butClick);
			}

			EventHandler h = new EventHandler(changed);
			rButBlockReplace.CheckedChanged += h; rButBlockNew.CheckedChanged += h;
			rButElemReplace.CheckedChanged += h; rButElemNew.CheckedChanged += h;
			edtBlockName.TextChanged += h; edtElemName.TextChanged += h;

			AcceptButton = butOK;
			CancelButton = butCancel;
			ClientSize = new Size(400, 254);
			Controls.AddRange(new Control[] { grpBlock, grpElem, picCurBlock, picNewBlock, butOK, butAuto, butSkip, butCancel });
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			Name = "SameBndElemsForm";
			Text = "Такой элемент уже есть";
			ResumeLayout(false);
		}
	}
}
