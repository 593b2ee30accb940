/*
 * A fixed-size about dialog. The constructor builds the controls, replaces the placeholder name
 * text with appName and draws the icon in the 32x32 logo box. The OK button is both the accept and
 * the cancel button, so it closes the dialog with DialogResult.OK.
 */
using System.ComponentModel;
using System.Drawing;

using System.Windows.Forms;

namespace CyteRel.Plugins.ESKD
{
  public class AboutForm : System.Windows.Forms.Form
  {
    internal Label lblAppName;
    internal PictureBox picBoxLogo;
    internal Button butOK;
    internal Label lblAuthor;
    internal Container components = new Container();

    public AboutForm(System.Drawing.Icon ico, string appName)
    {
      initForm();
      this.lblAppName.Text = appName;
      // ico is converted without a null check, so a null icon throws here.
      picBoxLogo.Image = ico.ToBitmap();
    }

    protected override void Dispose(bool disposing)
    {
      base.Dispose(disposing);
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
      }
    }

    #region Windows Form Designer generated code

    private void initForm()
    {
      InitializeComponent();
    }

    private void InitializeComponent()
    {
      this.lblAppName = new System.Windows.Forms.Label();
      this.picBoxLogo = new System.Windows.Forms.PictureBox();
      this.butOK = new System.Windows.Forms.Button();
      this.lblAuthor = new System.Windows.Forms.Label();
      ((System.ComponentModel.ISupportInitialize)(this.picBoxLogo)).BeginInit();
      this.SuspendLayout();
      // 
      // lblAppName
      // 
      this.lblAppName.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.lblAppName.Location = new System.Drawing.Point(56, 8);
      this.lblAppName.Name = "lblAppName";
      this.lblAppName.Size = new System.Drawing.Size(208, 48);
      this.lblAppName.TabIndex = 3;
      this.lblAppName.Text = "Имя приложения. ";
      this.lblAppName.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      // 
      // picBoxLogo
      // 
      this.picBoxLogo.BackColor = System.Drawing.SystemColors.Control;
      this.picBoxLogo.Enabled = false;
      this.picBoxLogo.Location = new System.Drawing.Point(16, 8);
      this.picBoxLogo.Name = "picBoxLogo";
      this.picBoxLogo.Size = new System.Drawing.Size(32, 32);
      this.picBoxLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
      this.picBoxLogo.TabIndex = 2;
      this.picBoxLogo.TabStop = false;
      this.picBoxLogo.Text = "pictureBox1";
      // 
      // butOK
      // 
      this.butOK.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.butOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.butOK.Location = new System.Drawing.Point(152, 92);
      this.butOK.Name = "butOK";
      this.butOK.Size = new System.Drawing.Size(104, 24);
      this.butOK.TabIndex = 0;
      this.butOK.Text = "OK";
      // 
      // lblAuthor
      // 
      this.lblAuthor.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.lblAuthor.Location = new System.Drawing.Point(8, 60);
      this.lblAuthor.Name = "lblAuthor";
      this.lblAuthor.Size = new System.Drawing.Size(256, 24);
      this.lblAuthor.TabIndex = 1;
      this.lblAuthor.Text = "© \"Образец\" 1992-2016 г.";
      this.lblAuthor.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      // 
      // AboutForm
      // 
      this.AcceptButton = this.butOK;
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
      this.CancelButton = this.butOK;
      this.ClientSize = new System.Drawing.Size(272, 128);
      this.Controls.Add(this.lblAppName);
      this.Controls.Add(this.picBoxLogo);
      this.Controls.Add(this.lblAuthor);
      this.Controls.Add(this.butOK);
      this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "AboutForm";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "О программе";
      ((System.ComponentModel.ISupportInitialize)(this.picBoxLogo)).EndInit();
      this.ResumeLayout(false);
    }
    #endregion
  }
}
