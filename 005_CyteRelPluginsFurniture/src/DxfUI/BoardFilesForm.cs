/*
 * Shows one row per export board and, on OK, writes the edited face and back file names back into
 * the BaseBoard objects it was given. setExportBoards must be called before the dialog is shown,
 * because OK reads the stored array and pairs grid row i with board i.
 */
using System;
using System.Windows.Forms;
using CyteRel.Plugins.Furniture.BoardDXF;
using CyteRel.Plugins.Furniture.DxfWoodworker;

namespace CyteRel.Plugins.Furniture.DxfUI
{
	/// <summary>
	/// The file names of the boards to export to a machine: one row a board (number, name, face file,
	/// back file); the names can be edited, OK gives them to the boards. Written from its caller
	/// (BoardDXF_Form's export); the class was not in the tree.
	/// </summary>
	public class BoardFilesForm : Form
	{
		private DataGridView gridFiles;
		private Button butOk;
		private Button butCancel;
		/// <summary>
		/// The array given to setExportBoards; OK writes file names into its elements.
		/// </summary>
		private BaseBoard[] m_boards;

		public BoardFilesForm()
		{
			gridFiles = new DataGridView();
			gridFiles.Name = "gridFiles";
			gridFiles.Dock = DockStyle.Top;
			gridFiles.Height = 260;
			gridFiles.AllowUserToAddRows = false;
			gridFiles.AllowUserToDeleteRows = false;
			gridFiles.RowHeadersVisible = false;
			// Columns 0 and 1, number and name, are read-only, while columns 2 and 3 hold the
			// editable face and back file names.
			gridFiles.Columns.Add("colNo", BoardDXFStrings.HD_NomberSign);
			gridFiles.Columns.Add("colName", string.Empty);
			gridFiles.Columns.Add("colFace", string.Empty);
			gridFiles.Columns.Add("colBack", string.Empty);
			gridFiles.Columns[0].ReadOnly = true;
			gridFiles.Columns[1].ReadOnly = true;
			butOk = new Button();
			butOk.Name = "butOk";
			butOk.Text = BoardDXFStrings.ID_OK;
			butOk.SetBounds(300, 270, 90, 25);
			butOk.Click += new EventHandler(butOk_Click);
			butCancel = new Button();
			butCancel.Name = "butCancel";
			butCancel.Text = BoardDXFStrings.ID_CANCEL;
			butCancel.SetBounds(400, 270, 90, 25);
			butCancel.DialogResult = DialogResult.Cancel;
			Text = BoardDXFStrings.ID_CAPTION_CNC;
			ClientSize = new System.Drawing.Size(500, 305);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			StartPosition = FormStartPosition.CenterParent;
			AcceptButton = butOk;
			CancelButton = butCancel;
			Controls.Add(gridFiles);
			Controls.Add(butOk);
			Controls.Add(butCancel);
		}

		public void setExportBoards(BaseBoard[] boards)
		{
			m_boards = boards;
			// The grid is cleared first, so a second call replaces the rows instead of adding to
			// them.
			gridFiles.Rows.Clear();
			for (int i = 0; i < boards.Length; i++)
			{
				// Displayed numbers start at 1. A file cell is locked when that side of the board
				// is not exported, so the user cannot type a name that OK would ignore.
				int row = gridFiles.Rows.Add(i + 1, boards[i].BoardName, boards[i].FileNameFace, boards[i].FileNameBack);
				gridFiles.Rows[row].Cells[2].ReadOnly = !boards[i].isNeedExportFacePlane;
				gridFiles.Rows[row].Cells[3].ReadOnly = !boards[i].isNeedExportBackPlane;
			}
		}

		private void butOk_Click(object sender, EventArgs e)
		{
			// Commits a cell that is still being edited; without this, the text just typed would
			// not yet be in Cell.Value.
			gridFiles.EndEdit();
			for (int i = 0; i < m_boards.Length; i++)
			{
				// Only sides that are exported are written, so other names keep their values. An
				// empty cell gives an empty string, because Convert.ToString turns null into an
				// empty string.
				if (m_boards[i].isNeedExportFacePlane)
					m_boards[i].FileNameFace = Convert.ToString(gridFiles.Rows[i].Cells[2].Value);
				if (m_boards[i].isNeedExportBackPlane)
					m_boards[i].FileNameBack = Convert.ToString(gridFiles.Rows[i].Cells[3].Value);
			}
			DialogResult = DialogResult.OK;
		}
	}
}
