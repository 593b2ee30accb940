/*
 * Shows a small, fixed tool-window form holding one progress bar, which callers advance one step
 * at a time. The constructor builds the controls before applying the caption. The close box is
 * hidden, so the user cannot close the dialog from its title bar.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace drarebex.ui
{
	public class ProgressDlg : System.Windows.Forms.Form
	{
		internal System.Windows.Forms.ProgressBar progressBar;

	  /// <summary>
	  /// Required designer variable.
	  /// </summary>
	  internal System.ComponentModel.Container components = new System.ComponentModel.Container();

		public ProgressDlg(string caption) {
			initForm();
			this.Text = caption;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
			  if(components != null)
			  {
				  components.Dispose();
			}
	  }
			base.Dispose( disposing );
		}

		/// <summary>
		/// Each call adds the bar's Step of 2. With the default range of 0 to 100, fifty calls fill
		/// the bar, and further calls stay clamped at the maximum.
		/// </summary>
		public virtual void step() {
			progressBar.Increment(progressBar.Step);
		}

		protected override void OnActivated(EventArgs e) {
			base.OnActivated (e);
		}

		private void initForm() {
			InitializeComponent();
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.progressBar = new ProgressBar();
			this.SuspendLayout();
			// 
			// progressBar
			// 
			this.progressBar.Location = new Point(8, 8);
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new Size(160, 23);
			this.progressBar.Step = 2;
			this.progressBar.TabIndex = 0;
			// 
			// ProgressDlg
			// 
			this.AutoScaleBaseSize = new Size(5, 14);
			this.ClientSize = new Size(179, 40);
			this.ControlBox = false;
			this.Controls.Add(this.progressBar);
			this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
			this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ProgressDlg";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.ResumeLayout(false);

		}
		#endregion
	}
}
