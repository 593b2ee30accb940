/*
 * Gathers panels, writes the chosen geometry of each into one DXF document and saves it to the
 * chosen file. On Export, ObjectCreator collects the panels, and each panel is prepared with
 * DIRECT_FACETOP and passed to bdxf.BoardDXF. That object adds the panel to the static
 * ConstDXF.DXF_DOC and returns its size. The largest sizes set the model bounds before the
 * document is written. ConstDXF.DXF_DOC is shared state that every export replaces, so one export
 * must finish before another starts.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using CyteRel.bCAD4;
using CyteRel.Plugins.Furniture.BoardDXF.bdxf;
using CyteRel.Plugins.Furniture.paneldrawing;
using drarebex.dxf;

namespace CyteRel.Plugins.Furniture.BoardDXF
{
	/// <summary>
	/// The dialog of the DXF export (Furniture.bBoardDXF): which panels (all, visible, selected), what to write
	/// (main contour, 3D contours and edges, holes) and the file. Export collects the panels with 033's
	/// ObjectCreator, writes each simple or figured panel onto its own layer of one DXF document
	/// (BoardDXF.createDXF) and saves it. Written from its callers; the class was not in the tree.
	/// </summary>
	public class BoardDxfForm : Form
	{
		/// <summary>
		/// Editor context, set once by the constructor and passed to ObjectCreator on each export.
		/// </summary>
		private bCADEditor m_ctxt;

		private GroupBox grpObjects;
		private RadioButton rButAll;
		private RadioButton rButVis;
		private RadioButton rButSel;
		private CheckBox chkMainContour;
		private CheckBox chk3D;
		private CheckBox chkHoles;
		private TextBox edtFileName;
		private Button butBrowse;
		private Button butExport;
		private Button butCancel;

		public BoardDxfForm(bCADEditor ctxt)
		{
			m_ctxt = ctxt;
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			grpObjects = new GroupBox();
			rButAll = new RadioButton();
			rButVis = new RadioButton();
			rButSel = new RadioButton();
			chkMainContour = new CheckBox();
			chk3D = new CheckBox();
			chkHoles = new CheckBox();
			edtFileName = new TextBox();
			butBrowse = new Button();
			butExport = new Button();
			butCancel = new Button();

			grpObjects.Text = BoardDXFStrings.ID_OBJ_TYPE;
			grpObjects.SetBounds(8, 8, 180, 96);
			rButAll.Name = "rButAll";
			rButAll.Text = BoardDXFStrings.ID_ALL;
			rButAll.Checked = true;
			rButAll.SetBounds(10, 18, 160, 22);
			rButVis.Name = "rButVis";
			rButVis.Text = BoardDXFStrings.ID_VIS;
			rButVis.SetBounds(10, 42, 160, 22);
			rButSel.Name = "rButSel";
			rButSel.Text = BoardDXFStrings.ID_SEL;
			rButSel.SetBounds(10, 66, 160, 22);
			grpObjects.Controls.Add(rButAll);
			grpObjects.Controls.Add(rButVis);
			grpObjects.Controls.Add(rButSel);

			chkMainContour.Name = "chkMainContour";
			chkMainContour.Text = BoardDXFStrings.ID_SAVE_CONT;
			chkMainContour.Checked = true;
			chkMainContour.SetBounds(200, 14, 200, 22);
			chk3D.Name = "chk3D";
			chk3D.Text = BoardDXFStrings.ID_SAVE_PARAM;
			chk3D.Checked = true;
			chk3D.SetBounds(200, 40, 200, 22);
			chkHoles.Name = "chkHoles";
			chkHoles.Text = BoardDXFStrings.ID_SAVE_HOLE;
			chkHoles.Checked = true;
			chkHoles.SetBounds(200, 66, 200, 22);

			edtFileName.Name = "edtFileName";
			edtFileName.SetBounds(8, 116, 360, 22);
			butBrowse.Name = "butBrowse";
			butBrowse.Text = "...";
			butBrowse.SetBounds(374, 115, 30, 24);
			butBrowse.Click += new EventHandler(butBrowse_Click);

			butExport.Name = "butExport";
			butExport.Text = BoardDXFStrings.ID_EXPORT;
			butExport.SetBounds(218, 152, 90, 26);
			butExport.Click += new EventHandler(butExport_Click);
			butCancel.Name = "butCancel";
			butCancel.Text = BoardDXFStrings.ID_CANCEL;
			butCancel.SetBounds(314, 152, 90, 26);
			butCancel.DialogResult = DialogResult.Cancel;

			Text = BoardDXFStrings.ID_CAPTION;
			ClientSize = new System.Drawing.Size(412, 186);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			AcceptButton = butExport;
			CancelButton = butCancel;
			Controls.AddRange(new Control[] { grpObjects, chkMainContour, chk3D, chkHoles, edtFileName, butBrowse, butExport, butCancel });
		}

		private void butBrowse_Click(object sender, EventArgs e)
		{
			SaveFileDialog dlg = new SaveFileDialog();
			dlg.Title = BoardDXFStrings.ID_SAVE_CAP;
			dlg.Filter = BoardDXFStrings.ID_SAVE_FILTER;
			dlg.FileName = edtFileName.Text;
			if (dlg.ShowDialog(this) == DialogResult.OK)
				edtFileName.Text = dlg.FileName;
		}

		/// <summary>
		/// Selected takes precedence over visible, and any other state gives OBJ_TYPE_ALL, which is
		/// the default choice.
		/// </summary>
		private int getObjectType()
		{
			if (rButSel.Checked)
				return ObjectCreator.OBJ_TYPE_SEL;
			if (rButVis.Checked)
				return ObjectCreator.OBJ_TYPE_VIS;
			return ObjectCreator.OBJ_TYPE_ALL;
		}

		private void butExport_Click(object sender, EventArgs e)
		{
			string fileName = edtFileName.Text.Trim();
			// An empty name opens the browse dialog once; if it is still empty, the export stops
			// silently.
			if (fileName.Length == 0)
			{
				butBrowse_Click(sender, e);
				fileName = edtFileName.Text.Trim();
				if (fileName.Length == 0)
					return;
			}
			// Holes come from the fittings (bindings) the panels carry, so without holes they are not read.
			ObjectCreator creator = new ObjectCreator(m_ctxt, getObjectType(), false, false, !chkHoles.Checked);
			// When create() fails, the result is treated like an empty list: a warning is shown
			// and no file is written.
			List<DrawingPanel> panels = creator.create() ? creator.getDrawingPanel() : null;
			if (panels == null || panels.Count == 0)
			{
				MessageBox.Show(this, BoardDXFStrings.ID_NO_BOARD, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			ConstDXF.DXF_DOC = new DocDXF();
			double maxA = 0, maxB = 0, maxT = 0;
			int index = 0, bent = 0;
			foreach (DrawingPanel panel in panels)
			{
				panel.prepareForDrawings(FinalFurConst.DIRECT_FACETOP);
				bdxf.BoardDXF board = bdxf.BoardDXF.create(panel);
				// A panel that BoardDXF.create returns null for is skipped and counted, and a
				// single message after the loop reports the skipped panels.
				if (board == null)
				{
					bent++;
					continue;
				}
				board.AddMainContour = chkMainContour.Checked;
				board.Add3D = chk3D.Checked;
				// The index is raised before the call, so numbering starts at 1 and only written
				// panels take a number.
				double[] size = board.createDXF(++index);
				maxA = Math.Max(maxA, size[0]);
				maxB = Math.Max(maxB, size[1]);
				maxT = Math.Max(maxT, panel.Thickness);
			}
			if (bent > 0)
				MessageBox.Show(this, BoardDXFStrings.BentPanelSkipped, Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
			// When no panel was written, no file is created.
			if (index == 0)
				return;

			// The bounds run from the origin to the largest A, B and thickness, and with 3D output
			// the lower Z is -10. Example: panels 600x400x16 and 800x300x18 give 800, 400, 18.
			ConstDXF.DXF_DOC.setModelBounds(0, 0, chk3D.Checked ? -10 : 0, maxA, maxB, maxT);
			SupportClass.File file = SupportClass.File.Create(fileName);
			ConstDXF.DXF_DOC.write(file);
			file.Close();
			DialogResult = DialogResult.OK;
		}
	}
}
