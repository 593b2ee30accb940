using System;
using System.Drawing;
using System.Windows.Forms;
using fo.material;
using CyteRel.bCAD4;

namespace CyteRel.Plugins.Furniture.FurBnd.BndPlacer
{
	/// <summary>
	/// Rule dialog of placing fittings by rule: the rule along an edge (ByEdgeControl) or on a face
	/// (ByPlaneControl), with the rule presets of the bank (PlEdge.dat, PlPlane.dat), whether the
	/// placed fittings are grouped and whether several edges are picked. OK goes on to picking edges,
	/// Back (Cancel) returns to the binding dialog, Exit (Abort) ends the tool. The last rules used
	/// are kept in the registry.
	/// </summary>
	public class PlacerForm : Form
	{
		private const string APP_NAME = "BndPlacer";

		private bCADEditor _ctxt;
		public BndTreeNode bndNode;
		public bool Axes;
		public int colorBnd;
		public int colorAxis;

		private ListMat m_byEdge = new ListMat();
		private ListMat m_byPlane = new ListMat();
		private int _undoSteps, _redoSteps;

		internal TabControl tabRules;
		internal TabPage pageByEdge, pageByPlane;
		internal ByEdgeControl byEdgeCtrl;
		internal ByPlaneControl byPlaneCtrl;
		internal CheckBox chBoxGroup, chBoxAskEdges;
		internal Button butOK, butBack, butExit, btnUndo, btnRedo;

		public PlacerForm(bCADEditor ctxt, BndTreeNode node, bool setAxes, int colorBnd, int colorAxis)
		{
			_ctxt = ctxt;
			bndNode = node;
			Axes = setAxes;
			this.colorBnd = colorBnd;
			this.colorAxis = colorAxis;
			InitializeComponent();

			// Without the bank files the lists stay empty and each panel keeps its default rule.
			Exception[] e = new Exception[1];
			new ReadWritePlacerParam().readPlaceParams(drarebex.sys.baseDir.getDataBankDir(), m_byEdge, m_byPlane, e);
			byEdgeCtrl.setDataList(m_byEdge);
			byPlaneCtrl.setDataList(m_byPlane);
			byEdgeCtrl.loadFromRegistry(APP_NAME);
			byPlaneCtrl.loadFromRegistry(APP_NAME);
		}

		public int UndoSteps
		{
			get { return _undoSteps; }
			set { _undoSteps = value; btnUndo.Enabled = _undoSteps > 0; }
		}

		public int RedoSteps
		{
			get { return _redoSteps; }
			set { _redoSteps = value; btnRedo.Enabled = _redoSteps > 0; }
		}

		public bool Group { get { return chBoxGroup.Checked; } }

		public bool AskEdges { get { return chBoxAskEdges.Checked; } }

		private IByControl currentControl()
		{
			return tabRules.SelectedTab == pageByPlane ? (IByControl)byPlaneCtrl : byEdgeCtrl;
		}

		/// <summary> A copy of the rule of the page shown. </summary>
		public CommonPlacerParam getCommonPlacerParam()
		{
			return currentControl().getCurrentParam();
		}

		/// <summary> A value being typed must be valid before OK; the rules and presets are then kept. </summary>
		private void butOK_click(object sender, EventArgs e)
		{
			if (!currentControl().leave(true))
			{
				DialogResult = DialogResult.None;
				return;
			}
			byEdgeCtrl.saveToRegistry(APP_NAME);
			byPlaneCtrl.saveToRegistry(APP_NAME);
			Exception[] ex = new Exception[1];
			if (!new ReadWritePlacerParam().writePlaceParams(m_byEdge, m_byPlane, ex) && ex[0] != null)
				bCAD.traceMessage(ex[0].Message);
		}

		private void OnUndo(object sender, EventArgs e)
		{
			new Editor(_ctxt).onPluginUndo();
			UndoSteps = _undoSteps - 1;
			RedoSteps = _redoSteps + 1;
		}

		private void OnRedo(object sender, EventArgs e)
		{
			new Editor(_ctxt).onPluginRedo();
			RedoSteps = _redoSteps - 1;
			UndoSteps = _undoSteps + 1;
		}

		private void InitializeComponent()
		{
			tabRules = new TabControl(); pageByEdge = new TabPage(); pageByPlane = new TabPage();
			byEdgeCtrl = new ByEdgeControl(); byPlaneCtrl = new ByPlaneControl();
			chBoxGroup = new CheckBox(); chBoxAskEdges = new CheckBox();
			butOK = new Button(); butBack = new Button(); butExit = new Button();
			btnUndo = new Button(); btnRedo = new Button();
			SuspendLayout();

			byEdgeCtrl.Name = "byEdgeCtrl"; byEdgeCtrl.Dock = DockStyle.Fill;
			byPlaneCtrl.Name = "byPlaneCtrl"; byPlaneCtrl.Dock = DockStyle.Fill;
			pageByEdge.Name = "pageByEdge"; pageByEdge.Text = "По кромке";
			pageByEdge.Controls.Add(byEdgeCtrl);
			pageByPlane.Name = "pageByPlane"; pageByPlane.Text = "По плоскости";
			pageByPlane.Controls.Add(byPlaneCtrl);
			tabRules.Name = "tabRules";
			tabRules.SetBounds(8, 8, 690, 440);
			tabRules.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			tabRules.TabPages.AddRange(new TabPage[] { pageByEdge, pageByPlane });

			chBoxGroup.Name = "chBoxGroup"; chBoxGroup.Text = "Группировать крепёж";
			chBoxGroup.SetBounds(8, 454, 200, 20);
			chBoxAskEdges.Name = "chBoxAskEdges"; chBoxAskEdges.Text = "Выбирать несколько кромок";
			chBoxAskEdges.SetBounds(216, 454, 212, 20);

			btnUndo.Name = "btnUndo"; btnUndo.Text = "<"; btnUndo.SetBounds(8, 482, 30, 24);
			btnUndo.Click += new EventHandler(OnUndo);
			btnRedo.Name = "btnRedo"; btnRedo.Text = ">"; btnRedo.SetBounds(42, 482, 30, 24);
			btnRedo.Click += new EventHandler(OnRedo);
			btnUndo.Enabled = btnRedo.Enabled = false;
			butOK.Name = "butOK"; butOK.Text = "OK"; butOK.DialogResult = DialogResult.OK;
			butOK.SetBounds(442, 482, 80, 24);
			butOK.Click += new EventHandler(butOK_click);
			butBack.Name = "butBack"; butBack.Text = "Назад"; butBack.DialogResult = DialogResult.Cancel;
			butBack.SetBounds(530, 482, 80, 24);
			butExit.Name = "butExit"; butExit.Text = "Выход"; butExit.DialogResult = DialogResult.Abort;
			butExit.SetBounds(618, 482, 80, 24);

			AcceptButton = butOK;
			CancelButton = butBack;
			ClientSize = new Size(706, 514);
			Controls.AddRange(new Control[] { tabRules, chBoxGroup, chBoxAskEdges, btnUndo, btnRedo, butOK, butBack, butExit });
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			Name = "PlacerForm";
			Text = "Расстановка крепежа";
			ResumeLayout(false);
		}
	}
}
