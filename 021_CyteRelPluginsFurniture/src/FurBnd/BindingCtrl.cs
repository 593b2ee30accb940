/*
 * A WinForms user control for binding settings. Six radio buttons pick a mirror direction that is
 * exposed as one integer, and two more pick an up or down rotation. Two check boxes and two
 * color-number buttons hold flags and colors, and the public properties read and write these
 * controls directly. The host calls setBindingMode, which asks BndNodeType which family the mode
 * belongs to and applies the matching enable/disable pattern; one pattern also moves a Y direction
 * choice onto its X counterpart.
 */
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;

namespace CyteRel.Plugins.Furniture.FurBnd
{
	/// <summary>
	///  элемент управления Binding
	/// </summary>
	[ToolboxItem(true)]
	public class BindingCtrl : System.Windows.Forms.UserControl
	{
		#region Design
		[Obfuscation(Exclude=true)]
		internal System.Windows.Forms.CheckBox chBoxAxes;
		private bCAD_Controls.ColorNumberButton btnColorBody;
		private bCAD_Controls.ColorNumberButton btnColorAxes;
		[Obfuscation(Exclude=true)]
		internal System.Windows.Forms.Label lblColorBody;
		[Obfuscation(Exclude=true)]
		internal System.Windows.Forms.CheckBox chBoxByView;
		[Obfuscation(Exclude=true)]
		internal System.Windows.Forms.Panel panelDir;
		[Obfuscation(Exclude=true)]
		internal System.Windows.Forms.RadioButton rButUp;
		[Obfuscation(Exclude=true)]
		internal System.Windows.Forms.RadioButton rButDw;
		[Obfuscation(Exclude=true)]
		internal System.Windows.Forms.Panel panel1;
		[Obfuscation(Exclude=true)]
		internal System.Windows.Forms.RadioButton rButZP;
		[Obfuscation(Exclude=true)]
		internal System.Windows.Forms.RadioButton rButZM;
		[Obfuscation(Exclude=true)]
		internal System.Windows.Forms.RadioButton rButXM;
		[Obfuscation(Exclude=true)]
		internal System.Windows.Forms.RadioButton rButXP;
		[Obfuscation(Exclude=true)]
		internal System.Windows.Forms.RadioButton rButYM;
		[Obfuscation(Exclude=true)]
		internal System.Windows.Forms.RadioButton rButYP;
		[Obfuscation(Exclude=true)]
		internal System.Windows.Forms.PictureBox picBoxDir;
		[Obfuscation(Exclude=true)]
		internal System.Windows.Forms.Label lblColorAxes;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Last mode applied by setBindingMode; the constructor sets it to -1 so that the first
		/// call, even with mode 0, always applies a pattern.
		/// </summary>
		private int m_mode;
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the container of designer components is disposed here, and only on an explicit
			// dispose; the base call runs in both cases.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		/// <summary>
		/// Конструктор
		/// </summary>
		public BindingCtrl()
		{
			initForm();

			m_mode = -1;
			// Runs after initForm so that the foStrings texts replace whatever text the designer's
			// resource pass applied.
			setLanguage();
		}
		/// <summary>
		/// На выбранный язык
		/// </summary>
		private void setLanguage()
		{
			chBoxByView.Text = foStrings.ID_BY_VIEW;
			chBoxAxes.Text = foStrings.ID_AXIS_LINES;
			lblColorBody.Text = foStrings.ID_COLOR_FRAME_LINES;
			lblColorAxes.Text = foStrings.ID_COLOR_AXES;
		}

		/// <summary>
		/// Направление/плоскость зеркалирования
		/// </summary>
		public int DirectionProp
		{
			get
			{
				// Buttons are tested in a fixed order and anything else falls through to 32, so a
				// checked rButZM and no checked button both read as 32.
				if(rButXP.Checked) return 8;
				if(rButXM.Checked) return 4;
				if(rButYP.Checked) return 1;
				if(rButYM.Checked) return 2;
				if(rButZP.Checked) return 16;
				return 32;
			}
			set
			{
				// The six buttons share panel1, so checking one unchecks the rest. Any value other
				// than 8, 4, 1, 2 or 16 selects rButZM; for example, setting 0 selects rButZM and
				// reads back as 32.
				switch(value)
				{
					case 8:
						this.rButXP.Checked = true;
						break;

					case 4:
						this.rButXM.Checked = true;
						break;
					case 1:
						this.rButYP.Checked = true;
						break;

					case 2:
						this.rButYM.Checked = true;
						break;

					case 16:
						this.rButZP.Checked = true;
						break;

					default:
						this.rButZM.Checked = true;
						break;
				}
			}
		}
		/// <summary>
		/// Поворачивать при зеркалировании стоек вверх
		/// </summary>
		public int AngleDir
		{
			get
			{
				// Reads 2 whenever rButUp is unchecked, even if rButDw is unchecked too.
				if(this.rButUp.Checked) return 1;
				return 2;
			}
			set
			{
				// Values other than 1 and 2 leave the current selection unchanged.
				if(value == 1) this.rButUp.Checked = true;
				else if(value == 2) this.rButDw.Checked = true;
			}
		}

