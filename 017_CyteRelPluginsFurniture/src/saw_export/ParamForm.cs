/*
 * Dialog for the CSV export of furniture parts. A checkable tree lists the part fields in export
 * order, and other controls set the edge choices, field delimiter, quoting, numbering, Excel
 * decimal separator, a non-negative jointing value and a colour for incorrect material. The
 * constructor builds the tree in the order given by the ParamFormData column indices and loads
 * control values from ExportDataSettings. The first activation after construction or closing
 * applies the data's check flags to the tree, and the up/down buttons and arrow keys reorder
 * fields by swapping siblings. On OK, fromKorp reads positions and checks back into _data and
 * writeINI saves everything; the delimiter, quoting, numbering and Excel separator controls save
 * as soon as they change, so Cancel does not undo them.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using CyteRel.WinApp;
using System.Reflection;
using bcad = CyteRel.bCAD4.bCAD;
using drarebex;
using drarebex.sys;
using drarebex.util;
using CyteRel.Plugins.Furniture.ExportData;

namespace CyteRel.Plugins.Furniture.saw_export {
	/// <summary>
	/// Summary description for ParamForm.
	/// </summary>
	public class ParamForm : System.Windows.Forms.Form {
		/// <summary>
		/// Column flags and positions shared by the tree routines. setDetailTab reads its indices,
		/// setParam replaces it, and fromKorp writes the tree state back into it on OK.
		/// </summary>
		internal ParamFormData _data;
		private System.Windows.Forms.CheckBox chkExcelDelimeter;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.ComboBox cmb_15;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox cmb_2;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.ComboBox cmb_1;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.ComboBox cmb_05;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.ComboBox cmbDelimeter;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.CheckBox chkQuoters;
		private System.Windows.Forms.CheckBox chkNumbers;
		private System.Windows.Forms.ToolTip toolTip;
		/// <summary>
		/// Picked in the constructor by LanguageID and put on chkNumbers by OnNumber; NoNumberImage
		/// is the unchecked counterpart.
		/// </summary>
		private Image NumberImage;
		private TextBox edtJointing;
		private Label label3;
		private Image NoNumberImage;
		/// <summary>
		/// Last jointing value that parsed as a number of zero or more. Invalid text in edtJointing
		/// leaves it unchanged, and writeINI saves it.
		/// </summary>
		private double _joint;
		private Label label4;
		private CyteRel.WinApp.ColorButton _incorrectMaterialColor;
		/// <summary>
		/// Decimal count used to show the jointing value and the zero in its error message.
		/// </summary>
		private int _precision;

		#region /// BreakLine146
		[Obfuscation(Exclude=true)]
		internal bCAD_Controls.BreakLine breakLine1;
		#endregion

		#region /// Button146
		[Obfuscation(Exclude=true)]
		internal Button butOK;
		[Obfuscation(Exclude=true)]
		internal Button butCancel;
		#endregion

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		[Obfuscation(Exclude=true)]
		internal TreeView treeView;

		[Obfuscation(Exclude=true)]
		private Button btnUp;
		[Obfuscation(Exclude=true)]
		private Button btnDw;
		[Obfuscation(Exclude=true)]
		private ErrorProvider errorProvider;
		/// <summary>
		/// Order matters here: the tree is rebuilt before setLanguage sets node images, the number
		/// images load before chkNumbers.Checked can raise OnNumber, and _precision is read before
		/// edtJointing.Text triggers validation.
		/// </summary>
		public ParamForm() {

			InitializeComponent();
			// The indices of this new data set the field order that setControlVeiw builds on the
			// next line.
			_data = new ParamFormData();
			setControlVeiw(true);

			setLanguage();

			// Excel separator
			char c = reg.readExcelSeparatorChar();
			// A comma separator checks the box; any other character leaves it unchecked and later
			// maps to '.'.
			chkExcelDelimeter.Checked = c == ',';
			// CheckedChanged fires only when the value differs from the designer's unchecked
			// state, so the direct call sets the image and writes the separator back in both
			// cases.
			OnExcelDelimeter(null, EventArgs.Empty);
			
			// The edge combos have no change handler; their indices reach the settings only
			// through writeINI on OK.
			cmb_05.SelectedIndex = ExportDataSettings.Default.CSV_Edge05;
			cmb_1.SelectedIndex = ExportDataSettings.Default.CSV_Edge1;
			cmb_15.SelectedIndex = ExportDataSettings.Default.CSV_Edge15;
			cmb_2.SelectedIndex = ExportDataSettings.Default.CSV_Edge2;

			// разделитель полей дл€ CSV
			cmbDelimeter.SelectedIndex = ExportDataSettings.Default.CSV_Delimeter;
			chkQuoters.Checked = ExportDataSettings.Default.CSV_Quoters;
			// Called directly because assigning an unchanged Checked raises no event; it sets the
			// image and saves CSV_Quoters.
			OnQuoters(null, EventArgs.Empty);
			
			// LanguageID 1049 selects the Rus images and any other value the Eng images. They must
			// be set before the next line, because changing Checked runs OnNumber, which reads
			// them.
			NumberImage = bcad.LanguageID == 1049 ? ExportData.Properties.Resources.NumberRus : ExportData.Properties.Resources.NumberEng;
			NoNumberImage = bcad.LanguageID == 1049 ? ExportData.Properties.Resources.NoNumberRus : ExportData.Properties.Resources.NoNumberEng;
			chkNumbers.Checked = ExportDataSettings.Default.CSV_Number;
			// The designer starts this box checked with the Rus image, so a stored true raises no
			// event; this call applies the language-specific image.
			OnNumber(null, EventArgs.Empty);
			_joint = ExportDataSettings.Default.CSV_joint;

			_precision = bcad.getDialogPrec();
			// Setting Text raises OnJoint, which validates the value and sets the OK button's
			// enabled state.
			edtJointing.Text = Round.round(_joint, _precision);

			// Like the jointing value, the colour is saved only by writeINI.
			_incorrectMaterialColor.Color = ExportDataSettings.Default.CSV_IncorrectMaterialColor;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			// Only managed disposal releases the designer container; the base class always runs.
			if( disposing ) {
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Save On INI
		/// </summary>
		private void writeINI() {

			// CSV надвкадок
			ExportDataSettings.Default.CSV_Edge05 = cmb_05.SelectedIndex;
			ExportDataSettings.Default.CSV_Edge1 = cmb_1.SelectedIndex;
			ExportDataSettings.Default.CSV_Edge15 = cmb_15.SelectedIndex;
			ExportDataSettings.Default.CSV_Edge2 = cmb_2.SelectedIndex;

			//параметры модул€
			ExportDataSettings.Default.KorpName = _data.korpName;						// raskroy разрешить экспортировать Ќаименование детали
			ExportDataSettings.Default.KorpCode = _data.korpCode;						//		разрешить экспортировать —пециальный код детали
			ExportDataSettings.Default.KorpDimA = _data.korpDimA;						//		разрешить экспортировать ƒлину детали,А
			ExportDataSettings.Default.KorpDimB = _data.korpDimB;						//		разрешить экспортировать Ўирину детали,Ѕ
			ExportDataSettings.Default.KorpDimT = _data.korpDimT;						//		разрешить экспортировать “олщину детали,“
			ExportDataSettings.Default.KorpDimCoreA = _data.korpDimCoreA;				//		разрешить экспортировать ƒлину детали–ема,Ао
			ExportDataSettings.Default.KorpDimCoreB = _data.korpDimCoreB;				//		разрешить экспортировать Ўирину детали–ема,Ќо
			ExportDataSettings.Default.KorpCount = _data.korpCount;						//		разрешить экспортировать  оличество
			ExportDataSettings.Default.KorpSquare = _data.korpSquare;					//		разрешить экспортировать ѕлощадь
			ExportDataSettings.Default.KorpEdgeLeft = _data.korpEdgeLeft;				//		разрешить экспортировать ромка левс
			ExportDataSettings.Default.KorpEdgeRight = _data.korpEdgeRight;				//		разрешить экспортировать ромка праве
			ExportDataSettings.Default.KorpEdgeTop = _data.korpEdgeTop;					//		разрешить экспортировать ромка вверу
			ExportDataSettings.Default.KorpEdgeBottom = _data.korpEdgeBottom;			//		разрешить экспортировать ромка внизу
			ExportDataSettings.Default.KorpComment = _data.korpComment;					//		разрешить экспортировать ѕримечани
			ExportDataSettings.Default.KorpMaterial = _data.korpMaterial;				//		разрешить экспортировать ћатериал
			ExportDataSettings.Default.KorpTexture = _data.korpTexture;
			ExportDataSettings.Default.KorpNameIndex = _data.korpNameIndex;				// raskroy индекс в массиве Ќаименование детали
			ExportDataSettings.Default.KorpCodeIndex = _data.korpCodeIndex;				//		индекс в массиве  —пециальный код де
			ExportDataSettings.Default.KorpDimIndexA = _data.korpDimIndexA;				//		индекс в массиве  ƒлину детали,А
			ExportDataSettings.Default.KorpDimIndexB = _data.korpDimIndexB;				//		индекс в массиве  Ўирину детали,Ѕ
			ExportDataSettings.Default.KorpDimTIndex = _data.korpDimTIndex;				//		индекс в массиве  “олщину детали,“
			ExportDataSettings.Default.KorpDimCoreIndexA = _data.korpDimCoreIndexA;		//		индекс в массиве  ƒлину детали–ема,Ао
			ExportDataSettings.Default.KorpDimCoreIndexB = _data.korpDimCoreIndexB;		//		индекс в массиве  Ўирину детали–ема,Ќо
			ExportDataSettings.Default.KorpCountIndex = _data.korpCountIndex;			//		индекс в массиве  оличество
			ExportDataSettings.Default.KorpSquareIndex = _data.korpSquareIndex;			//		индекс в массиве ѕлощадь
			ExportDataSettings.Default.KorpEdgeLeftIndex = _data.korpEdgeLeftIndex;		//		индекс в массиве ромка левс
			ExportDataSettings.Default.KorpEdgeRightIndex = _data.korpEdgeRightIndex;	//		индекс в массиве ромка праве
			ExportDataSettings.Default.KorpEdgeTopIndex = _data.korpEdgeTopIndex;		//		индекс в массиве ромка вверу
			ExportDataSettings.Default.KorpEdgeBottomIndex = _data.korpEdgeBottomIndex;	//		индекс в массиве ромка внизу
			ExportDataSettings.Default.KorpCommentIndex = _data.korpCommentIndex;		//		индекс в массиве ѕримечани
			ExportDataSettings.Default.KorpMaterialIndex = _data.korpMaterialIndex;		//		индекс в массиве ћатериал
			ExportDataSettings.Default.KorpTextureIndex = _data.korpTextureIndex;		//		индекс в массиве “екстура

			// Jointing
			ExportDataSettings.Default.CSV_joint = _joint;
			// Incorrect material color
			ExportDataSettings.Default.CSV_IncorrectMaterialColor = _incorrectMaterialColor.Color;
			// One save after all fields are copied. This runs only from butOK_click, after
			// fromKorp has refreshed _data from the tree.
			ExportDataSettings.Default.Save();
		}

		/// <summary>
		/// Set Language
		/// </summary>
		private void setLanguage() {
			// CSV пользовательские пол€
			int cc = treeView.GetNodeCount(false);
			// Every second-level node gets image 5 for both states; top-level nodes keep their
			// designer images.
			for(int i=0; i<cc; i++) {
				TreeNode node = treeView.Nodes[i];
				int ci = node.GetNodeCount(false);
				for(int j=0; j<ci; j++) {
					node.Nodes[j].ImageIndex = 5;
					node.Nodes[j].SelectedImageIndex = 5;
				}
			}
			
			treeView.ExpandAll();
		}

		/// <summary>
		/// Set Mebel param
		/// </summary>
		private void setParamMebel() {
			// Each stored index must be a valid position among the root's children, or the
			// TreeNodeCollection indexer throws.
			TreeNode rootNode = treeView.Nodes[0];

			TreeNodeCollection list = rootNode.Nodes;
			// Only the check states change here; node order stays as setDetailTab built it.
			list[_data.korpNameIndex].Checked = _data.korpName;
			list[_data.korpCodeIndex].Checked = _data.korpCode;
			list[_data.korpDimIndexA].Checked = _data.korpDimA;
			list[_data.korpDimIndexB].Checked = _data.korpDimB;
			list[_data.korpDimCoreIndexA].Checked = _data.korpDimCoreA;
			list[_data.korpDimCoreIndexB].Checked = _data.korpDimCoreB;
			list[_data.korpCountIndex].Checked = _data.korpCount;
			list[_data.korpDimTIndex].Checked = _data.korpDimT;
			list[_data.korpSquareIndex].Checked = _data.korpSquare;
			list[_data.korpEdgeLeftIndex].Checked = _data.korpEdgeLeft;
			list[_data.korpEdgeRightIndex].Checked = _data.korpEdgeRight;
			list[_data.korpEdgeTopIndex].Checked = _data.korpEdgeTop;
			list[_data.korpEdgeBottomIndex].Checked = _data.korpEdgeBottom;
			list[_data.korpCommentIndex].Checked = _data.korpComment;
			list[_data.korpMaterialIndex].Checked = _data.korpMaterial;
			list[_data.korpTextureIndex].Checked = _data.korpTexture;
		}

		/// <summary>
		/// Keeps the caller's object itself, not a copy, so fromKorp on OK writes the user's
		/// choices into that same instance.
		/// </summary>
		public virtual void setParam(ParamFormData param) {
			_data = param;
			setParamMebel();
		}


		
		/// <summary>
		/// Looks up the designer node by its Name key and adds a new node with the same Text and
		/// Name under newNode. The key must exist, or actNode is null and reading Text throws.
		/// Check state and children are not copied.
		/// </summary>
		private void addNode(TreeNodeCollection nodes, TreeNode newNode, string name) {
			TreeNode actNode = nodes[name];
			TreeNode childNode = new TreeNode(actNode.Text);
			childNode.Name = name;
			newNode.Nodes.Add(childNode);
		}
		
		private TreeNode setDetailTab() {
			
			// Reads the current first root as a template and returns a new root; the caller swaps
			// it into the tree.
			TreeNode rootNode = treeView.Nodes[0];
			TreeNode furnitureNode = new TreeNode(rootNode.Text);
			furnitureNode.Name = rootNode.Name;
			TreeNodeCollection nodes = rootNode.Nodes;
			
			// Walks positions 0 to 17 and adds, at each position, the first field in the else-if
			// chain whose index equals it. A position no field claims adds nothing, and two fields
			// sharing an index produce only one node. Example: korpCodeIndex 0 and korpNameIndex 1
			// put Code first, then Name.
			for(int i=0; i<18; i++) {
				if(i == _data.korpNameIndex) {
					addNode(nodes, furnitureNode, "MainPartsName");
				}
				else if(i == _data.korpCodeIndex) {
					addNode(nodes, furnitureNode, "MainPartsCode");
				}
				else if(i == _data.korpDimIndexA) {
					addNode(nodes, furnitureNode, "MainPartsSizeA");
				}
				else if(i == _data.korpDimIndexB) {
					addNode(nodes, furnitureNode, "MainPartsSizeB");
				}
				else if(i == _data.korpDimCoreIndexA) {
					addNode(nodes, furnitureNode, "MainPartsBilletA");
				}
				else if(i == _data.korpDimCoreIndexB) {
					addNode(nodes, furnitureNode, "MainPartsBilletB");
				}
				else if(i == _data.korpCountIndex) {
					addNode(nodes, furnitureNode, "MainPartsQuantity");
				}
				else if(i == _data.korpDimTIndex) {
					addNode(nodes, furnitureNode, "MainPartsThickness");
				}
				else if(i == _data.korpSquareIndex) {
					addNode(nodes, furnitureNode, "MainPartsArea");
				}
				else if(i == _data.korpEdgeLeftIndex) {
					addNode(nodes, furnitureNode, "MainPartsEdgesLeft");
				}
				else if(i == _data.korpEdgeRightIndex) {
					addNode(nodes, furnitureNode, "MainPartsEdgesRight");
				}
				else if(i == _data.korpEdgeTopIndex) {
					addNode(nodes, furnitureNode, "MainPartsEdgesTop");
				}
				else if(i == _data.korpEdgeBottomIndex) {
					addNode(nodes, furnitureNode, "MainPartsEdgesBottom");
				}
				else if(i == _data.korpCommentIndex) {
					addNode(nodes, furnitureNode, "MainPartsComment");
				}
				else if(i == _data.korpMaterialIndex) {
					addNode(nodes, furnitureNode, "MainPartsMaterial");
				}
				else if(i == _data.korpTextureIndex) {
					addNode(nodes, furnitureNode, "MainPartsTexture");
				}
			}
			// Its children appear in ascending index order, so a node's position equals its field
			// index only when the indices run 0,1,2,… without gaps.
			return furnitureNode;
		}

		/// <summary>
		/// FurnitureControls
		/// </summary>
		private void setFurnitureControls() {
		
			// BeginUpdate/EndUpdate hold off redrawing while the root is replaced and expanded.
			treeView.BeginUpdate();
			
			// Built before Clear because addNode copies from the nodes still in the tree.
			TreeNode node = setDetailTab();
			
			treeView.Nodes.Clear();
			treeView.Nodes.Add(node);
			
			treeView.ExpandAll();
			treeView.TopNode = node;
			treeView.EndUpdate();
		}


		/// <summary>
		/// init is not used; every call rebuilds the tree from _data.
		/// </summary>
		internal void setControlVeiw(bool init) {
			setFurnitureControls();
		}

		private void fromKorp(ParamFormData data) {
			TreeNode root = treeView.Nodes[0];
			TreeNodeCollection nodes = root.Nodes;

			// Records each named child's current position, so reordering in the dialog becomes the
			// new column order.
			for(int i=0; i<nodes.Count; i++) {
				TreeNode actNode = nodes[i];
				if(actNode.Name == "MainPartsName") {
					data.korpNameIndex = actNode.Index;
				}
				else if(actNode.Name == "MainPartsCode") {
					data.korpCodeIndex = actNode.Index;
				}
				else if(actNode.Name == "MainPartsSizeA") {
					data.korpDimIndexA = actNode.Index;
				}
				else if(actNode.Name == "MainPartsSizeB") {
					data.korpDimIndexB = actNode.Index;
				}
				else if(actNode.Name == "MainPartsBilletA") {
					data.korpDimCoreIndexA = actNode.Index;
				}
				else if(actNode.Name == "MainPartsBilletB") {
					data.korpDimCoreIndexB = actNode.Index;
				}
				else if(actNode.Name == "MainPartsQuantity") {
					data.korpCountIndex = actNode.Index;
				}
				else if(actNode.Name == "MainPartsThickness") {
					data.korpDimTIndex = actNode.Index;
				}
				else if(actNode.Name == "MainPartsArea") {
					data.korpSquareIndex = actNode.Index;
				}
				else if(actNode.Name == "MainPartsEdgesLeft") {
					data.korpEdgeLeftIndex = actNode.Index;
				}
				else if(actNode.Name == "MainPartsEdgesRight") {
					data.korpEdgeRightIndex = actNode.Index;
				}
				else if(actNode.Name == "MainPartsEdgesTop") {
					data.korpEdgeTopIndex = actNode.Index;
				}
				else if(actNode.Name == "MainPartsEdgesBottom") {
					data.korpEdgeBottomIndex = actNode.Index;
				}
				else if(actNode.Name == "MainPartsComment") {
					data.korpCommentIndex = actNode.Index;
				}
				else if(actNode.Name == "MainPartsMaterial") {
					data.korpMaterialIndex = actNode.Index;
				}
				else if(actNode.Name == "MainPartsTexture") {
					_data.korpTextureIndex = actNode.Index;
				}
			}

			// Read after the loop so every index already reflects the final order; each index must
			// point at a valid child.
			data.korpName = nodes[data.korpNameIndex].Checked;
			data.korpCode = nodes[data.korpCodeIndex].Checked;
			data.korpDimA = nodes[data.korpDimIndexA].Checked;
			data.korpDimB = nodes[data.korpDimIndexB].Checked;
			data.korpDimCoreA = nodes[data.korpDimCoreIndexA].Checked;
			data.korpDimCoreB = nodes[data.korpDimCoreIndexB].Checked;
			data.korpCount = nodes[data.korpCountIndex].Checked;
			data.korpDimT = nodes[data.korpDimTIndex].Checked;
			data.korpSquare = nodes[data.korpSquareIndex].Checked;
			data.korpEdgeLeft = nodes[data.korpEdgeLeftIndex].Checked;
			data.korpEdgeRight = nodes[data.korpEdgeRightIndex].Checked;
			data.korpEdgeTop = nodes[data.korpEdgeTopIndex].Checked;
			data.korpEdgeBottom = nodes[data.korpEdgeBottomIndex].Checked;
			data.korpComment = nodes[data.korpCommentIndex].Checked;
			data.korpMaterial = nodes[data.korpMaterialIndex].Checked;
			data.korpTexture = nodes[data.korpTextureIndex].Checked;
		}

		private void butOK_click(object source, EventArgs e) {
			// fromKorp must run before writeINI, otherwise the stale _data positions and flags
			// would be saved. Closing comes from the button's DialogResult.
			fromKorp(_data);
			writeINI();
		}

		/// <summary>
		/// True until the first activation after construction or closing, so check states are
		/// applied once per showing and are not reset when the window is reactivated.
		/// </summary>
		private bool m_first = true;

		protected override void OnActivated(EventArgs e) {
			base.OnActivated(e);
			if(m_first) {
				// Applies the current _data flags to the tree in its constructor-built order.
				setParam(_data);
				treeView.ExpandAll();
				treeView.Nodes[0].EnsureVisible();
			}
			
			m_first = false;

			// Runs on every activation, because the selection may have changed while the form was
			// inactive.
			ButtonsState();
		}

		protected override void OnClosed(EventArgs e) {
			// Resetting lets the next showing of this same instance reapply _data.
			m_first = true;
			base.OnClosed(e);
		}

		private void moveUp() {
			// The button state already rules out no selection, a root node and an edge node, so
			// arrow keys follow the same rules as the buttons.
			if(!btnUp.Enabled) {
				return;
			}
			
			TreeNode node = treeView.SelectedNode;
			if(node.PrevNode == null) {
				return;
			}
			// Swaps with the previous sibling: with the selection at 3, removing node 2 shifts the
			// selection to 2, and inserting the removed node at 3 places it after. The selected
			// node never leaves the tree, so it stays selected.
			int Index = node.Index;
			node = node.Parent;
			TreeNode newNode = node.Nodes[Index - 1];
			node.Nodes[Index - 1].Remove();
			node.Nodes.Insert(Index, newNode);
			ButtonsState();
		}

		private void mnuMoveUp_click(object source, EventArgs e) {
			moveUp();
		}

		private void moveDown() {
			if(!btnDw.Enabled) {
				return;
			}
			
			TreeNode node = treeView.SelectedNode;
			if(node.NextNode == null) {
				return;
			}
			// With the selection at 3, the next sibling at 4 is removed and reinserted at 3, which
			// pushes the selected node to 4.
			int Index = node.Index;
			node = node.Parent;
			TreeNode newNode = node.Nodes[Index + 1];
			node.Nodes[Index + 1].Remove();
			node.Nodes.Insert(Index, newNode);
			ButtonsState();
		}

		private void mnuMoveDown_click(object source, EventArgs e) {
			moveDown();
		}
		
		private void ButtonsState() {
			TreeNode node = treeView.SelectedNode;
			// Level > 0 limits moves to field nodes; the root can never move, and the first or
			// last field has no sibling to swap with.
			btnUp.Enabled = (node != null && node.PrevNode != null && node.Level > 0);
			btnDw.Enabled = (node != null && node.NextNode != null && node.Level > 0);
		}
		
		private void OnButtonsState(object sender, TreeViewEventArgs e) {
			ButtonsState();
		}
		
		private void OnExcelDelimeter(object sender, EventArgs e)
		{
			bool b = chkExcelDelimeter.Checked;
			chkExcelDelimeter.Image = (Image)(b ? CyteRel.Plugins.Furniture.ExportData.Properties.Resources.DelimeterComma : CyteRel.Plugins.Furniture.ExportData.Properties.Resources.DelimeterDot);
			// Checked means ',' and unchecked means '.'. The character is written at once through
			// reg, without waiting for OK.
			char c = b ? ',' : '.';
			reg.writeExcelSeparatorChar(c);
		}
		
		private void OnDelimeter(object sender, EventArgs e)
		{
			// Saved on every selection change, including the one the constructor causes when it
			// loads the stored index.
			ExportDataSettings.Default.CSV_Delimeter = cmbDelimeter.SelectedIndex;
			ExportDataSettings.Default.Save();
		}
		
		private void OnQuoters(object sender, EventArgs e)
		{
			bool bl = chkQuoters.Checked;
			chkQuoters.Image = (Image)(bl ? CyteRel.Plugins.Furniture.ExportData.Properties.Resources.Quoters : CyteRel.Plugins.Furniture.ExportData.Properties.Resources.NoQuoters);
			ExportDataSettings.Default.CSV_Quoters = bl;
			ExportDataSettings.Default.Save();
		}
		
		private void OnNumber(object sender, EventArgs e)
		{
			bool bl = chkNumbers.Checked;
			// Both images are set in the constructor before this handler first runs.
			chkNumbers.Image = bl ? NumberImage : NoNumberImage;
			ExportDataSettings.Default.CSV_Number = bl;
			ExportDataSettings.Default.Save();
		}

		/// <summary>
		/// Returns true when the text parses and is not NaN and, if onlyLargerZero is set, is above
		/// zero. For example "0" gives false with the flag and true without. Only a FormatException
		/// from the parser is turned into false.
		/// </summary>
		public static bool convert(string data, bool onlyLargerZero) {
			double val = 0;
			try {
				val = DigitalParser.ParseDouble(data);
			}
			catch(FormatException) {
				return false;
			}

			if(double.IsNaN(val) || (onlyLargerZero && val <= 0)) {
				return false;
			}
			return true;
		}

		/// <summary>
		/// leave is true when focus leaves the box. The value then gets reformatted, or, if
		/// invalid, the text is selected and focus is pulled back.
		/// </summary>
		private void Joint(bool leave) {
			string text = edtJointing.Text;
			bool focus = false;
			double val = 0;
			if(convert(text, false)) {
				val = DigitalParser.ParseDouble(text);
				// convert with false still accepts negative numbers, so this second test is what
				// rejects them. "-1" leaves _joint unchanged and disables OK.
				if(!double.IsNaN(val) && val >= 0) {
					focus = true;
					_joint = val;
				}
			}
			
			string strError = string.Empty;
			if(!focus) {
				if(leave) {
					edtJointing.SelectAll();
					edtJointing.Focus();
				}
				// The message ends with zero formatted at _precision, showing the lowest accepted
				// value.
				strError = ExportData.Properties.Strings.ID_ENTER_HIGHOR_EQ + Round.round(0, _precision);
			}
			else if(leave) {
				// Rewriting the text raises TextChanged, which runs Joint(false) again, so _joint
				// ends up holding the value of the rounded text.
				edtJointing.Text = Round.round(val, _precision);
			}
			errorProvider.SetError(edtJointing, strError);

			// A valid value both clears the error and enables OK. OK is the AcceptButton, so an
			// invalid value also blocks the Enter key.
			butOK.Enabled = focus;
		}

		private void OnJoint(object sender, EventArgs e) {
			Joint(false);
		}

		private void OnJointLeave(object sender, EventArgs e) {
			Joint(true);
		}

		private void OnKeyDown(object sender, KeyEventArgs e) {
			// Up and Down reorder the selected field instead of moving the selection. The key is
			// marked handled even when moveUp or moveDown does nothing.
			if(e.KeyData == Keys.Up) {
				moveUp();
				e.Handled = true;
				
				return;
			}
			if(e.KeyData == Keys.Down) {
				moveDown();
				e.Handled = true;
				return;
			}
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ParamForm));
			this.treeView = new System.Windows.Forms.TreeView();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.chkNumbers = new System.Windows.Forms.CheckBox();
			this.butOK = new System.Windows.Forms.Button();
			this.butCancel = new System.Windows.Forms.Button();
			this.chkQuoters = new System.Windows.Forms.CheckBox();
			this.btnDw = new System.Windows.Forms.Button();
			this.btnUp = new System.Windows.Forms.Button();
			this.chkExcelDelimeter = new System.Windows.Forms.CheckBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.cmb_15 = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.cmb_2 = new System.Windows.Forms.ComboBox();
			this.label17 = new System.Windows.Forms.Label();
			this.cmb_1 = new System.Windows.Forms.ComboBox();
			this.label16 = new System.Windows.Forms.Label();
			this.cmb_05 = new System.Windows.Forms.ComboBox();
			this.label10 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.cmbDelimeter = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.edtJointing = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this._incorrectMaterialColor = new CyteRel.WinApp.ColorButton();
			this.breakLine1 = new bCAD_Controls.BreakLine();
			this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// treeView
			// 
			this.treeView.AccessibleDescription = null;
			this.treeView.AccessibleName = null;
			resources.ApplyResources(this.treeView, "treeView");
			this.treeView.BackgroundImage = null;
			this.treeView.CheckBoxes = true;
			this.errorProvider.SetError(this.treeView, resources.GetString("treeView.Error"));
			this.treeView.Font = null;
			this.treeView.HideSelection = false;
			this.errorProvider.SetIconAlignment(this.treeView, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("treeView.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.treeView, ((int)(resources.GetObject("treeView.IconPadding"))));
			this.treeView.Name = "treeView";
			this.treeView.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
				((System.Windows.Forms.TreeNode)(resources.GetObject("treeView.Nodes")))});
			this.toolTip.SetToolTip(this.treeView, resources.GetString("treeView.ToolTip"));
			this.treeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.OnButtonsState);
			this.treeView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
			// 
			// chkNumbers
			// 
			this.chkNumbers.AccessibleDescription = null;
			this.chkNumbers.AccessibleName = null;
			resources.ApplyResources(this.chkNumbers, "chkNumbers");
			this.chkNumbers.BackgroundImage = null;
			this.chkNumbers.Checked = true;
			this.chkNumbers.CheckState = System.Windows.Forms.CheckState.Checked;
			this.errorProvider.SetError(this.chkNumbers, resources.GetString("chkNumbers.Error"));
			this.chkNumbers.Font = null;
			this.errorProvider.SetIconAlignment(this.chkNumbers, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkNumbers.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.chkNumbers, ((int)(resources.GetObject("chkNumbers.IconPadding"))));
			this.chkNumbers.Image = CyteRel.Plugins.Furniture.ExportData.Properties.Resources.NumberRus;
			this.chkNumbers.Name = "chkNumbers";
			this.toolTip.SetToolTip(this.chkNumbers, resources.GetString("chkNumbers.ToolTip"));
			this.chkNumbers.UseVisualStyleBackColor = true;
			this.chkNumbers.CheckedChanged += new System.EventHandler(this.OnNumber);
			// 
			// butOK
			// 
			this.butOK.AccessibleDescription = null;
			this.butOK.AccessibleName = null;
			resources.ApplyResources(this.butOK, "butOK");
			this.butOK.BackgroundImage = null;
			this.butOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.errorProvider.SetError(this.butOK, resources.GetString("butOK.Error"));
			this.butOK.Font = null;
			this.errorProvider.SetIconAlignment(this.butOK, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butOK.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.butOK, ((int)(resources.GetObject("butOK.IconPadding"))));
			this.butOK.Image = CyteRel.Plugins.Furniture.ExportData.Properties.Resources.Check_x32;
			this.butOK.Name = "butOK";
			this.toolTip.SetToolTip(this.butOK, resources.GetString("butOK.ToolTip"));
			this.butOK.Click += new System.EventHandler(this.butOK_click);
			// 
			// butCancel
			// 
			this.butCancel.AccessibleDescription = null;
			this.butCancel.AccessibleName = null;
			resources.ApplyResources(this.butCancel, "butCancel");
			this.butCancel.BackgroundImage = null;
			this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.errorProvider.SetError(this.butCancel, resources.GetString("butCancel.Error"));
			this.butCancel.Font = null;
			this.errorProvider.SetIconAlignment(this.butCancel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butCancel.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.butCancel, ((int)(resources.GetObject("butCancel.IconPadding"))));
			this.butCancel.Image = CyteRel.Plugins.Furniture.ExportData.Properties.Resources.Log_Out_32x32;
			this.butCancel.Name = "butCancel";
			this.toolTip.SetToolTip(this.butCancel, resources.GetString("butCancel.ToolTip"));
			// 
			// chkQuoters
			// 
			this.chkQuoters.AccessibleDescription = null;
			this.chkQuoters.AccessibleName = null;
			resources.ApplyResources(this.chkQuoters, "chkQuoters");
			this.chkQuoters.BackgroundImage = null;
			this.errorProvider.SetError(this.chkQuoters, resources.GetString("chkQuoters.Error"));
			this.chkQuoters.Font = null;
			this.errorProvider.SetIconAlignment(this.chkQuoters, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkQuoters.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.chkQuoters, ((int)(resources.GetObject("chkQuoters.IconPadding"))));
			this.chkQuoters.Image = CyteRel.Plugins.Furniture.ExportData.Properties.Resources.Quoters;
			this.chkQuoters.Name = "chkQuoters";
			this.toolTip.SetToolTip(this.chkQuoters, resources.GetString("chkQuoters.ToolTip"));
			this.chkQuoters.UseVisualStyleBackColor = true;
			this.chkQuoters.CheckedChanged += new System.EventHandler(this.OnQuoters);
			// 
			// btnDw
			// 
			this.btnDw.AccessibleDescription = null;
			this.btnDw.AccessibleName = null;
			resources.ApplyResources(this.btnDw, "btnDw");
			this.btnDw.BackgroundImage = null;
			this.errorProvider.SetError(this.btnDw, resources.GetString("btnDw.Error"));
			this.btnDw.Font = null;
			this.errorProvider.SetIconAlignment(this.btnDw, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnDw.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.btnDw, ((int)(resources.GetObject("btnDw.IconPadding"))));
			this.btnDw.Image = CyteRel.Plugins.Furniture.ExportData.Properties.Resources.arr_down;
			this.btnDw.Name = "btnDw";
			this.toolTip.SetToolTip(this.btnDw, resources.GetString("btnDw.ToolTip"));
			this.btnDw.UseVisualStyleBackColor = true;
			this.btnDw.Click += new System.EventHandler(this.mnuMoveDown_click);
			// 
			// btnUp
			// 
			this.btnUp.AccessibleDescription = null;
			this.btnUp.AccessibleName = null;
			resources.ApplyResources(this.btnUp, "btnUp");
			this.btnUp.BackgroundImage = null;
			this.errorProvider.SetError(this.btnUp, resources.GetString("btnUp.Error"));
			this.btnUp.Font = null;
			this.errorProvider.SetIconAlignment(this.btnUp, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnUp.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.btnUp, ((int)(resources.GetObject("btnUp.IconPadding"))));
			this.btnUp.Image = CyteRel.Plugins.Furniture.ExportData.Properties.Resources.arr_up;
			this.btnUp.Name = "btnUp";
			this.toolTip.SetToolTip(this.btnUp, resources.GetString("btnUp.ToolTip"));
			this.btnUp.UseVisualStyleBackColor = true;
			this.btnUp.Click += new System.EventHandler(this.mnuMoveUp_click);
			// 
			// chkExcelDelimeter
			// 
			this.chkExcelDelimeter.AccessibleDescription = null;
			this.chkExcelDelimeter.AccessibleName = null;
			resources.ApplyResources(this.chkExcelDelimeter, "chkExcelDelimeter");
			this.chkExcelDelimeter.BackgroundImage = null;
			this.errorProvider.SetError(this.chkExcelDelimeter, resources.GetString("chkExcelDelimeter.Error"));
			this.chkExcelDelimeter.Font = null;
			this.errorProvider.SetIconAlignment(this.chkExcelDelimeter, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkExcelDelimeter.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.chkExcelDelimeter, ((int)(resources.GetObject("chkExcelDelimeter.IconPadding"))));
			this.chkExcelDelimeter.Image = CyteRel.Plugins.Furniture.ExportData.Properties.Resources.DelimeterComma;
			this.chkExcelDelimeter.Name = "chkExcelDelimeter";
			this.toolTip.SetToolTip(this.chkExcelDelimeter, resources.GetString("chkExcelDelimeter.ToolTip"));
			this.chkExcelDelimeter.UseVisualStyleBackColor = true;
			this.chkExcelDelimeter.CheckedChanged += new System.EventHandler(this.OnExcelDelimeter);
			// 
			// groupBox1
			// 
			this.groupBox1.AccessibleDescription = null;
			this.groupBox1.AccessibleName = null;
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.BackgroundImage = null;
			this.groupBox1.Controls.Add(this.cmb_15);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.cmb_2);
			this.groupBox1.Controls.Add(this.label17);
			this.groupBox1.Controls.Add(this.cmb_1);
			this.groupBox1.Controls.Add(this.label16);
			this.groupBox1.Controls.Add(this.cmb_05);
			this.groupBox1.Controls.Add(this.label10);
			this.errorProvider.SetError(this.groupBox1, resources.GetString("groupBox1.Error"));
			this.groupBox1.Font = null;
			this.errorProvider.SetIconAlignment(this.groupBox1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBox1.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.groupBox1, ((int)(resources.GetObject("groupBox1.IconPadding"))));
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			this.toolTip.SetToolTip(this.groupBox1, resources.GetString("groupBox1.ToolTip"));
			// 
			// cmb_15
			// 
			this.cmb_15.AccessibleDescription = null;
			this.cmb_15.AccessibleName = null;
			resources.ApplyResources(this.cmb_15, "cmb_15");
			this.cmb_15.BackgroundImage = null;
			this.errorProvider.SetError(this.cmb_15, resources.GetString("cmb_15.Error"));
			this.cmb_15.Font = null;
			this.cmb_15.FormattingEnabled = true;
			this.errorProvider.SetIconAlignment(this.cmb_15, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cmb_15.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.cmb_15, ((int)(resources.GetObject("cmb_15.IconPadding"))));
			this.cmb_15.Items.AddRange(new object[] {
				resources.GetString("cmb_15.Items"),
				resources.GetString("cmb_15.Items1"),
				resources.GetString("cmb_15.Items2"),
				resources.GetString("cmb_15.Items3")});
			this.cmb_15.Name = "cmb_15";
			this.toolTip.SetToolTip(this.cmb_15, resources.GetString("cmb_15.ToolTip"));
			// 
			// label1
			// 
			this.label1.AccessibleDescription = null;
			this.label1.AccessibleName = null;
			resources.ApplyResources(this.label1, "label1");
			this.errorProvider.SetError(this.label1, resources.GetString("label1.Error"));
			this.label1.Font = null;
			this.errorProvider.SetIconAlignment(this.label1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label1.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.label1, ((int)(resources.GetObject("label1.IconPadding"))));
			this.label1.Name = "label1";
			this.toolTip.SetToolTip(this.label1, resources.GetString("label1.ToolTip"));
			// 
			// cmb_2
			// 
			this.cmb_2.AccessibleDescription = null;
			this.cmb_2.AccessibleName = null;
			resources.ApplyResources(this.cmb_2, "cmb_2");
			this.cmb_2.BackgroundImage = null;
			this.errorProvider.SetError(this.cmb_2, resources.GetString("cmb_2.Error"));
			this.cmb_2.Font = null;
			this.cmb_2.FormattingEnabled = true;
			this.errorProvider.SetIconAlignment(this.cmb_2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cmb_2.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.cmb_2, ((int)(resources.GetObject("cmb_2.IconPadding"))));
			this.cmb_2.Items.AddRange(new object[] {
				resources.GetString("cmb_2.Items"),
				resources.GetString("cmb_2.Items1"),
				resources.GetString("cmb_2.Items2"),
				resources.GetString("cmb_2.Items3")});
			this.cmb_2.Name = "cmb_2";
			this.toolTip.SetToolTip(this.cmb_2, resources.GetString("cmb_2.ToolTip"));
			// 
			// label17
			// 
			this.label17.AccessibleDescription = null;
			this.label17.AccessibleName = null;
			resources.ApplyResources(this.label17, "label17");
			this.errorProvider.SetError(this.label17, resources.GetString("label17.Error"));
			this.label17.Font = null;
			this.errorProvider.SetIconAlignment(this.label17, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label17.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.label17, ((int)(resources.GetObject("label17.IconPadding"))));
			this.label17.Name = "label17";
			this.toolTip.SetToolTip(this.label17, resources.GetString("label17.ToolTip"));
			// 
			// cmb_1
			// 
			this.cmb_1.AccessibleDescription = null;
			this.cmb_1.AccessibleName = null;
			resources.ApplyResources(this.cmb_1, "cmb_1");
			this.cmb_1.BackgroundImage = null;
			this.errorProvider.SetError(this.cmb_1, resources.GetString("cmb_1.Error"));
			this.cmb_1.Font = null;
			this.cmb_1.FormattingEnabled = true;
			this.errorProvider.SetIconAlignment(this.cmb_1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cmb_1.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.cmb_1, ((int)(resources.GetObject("cmb_1.IconPadding"))));
			this.cmb_1.Items.AddRange(new object[] {
				resources.GetString("cmb_1.Items"),
				resources.GetString("cmb_1.Items1"),
				resources.GetString("cmb_1.Items2"),
				resources.GetString("cmb_1.Items3")});
			this.cmb_1.Name = "cmb_1";
			this.toolTip.SetToolTip(this.cmb_1, resources.GetString("cmb_1.ToolTip"));
			// 
			// label16
			// 
			this.label16.AccessibleDescription = null;
			this.label16.AccessibleName = null;
			resources.ApplyResources(this.label16, "label16");
			this.errorProvider.SetError(this.label16, resources.GetString("label16.Error"));
			this.label16.Font = null;
			this.errorProvider.SetIconAlignment(this.label16, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label16.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.label16, ((int)(resources.GetObject("label16.IconPadding"))));
			this.label16.Name = "label16";
			this.toolTip.SetToolTip(this.label16, resources.GetString("label16.ToolTip"));
			// 
			// cmb_05
			// 
			this.cmb_05.AccessibleDescription = null;
			this.cmb_05.AccessibleName = null;
			resources.ApplyResources(this.cmb_05, "cmb_05");
			this.cmb_05.BackgroundImage = null;
			this.errorProvider.SetError(this.cmb_05, resources.GetString("cmb_05.Error"));
			this.cmb_05.Font = null;
			this.cmb_05.FormattingEnabled = true;
			this.errorProvider.SetIconAlignment(this.cmb_05, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cmb_05.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.cmb_05, ((int)(resources.GetObject("cmb_05.IconPadding"))));
			this.cmb_05.Items.AddRange(new object[] {
				resources.GetString("cmb_05.Items"),
				resources.GetString("cmb_05.Items1"),
				resources.GetString("cmb_05.Items2"),
				resources.GetString("cmb_05.Items3")});
			this.cmb_05.Name = "cmb_05";
			this.toolTip.SetToolTip(this.cmb_05, resources.GetString("cmb_05.ToolTip"));
			// 
			// label10
			// 
			this.label10.AccessibleDescription = null;
			this.label10.AccessibleName = null;
			resources.ApplyResources(this.label10, "label10");
			this.errorProvider.SetError(this.label10, resources.GetString("label10.Error"));
			this.label10.Font = null;
			this.errorProvider.SetIconAlignment(this.label10, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label10.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.label10, ((int)(resources.GetObject("label10.IconPadding"))));
			this.label10.Name = "label10";
			this.toolTip.SetToolTip(this.label10, resources.GetString("label10.ToolTip"));
			// 
			// label2
			// 
			this.label2.AccessibleDescription = null;
			this.label2.AccessibleName = null;
			resources.ApplyResources(this.label2, "label2");
			this.errorProvider.SetError(this.label2, resources.GetString("label2.Error"));
			this.label2.Font = null;
			this.errorProvider.SetIconAlignment(this.label2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label2.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.label2, ((int)(resources.GetObject("label2.IconPadding"))));
			this.label2.Name = "label2";
			this.toolTip.SetToolTip(this.label2, resources.GetString("label2.ToolTip"));
			// 
			// cmbDelimeter
			// 
			this.cmbDelimeter.AccessibleDescription = null;
			this.cmbDelimeter.AccessibleName = null;
			resources.ApplyResources(this.cmbDelimeter, "cmbDelimeter");
			this.cmbDelimeter.BackgroundImage = null;
			this.errorProvider.SetError(this.cmbDelimeter, resources.GetString("cmbDelimeter.Error"));
			this.cmbDelimeter.Font = null;
			this.cmbDelimeter.FormattingEnabled = true;
			this.errorProvider.SetIconAlignment(this.cmbDelimeter, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cmbDelimeter.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.cmbDelimeter, ((int)(resources.GetObject("cmbDelimeter.IconPadding"))));
			this.cmbDelimeter.Items.AddRange(new object[] {
				resources.GetString("cmbDelimeter.Items"),
				resources.GetString("cmbDelimeter.Items1"),
				resources.GetString("cmbDelimeter.Items2")});
			this.cmbDelimeter.Name = "cmbDelimeter";
			this.toolTip.SetToolTip(this.cmbDelimeter, resources.GetString("cmbDelimeter.ToolTip"));
			this.cmbDelimeter.SelectedIndexChanged += new System.EventHandler(this.OnDelimeter);
			// 
			// label3
			// 
			this.label3.AccessibleDescription = null;
			this.label3.AccessibleName = null;
			resources.ApplyResources(this.label3, "label3");
			this.errorProvider.SetError(this.label3, resources.GetString("label3.Error"));
			this.label3.Font = null;
			this.errorProvider.SetIconAlignment(this.label3, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label3.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.label3, ((int)(resources.GetObject("label3.IconPadding"))));
			this.label3.Name = "label3";
			this.toolTip.SetToolTip(this.label3, resources.GetString("label3.ToolTip"));
			// 
			// edtJointing
			// 
			this.edtJointing.AccessibleDescription = null;
			this.edtJointing.AccessibleName = null;
			resources.ApplyResources(this.edtJointing, "edtJointing");
			this.edtJointing.BackgroundImage = null;
			this.errorProvider.SetError(this.edtJointing, resources.GetString("edtJointing.Error"));
			this.edtJointing.Font = null;
			this.errorProvider.SetIconAlignment(this.edtJointing, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtJointing.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.edtJointing, ((int)(resources.GetObject("edtJointing.IconPadding"))));
			this.edtJointing.Name = "edtJointing";
			this.toolTip.SetToolTip(this.edtJointing, resources.GetString("edtJointing.ToolTip"));
			this.edtJointing.TextChanged += new System.EventHandler(this.OnJoint);
			this.edtJointing.Leave += new System.EventHandler(this.OnJointLeave);
			// 
			// label4
			// 
			this.label4.AccessibleDescription = null;
			this.label4.AccessibleName = null;
			resources.ApplyResources(this.label4, "label4");
			this.errorProvider.SetError(this.label4, resources.GetString("label4.Error"));
			this.label4.Font = null;
			this.errorProvider.SetIconAlignment(this.label4, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label4.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.label4, ((int)(resources.GetObject("label4.IconPadding"))));
			this.label4.Name = "label4";
			this.toolTip.SetToolTip(this.label4, resources.GetString("label4.ToolTip"));
			// 
			// _incorrectMaterialColor
			// 
			this._incorrectMaterialColor.AccessibleDescription = null;
			this._incorrectMaterialColor.AccessibleName = null;
			resources.ApplyResources(this._incorrectMaterialColor, "_incorrectMaterialColor");
			this._incorrectMaterialColor.BackgroundImage = null;
			this._incorrectMaterialColor.Color = System.Drawing.SystemColors.ActiveCaption;
			this.errorProvider.SetError(this._incorrectMaterialColor, resources.GetString("_incorrectMaterialColor.Error"));
			this.errorProvider.SetIconAlignment(this._incorrectMaterialColor, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("_incorrectMaterialColor.IconAlignment"))));
			this.errorProvider.SetIconPadding(this._incorrectMaterialColor, ((int)(resources.GetObject("_incorrectMaterialColor.IconPadding"))));
			this._incorrectMaterialColor.Name = "_incorrectMaterialColor";
			this.toolTip.SetToolTip(this._incorrectMaterialColor, resources.GetString("_incorrectMaterialColor.ToolTip"));
			// 
			// breakLine1
			// 
			this.breakLine1.AccessibleDescription = null;
			this.breakLine1.AccessibleName = null;
			resources.ApplyResources(this.breakLine1, "breakLine1");
			this.breakLine1.BackgroundImage = null;
			this.errorProvider.SetError(this.breakLine1, resources.GetString("breakLine1.Error"));
			this.breakLine1.Font = null;
			this.errorProvider.SetIconAlignment(this.breakLine1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("breakLine1.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.breakLine1, ((int)(resources.GetObject("breakLine1.IconPadding"))));
			this.breakLine1.Name = "breakLine1";
			this.breakLine1.TabStop = false;
			this.toolTip.SetToolTip(this.breakLine1, resources.GetString("breakLine1.ToolTip"));
			// 
			// errorProvider
			// 
			this.errorProvider.ContainerControl = this;
			resources.ApplyResources(this.errorProvider, "errorProvider");
			// 
			// ParamForm
			// 
			this.AcceptButton = this.butOK;
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.BackgroundImage = null;
			this.CancelButton = this.butCancel;
			this.Controls.Add(this.label4);
			this.Controls.Add(this._incorrectMaterialColor);
			this.Controls.Add(this.edtJointing);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.chkNumbers);
			this.Controls.Add(this.chkQuoters);
			this.Controls.Add(this.cmbDelimeter);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.chkExcelDelimeter);
			this.Controls.Add(this.btnDw);
			this.Controls.Add(this.btnUp);
			this.Controls.Add(this.treeView);
			this.Controls.Add(this.breakLine1);
			this.Controls.Add(this.butCancel);
			this.Controls.Add(this.butOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Icon = null;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ParamForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
