/*
 * Modal dialog that lists the specification sections in a fixed order and reports the chosen
 * index. The list is filled once in the constructor after the controls are built, so setLanguage
 * must run after initForm. OK, Enter and a double-click on the list close it with OK. Cancel and
 * Escape close it with Cancel.
 */
using System;
using System.Windows.Forms;
using System.Reflection;
using System.ComponentModel;
using System.Drawing;

namespace CyteRel.Plugins.ESKD
{
	/// <summary>
	/// Dialog for choosing a specification section to add.
	/// </summary>
	public class SpecPartAddForm:Form
	{
		[Obfuscation(Exclude=true)]
		internal System.Windows.Forms.Label label1;
		[Obfuscation(Exclude=true)]
		internal System.Windows.Forms.ListBox listBoxPartitions;
		[Obfuscation(Exclude=true)]
		internal System.Windows.Forms.Button butOK;
		[Obfuscation(Exclude=true)]
		internal System.Windows.Forms.Button butCancel;
		[Obfuscation(Exclude=true)]
		internal System.ComponentModel.Container components = new System.ComponentModel.Container();

		public SpecPartAddForm()
		{
			initForm();
			setLanguage();
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose( disposing );
			if(disposing&&(components != null)){components.Dispose();}
		}

		void setLanguage()
		{
			listBoxPartitions.Items.Add(PartitionName.DOCUMENTATION);
			listBoxPartitions.Items.Add(PartitionName.COMPLEX);	
			listBoxPartitions.Items.Add(PartitionName.ASSEMBLYUNIT);	
			listBoxPartitions.Items.Add(PartitionName.COMPONENT);	
			listBoxPartitions.Items.Add(PartitionName.STANDARDPART);	
			listBoxPartitions.Items.Add(PartitionName.OTHERSPART);				
			listBoxPartitions.Items.Add(PartitionName.MATERIAL);		
			listBoxPartitions.Items.Add(PartitionName.COMPLETE);		
		}
		//*****
		public virtual int getPartitionNumber()
		{
			// The index follows the order in which setLanguage added the items, with 0 for the
			// first entry. It is -1 if nothing is selected.
			return listBoxPartitions.SelectedIndex;
		}	
		//*****
		bool selectionReset;
		protected override void OnActivated(EventArgs e)
		{ 
			// The first activation of each showing resets the choice to the first section, so a
			// previous selection is not kept between showings.
			if(!selectionReset){listBoxPartitions.SelectedIndex=0;selectionReset=true;}
			base.OnActivated(e);
		}
		protected override void OnVisibleChanged(EventArgs e)
		{
			// Hiding the form re-arms the reset for the next showing.
			if(!Visible){selectionReset=false;}
			base.OnVisibleChanged(e);
		}
		//*****
		void listBoxPartitions_doubleClick(object source, EventArgs e)
		{
			// Setting DialogResult on a modal form closes it, so a double-click acts like OK.
			DialogResult=DialogResult.OK;
		}
		//************************
		//*** Component Designer***
		//************************
		void initForm()
		{
			InitializeComponent();
		}

		void InitializeComponent()
		{
			this.SuspendLayout();
			label1 = new Label();
			listBoxPartitions = new ListBox();
			butOK = new Button();
			butCancel = new Button();

			label1.Location = new Point(8, 4);
			label1.Size = new Size(144, 13);
			label1.TabIndex = 2;
			label1.TabStop = false;
			label1.Text = "Наименование раздела:";
			label1.AutoSize = true;

			listBoxPartitions.Location = new Point(4, 24);
			listBoxPartitions.Size = new Size(152, 108);
			listBoxPartitions.TabIndex = 3;
			listBoxPartitions.Text = "listBox1";
			listBoxPartitions.UseTabStops = true;
			listBoxPartitions.DoubleClick += new EventHandler(listBoxPartitions_doubleClick);

			butOK.FlatStyle = FlatStyle.System;
			butOK.Location = new Point(4, 144);
			butOK.Size = new Size(75, 23);
			butOK.TabIndex = 0;
			butOK.Text = "OK";
			butOK.DialogResult = DialogResult.OK;

			butCancel.FlatStyle = FlatStyle.System;
			butCancel.Location = new Point(84, 144);
			butCancel.Size = new Size(75, 23);
			butCancel.TabIndex = 1;
			butCancel.Text = "Отмена";
			butCancel.DialogResult = DialogResult.Cancel;

			Text = "Добавить раздел";
			AcceptButton = butOK;
			AutoScaleBaseSize = new Size(5, 13);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			CancelButton = butCancel;
			ClientSize = new Size(162, 172);
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.Manual;
			Controls.AddRange (new Control[] {butCancel, butOK, listBoxPartitions, label1 });
			this.ResumeLayout(false);
		}
	}
}