		/// <summary>
		/// Номер цвета для геометрии
		/// </summary>
		public int BodyColor
		{
			get{return btnColorBody.ColorNumber;}
			set{btnColorBody.ColorNumber = value;}
		}
		/// <summary>
		/// Номер цвета для осевых линий
		/// </summary>
		public int AxesColor
		{
			get{return btnColorAxes.ColorNumber;}
			set{btnColorAxes.ColorNumber = value;}
		}
		/// <summary>
		/// Флаг выравнивание визуальных vs габаритных размеров
		/// </summary>
		public bool ByViewFlag
		{
			get{return this.chBoxByView.Checked;}
			set{this.chBoxByView.Checked = value;}
		}
		/// <summary>
		/// Флаг отрисовки осевых линий
		/// </summary>
		public bool DrawAxesFlag
		{
			get{return this.chBoxAxes.Checked;}
			set{this.chBoxAxes.Checked = value;}
		}
		/// <summary>
		/// Разрешить/запретить элемент управления
		/// </summary>
		private void setControlEnabled(Control ctrl, bool en)
		{
			// Leaves the control alone when it already has the requested state.
			if(ctrl.Enabled == en)
				return;
			ctrl.Enabled = en;
		}
		/// <summary>
		/// Доступность направлений отражений
		/// </summary>
		private void setDirectionRButEn(bool xm, bool xp, bool ym, bool yp, bool zm, bool zp)
		{
			// Disabling a radio button does not clear its Checked state, so DirectionProp can
			// still report a disabled axis; setFAControls corrects this for the Y buttons.
			setControlEnabled(this.rButXM, xm);
			setControlEnabled(this.rButXP, xp);
			setControlEnabled(this.rButYM, ym);
			setControlEnabled(this.rButYP, yp);
			setControlEnabled(this.rButZM, zm);
			setControlEnabled(this.rButZP, zp);
		}
		/// <summary>
		/// Доступность элементов выбора угла разврота для зеркалирования
		/// базовой привязки данного класса
		/// </summary>
		private void setFARotateRButEn(bool val)
		{
			setControlEnabled(this.rButUp, val);
			setControlEnabled(this.rButDw, val);
		}
		/// <summary>
		/// Доступность элементов выбора цветов для геометрии и осевых линий
		/// </summary>
		private void setColorCtrlEn(bool body, bool axes)
		{
			setControlEnabled(this.lblColorBody, body);
			setControlEnabled(this.btnColorBody, body);
			setControlEnabled(this.lblColorAxes, axes);
			setControlEnabled(this.btnColorAxes, axes);
		}
		/// <summary>
		/// Доступность всех элементов
		/// </summary>
		private void setDisabledAllControls()
		{
			setDirectionRButEn(false, false, false, false, false, false);
			setColorCtrlEn(false, false);
			setFARotateRButEn(false);
			setControlEnabled(this.chBoxByView, false);
			setControlEnabled(this.chBoxAxes, false);
		}
		/// <summary>
		/// Доступность параметров привязок, которые имеют ось симметрии
		/// </summary>
		private void setAxisymmetricControls()
		{
			// Same as setFAControls except that the Y directions stay available and the up/down
			// rotation buttons are disabled.
			setDirectionRButEn(true, true, true, true, true, true);
			setColorCtrlEn(true, true);
			setFARotateRButEn(false);
			setControlEnabled(this.chBoxByView, true);
			setControlEnabled(this.chBoxAxes, true);
		}
		/// <summary>
		/// Доступность параметров базовой привязки
		/// </summary>
		private void setFAControls()
		{
			// Y directions are disabled here, so a Y choice that is already checked has to be
			// moved below.
			setDirectionRButEn(true, true, false, false, true, true);
			setColorCtrlEn(true, true);
			setFARotateRButEn(true);
			setControlEnabled(this.chBoxByView, true);
			setControlEnabled(this.chBoxAxes, true);
			// усли установлено направление спереди назад или наоборот,
			// то надо установить разворот вокруг вертикальной оси (Z)
			int val = this.DirectionProp;
			// Example: if rButYP is checked, DirectionProp reads 1, val becomes 8 and rButXP is
			// checked; a reading of 2 maps to 4 (rButXM). Any other reading keeps the current
			// choice.
			if(1 == val) val = 8;
			else if(2 == val) val = 4;
			else return;
			DirectionProp = val;
		}
		/// <summary>
		/// Доступность параметров привязки/размещения интерьерных объектов
		/// а так же для элементов внешнего окружения
		/// </summary>
		private void setUserBindingControls()
		{
			// Direction and by-view stay usable; the color controls, the axis check box and the
			// rotation buttons are disabled.
			setDirectionRButEn(true, true, true, true, true, true);
			setColorCtrlEn(false, false);
			setFARotateRButEn(false);
			setControlEnabled(this.chBoxByView, true);
			setControlEnabled(this.chBoxAxes, false);
		}
		/// <summary>
		/// Доступность произвольной привязки
		/// </summary>
		private void setArbitraryControls()
		{
			// Arbitrary bindings share the interior-object pattern unchanged.
			setUserBindingControls();
		}
		/// <summary>
		/// Доступность параметров вставки компонентов
		/// </summary>
		private void setComponentryControls()
		{
			// Componentry shares the same pattern as arbitrary bindings.
			setUserBindingControls();
		}

