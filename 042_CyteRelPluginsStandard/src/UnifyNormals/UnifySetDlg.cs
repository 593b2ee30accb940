/*
 * Modal dialog for three numeric settings and two flags. The constructor loads saved values from
 * UnifySettings into fields and check boxes and shows the numbers as en-US text. OK, from the
 * button or Enter in a text box, parses all three fields, saves them back and writes converted
 * results into the caller's arrays before closing; Cancel or Escape closes without touching the
 * arrays or the settings.
 */
using System;
using System.Windows.Forms;
using drarebex.ui;
using System.Globalization;
using static SupportClass;

namespace CyteRel.Plugins.Standard.UnifyNormals
{
	public class UnifySetDlg : System.Windows.Forms.Form
	{
		[System.Reflection.Obfuscation( Exclude = true )] internal System.Windows.Forms.TextBox epsilonEdit;
		[System.Reflection.Obfuscation( Exclude = true )] internal System.Windows.Forms.Label epsilonLabel;
		[System.Reflection.Obfuscation( Exclude = true )] internal System.Windows.Forms.Button okButton;
		[System.Reflection.Obfuscation( Exclude = true )] internal System.Windows.Forms.Button cancelButton;
		[System.Reflection.Obfuscation( Exclude = true )] internal System.Windows.Forms.Label angleLabel;
		[System.Reflection.Obfuscation( Exclude = true )] internal System.Windows.Forms.Label deltaCoefLabel;
		[System.Reflection.Obfuscation( Exclude = true )] internal System.Windows.Forms.TextBox angleEdit;
		[System.Reflection.Obfuscation( Exclude = true )] internal System.Windows.Forms.TextBox deltaCoefEdit;
        [System.Reflection.Obfuscation(Exclude = true)] internal System.Windows.Forms.CheckBox tryConnectCheckBox;
        [System.Reflection.Obfuscation(Exclude = true)] internal System.Windows.Forms.CheckBox showBordersCheckBox;
		private System.Windows.Forms.ErrorProvider errorProvider;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ToolTip toolTip;

		private TextNumberFormat m_nf;
		/// <summary>
		/// Caller-owned output array; needs at least three elements and is filled only on OK.
		/// </summary>
		private double[] m_ret;
        /// <summary>
        /// Caller-owned flag array; needs at least two elements.
        /// </summary>
        private bool[] m_boolRet;
		/// <summary>
		/// Values as the user types them; on OK epsilon and delta are divided by 100 and the angle
		/// is read as degrees.
		/// </summary>
		private double m_epsilon;
		private double m_angle;
		private double m_delta;

		public UnifySetDlg( double[] ret, bool[] boolRet )
		{
			InitializeComponent();

			m_ret = ret;
            m_boolRet = boolRet;
			// A fixed en-US format with no grouping and up to ten fractional digits, so numbers
			// show with a dot separator and no thousands separators whatever the machine culture.
			m_nf = TextNumberFormat.getTextNumberInstance( new System.Globalization.CultureInfo( "en-US" ) );
			m_nf.GroupingUsed = false;
			m_nf.setMinimumFractionDigits( 0 );
			m_nf.setMaximumFractionDigits( 10 );
			m_nf.setMinimumIntegerDigits( 1 );
			m_nf.setMaximumIntegerDigits( 10 );

			// ReadSettings sets the check boxes, so it must follow InitializeComponent, and
			// ShowValues needs the fields that ReadSettings loads.
			ReadSettings();
			ShowValues();
		}

		public virtual void dispose()
		{
			base.Dispose();
		}

		#region Вспомогательные функции
		private void ShowValues()
		{
			epsilonEdit.Text = m_nf.FormatDouble( m_epsilon );
			angleEdit.Text = m_nf.FormatDouble( m_angle );
			deltaCoefEdit.Text = m_nf.FormatDouble( m_delta );
		}
		#endregion

		#region ОбработчикиСобытий
		private void okButton_click( object source, EventArgs e )
		{
			OK();
		}

		private void cancelButton_click( object source, EventArgs e )
		{
			Cancel();
		}

