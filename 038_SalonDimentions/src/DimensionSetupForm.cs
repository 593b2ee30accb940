/*
 * A modal dialog that collects options for placing dimensions along the X, Y and Z axes. It starts
 * from Settings.Default and writes everything back on OK. Each axis has an enable checkbox, a
 * distance box and several icon toggles, and each toggle's handler swaps its image and tooltip.
 * The constructor calls the init methods and handlers directly, so icons and enabled states match
 * the loaded settings before the form is shown. Distances are parsed when a box loses focus and
 * kept in fields; the nested setup dialog supplies DimParam, and the Undo/Redo buttons move counts
 * between two counters.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using CyteRel.bCAD4;
using dim;

namespace SalonDimentions
{
	public class DimensionSetupForm : Form
	{
		/// <summary>
		/// Holds the last accepted distance. Only edtLeave replaces it, and only with a non-NaN
		/// parse result; OnOK saves this field rather than the box text.
		/// </summary>
		private double _xDist = 0;
		private double _yDist = 0;
		private double _zDist = 0;

		/// <summary>
		/// Host editor. OnSetup uses it to show the nested dialog, and Undo/Redo use it to build an
		/// Editor; none of the handlers called before it is assigned in the constructor touch it.
		/// </summary>
		private bCADEditor _ctxt;
		/// <summary>
		/// Stays null until a caller sets DimParam; it is replaced only when the nested settings
		/// dialog returns OK.
		/// </summary>
		private DimensionParam _dimParam;
		
		/// <summary>
		/// Set through UndoSteps/RedoSteps so the matching button tracks the count; OnUndo/OnRedo
		/// shift one step between them.
		/// </summary>
		private int _undoSteps = 0;		
		private int _redoSteps = 0;		
		
		#region Construction
		
		/// <summary>
		/// InitializeComponent must run first because every init method reads or writes designer
		/// controls.
		/// </summary>
		public DimensionSetupForm(bCADEditor context)
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();

			// Setting Checked fires CheckedChanged only when the value differs from the designer
			// default, so each init also calls its handlers explicitly to make sure images,
			// tooltips and enabled states are set either way.
			initX();
			initY();
			initZ();
			
			int [] objects = bCAD.getSelectedObjects();
			bool isSelected = objects != null && objects.Length > 0;
			// The saved UseSelected preference is honoured only if bCAD reports at least one
			// selected object; with a null or empty array the box is forced off and then disabled.
			chkSelected.Checked = (isSelected) ? Settings.Default.UseSelected : false;
			OnSelectedChanged(null, EventArgs.Empty);	
			chkSelected.Enabled = isSelected;
			
			chkSeparate.Checked = Settings.Default.Separate;
			OnSeparateChanged(null, EventArgs.Empty);

			chkSingle.Checked = Settings.Default.Single;
			OnSingleChanged(null, EventArgs.Empty);
			
			_ctxt = context;
			
			// Mirrors bCAD's current split-group state; OnGroup then writes it straight back and
			// recomputes the box's enabled state.
			chkIgnoreGroups.Checked = bCAD.getSplitGroup();
			OnGroup(null, EventArgs.Empty);	
		}
		
		#endregion
		
		#region Properties
		
		/// <summary>
		/// Any value of zero or below disables the Undo button.
		/// </summary>
		public int UndoSteps
		{
			get 
			{
				return _undoSteps; 
			}
			set
			{
				_undoSteps = value;
				btnUndo.Enabled = (_undoSteps > 0);
			}
		}
		
		public int RedoSteps
		{
			get 
			{
				return _redoSteps; 
			}
			set
			{
				_redoSteps = value;
				btnRedo.Enabled = (_redoSteps > 0);
			}
		}
		
		/// <summary>
		/// Read after the dialog closes to get whatever the nested settings dialog produced.
		/// </summary>
		public DimensionParam DimParam
		{
			get { return _dimParam; }
			set { _dimParam = value; }
		}
		
		#endregion

		#region Common
		
		/// <summary>
		/// OK stays disabled until at least one axis is checked; every axis handler ends by calling
		/// this.
		/// </summary>
		private void OkEnable()
		{
			btnOK.Enabled = chkX.Checked || chkY.Checked || chkZ.Checked;
		}
		
		#endregion
		
		#region X-handlers
		
		private void initX()
		{
			chkX.Checked = Settings.Default.Xchecked;
			
			_xDist = Settings.Default.X_Dist;
			edtX_Dist.Text = drarebex.util.Round.round(_xDist, 1);
			
			chkXdimTop.Checked = Settings.Default.XdimTop;
			chkXdimFront.Checked = Settings.Default.XdimFront;
			chkXdimXY.Checked = Settings.Default.XdimXY;
						
			xChanged(null, EventArgs.Empty);
			xDimTopChange(null, EventArgs.Empty);
			xDimFrontChange(null, EventArgs.Empty);
			xXYChanged(null, EventArgs.Empty);
		}
		
		/// <summary>
		/// Unchecking an axis only disables its distance box and toggles; their values are kept and
		/// still saved by OnOK.
		/// </summary>
		void xChanged(object sender, EventArgs e)
		{
			bool isChecked = chkX.Checked;
			
			edtX_Dist.Enabled = isChecked;
			chkXdimTop.Enabled = isChecked;
			chkXdimFront.Enabled = isChecked;
			chkXdimXY.Enabled = isChecked;
			
			OkEnable();
		}
		
		void xDimTopChange(object sender, EventArgs e)
		{
			bool isChecked = chkXdimTop.Checked;
			
			chkXdimTop.Image = (isChecked) ? Resource.DimTop : Resource.DimBottom;
			string hint = (isChecked) ? Strings.DimentionsTopSide : Strings.DimentionsBottomSide ;
			
			toolTip.SetToolTip(chkXdimTop, hint); 
		}
		
		void xDimFrontChange(object sender, EventArgs e)
		{
			bool isChecked = chkXdimFront.Checked;
			
			chkXdimFront.Image = (isChecked) ? Resource.Front : Resource.Back;
			string hint = (isChecked) ? Strings.DimentionsFrontSide : Strings.DimentionsBackSide;
			
			toolTip.SetToolTip(chkXdimFront, hint);
		}
		
		void xXYChanged(object sender, EventArgs e)
		{
			bool isChecked = chkXdimXY.Checked;
			
			chkXdimXY.Image = (isChecked) ? Resource.XY : Resource.XZ;
			string hint = (isChecked) ? Strings.DimentionsXYplane : Strings.DimentionsXZplane;
			
			toolTip.SetToolTip(chkXdimXY, hint); 
		}
		
		#endregion
		
		#region Y-handlers
		
		/// <summary>
		/// yChanged runs last because the earlier handlers set the left-view box's enabled state
		/// from the XY toggle alone, and yChanged then combines that with the axis checkbox.
		/// </summary>
		private void initY()
		{		
			chkY.Checked = Settings.Default.Ychecked;
			
			_yDist = Settings.Default.Y_Dist;
			edtY_Dist.Text = drarebex.util.Round.round(_yDist, 1);
			
			chkYdimLeft.Checked = Settings.Default.YdimLeft;
			chkYdimFront.Checked = Settings.Default.YdimFront;
			
			yDimLeftChange(null, EventArgs.Empty);
			yDimFrontChange(null, EventArgs.Empty);
			
			chkYdimXY.Checked = Settings.Default.YdimXY;
			chkYdimLeftView.Checked = Settings.Default.Y_ViewLeft;
			
			Y_ViewLeftChanged(null, EventArgs.Empty);
			yXYChanged(null, EventArgs.Empty);
			
			yChanged(null, EventArgs.Empty);
		}
		
		void yChanged(object sender, System.EventArgs e)
		{
			bool isChecked = chkY.Checked;
			
			edtY_Dist.Enabled = isChecked;
			chkYdimLeft.Enabled = isChecked;
			chkYdimFront.Enabled = isChecked;
			chkYdimXY.Enabled = isChecked;
			// The left/right view toggle is usable only when the Y axis is on and the XY plane is
			// off, e.g. Y on with XY checked leaves it disabled.
			chkYdimLeftViewEnabled = isChecked && !chkYdimXY.Checked;
			
			OkEnable();
		}
		
		void yDimLeftChange(object sender, System.EventArgs e)
		{
			bool isChecked = chkYdimLeft.Checked;
			
			chkYdimLeft.Image = (isChecked) ? Resource.DimLeft : Resource.DimRight;
			string hint = (isChecked) ? Strings.DimentionsLeftSide : Strings.DimentionsRightSide;
			
			toolTip.SetToolTip(chkYdimLeft, hint); 
		}
		
		void yDimFrontChange(object sender, System.EventArgs e)
		{
			bool isChecked = chkYdimFront.Checked;
			
			chkYdimFront.Image = (isChecked) ? Resource.Front : Resource.Back;
			string hint = (isChecked) ? Strings.DimentionsFrontSide : Strings.DimentionsBackSide;
			
			toolTip.SetToolTip(chkYdimFront, hint); 
		}

		void yXYChanged(object sender, EventArgs e)
		{
			bool isChecked = chkYdimXY.Checked;
			
			chkYdimXY.Image = (isChecked) ? Resource.XY : Resource.YZ;
			string hint = (isChecked) ? Strings.DimentionsXYplane : Strings.DimentionsYZplane;
			
			toolTip.SetToolTip(chkYdimXY, hint); 
			
			// Ignores chkY here; the user can only reach this toggle while chkY is checked,
			// because yChanged disables chkYdimXY otherwise.
			chkYdimLeftViewEnabled = !isChecked;
		}
		
		#endregion
		
		#region Z-handlers
		
		/// <summary>
		/// zXYChanged runs after Z_ViewLeftChanged and calls it again itself, so the view icon ends
		/// up chosen from the final ZdimHorz value.
		/// </summary>
		private void initZ()
		{
			chkZ.Checked = Settings.Default.Zchecked;

			_zDist = Settings.Default.Z_Dist;
			edtZ_Dist.Text = drarebex.util.Round.round(_zDist, 1);
			
			chkZdimTop.Checked = Settings.Default.ZdimTop;
			chkZdimLeft.Checked = Settings.Default.ZdimLeft;
			chkZdimXY.Checked = Settings.Default.ZdimHorz;
			chkZdimLeftView.Checked = Settings.Default.Z_ViewLeft;
			
			zDimTopChange(null, EventArgs.Empty);
			zDimLeftChange(null, EventArgs.Empty);
			Z_ViewLeftChanged(null, EventArgs.Empty);
			zXYChanged(null, EventArgs.Empty);
			zChanged(null, EventArgs.Empty);
		}
		
		void zChanged(object sender, System.EventArgs e)
		{
			bool isChecked = chkZ.Checked;
			
			edtZ_Dist.Enabled = isChecked;
			chkZdimTop.Enabled = isChecked;
			chkZdimLeft.Enabled = isChecked;
			chkZdimXY.Enabled = isChecked;
			
			OkEnable();
		}
		
		void zDimTopChange(object sender, System.EventArgs e)
		{
			bool isChecked = chkZdimTop.Checked;
			
			chkZdimTop.Image = (isChecked) ? Resource.DimTop : Resource.DimBottom;
			string hint = (isChecked) ? Strings.DimentionsTopSide : Strings.DimentionsBottomSide ;

			toolTip.SetToolTip(chkZdimTop, hint); 
		}	

		void zDimLeftChange(object sender, System.EventArgs e)
		{
			bool isChecked = chkZdimLeft.Checked;

			chkZdimLeft.Image = (isChecked) ? Resource.DimLeft : Resource.DimRight;
			string hint = (isChecked) ? Strings.DimentionsLeftSide : Strings.DimentionsRightSide;

			toolTip.SetToolTip(chkZdimLeft, hint); 
		}

		void zXYChanged(object sender, EventArgs e)
		{
			bool isChecked = chkZdimXY.Checked;
			
			chkZdimXY.Image = (isChecked) ? Resource.XZ : Resource.YZ;
			string hint = (isChecked) ? Strings.DimentionsXZplane : Strings.DimentionsYZplane;
			
			toolTip.SetToolTip(chkZdimXY, hint);
			
			// Written to Settings at once, before OK, because Z_ViewLeftChanged reads the setting
			// rather than the checkbox to pick its icon; Save still happens only in OnOK.
			Settings.Default.ZdimHorz = chkZdimXY.Checked;
			Z_ViewLeftChanged(null, EventArgs.Empty);
		}
		
		#endregion

		#region QView-handlers
		
		void Y_ViewLeftChanged(object sender, EventArgs e)
		{
			bool isChecked = chkYdimLeftView.Checked;
			
			chkYdimLeftView.Image = (isChecked) ? Resource.ViewLeft : Resource.ViewRight;
			string hint = (isChecked) ? Strings.ViewLeftSize : Strings.ViewRightSize;
			
			toolTip.SetToolTip(chkYdimLeftView, hint);
			
			chkYdimLeftViewEnabled = !chkYdimXY.Checked;
		}
		
		/// <summary>
		/// When ZdimHorz is true the mapping is reversed: checked shows ViewRight with the
		/// right-size hint, while unchecked shows ViewLeft with the left-size hint.
		/// </summary>
		void Z_ViewLeftChanged(object sender, EventArgs e)
		{
			bool isChecked = chkZdimLeftView.Checked;
			
			string hint = (isChecked) ? Strings.ViewLeftSize : Strings.ViewRightSize;
			
			if (Settings.Default.ZdimHorz)
			{
				chkZdimLeftView.Image = (isChecked) ? Resource.ViewRight : Resource.ViewLeft;
				hint = (isChecked) ? Strings.ViewRightSize: Strings.ViewLeftSize;
			}
			else
			{
				chkZdimLeftView.Image = (isChecked) ? Resource.ViewLeft : Resource.ViewRight;
			}

			toolTip.SetToolTip(chkZdimLeftView, hint);
		}

		/// <summary>
		/// Write-only helper so that every path that changes the left-view box's enabled state goes
		/// through one setter.
		/// </summary>
		private bool chkYdimLeftViewEnabled
		{
			set
			{
				chkYdimLeftView.Enabled = value;
			}
		}
		
		#endregion
		
		#region Select-handlers
		
		/// <summary>
		/// Separate is usable only while the selection is used. Ignore-groups stays usable when the
		/// selection is not used, or when no selection exists (chkSelected disabled). Example:
		/// objects are selected and the box is checked, so ignore-groups is disabled.
		/// </summary>
		void OnSelectedChanged(object sender, System.EventArgs e)
		{
			bool isChecked = chkSelected.Checked;
			
			chkSelected.Image = (isChecked) ? Resource.Select : Resource.NotSelect;
			var hint = (isChecked) ? Strings.UseSelected : Strings.NotUseSlection;
			
			toolTip.SetToolTip(chkSelected, hint); 
			
			chkSeparate.Enabled = isChecked;
			chkIgnoreGroups.Enabled = !isChecked || !chkSelected.Enabled;
		}
		
		#endregion
		
		#region Separate-handlers
		
		void OnSeparateChanged(object sender, EventArgs e)
		{
			bool isChecked = chkSeparate.Checked;
			
			chkSeparate.Image = (isChecked) ? Resource.DimSeparate : Resource.DimCommon;
			string hint = (isChecked) ? Strings.DimentionsSeparate : Strings.DimentionCommon;
			
			toolTip.SetToolTip(chkSeparate, hint); 
			
			// Also requires chkSelected to be enabled, so with nothing selected the separate
			// option stays disabled whatever its saved value.
			chkSeparate.Enabled = chkSelected.Checked && chkSelected.Enabled;
		}
		
		#endregion
		
		#region Single-handlers
		
		void OnSingleChanged(object sender, System.EventArgs e)
		{
			bool isChecked = chkSingle.Checked;
			
			chkSingle.Image = (isChecked) ? Resource.SingleObject : Resource.MultiObject;
			string hint = (isChecked) ? Strings.SingleObject : Strings.MultiObject;
			
			toolTip.SetToolTip(chkSingle, hint); 
		}
		
		#endregion
		
		#region Ok-handlers
		
		/// <summary>
		/// Saves every toggle whether or not it is currently enabled, and saves distances from the
		/// parsed fields; DialogResult is set before Close so the caller sees OK.
		/// </summary>
		void OnOK(object sender, EventArgs e)
		{
			Settings.Default.Xchecked = chkX.Checked;
			Settings.Default.Ychecked = chkY.Checked;
			Settings.Default.Zchecked = chkZ.Checked;
			
			Settings.Default.XdimTop = chkXdimTop.Checked;
			Settings.Default.XdimFront = chkXdimFront.Checked;
			Settings.Default.XdimXY = chkXdimXY.Checked;
			Settings.Default.X_Dist = _xDist;
			
			Settings.Default.YdimLeft = chkYdimLeft.Checked;
			Settings.Default.YdimFront = chkYdimFront.Checked;
			Settings.Default.YdimXY = chkYdimXY.Checked;
			Settings.Default.Y_Dist = _yDist;
			
			Settings.Default.ZdimTop = chkZdimTop.Checked;
			Settings.Default.ZdimLeft = chkZdimLeft.Checked;
			Settings.Default.ZdimHorz = chkZdimXY.Checked;
			Settings.Default.Z_Dist = _zDist;

			Settings.Default.UseSelected = chkSelected.Checked;
			Settings.Default.Separate = chkSeparate.Checked;
			Settings.Default.Single = chkSingle.Checked;
			
			Settings.Default.Y_ViewLeft = chkYdimLeftView.Checked;
			Settings.Default.Z_ViewLeft = chkZdimLeftView.Checked;

			Settings.Default.Save();
					
			DialogResult = DialogResult.OK;
			Close();
		}
		
		/// <summary>
		/// Returns false on a FormatException, on NaN, or on a non-positive value when
		/// onlyLargerZero is set. For example "0" gives false with onlyLargerZero true and true
		/// with it false. Other exception types are not caught here.
		/// </summary>
		public static bool convert(string data, bool onlyLargerZero)
		{			
			double dValue = 0;
			
			try
			{
				dValue = drarebex.DigitalParser.ParseDouble(data);
			}
			catch (FormatException)
			{
				return false;
			}
			
			if (Double.IsNaN(dValue) || onlyLargerZero && dValue <= 0)
			{
				return false;
			}
			
			return true;
		}
		
		#endregion
		
		#region Dispenser-handlers
		
		/// <summary>
		/// Shared Leave handler for all three distance boxes. A NaN from ArithmeticParser, or a
		/// sender that is none of the three boxes, counts as failure. On failure the text is
		/// selected, focus returns to the box, an error is shown, and the field keeps its previous
		/// value. On success the box is rewritten via Round.round with 1 decimal and the error is
		/// cleared by passing an empty string.
		/// </summary>
		void edtLeave(object sender, System.EventArgs e)
		{
			TextBox edt = sender as TextBox;
			if (edt == null)
				return;
			
			var text = edt.Text;
			
			var isDouble = false;
			
			var cMatch = new drarebex.ui.ArithmeticParser();
			var dValue = cMatch.Parse(text);
			
			if (!Double.IsNaN(dValue))
			{
				if (edt == edtX_Dist)
				{
					isDouble = true;
					_xDist = dValue;
				}
				else if (edt == edtY_Dist)
				{
					isDouble = true;
					_yDist = dValue;
				}
				else if (edt == edtZ_Dist)
				{
					isDouble = true;
					_zDist = dValue;
				}
			}

			var error = string.Empty;
			
			if (!isDouble)
			{
				edt.SelectAll();
				edt.Focus();
				error = Strings.ID_ENTER_HIGH_0;
			}
			else
			{
				edt.Text = drarebex.util.Round.round(dValue, 1);
			}
			
			errorProvider.SetError(edt, error);
		}
		
		/// <summary>
		/// The dialog is shown through the host editor, and its parameters are copied back only on
		/// OK, so Cancel leaves _dimParam unchanged.
		/// </summary>
		void OnSetup(object sender, EventArgs e)
		{			
			var cSetupForm = new DimensionSettingsForm(_dimParam);
					
			var result = _ctxt.ShowModalForm(cSetupForm);

			if (result == DialogResult.OK)
			{
				_dimParam = cSetupForm._dimParam;
			}
		}
		
		/// <summary>
		/// A fresh Editor wraps the host on each click. The counters move one step, e.g. undo
		/// 2/redo 0 becomes undo 1/redo 1, and a count reaching zero disables its button.
		/// </summary>
		void OnUndo(object sender, EventArgs e)
		{
			var cEditor = new Editor(_ctxt);
			
			cEditor.onPluginUndo();
			
			_undoSteps--;
			btnUndo.Enabled = (_undoSteps > 0);
			
			_redoSteps++;
			btnRedo.Enabled = (_redoSteps > 0);
		}
		
		void OnRedo(object sender, EventArgs e)
		{
			var cEditor = new Editor(_ctxt);
			
			cEditor.onPluginRedo();
			
			_redoSteps--;
			btnRedo.Enabled = (_redoSteps > 0);
			
			_undoSteps++;
			btnUndo.Enabled = (_undoSteps > 0);
		}
		
		/// <summary>
		/// Pushes the choice into bCAD immediately, so it takes effect without waiting for OK and
		/// is not undone by Cancel.
		/// </summary>
		void OnGroup(object sender, EventArgs e)
		{
			bool isChecked = chkIgnoreGroups.Checked;
			
			chkIgnoreGroups.Image = (isChecked) ? Resource.Ungroup_x32 : Resource.Group_x32;
			String hint = (isChecked) ? Strings.SelectInsideGroup : Strings.SelectGroup;
			
			toolTip.SetToolTip(chkIgnoreGroups, hint);

			bCAD.setSplitGroup(isChecked);
			
			// Ignore-groups is usable only while the selection is not used; this recalculates what
			// OnSelectedChanged set.
			chkIgnoreGroups.Enabled = !chkSelected.Checked;
		}
		
		#endregion
		
		#region Windows Forms Designer generated code
		
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.CheckBox chkX;
		private System.Windows.Forms.CheckBox chkY;
		private System.Windows.Forms.CheckBox chkZ;
		private System.Windows.Forms.GroupBox grpX;
		private System.Windows.Forms.GroupBox grpY;
		private System.Windows.Forms.GroupBox grpZ;
		private System.Windows.Forms.TextBox edtX_Dist;
		private System.Windows.Forms.TextBox edtY_Dist;
		private System.Windows.Forms.TextBox edtZ_Dist;
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.CheckBox chkSeparate;
		private System.Windows.Forms.CheckBox chkXdimTop;
		private System.Windows.Forms.CheckBox chkXdimFront;
		private System.Windows.Forms.CheckBox chkXdimXY;
		private System.Windows.Forms.CheckBox chkYdimLeft;
		private System.Windows.Forms.CheckBox chkYdimFront;
		private System.Windows.Forms.CheckBox chkYdimXY;
		private System.Windows.Forms.CheckBox chkZdimTop;
		private System.Windows.Forms.CheckBox chkZdimLeft;
		private System.Windows.Forms.CheckBox chkZdimXY;
		private System.Windows.Forms.ErrorProvider errorProvider;
		private System.Windows.Forms.Button btnSetup;
		private System.Windows.Forms.CheckBox chkSelected;
		private System.Windows.Forms.Button btnUndo;
		private System.Windows.Forms.Button btnRedo;
		private System.Windows.Forms.CheckBox chkIgnoreGroups;
		private System.Windows.Forms.CheckBox chkYdimLeftView;
		private System.Windows.Forms.CheckBox chkZdimLeftView;
		private System.Windows.Forms.CheckBox chkSingle;
		
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// Designer-built layout: localized text and positions come from the resource file, and the
		/// CheckedChanged, Leave and Click events are wired to the handlers above. AcceptButton
		/// makes Enter run OnOK, and CancelButton plus btnCancel's DialogResult close the form as
		/// Cancel without saving.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DimensionSetupForm));
			this.chkX = new System.Windows.Forms.CheckBox();
			this.chkY = new System.Windows.Forms.CheckBox();
			this.chkZ = new System.Windows.Forms.CheckBox();
			this.grpX = new System.Windows.Forms.GroupBox();
			this.chkXdimXY = new System.Windows.Forms.CheckBox();
			this.chkXdimFront = new System.Windows.Forms.CheckBox();
			this.chkXdimTop = new System.Windows.Forms.CheckBox();
			this.edtX_Dist = new System.Windows.Forms.TextBox();
			this.grpY = new System.Windows.Forms.GroupBox();
			this.chkYdimLeftView = new System.Windows.Forms.CheckBox();
			this.chkYdimXY = new System.Windows.Forms.CheckBox();
			this.chkYdimFront = new System.Windows.Forms.CheckBox();
			this.chkYdimLeft = new System.Windows.Forms.CheckBox();
			this.edtY_Dist = new System.Windows.Forms.TextBox();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.chkSingle = new System.Windows.Forms.CheckBox();
			this.btnRedo = new System.Windows.Forms.Button();
			this.chkIgnoreGroups = new System.Windows.Forms.CheckBox();
			this.btnUndo = new System.Windows.Forms.Button();
			this.btnSetup = new System.Windows.Forms.Button();
			this.grpZ = new System.Windows.Forms.GroupBox();
			this.chkZdimLeftView = new System.Windows.Forms.CheckBox();
			this.chkZdimXY = new System.Windows.Forms.CheckBox();
			this.chkZdimLeft = new System.Windows.Forms.CheckBox();
			this.chkZdimTop = new System.Windows.Forms.CheckBox();
			this.edtZ_Dist = new System.Windows.Forms.TextBox();
			this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this.chkSelected = new System.Windows.Forms.CheckBox();
			this.chkSeparate = new System.Windows.Forms.CheckBox();
			this.grpX.SuspendLayout();
			this.grpY.SuspendLayout();
			this.grpZ.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// chkX
			// 
			this.chkX.AccessibleDescription = null;
			this.chkX.AccessibleName = null;
			resources.ApplyResources(this.chkX, "chkX");
			this.chkX.BackgroundImage = null;
			this.errorProvider.SetError(this.chkX, resources.GetString("chkX.Error"));
			this.chkX.Font = null;
			this.errorProvider.SetIconAlignment(this.chkX, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkX.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.chkX, ((int)(resources.GetObject("chkX.IconPadding"))));
			this.chkX.Name = "chkX";
			this.toolTip.SetToolTip(this.chkX, resources.GetString("chkX.ToolTip"));
			this.chkX.UseVisualStyleBackColor = true;
			this.chkX.CheckedChanged += new System.EventHandler(this.xChanged);
			// 
			// chkY
			// 
			this.chkY.AccessibleDescription = null;
			this.chkY.AccessibleName = null;
			resources.ApplyResources(this.chkY, "chkY");
			this.chkY.BackgroundImage = null;
			this.errorProvider.SetError(this.chkY, resources.GetString("chkY.Error"));
			this.chkY.Font = null;
			this.errorProvider.SetIconAlignment(this.chkY, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkY.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.chkY, ((int)(resources.GetObject("chkY.IconPadding"))));
			this.chkY.Name = "chkY";
			this.toolTip.SetToolTip(this.chkY, resources.GetString("chkY.ToolTip"));
			this.chkY.UseVisualStyleBackColor = true;
			this.chkY.CheckedChanged += new System.EventHandler(this.yChanged);
			// 
			// chkZ
			// 
			this.chkZ.AccessibleDescription = null;
			this.chkZ.AccessibleName = null;
			resources.ApplyResources(this.chkZ, "chkZ");
			this.chkZ.BackgroundImage = null;
			this.errorProvider.SetError(this.chkZ, resources.GetString("chkZ.Error"));
			this.chkZ.Font = null;
			this.errorProvider.SetIconAlignment(this.chkZ, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkZ.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.chkZ, ((int)(resources.GetObject("chkZ.IconPadding"))));
			this.chkZ.Name = "chkZ";
			this.toolTip.SetToolTip(this.chkZ, resources.GetString("chkZ.ToolTip"));
			this.chkZ.UseVisualStyleBackColor = true;
			this.chkZ.CheckedChanged += new System.EventHandler(this.zChanged);
			// 
			// grpX
			// 
			this.grpX.AccessibleDescription = null;
			this.grpX.AccessibleName = null;
			resources.ApplyResources(this.grpX, "grpX");
			this.grpX.BackgroundImage = null;
			this.grpX.Controls.Add(this.chkXdimXY);
			this.grpX.Controls.Add(this.chkXdimFront);
			this.grpX.Controls.Add(this.chkXdimTop);
			this.grpX.Controls.Add(this.edtX_Dist);
			this.grpX.Controls.Add(this.chkX);
			this.errorProvider.SetError(this.grpX, resources.GetString("grpX.Error"));
			this.grpX.Font = null;
			this.errorProvider.SetIconAlignment(this.grpX, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("grpX.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.grpX, ((int)(resources.GetObject("grpX.IconPadding"))));
			this.grpX.Name = "grpX";
			this.grpX.TabStop = false;
			this.toolTip.SetToolTip(this.grpX, resources.GetString("grpX.ToolTip"));
			// 
			// chkXdimXY
			// 
			this.chkXdimXY.AccessibleDescription = null;
			this.chkXdimXY.AccessibleName = null;
			resources.ApplyResources(this.chkXdimXY, "chkXdimXY");
			this.chkXdimXY.BackgroundImage = null;
			this.chkXdimXY.Checked = true;
			this.chkXdimXY.CheckState = System.Windows.Forms.CheckState.Checked;
			this.errorProvider.SetError(this.chkXdimXY, resources.GetString("chkXdimXY.Error"));
			this.chkXdimXY.Font = null;
			this.errorProvider.SetIconAlignment(this.chkXdimXY, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkXdimXY.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.chkXdimXY, ((int)(resources.GetObject("chkXdimXY.IconPadding"))));
			this.chkXdimXY.Image = Resource.XY;
			this.chkXdimXY.Name = "chkXdimXY";
			this.toolTip.SetToolTip(this.chkXdimXY, resources.GetString("chkXdimXY.ToolTip"));
			this.chkXdimXY.UseVisualStyleBackColor = true;
			this.chkXdimXY.CheckedChanged += new System.EventHandler(this.xXYChanged);
			// 
			// chkXdimFront
			// 
			this.chkXdimFront.AccessibleDescription = null;
			this.chkXdimFront.AccessibleName = null;
			resources.ApplyResources(this.chkXdimFront, "chkXdimFront");
			this.chkXdimFront.BackgroundImage = null;
			this.chkXdimFront.Checked = true;
			this.chkXdimFront.CheckState = System.Windows.Forms.CheckState.Checked;
			this.errorProvider.SetError(this.chkXdimFront, resources.GetString("chkXdimFront.Error"));
			this.chkXdimFront.Font = null;
			this.errorProvider.SetIconAlignment(this.chkXdimFront, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkXdimFront.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.chkXdimFront, ((int)(resources.GetObject("chkXdimFront.IconPadding"))));
			this.chkXdimFront.Image = Resource.Front;
			this.chkXdimFront.Name = "chkXdimFront";
			this.toolTip.SetToolTip(this.chkXdimFront, resources.GetString("chkXdimFront.ToolTip"));
			this.chkXdimFront.UseVisualStyleBackColor = true;
			this.chkXdimFront.CheckedChanged += new System.EventHandler(this.xDimFrontChange);
			// 
			// chkXdimTop
			// 
			this.chkXdimTop.AccessibleDescription = null;
			this.chkXdimTop.AccessibleName = null;
			resources.ApplyResources(this.chkXdimTop, "chkXdimTop");
			this.chkXdimTop.BackgroundImage = null;
			this.chkXdimTop.Checked = true;
			this.chkXdimTop.CheckState = System.Windows.Forms.CheckState.Checked;
			this.errorProvider.SetError(this.chkXdimTop, resources.GetString("chkXdimTop.Error"));
			this.chkXdimTop.Font = null;
			this.errorProvider.SetIconAlignment(this.chkXdimTop, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkXdimTop.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.chkXdimTop, ((int)(resources.GetObject("chkXdimTop.IconPadding"))));
			this.chkXdimTop.Image = Resource.DimTop;
			this.chkXdimTop.Name = "chkXdimTop";
			this.toolTip.SetToolTip(this.chkXdimTop, resources.GetString("chkXdimTop.ToolTip"));
			this.chkXdimTop.UseVisualStyleBackColor = true;
			this.chkXdimTop.CheckedChanged += new System.EventHandler(this.xDimTopChange);
			// 
			// edtX_Dist
			// 
			this.edtX_Dist.AccessibleDescription = null;
			this.edtX_Dist.AccessibleName = null;
			resources.ApplyResources(this.edtX_Dist, "edtX_Dist");
			this.edtX_Dist.BackgroundImage = null;
			this.errorProvider.SetError(this.edtX_Dist, resources.GetString("edtX_Dist.Error"));
			this.edtX_Dist.Font = null;
			this.errorProvider.SetIconAlignment(this.edtX_Dist, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtX_Dist.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.edtX_Dist, ((int)(resources.GetObject("edtX_Dist.IconPadding"))));
			this.edtX_Dist.Name = "edtX_Dist";
			this.toolTip.SetToolTip(this.edtX_Dist, resources.GetString("edtX_Dist.ToolTip"));
			this.edtX_Dist.Leave += new System.EventHandler(this.edtLeave);
			// 
			// grpY
			// 
			this.grpY.AccessibleDescription = null;
			this.grpY.AccessibleName = null;
			resources.ApplyResources(this.grpY, "grpY");
			this.grpY.BackgroundImage = null;
			this.grpY.Controls.Add(this.chkYdimLeftView);
			this.grpY.Controls.Add(this.chkY);
			this.grpY.Controls.Add(this.chkYdimXY);
			this.grpY.Controls.Add(this.chkYdimFront);
			this.grpY.Controls.Add(this.chkYdimLeft);
			this.grpY.Controls.Add(this.edtY_Dist);
			this.errorProvider.SetError(this.grpY, resources.GetString("grpY.Error"));
			this.grpY.Font = null;
			this.errorProvider.SetIconAlignment(this.grpY, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("grpY.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.grpY, ((int)(resources.GetObject("grpY.IconPadding"))));
			this.grpY.Name = "grpY";
			this.grpY.TabStop = false;
			this.toolTip.SetToolTip(this.grpY, resources.GetString("grpY.ToolTip"));
			// 
			// chkYdimLeftView
			// 
			this.chkYdimLeftView.AccessibleDescription = null;
			this.chkYdimLeftView.AccessibleName = null;
			resources.ApplyResources(this.chkYdimLeftView, "chkYdimLeftView");
			this.chkYdimLeftView.BackgroundImage = null;
			this.errorProvider.SetError(this.chkYdimLeftView, resources.GetString("chkYdimLeftView.Error"));
			this.chkYdimLeftView.Font = null;
			this.errorProvider.SetIconAlignment(this.chkYdimLeftView, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkYdimLeftView.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.chkYdimLeftView, ((int)(resources.GetObject("chkYdimLeftView.IconPadding"))));
			this.chkYdimLeftView.Image = Resource.ViewLeft;
			this.chkYdimLeftView.Name = "chkYdimLeftView";
			this.toolTip.SetToolTip(this.chkYdimLeftView, resources.GetString("chkYdimLeftView.ToolTip"));
			this.chkYdimLeftView.UseVisualStyleBackColor = true;
			this.chkYdimLeftView.CheckedChanged += new System.EventHandler(this.Y_ViewLeftChanged);
			// 
			// chkYdimXY
			// 
			this.chkYdimXY.AccessibleDescription = null;
			this.chkYdimXY.AccessibleName = null;
			resources.ApplyResources(this.chkYdimXY, "chkYdimXY");
			this.chkYdimXY.BackgroundImage = null;
			this.chkYdimXY.Checked = true;
			this.chkYdimXY.CheckState = System.Windows.Forms.CheckState.Checked;
			this.errorProvider.SetError(this.chkYdimXY, resources.GetString("chkYdimXY.Error"));
			this.chkYdimXY.Font = null;
			this.errorProvider.SetIconAlignment(this.chkYdimXY, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkYdimXY.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.chkYdimXY, ((int)(resources.GetObject("chkYdimXY.IconPadding"))));
			this.chkYdimXY.Image = Resource.XY;
			this.chkYdimXY.Name = "chkYdimXY";
			this.toolTip.SetToolTip(this.chkYdimXY, resources.GetString("chkYdimXY.ToolTip"));
			this.chkYdimXY.UseVisualStyleBackColor = true;
			this.chkYdimXY.CheckedChanged += new System.EventHandler(this.yXYChanged);
			// 
			// chkYdimFront
			// 
			this.chkYdimFront.AccessibleDescription = null;
			this.chkYdimFront.AccessibleName = null;
			resources.ApplyResources(this.chkYdimFront, "chkYdimFront");
			this.chkYdimFront.BackgroundImage = null;
			this.chkYdimFront.Checked = true;
			this.chkYdimFront.CheckState = System.Windows.Forms.CheckState.Checked;
			this.errorProvider.SetError(this.chkYdimFront, resources.GetString("chkYdimFront.Error"));
			this.chkYdimFront.Font = null;
			this.errorProvider.SetIconAlignment(this.chkYdimFront, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkYdimFront.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.chkYdimFront, ((int)(resources.GetObject("chkYdimFront.IconPadding"))));
			this.chkYdimFront.Image = Resource.Front;
			this.chkYdimFront.Name = "chkYdimFront";
			this.toolTip.SetToolTip(this.chkYdimFront, resources.GetString("chkYdimFront.ToolTip"));
			this.chkYdimFront.UseVisualStyleBackColor = true;
			this.chkYdimFront.CheckedChanged += new System.EventHandler(this.yDimFrontChange);
			// 
			// chkYdimLeft
			// 
			this.chkYdimLeft.AccessibleDescription = null;
			this.chkYdimLeft.AccessibleName = null;
			resources.ApplyResources(this.chkYdimLeft, "chkYdimLeft");
			this.chkYdimLeft.BackgroundImage = null;
			this.chkYdimLeft.Checked = true;
			this.chkYdimLeft.CheckState = System.Windows.Forms.CheckState.Checked;
			this.errorProvider.SetError(this.chkYdimLeft, resources.GetString("chkYdimLeft.Error"));
			this.chkYdimLeft.Font = null;
			this.errorProvider.SetIconAlignment(this.chkYdimLeft, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkYdimLeft.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.chkYdimLeft, ((int)(resources.GetObject("chkYdimLeft.IconPadding"))));
			this.chkYdimLeft.Image = Resource.DimLeft;
			this.chkYdimLeft.Name = "chkYdimLeft";
			this.toolTip.SetToolTip(this.chkYdimLeft, resources.GetString("chkYdimLeft.ToolTip"));
			this.chkYdimLeft.UseVisualStyleBackColor = true;
			this.chkYdimLeft.CheckedChanged += new System.EventHandler(this.yDimLeftChange);
			// 
			// edtY_Dist
			// 
			this.edtY_Dist.AccessibleDescription = null;
			this.edtY_Dist.AccessibleName = null;
			resources.ApplyResources(this.edtY_Dist, "edtY_Dist");
			this.edtY_Dist.BackgroundImage = null;
			this.errorProvider.SetError(this.edtY_Dist, resources.GetString("edtY_Dist.Error"));
			this.edtY_Dist.Font = null;
			this.errorProvider.SetIconAlignment(this.edtY_Dist, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtY_Dist.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.edtY_Dist, ((int)(resources.GetObject("edtY_Dist.IconPadding"))));
			this.edtY_Dist.Name = "edtY_Dist";
			this.toolTip.SetToolTip(this.edtY_Dist, resources.GetString("edtY_Dist.ToolTip"));
			this.edtY_Dist.Leave += new System.EventHandler(this.edtLeave);
			// 
			// btnOK
			// 
			this.btnOK.AccessibleDescription = null;
			this.btnOK.AccessibleName = null;
			resources.ApplyResources(this.btnOK, "btnOK");
			this.btnOK.BackgroundImage = null;
			this.errorProvider.SetError(this.btnOK, resources.GetString("btnOK.Error"));
			this.btnOK.Font = null;
			this.errorProvider.SetIconAlignment(this.btnOK, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnOK.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.btnOK, ((int)(resources.GetObject("btnOK.IconPadding"))));
			this.btnOK.Image = Resource.Check_32x32;
			this.btnOK.Name = "btnOK";
			this.toolTip.SetToolTip(this.btnOK, resources.GetString("btnOK.ToolTip"));
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.OnOK);
			// 
			// btnCancel
			// 
			this.btnCancel.AccessibleDescription = null;
			this.btnCancel.AccessibleName = null;
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.BackgroundImage = null;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.errorProvider.SetError(this.btnCancel, resources.GetString("btnCancel.Error"));
			this.btnCancel.Font = null;
			this.errorProvider.SetIconAlignment(this.btnCancel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnCancel.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.btnCancel, ((int)(resources.GetObject("btnCancel.IconPadding"))));
			this.btnCancel.Image = Resource.Log_Out_32x32;
			this.btnCancel.Name = "btnCancel";
			this.toolTip.SetToolTip(this.btnCancel, resources.GetString("btnCancel.ToolTip"));
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// chkSingle
			// 
			this.chkSingle.AccessibleDescription = null;
			this.chkSingle.AccessibleName = null;
			resources.ApplyResources(this.chkSingle, "chkSingle");
			this.chkSingle.BackgroundImage = null;
			this.errorProvider.SetError(this.chkSingle, resources.GetString("chkSingle.Error"));
			this.chkSingle.Font = null;
			this.errorProvider.SetIconAlignment(this.chkSingle, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkSingle.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.chkSingle, ((int)(resources.GetObject("chkSingle.IconPadding"))));
			this.chkSingle.Image = Resource.SingleObject;
			this.chkSingle.Name = "chkSingle";
			this.toolTip.SetToolTip(this.chkSingle, resources.GetString("chkSingle.ToolTip"));
			this.chkSingle.UseVisualStyleBackColor = true;
			this.chkSingle.CheckedChanged += new System.EventHandler(this.OnSingleChanged);
			// 
			// btnRedo
			// 
			this.btnRedo.AccessibleDescription = null;
			this.btnRedo.AccessibleName = null;
			resources.ApplyResources(this.btnRedo, "btnRedo");
			this.btnRedo.BackgroundImage = null;
			this.errorProvider.SetError(this.btnRedo, resources.GetString("btnRedo.Error"));
			this.btnRedo.Font = null;
			this.errorProvider.SetIconAlignment(this.btnRedo, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnRedo.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.btnRedo, ((int)(resources.GetObject("btnRedo.IconPadding"))));
			this.btnRedo.Image = Resource.Redo_x32;
			this.btnRedo.Name = "btnRedo";
			this.toolTip.SetToolTip(this.btnRedo, resources.GetString("btnRedo.ToolTip"));
			this.btnRedo.UseVisualStyleBackColor = true;
			this.btnRedo.Click += new System.EventHandler(this.OnRedo);
			// 
			// chkIgnoreGroups
			// 
			this.chkIgnoreGroups.AccessibleDescription = null;
			this.chkIgnoreGroups.AccessibleName = null;
			resources.ApplyResources(this.chkIgnoreGroups, "chkIgnoreGroups");
			this.chkIgnoreGroups.BackgroundImage = null;
			this.errorProvider.SetError(this.chkIgnoreGroups, resources.GetString("chkIgnoreGroups.Error"));
			this.chkIgnoreGroups.Font = null;
			this.errorProvider.SetIconAlignment(this.chkIgnoreGroups, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkIgnoreGroups.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.chkIgnoreGroups, ((int)(resources.GetObject("chkIgnoreGroups.IconPadding"))));
			this.chkIgnoreGroups.Image = Resource.Group_x32;
			this.chkIgnoreGroups.Name = "chkIgnoreGroups";
			this.toolTip.SetToolTip(this.chkIgnoreGroups, resources.GetString("chkIgnoreGroups.ToolTip"));
			this.chkIgnoreGroups.UseVisualStyleBackColor = true;
			this.chkIgnoreGroups.CheckedChanged += new System.EventHandler(this.OnGroup);
			// 
			// btnUndo
			// 
			this.btnUndo.AccessibleDescription = null;
			this.btnUndo.AccessibleName = null;
			resources.ApplyResources(this.btnUndo, "btnUndo");
			this.btnUndo.BackgroundImage = null;
			this.errorProvider.SetError(this.btnUndo, resources.GetString("btnUndo.Error"));
			this.btnUndo.Font = null;
			this.errorProvider.SetIconAlignment(this.btnUndo, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnUndo.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.btnUndo, ((int)(resources.GetObject("btnUndo.IconPadding"))));
			this.btnUndo.Image = Resource.Undo_x32;
			this.btnUndo.Name = "btnUndo";
			this.toolTip.SetToolTip(this.btnUndo, resources.GetString("btnUndo.ToolTip"));
			this.btnUndo.UseVisualStyleBackColor = true;
			this.btnUndo.Click += new System.EventHandler(this.OnUndo);
			// 
			// btnSetup
			// 
			this.btnSetup.AccessibleDescription = null;
			this.btnSetup.AccessibleName = null;
			resources.ApplyResources(this.btnSetup, "btnSetup");
			this.btnSetup.BackgroundImage = null;
			this.errorProvider.SetError(this.btnSetup, resources.GetString("btnSetup.Error"));
			this.btnSetup.Font = null;
			this.errorProvider.SetIconAlignment(this.btnSetup, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnSetup.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.btnSetup, ((int)(resources.GetObject("btnSetup.IconPadding"))));
			this.btnSetup.Image = Resource.Setup;
			this.btnSetup.Name = "btnSetup";
			this.toolTip.SetToolTip(this.btnSetup, resources.GetString("btnSetup.ToolTip"));
			this.btnSetup.UseVisualStyleBackColor = true;
			this.btnSetup.Click += new System.EventHandler(this.OnSetup);
			// 
			// grpZ
			// 
			this.grpZ.AccessibleDescription = null;
			this.grpZ.AccessibleName = null;
			resources.ApplyResources(this.grpZ, "grpZ");
			this.grpZ.BackgroundImage = null;
			this.grpZ.Controls.Add(this.chkZdimLeftView);
			this.grpZ.Controls.Add(this.chkZdimXY);
			this.grpZ.Controls.Add(this.chkZdimLeft);
			this.grpZ.Controls.Add(this.chkZdimTop);
			this.grpZ.Controls.Add(this.edtZ_Dist);
			this.grpZ.Controls.Add(this.chkZ);
			this.errorProvider.SetError(this.grpZ, resources.GetString("grpZ.Error"));
			this.grpZ.Font = null;
			this.errorProvider.SetIconAlignment(this.grpZ, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("grpZ.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.grpZ, ((int)(resources.GetObject("grpZ.IconPadding"))));
			this.grpZ.Name = "grpZ";
			this.grpZ.TabStop = false;
			this.toolTip.SetToolTip(this.grpZ, resources.GetString("grpZ.ToolTip"));
			// 
			// chkZdimLeftView
			// 
			this.chkZdimLeftView.AccessibleDescription = null;
			this.chkZdimLeftView.AccessibleName = null;
			resources.ApplyResources(this.chkZdimLeftView, "chkZdimLeftView");
			this.chkZdimLeftView.BackgroundImage = null;
			this.errorProvider.SetError(this.chkZdimLeftView, resources.GetString("chkZdimLeftView.Error"));
			this.chkZdimLeftView.Font = null;
			this.errorProvider.SetIconAlignment(this.chkZdimLeftView, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkZdimLeftView.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.chkZdimLeftView, ((int)(resources.GetObject("chkZdimLeftView.IconPadding"))));
			this.chkZdimLeftView.Image = Resource.ViewLeft;
			this.chkZdimLeftView.Name = "chkZdimLeftView";
			this.toolTip.SetToolTip(this.chkZdimLeftView, resources.GetString("chkZdimLeftView.ToolTip"));
			this.chkZdimLeftView.UseVisualStyleBackColor = true;
			this.chkZdimLeftView.CheckedChanged += new System.EventHandler(this.Z_ViewLeftChanged);
			// 
			// chkZdimXY
			// 
			this.chkZdimXY.AccessibleDescription = null;
			this.chkZdimXY.AccessibleName = null;
			resources.ApplyResources(this.chkZdimXY, "chkZdimXY");
			this.chkZdimXY.BackgroundImage = null;
			this.chkZdimXY.Checked = true;
			this.chkZdimXY.CheckState = System.Windows.Forms.CheckState.Checked;
			this.errorProvider.SetError(this.chkZdimXY, resources.GetString("chkZdimXY.Error"));
			this.chkZdimXY.Font = null;
			this.errorProvider.SetIconAlignment(this.chkZdimXY, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkZdimXY.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.chkZdimXY, ((int)(resources.GetObject("chkZdimXY.IconPadding"))));
			this.chkZdimXY.Image = Resource.YZ;
			this.chkZdimXY.Name = "chkZdimXY";
			this.toolTip.SetToolTip(this.chkZdimXY, resources.GetString("chkZdimXY.ToolTip"));
			this.chkZdimXY.UseVisualStyleBackColor = true;
			this.chkZdimXY.CheckedChanged += new System.EventHandler(this.zXYChanged);
			// 
			// chkZdimLeft
			// 
			this.chkZdimLeft.AccessibleDescription = null;
			this.chkZdimLeft.AccessibleName = null;
			resources.ApplyResources(this.chkZdimLeft, "chkZdimLeft");
			this.chkZdimLeft.BackgroundImage = null;
			this.chkZdimLeft.Checked = true;
			this.chkZdimLeft.CheckState = System.Windows.Forms.CheckState.Checked;
			this.errorProvider.SetError(this.chkZdimLeft, resources.GetString("chkZdimLeft.Error"));
			this.chkZdimLeft.Font = null;
			this.errorProvider.SetIconAlignment(this.chkZdimLeft, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkZdimLeft.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.chkZdimLeft, ((int)(resources.GetObject("chkZdimLeft.IconPadding"))));
			this.chkZdimLeft.Image = Resource.DimLeft;
			this.chkZdimLeft.Name = "chkZdimLeft";
			this.toolTip.SetToolTip(this.chkZdimLeft, resources.GetString("chkZdimLeft.ToolTip"));
			this.chkZdimLeft.UseVisualStyleBackColor = true;
			this.chkZdimLeft.CheckedChanged += new System.EventHandler(this.zDimLeftChange);
			// 
			// chkZdimTop
			// 
			this.chkZdimTop.AccessibleDescription = null;
			this.chkZdimTop.AccessibleName = null;
			resources.ApplyResources(this.chkZdimTop, "chkZdimTop");
			this.chkZdimTop.BackgroundImage = null;
			this.chkZdimTop.Checked = true;
			this.chkZdimTop.CheckState = System.Windows.Forms.CheckState.Checked;
			this.errorProvider.SetError(this.chkZdimTop, resources.GetString("chkZdimTop.Error"));
			this.chkZdimTop.Font = null;
			this.errorProvider.SetIconAlignment(this.chkZdimTop, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkZdimTop.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.chkZdimTop, ((int)(resources.GetObject("chkZdimTop.IconPadding"))));
			this.chkZdimTop.Image = Resource.DimTop;
			this.chkZdimTop.Name = "chkZdimTop";
			this.toolTip.SetToolTip(this.chkZdimTop, resources.GetString("chkZdimTop.ToolTip"));
			this.chkZdimTop.UseVisualStyleBackColor = true;
			this.chkZdimTop.CheckedChanged += new System.EventHandler(this.zDimTopChange);
			// 
			// edtZ_Dist
			// 
			this.edtZ_Dist.AccessibleDescription = null;
			this.edtZ_Dist.AccessibleName = null;
			resources.ApplyResources(this.edtZ_Dist, "edtZ_Dist");
			this.edtZ_Dist.BackgroundImage = null;
			this.errorProvider.SetError(this.edtZ_Dist, resources.GetString("edtZ_Dist.Error"));
			this.edtZ_Dist.Font = null;
			this.errorProvider.SetIconAlignment(this.edtZ_Dist, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtZ_Dist.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.edtZ_Dist, ((int)(resources.GetObject("edtZ_Dist.IconPadding"))));
			this.edtZ_Dist.Name = "edtZ_Dist";
			this.toolTip.SetToolTip(this.edtZ_Dist, resources.GetString("edtZ_Dist.ToolTip"));
			this.edtZ_Dist.Leave += new System.EventHandler(this.edtLeave);
			// 
			// errorProvider
			// 
			this.errorProvider.ContainerControl = this;
			resources.ApplyResources(this.errorProvider, "errorProvider");
			// 
			// chkSelected
			// 
			this.chkSelected.AccessibleDescription = null;
			this.chkSelected.AccessibleName = null;
			resources.ApplyResources(this.chkSelected, "chkSelected");
			this.chkSelected.BackgroundImage = null;
			this.errorProvider.SetError(this.chkSelected, resources.GetString("chkSelected.Error"));
			this.chkSelected.Font = null;
			this.errorProvider.SetIconAlignment(this.chkSelected, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkSelected.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.chkSelected, ((int)(resources.GetObject("chkSelected.IconPadding"))));
			this.chkSelected.Image = Resource.Select;
			this.chkSelected.Name = "chkSelected";
			this.toolTip.SetToolTip(this.chkSelected, resources.GetString("chkSelected.ToolTip"));
			this.chkSelected.UseVisualStyleBackColor = true;
			this.chkSelected.CheckedChanged += new System.EventHandler(this.OnSelectedChanged);
			// 
			// chkSeparate
			// 
			this.chkSeparate.AccessibleDescription = null;
			this.chkSeparate.AccessibleName = null;
			resources.ApplyResources(this.chkSeparate, "chkSeparate");
			this.chkSeparate.BackgroundImage = null;
			this.errorProvider.SetError(this.chkSeparate, resources.GetString("chkSeparate.Error"));
			this.chkSeparate.Font = null;
			this.errorProvider.SetIconAlignment(this.chkSeparate, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkSeparate.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.chkSeparate, ((int)(resources.GetObject("chkSeparate.IconPadding"))));
			this.chkSeparate.Image = Resource.DimCommon;
			this.chkSeparate.Name = "chkSeparate";
			this.toolTip.SetToolTip(this.chkSeparate, resources.GetString("chkSeparate.ToolTip"));
			this.chkSeparate.UseVisualStyleBackColor = true;
			this.chkSeparate.CheckedChanged += new System.EventHandler(this.OnSeparateChanged);
			// 
			// DimensionSetupForm
			// 
			this.AcceptButton = this.btnOK;
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.CancelButton = this.btnCancel;
			this.Controls.Add(this.chkSingle);
			this.Controls.Add(this.btnRedo);
			this.Controls.Add(this.chkIgnoreGroups);
			this.Controls.Add(this.btnUndo);
			this.Controls.Add(this.btnSetup);
			this.Controls.Add(this.chkSelected);
			this.Controls.Add(this.chkSeparate);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.grpY);
			this.Controls.Add(this.grpX);
			this.Controls.Add(this.grpZ);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = null;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DimensionSetupForm";
			this.ShowIcon = false;
			this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.grpX.ResumeLayout(false);
			this.grpX.PerformLayout();
			this.grpY.ResumeLayout(false);
			this.grpY.PerformLayout();
			this.grpZ.ResumeLayout(false);
			this.grpZ.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.ResumeLayout(false);
		}
		
		#endregion
	}
}