		/// <summary>
		/// Установка режима
		/// </summary>
		public virtual void setBindingMode(int mode)
		{
			// Repeating the current mode does nothing, so a pattern's side effects, such as the Y
			// to X move, happen only when the mode changes.
			if(mode == m_mode)return;
			m_mode = mode;

			// The checks below run in order: the arbitrary family before componentry, then the
			// standard family. Within the standard family the axisymmetric test comes before the
			// 64 and 128 tests, so a mode that passes more than one test gets the first match.
			if(m_mode == 0)
			{
				setDisabledAllControls();
				return;
			}

			// интерьерные объекты и другие механизмы размещения и привязок
			if(BndNodeType.isArbitraryType(m_mode))
			{
				setArbitraryControls();
				return;
			}

			// компоненты
			if(BndNodeType.isComponentryType(m_mode))
			{
				setComponentryControls();
				return;
			}
			// базовая привязка
			if(BndNodeType.isStandartBindingType(m_mode))
			{
				// привязки объектов, устанавливаемые на грани/ребра привязок
				// имеют дополнительные параметры
				if(BndNodeType.isAxisymmetricType(m_mode))
				{
					setAxisymmetricControls();
					return;
				}
				// базовая привязка
				if(BndNodeType.containThisType(m_mode, 64))
				{
					// Modes for which containThisType reports 64 or 128 get the same base-binding
					// pattern.
					setFAControls();
					return;
				}
				// привязка по вершине;
				if(BndNodeType.containThisType(m_mode, 128))
				{
					setFAControls();
					return;
				}
				// A standard-family mode that matches none of the inner tests is treated like mode
				// 0.
				setDisabledAllControls();
				return;
			}
			// Modes outside every known family also disable everything.
			setDisabledAllControls();
		}

