/*
 * A panel that lets the user choose one of four insert sides through radio buttons and toggle a
 * corner-vertex option through a check box. Each button's CheckedChanged handler writes its fixed
 * code (64, 512, 128 or 256) into InsertType. The InsertType setter then unchecks the button of
 * the old code and checks the button of the new one, so code and buttons stay in step.
 */
#region Using Directives

using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;

#endregion

namespace CyteRel.Plugins.Furniture.FurBnd
{
	[ToolboxItem(true)]
	public class ComponentryCtrl : System.Windows.Forms.UserControl
	{
		private int m_insertType;

		private System.ComponentModel.IContainer components;
		[Obfuscation(Exclude=true)] internal System.Windows.Forms.RadioButton butFace;
		[Obfuscation(Exclude=true)] internal System.Windows.Forms.RadioButton butLeft;
		[Obfuscation(Exclude=true)] internal System.Windows.Forms.RadioButton butRight;
		[Obfuscation(Exclude=true)] internal System.Windows.Forms.RadioButton butRear;
		private System.Windows.Forms.ToolTip toolTip;
		[Obfuscation(Exclude=true)] internal System.Windows.Forms.CheckBox chBoxMoveCornerV;

		public ComponentryCtrl ()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent ();

			// This runs after InitializeComponent, so this label replaces any text applied from
			// resources.
			chBoxMoveCornerV.Text = foStrings.ID_IGNORE_WALLS;
		}   


		/// <summary>
		/// The tests run in the order 64, 512, 128, 256, and the first match wins; null means no
		/// test matched.
		/// </summary>
		RadioButton getButton (int type)
		{
			if (BndNodeType.containThisType (type, 64))
				return this.butFace;
			else if (BndNodeType.containThisType (type, 512))
				return this.butRear;
			else if (BndNodeType.containThisType (type, 128))
				return this.butLeft;
			else if (BndNodeType.containThisType (type, 256))
				return this.butRight;

			return null;
		}

		void setButtonPushed (int type, bool val)
		{
			RadioButton button;

			button = getButton (type);

			// When getButton finds no button for the code, butFace is used instead.
			if (button == null)
				button = this.butFace;

			button.Checked = val;
		}
		

		public int InsertType
		{
			get
			{ 
				return m_insertType; 
			}

			set 
			{
				// Setting Checked below raises CheckedChanged, which sets InsertType again; this
				// early return ends that re-entry.
				if (m_insertType == value)
					return;

				setButtonPushed(m_insertType, false);
				
				// The field is updated before the new button is checked, so the re-entrant set
				// sees an equal value.
				m_insertType = value;

				setButtonPushed(m_insertType, true);
			}
		}

		public bool MoveCornerVertices
		{
			get
			{ 
				return this.chBoxMoveCornerV.Checked;
			}

			set
			{ 
				this.chBoxMoveCornerV.Checked = value;
			}
		}	


		#region Windows Form Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ComponentryCtrl));
			this.chBoxMoveCornerV = new System.Windows.Forms.CheckBox();
			this.butRear = new System.Windows.Forms.RadioButton();
			this.butRight = new System.Windows.Forms.RadioButton();
			this.butLeft = new System.Windows.Forms.RadioButton();
			this.butFace = new System.Windows.Forms.RadioButton();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.SuspendLayout();
			// 
			// chBoxMoveCornerV
			// 
			this.chBoxMoveCornerV.AccessibleDescription = null;
			this.chBoxMoveCornerV.AccessibleName = null;
			resources.ApplyResources(this.chBoxMoveCornerV, "chBoxMoveCornerV");
			this.chBoxMoveCornerV.BackgroundImage = null;
			this.chBoxMoveCornerV.Font = null;
			this.chBoxMoveCornerV.Name = "chBoxMoveCornerV";
			this.toolTip.SetToolTip(this.chBoxMoveCornerV, resources.GetString("chBoxMoveCornerV.ToolTip"));
			// 
			// butRear
			// 
			this.butRear.AccessibleDescription = null;
			this.butRear.AccessibleName = null;
			resources.ApplyResources(this.butRear, "butRear");
			this.butRear.BackgroundImage = null;
			this.butRear.Font = null;
			this.butRear.Image = CyteRel.Plugins.Furniture.FurBinding.Properties.Resources.v_rear;
			this.butRear.Name = "butRear";
			this.toolTip.SetToolTip(this.butRear, resources.GetString("butRear.ToolTip"));
			this.butRear.CheckedChanged += new System.EventHandler(this.butRear_checkedChanged);
			// 
			// butRight
			// 
			this.butRight.AccessibleDescription = null;
			this.butRight.AccessibleName = null;
			resources.ApplyResources(this.butRight, "butRight");
			this.butRight.BackgroundImage = null;
			this.butRight.Font = null;
			this.butRight.Image = CyteRel.Plugins.Furniture.FurBinding.Properties.Resources.v_right;
			this.butRight.Name = "butRight";
			this.toolTip.SetToolTip(this.butRight, resources.GetString("butRight.ToolTip"));
			this.butRight.CheckedChanged += new System.EventHandler(this.butRight_checkedChanged);
			// 
			// butLeft
			// 
			this.butLeft.AccessibleDescription = null;
			this.butLeft.AccessibleName = null;
			resources.ApplyResources(this.butLeft, "butLeft");
			this.butLeft.BackgroundImage = null;
			this.butLeft.Font = null;
			this.butLeft.Image = CyteRel.Plugins.Furniture.FurBinding.Properties.Resources.v_left;
			this.butLeft.Name = "butLeft";
			this.toolTip.SetToolTip(this.butLeft, resources.GetString("butLeft.ToolTip"));
			this.butLeft.CheckedChanged += new System.EventHandler(this.butLeft_checkedChanged);
			// 
			// butFace
			// 
			this.butFace.AccessibleDescription = null;
			this.butFace.AccessibleName = null;
			resources.ApplyResources(this.butFace, "butFace");
			this.butFace.BackgroundImage = null;
			this.butFace.Font = null;
			this.butFace.Image = CyteRel.Plugins.Furniture.FurBinding.Properties.Resources.v_front;
			this.butFace.Name = "butFace";
			this.toolTip.SetToolTip(this.butFace, resources.GetString("butFace.ToolTip"));
			this.butFace.CheckedChanged += new System.EventHandler(this.butFace_checkedChanged);
			// 
			// ComponentryCtrl
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.BackgroundImage = null;
			this.Controls.Add(this.chBoxMoveCornerV);
			this.Controls.Add(this.butRear);
			this.Controls.Add(this.butRight);
			this.Controls.Add(this.butLeft);
			this.Controls.Add(this.butFace);
			this.Name = "ComponentryCtrl";
			this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Unchecking raises this event too; the Checked test ignores that case.
		/// </summary>
		private void butFace_checkedChanged(object source, System.EventArgs e)
		{
			if (butFace.Checked == true)
				InsertType = 64;

		}

		private void butRear_checkedChanged(object source, System.EventArgs e)
		{
			if (butRear.Checked == true)
				InsertType = 512;
		}

		private void butLeft_checkedChanged(object source, System.EventArgs e)
		{
			if (butLeft.Checked == true)
				InsertType = 128;

		}

		private void butRight_checkedChanged(object source, System.EventArgs e)
		{
			if (butRight.Checked == true)
				InsertType = 256;

		}

	}
}
