namespace CyteRel.Plugins.Furniture.FurBnd.BndPlacer
{
    partial class SelObjForm
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        internal System.ComponentModel.Container components = new System.ComponentModel.Container();

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelObjForm));
        	this.groupBox = new System.Windows.Forms.GroupBox();
        	this.listBox = new System.Windows.Forms.ListBox();
        	this.butOK = new System.Windows.Forms.Button();
        	this.butCancel = new System.Windows.Forms.Button();
        	this.groupBox.SuspendLayout();
        	this.SuspendLayout();
        	// 
        	// groupBox
        	// 
        	this.groupBox.AccessibleDescription = null;
        	this.groupBox.AccessibleName = null;
        	resources.ApplyResources(this.groupBox, "groupBox");
        	this.groupBox.BackgroundImage = null;
        	this.groupBox.Controls.Add(this.listBox);
        	this.groupBox.Font = null;
        	this.groupBox.Name = "groupBox";
        	this.groupBox.TabStop = false;
        	// 
        	// listBox
        	// 
        	this.listBox.AccessibleDescription = null;
        	this.listBox.AccessibleName = null;
        	resources.ApplyResources(this.listBox, "listBox");
        	this.listBox.BackgroundImage = null;
        	this.listBox.Font = null;
        	this.listBox.Name = "listBox";
        	this.listBox.SelectedIndexChanged += new System.EventHandler(this.listBox_selectedIndexChanged);
        	// 
        	// butOK
        	// 
        	this.butOK.AccessibleDescription = null;
        	this.butOK.AccessibleName = null;
        	resources.ApplyResources(this.butOK, "butOK");
        	this.butOK.BackgroundImage = null;
        	this.butOK.DialogResult = System.Windows.Forms.DialogResult.OK;
        	this.butOK.Font = null;
        	this.butOK.Name = "butOK";
        	this.butOK.Click += new System.EventHandler(this.but_click);
        	// 
        	// butCancel
        	// 
        	this.butCancel.AccessibleDescription = null;
        	this.butCancel.AccessibleName = null;
        	resources.ApplyResources(this.butCancel, "butCancel");
        	this.butCancel.BackgroundImage = null;
        	this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        	this.butCancel.Font = null;
        	this.butCancel.Name = "butCancel";
        	this.butCancel.Click += new System.EventHandler(this.but_click);
        	// 
        	// SelObjForm
        	// 
        	this.AcceptButton = this.butOK;
        	this.AccessibleDescription = null;
        	this.AccessibleName = null;
        	resources.ApplyResources(this, "$this");
        	this.BackgroundImage = null;
        	this.CancelButton = this.butCancel;
        	this.Controls.Add(this.butCancel);
        	this.Controls.Add(this.butOK);
        	this.Controls.Add(this.groupBox);
        	this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        	this.Icon = null;
        	this.MaximizeBox = false;
        	this.MinimizeBox = false;
        	this.Name = "SelObjForm";
        	this.ShowInTaskbar = false;
        	this.groupBox.ResumeLayout(false);
        	this.ResumeLayout(false);
        }
        #endregion
    }
}