		/// <summary>
		/// Builds the child controls. The designer checks rButXM and rButUp, so until the host sets
		/// them DirectionProp reads 4, AngleDir reads 1 and both color numbers are 0.
		/// </summary>
		private void initForm()
		{

			InitializeComponent();

			ResourceManager resources = new ResourceManager(this.GetType());
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BindingCtrl));
			this.chBoxAxes = new System.Windows.Forms.CheckBox();
			this.lblColorBody = new System.Windows.Forms.Label();
			this.chBoxByView = new System.Windows.Forms.CheckBox();
			this.panelDir = new System.Windows.Forms.Panel();
			this.rButDw = new System.Windows.Forms.RadioButton();
			this.rButUp = new System.Windows.Forms.RadioButton();
			this.panel1 = new System.Windows.Forms.Panel();
			this.rButYP = new System.Windows.Forms.RadioButton();
			this.rButYM = new System.Windows.Forms.RadioButton();
			this.rButXP = new System.Windows.Forms.RadioButton();
			this.rButXM = new System.Windows.Forms.RadioButton();
			this.rButZM = new System.Windows.Forms.RadioButton();
			this.rButZP = new System.Windows.Forms.RadioButton();
			this.picBoxDir = new System.Windows.Forms.PictureBox();
			this.lblColorAxes = new System.Windows.Forms.Label();
			this.btnColorBody = new bCAD_Controls.ColorNumberButton();
			this.btnColorAxes = new bCAD_Controls.ColorNumberButton();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.panelDir.SuspendLayout();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picBoxDir)).BeginInit();
			this.SuspendLayout();
			// 
			// chBoxAxes
			// 
			this.chBoxAxes.AccessibleDescription = null;
			this.chBoxAxes.AccessibleName = null;
			resources.ApplyResources(this.chBoxAxes, "chBoxAxes");
			this.chBoxAxes.BackgroundImage = null;
			this.chBoxAxes.Font = null;
			this.chBoxAxes.Name = "chBoxAxes";
			this.toolTip1.SetToolTip(this.chBoxAxes, resources.GetString("chBoxAxes.ToolTip"));
			// 
			// lblColorBody
			// 
			this.lblColorBody.AccessibleDescription = null;
			this.lblColorBody.AccessibleName = null;
			resources.ApplyResources(this.lblColorBody, "lblColorBody");
			this.lblColorBody.Font = null;
			this.lblColorBody.Name = "lblColorBody";
			this.toolTip1.SetToolTip(this.lblColorBody, resources.GetString("lblColorBody.ToolTip"));
			// 
			// chBoxByView
			// 
			this.chBoxByView.AccessibleDescription = null;
			this.chBoxByView.AccessibleName = null;
			resources.ApplyResources(this.chBoxByView, "chBoxByView");
			this.chBoxByView.BackgroundImage = null;
			this.chBoxByView.Font = null;
			this.chBoxByView.Name = "chBoxByView";
			this.toolTip1.SetToolTip(this.chBoxByView, resources.GetString("chBoxByView.ToolTip"));
			// 
			// panelDir
			// 
			this.panelDir.AccessibleDescription = null;
			this.panelDir.AccessibleName = null;
			resources.ApplyResources(this.panelDir, "panelDir");
			this.panelDir.BackgroundImage = null;
			this.panelDir.Controls.Add(this.rButDw);
			this.panelDir.Controls.Add(this.rButUp);
			this.panelDir.Font = null;
			this.panelDir.Name = "panelDir";
			this.toolTip1.SetToolTip(this.panelDir, resources.GetString("panelDir.ToolTip"));
			// 
			// rButDw
			// 
			this.rButDw.AccessibleDescription = null;
			this.rButDw.AccessibleName = null;
			resources.ApplyResources(this.rButDw, "rButDw");
			this.rButDw.BackgroundImage = null;
			this.rButDw.Font = null;
			this.rButDw.Image = global::CyteRel.Plugins.Furniture.FurBinding.Properties.Resources.down;
			this.rButDw.Name = "rButDw";
			this.toolTip1.SetToolTip(this.rButDw, resources.GetString("rButDw.ToolTip"));
			// 
			// rButUp
			// 
			this.rButUp.AccessibleDescription = null;
			this.rButUp.AccessibleName = null;
			resources.ApplyResources(this.rButUp, "rButUp");
			this.rButUp.BackgroundImage = null;
			this.rButUp.Checked = true;
			this.rButUp.Font = null;
			this.rButUp.Image = global::CyteRel.Plugins.Furniture.FurBinding.Properties.Resources.Up;
			this.rButUp.Name = "rButUp";
			this.rButUp.TabStop = true;
			this.toolTip1.SetToolTip(this.rButUp, resources.GetString("rButUp.ToolTip"));
			// 
			// panel1
			// 
			this.panel1.AccessibleDescription = null;
			this.panel1.AccessibleName = null;
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.BackgroundImage = null;
			this.panel1.Controls.Add(this.rButYP);
			this.panel1.Controls.Add(this.rButYM);
			this.panel1.Controls.Add(this.rButXP);
			this.panel1.Controls.Add(this.rButXM);
			this.panel1.Controls.Add(this.rButZM);
			this.panel1.Controls.Add(this.rButZP);
			this.panel1.Controls.Add(this.picBoxDir);
			this.panel1.Font = null;
			this.panel1.Name = "panel1";
			this.toolTip1.SetToolTip(this.panel1, resources.GetString("panel1.ToolTip"));
			// 
			// rButYP
			// 
			this.rButYP.AccessibleDescription = null;
			this.rButYP.AccessibleName = null;
			resources.ApplyResources(this.rButYP, "rButYP");
			this.rButYP.BackgroundImage = null;
			this.rButYP.Font = null;
			this.rButYP.Name = "rButYP";
			this.toolTip1.SetToolTip(this.rButYP, resources.GetString("rButYP.ToolTip"));
			// 
			// rButYM
			// 
			this.rButYM.AccessibleDescription = null;
			this.rButYM.AccessibleName = null;
			resources.ApplyResources(this.rButYM, "rButYM");
			this.rButYM.BackgroundImage = null;
			this.rButYM.Font = null;
			this.rButYM.Name = "rButYM";
			this.toolTip1.SetToolTip(this.rButYM, resources.GetString("rButYM.ToolTip"));
			// 
			// rButXP
			// 
			this.rButXP.AccessibleDescription = null;
			this.rButXP.AccessibleName = null;
			resources.ApplyResources(this.rButXP, "rButXP");
			this.rButXP.BackgroundImage = null;
			this.rButXP.Font = null;
			this.rButXP.Name = "rButXP";
			this.toolTip1.SetToolTip(this.rButXP, resources.GetString("rButXP.ToolTip"));
			// 
			// rButXM
			// 
			this.rButXM.AccessibleDescription = null;
			this.rButXM.AccessibleName = null;
			resources.ApplyResources(this.rButXM, "rButXM");
			this.rButXM.BackgroundImage = null;
			this.rButXM.Checked = true;
			this.rButXM.Font = null;
			this.rButXM.Name = "rButXM";
			this.rButXM.TabStop = true;
			this.toolTip1.SetToolTip(this.rButXM, resources.GetString("rButXM.ToolTip"));
			// 
			// rButZM
			// 
			this.rButZM.AccessibleDescription = null;
			this.rButZM.AccessibleName = null;
			resources.ApplyResources(this.rButZM, "rButZM");
			this.rButZM.BackgroundImage = null;
			this.rButZM.Font = null;
			this.rButZM.Name = "rButZM";
			this.toolTip1.SetToolTip(this.rButZM, resources.GetString("rButZM.ToolTip"));
			// 
			// rButZP
			// 
			this.rButZP.AccessibleDescription = null;
			this.rButZP.AccessibleName = null;
			resources.ApplyResources(this.rButZP, "rButZP");
			this.rButZP.BackgroundImage = null;
			this.rButZP.Font = null;
			this.rButZP.Name = "rButZP";
			this.toolTip1.SetToolTip(this.rButZP, resources.GetString("rButZP.ToolTip"));
			// 
			// picBoxDir
			// 
			this.picBoxDir.AccessibleDescription = null;
			this.picBoxDir.AccessibleName = null;
			resources.ApplyResources(this.picBoxDir, "picBoxDir");
			this.picBoxDir.BackgroundImage = null;
			this.picBoxDir.Font = null;
			this.picBoxDir.Image = global::CyteRel.Plugins.Furniture.FurBinding.Properties.Resources.direction_small;
			this.picBoxDir.ImageLocation = null;
			this.picBoxDir.Name = "picBoxDir";
			this.picBoxDir.TabStop = false;
			this.toolTip1.SetToolTip(this.picBoxDir, resources.GetString("picBoxDir.ToolTip"));
			// 
			// lblColorAxes
			// 
			this.lblColorAxes.AccessibleDescription = null;
			this.lblColorAxes.AccessibleName = null;
			resources.ApplyResources(this.lblColorAxes, "lblColorAxes");
			this.lblColorAxes.Font = null;
			this.lblColorAxes.Name = "lblColorAxes";
			this.toolTip1.SetToolTip(this.lblColorAxes, resources.GetString("lblColorAxes.ToolTip"));
			// 
			// btnColorBody
			// 
			this.btnColorBody.AccessibleDescription = null;
			this.btnColorBody.AccessibleName = null;
			resources.ApplyResources(this.btnColorBody, "btnColorBody");
			this.btnColorBody.BackgroundImage = null;
			this.btnColorBody.ColorNumber = 0;
			this.btnColorBody.Name = "btnColorBody";
			this.toolTip1.SetToolTip(this.btnColorBody, resources.GetString("btnColorBody.ToolTip"));
			// 
			// btnColorAxes
			// 
			this.btnColorAxes.AccessibleDescription = null;
			this.btnColorAxes.AccessibleName = null;
			resources.ApplyResources(this.btnColorAxes, "btnColorAxes");
			this.btnColorAxes.BackgroundImage = null;
			this.btnColorAxes.ColorNumber = 0;
			this.btnColorAxes.Name = "btnColorAxes";
			this.toolTip1.SetToolTip(this.btnColorAxes, resources.GetString("btnColorAxes.ToolTip"));
			// 
			// BindingCtrl
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.BackgroundImage = null;
			this.Controls.Add(this.btnColorAxes);
			this.Controls.Add(this.btnColorBody);
			this.Controls.Add(this.lblColorAxes);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.panelDir);
			this.Controls.Add(this.chBoxByView);
			this.Controls.Add(this.lblColorBody);
			this.Controls.Add(this.chBoxAxes);
			this.Name = "BindingCtrl";
			this.toolTip1.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.panelDir.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.picBoxDir)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