		private void KeysHandler( object source, KeyPressEventArgs e )
		{
			int key = e.KeyChar;

			// Wired to the KeyPress of the three text boxes, so Enter accepts and Escape cancels
			// from any numeric field.
			if ( key == (int)Keys.Enter )
				OK();
			else if ( key == (int)Keys.Escape )
				Cancel();
		}
		#endregion

		#region Функциональность
		private void OK()
		{
			double epsilon, angle, delta;

			try
			{
				// Only FormatException is caught; when a field fails, the fields, settings and
				// arrays stay unchanged and the dialog stays open.
				ArithmeticParser calc = new ArithmeticParser();
				epsilon = calc.Parse( epsilonEdit.Text );
				angle = calc.Parse( angleEdit.Text );
				delta = calc.Parse( deltaCoefEdit.Text );
			}
			catch ( FormatException )
			{
				MsgBox.show( UnifyRes.IDS_WRONG_NUMBER, UnifyRes.IDS_WARNING );
				return;
			}

			m_epsilon = epsilon;
			m_angle = angle;
			m_delta = delta;

			WriteSettings();

			// Example: epsilon 5 becomes 0.05, an angle of 30 becomes about 0.5236 radians, and
			// delta 10 becomes 0.1.
			m_ret[ 0 ] = m_epsilon / 100.0;
			m_ret[ 1 ] = Math.PI * m_angle / 180.0;
			m_ret[ 2 ] = m_delta / 100.0;
            m_boolRet[0] = tryConnectCheckBox.Checked;
            m_boolRet[1] = showBordersCheckBox.Checked;

			// Setting DialogResult closes the modal form.
			DialogResult = DialogResult.OK;
		}

		private void Cancel()
		{
			DialogResult = DialogResult.Cancel;
		}

		private void ReadSettings()
		{
			m_epsilon = UnifySettings.Default.Epsilon;
			m_angle = UnifySettings.Default.Angle;
			m_delta = UnifySettings.Default.Delta;
            tryConnectCheckBox.Checked = UnifySettings.Default.TryConnect;
            showBordersCheckBox.Checked = UnifySettings.Default.ShowBorders;
		}

		private void WriteSettings()
		{
			UnifySettings.Default.Epsilon = m_epsilon;
			UnifySettings.Default.Angle = m_angle;
			UnifySettings.Default.Delta = m_delta;
            UnifySettings.Default.TryConnect = tryConnectCheckBox.Checked;
            UnifySettings.Default.ShowBorders = showBordersCheckBox.Checked;
            // Save persists the values, so ReadSettings loads them the next time the dialog opens.
            UnifySettings.Default.Save();
		}
		#endregion

	#region Windows Form Designer generated code

	/// <summary>
	/// Visual Designer's Method
	/// </summary>
	private void InitializeComponent()
	{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UnifySetDlg));
			this.epsilonEdit = new System.Windows.Forms.TextBox();
			this.epsilonLabel = new System.Windows.Forms.Label();
			this.okButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.angleLabel = new System.Windows.Forms.Label();
			this.deltaCoefLabel = new System.Windows.Forms.Label();
			this.angleEdit = new System.Windows.Forms.TextBox();
			this.deltaCoefEdit = new System.Windows.Forms.TextBox();
            this.tryConnectCheckBox = new System.Windows.Forms.CheckBox();
            this.showBordersCheckBox = new System.Windows.Forms.CheckBox();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // epsilonEdit
            // 
            this.epsilonEdit.AccessibleDescription = null;
            this.epsilonEdit.AccessibleName = null;
            resources.ApplyResources(this.epsilonEdit, "epsilonEdit");
            this.epsilonEdit.BackgroundImage = null;
            this.errorProvider.SetError(this.epsilonEdit, resources.GetString("epsilonEdit.Error"));
            this.epsilonEdit.Font = null;
            this.errorProvider.SetIconAlignment(this.epsilonEdit, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("epsilonEdit.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.epsilonEdit, ((int)(resources.GetObject("epsilonEdit.IconPadding"))));
            this.epsilonEdit.Name = "epsilonEdit";
            this.toolTip.SetToolTip(this.epsilonEdit, resources.GetString("epsilonEdit.ToolTip"));
            this.epsilonEdit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeysHandler);
            // 
            // epsilonLabel
            // 
            this.epsilonLabel.AccessibleDescription = null;
            this.epsilonLabel.AccessibleName = null;
            resources.ApplyResources(this.epsilonLabel, "epsilonLabel");
            this.errorProvider.SetError(this.epsilonLabel, resources.GetString("epsilonLabel.Error"));
            this.epsilonLabel.Font = null;
            this.errorProvider.SetIconAlignment(this.epsilonLabel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("epsilonLabel.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.epsilonLabel, ((int)(resources.GetObject("epsilonLabel.IconPadding"))));
            this.epsilonLabel.Name = "epsilonLabel";
            this.toolTip.SetToolTip(this.epsilonLabel, resources.GetString("epsilonLabel.ToolTip"));
            // 
            // okButton
            // 
            this.okButton.AccessibleDescription = null;
            this.okButton.AccessibleName = null;
            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.BackgroundImage = null;
            this.errorProvider.SetError(this.okButton, resources.GetString("okButton.Error"));
            this.okButton.Font = null;
            this.errorProvider.SetIconAlignment(this.okButton, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("okButton.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.okButton, ((int)(resources.GetObject("okButton.IconPadding"))));
            this.okButton.Image = global::CyteRel.Plugins.Standard.Properties.Resources.Check_32x32;
            this.okButton.Name = "okButton";
            this.toolTip.SetToolTip(this.okButton, resources.GetString("okButton.ToolTip"));
            this.okButton.Click += new System.EventHandler(this.okButton_click);
            // 
            // cancelButton
            // 
            this.cancelButton.AccessibleDescription = null;
            this.cancelButton.AccessibleName = null;
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.BackgroundImage = null;
            this.errorProvider.SetError(this.cancelButton, resources.GetString("cancelButton.Error"));
            this.cancelButton.Font = null;
            this.errorProvider.SetIconAlignment(this.cancelButton, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cancelButton.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.cancelButton, ((int)(resources.GetObject("cancelButton.IconPadding"))));
            this.cancelButton.Image = global::CyteRel.Plugins.Standard.Properties.Resources.Log_Out_32x32;
            this.cancelButton.Name = "cancelButton";
            this.toolTip.SetToolTip(this.cancelButton, resources.GetString("cancelButton.ToolTip"));
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_click);
            // 
            // angleLabel
            // 
            this.angleLabel.AccessibleDescription = null;
            this.angleLabel.AccessibleName = null;
            resources.ApplyResources(this.angleLabel, "angleLabel");
            this.errorProvider.SetError(this.angleLabel, resources.GetString("angleLabel.Error"));
            this.angleLabel.Font = null;
            this.errorProvider.SetIconAlignment(this.angleLabel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("angleLabel.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.angleLabel, ((int)(resources.GetObject("angleLabel.IconPadding"))));
            this.angleLabel.Name = "angleLabel";
            this.toolTip.SetToolTip(this.angleLabel, resources.GetString("angleLabel.ToolTip"));
            // 
            // deltaCoefLabel
            // 
            this.deltaCoefLabel.AccessibleDescription = null;
            this.deltaCoefLabel.AccessibleName = null;
            resources.ApplyResources(this.deltaCoefLabel, "deltaCoefLabel");
            this.errorProvider.SetError(this.deltaCoefLabel, resources.GetString("deltaCoefLabel.Error"));
            this.deltaCoefLabel.Font = null;
            this.errorProvider.SetIconAlignment(this.deltaCoefLabel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("deltaCoefLabel.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.deltaCoefLabel, ((int)(resources.GetObject("deltaCoefLabel.IconPadding"))));
            this.deltaCoefLabel.Name = "deltaCoefLabel";
            this.toolTip.SetToolTip(this.deltaCoefLabel, resources.GetString("deltaCoefLabel.ToolTip"));
            // 
            // angleEdit
            // 
            this.angleEdit.AccessibleDescription = null;
            this.angleEdit.AccessibleName = null;
            resources.ApplyResources(this.angleEdit, "angleEdit");
            this.angleEdit.BackgroundImage = null;
            this.errorProvider.SetError(this.angleEdit, resources.GetString("angleEdit.Error"));
            this.angleEdit.Font = null;
            this.errorProvider.SetIconAlignment(this.angleEdit, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("angleEdit.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.angleEdit, ((int)(resources.GetObject("angleEdit.IconPadding"))));
            this.angleEdit.Name = "angleEdit";
            this.toolTip.SetToolTip(this.angleEdit, resources.GetString("angleEdit.ToolTip"));
            this.angleEdit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeysHandler);
            // 
            // deltaCoefEdit
            // 
            this.deltaCoefEdit.AccessibleDescription = null;
            this.deltaCoefEdit.AccessibleName = null;
            resources.ApplyResources(this.deltaCoefEdit, "deltaCoefEdit");
            this.deltaCoefEdit.BackgroundImage = null;
            this.errorProvider.SetError(this.deltaCoefEdit, resources.GetString("deltaCoefEdit.Error"));
            this.deltaCoefEdit.Font = null;
            this.errorProvider.SetIconAlignment(this.deltaCoefEdit, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("deltaCoefEdit.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.deltaCoefEdit, ((int)(resources.GetObject("deltaCoefEdit.IconPadding"))));
            this.deltaCoefEdit.Name = "deltaCoefEdit";
            this.toolTip.SetToolTip(this.deltaCoefEdit, resources.GetString("deltaCoefEdit.ToolTip"));
            this.deltaCoefEdit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeysHandler);
            // 
            // tryConnectCheckBox
            // 
            this.tryConnectCheckBox.AccessibleDescription = null;
            this.tryConnectCheckBox.AccessibleName = null;
            resources.ApplyResources(this.tryConnectCheckBox, "tryConnectCheckBox");
            this.tryConnectCheckBox.BackgroundImage = null;
            this.errorProvider.SetError(this.tryConnectCheckBox, resources.GetString("tryConnectCheckBox.Error"));
            this.tryConnectCheckBox.Font = null;
            this.errorProvider.SetIconAlignment(this.tryConnectCheckBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tryConnectCheckBox.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.tryConnectCheckBox, ((int)(resources.GetObject("tryConnectCheckBox.IconPadding"))));
            this.tryConnectCheckBox.Name = "tryConnectCheckBox";
            this.toolTip.SetToolTip(this.tryConnectCheckBox, resources.GetString("tryConnectCheckBox.ToolTip"));
            // 
            // showBordersCheckBox
            // 
            this.showBordersCheckBox.AccessibleDescription = null;
            this.showBordersCheckBox.AccessibleName = null;
            resources.ApplyResources(this.showBordersCheckBox, "showBordersCheckBox");
            this.showBordersCheckBox.BackgroundImage = null;
            this.errorProvider.SetError(this.showBordersCheckBox, resources.GetString("showBordersCheckBox.Error"));
            this.showBordersCheckBox.Font = null;
            this.errorProvider.SetIconAlignment(this.showBordersCheckBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("showBordersCheckBox.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.showBordersCheckBox, ((int)(resources.GetObject("showBordersCheckBox.IconPadding"))));
            this.showBordersCheckBox.Name = "showBordersCheckBox";
            this.toolTip.SetToolTip(this.showBordersCheckBox, resources.GetString("showBordersCheckBox.ToolTip"));
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            resources.ApplyResources(this.errorProvider, "errorProvider");
            // 
            // UnifySetDlg
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.showBordersCheckBox);
            this.Controls.Add(this.tryConnectCheckBox);
            this.Controls.Add(this.deltaCoefEdit);
            this.Controls.Add(this.angleEdit);
            this.Controls.Add(this.deltaCoefLabel);
            this.Controls.Add(this.angleLabel);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.epsilonLabel);
            this.Controls.Add(this.epsilonEdit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UnifySetDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

	}

	#endregion
	}
}
