/*
 * A modal dialog for choosing how to handle a name that is already in use: keep the existing
 * entry, or type a new name. The caller passes the current name, the taken names and a starting
 * mode to setData, shows the form, then reads Mode and CurrentName. setMode keeps the radio
 * buttons, the editable combo box and the OK button in step. In rename mode, setEditBackColor
 * checks each edit and turns the box red for a blank or duplicate name.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Reflection;
using System.Windows.Forms;

namespace CyteRel.Plugins.Furniture.FurBnd
{
	public class SameBndFolderForm : System.Windows.Forms.Form
	{
        public const int MODE_INSERT_EXIST = 1;
        public const int MODE_RENAME = 2;

        private System.String[] m_nameList;

        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.RadioButton rButRename;   
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.RadioButton rButInsert;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.GroupBox groupBox2;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Button butOK;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Button butCancel;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.ComboBox edtNewName;

        private System.String m_curName = System.String.Empty;
        private System.Int32 m_mode = MODE_INSERT_EXIST;
        [Obfuscation(Exclude = true)] internal System.ComponentModel.Container components = new System.ComponentModel.Container();
		
        public SameBndFolderForm()
		{
			InitializeComponent();
		}
		protected override void Dispose( bool disposing )
		{
			if( disposing )
				if( components != null ) components.Dispose();
			base.Dispose( disposing );
		}
		/// <summary>
		/// Fills the list before setting the text, and sets the mode last, so the check runs on the
		/// final text and list. In rename mode the check also replaces m_curName with the trimmed
		/// text.
		/// </summary>
		virtual public void setData( System.String curName, System.String[] nameList, System.Int32 mode )
		{
			m_curName = curName;
			m_nameList = nameList;
			m_mode = mode;
			fillNameComboBox();
			edtNewName.Text = m_curName;
			setMode();
		}
		public System.Int32 Mode { get{ return m_mode; } }
		public System.String CurrentName { get { return m_curName; } }
		/// <summary>
		/// Both handlers act only when their button becomes checked, so the event from the button
		/// being cleared is ignored.
		/// </summary>
		private void setMode()
		{
			Boolean bInsExist = (m_mode == MODE_INSERT_EXIST);
			rButInsert.Checked = bInsExist;
			bInsExist = !bInsExist;
			rButRename.Checked = bInsExist;
			edtNewName.Enabled = bInsExist;
			setEditBackColor();
		}
        private void fillNameComboBox()
        {
            edtNewName.BeginUpdate();
            edtNewName.Items.Clear();
            if( m_nameList != null )
            {
                for( System.Int32 i = 0; i < m_nameList.Length; ++i )
                    edtNewName.Items.Add( m_nameList[i] );
            }
            edtNewName.EndUpdate();
        }
        private System.Boolean isNameExist( System.String name )
        {
            if( m_nameList == null )
                return false;

            for( System.Int32 i = 0; i < m_nameList.Length; ++i )
            {
                // Equals is case-sensitive, so "a" does not clash with "A". It checks m_nameList,
                // not the sorted combo items.
                if( name.Equals( m_nameList[i] ) )
                    return true;
            }
            return false;
        }
        /// <summary>
        /// With the list {"A","B"}, the text " A " trims to "A", which exists, so the box turns red
        /// and OK is disabled. In insert mode, OK is always enabled and m_curName keeps its last
        /// value.
        /// </summary>
        private void setEditBackColor()
        {
            if( edtNewName.Enabled )
            {
                m_curName = edtNewName.Text.Trim();
                Boolean ok = true;
                if( m_curName.Length == 0 )
                    ok = false;
                else if( isNameExist( m_curName ) )
                    ok = false;
                edtNewName.BackColor = ( ok == true ) ? SystemColors.Window : Color.Red;
                butOK.Enabled = ok;
            }
            else
            {
                butOK.Enabled = true;
                edtNewName.BackColor = SystemColors.Control;
            }
        }

		private void rButInsert_checkedChanged( object source, System.EventArgs e )
		{
			if( rButInsert.Checked == true )
			{
				m_mode = MODE_INSERT_EXIST;
				setMode();
			}
		}

		private void rButRename_checkedChanged( object source, System.EventArgs e )
		{
			if( rButRename.Checked == true )
			{
				m_mode = MODE_RENAME;
				setMode();
			}
		}

		private void edtNewName_drawItem( object source, System.Windows.Forms.DrawItemEventArgs e )
		{
			// A negative index means there is no item to draw, as for the edit area with nothing
			// selected.
			if( e.Index < 0 )
				return;
			Graphics gra = e.Graphics;
			HatchBrush hBrush = new HatchBrush( HatchStyle.Percent90, e.ForeColor );
			// The hatch brush's foreground color is e.ForeColor, so this solid brush paints the
			// text in the item's own color.
			Brush foreB = new System.Drawing.SolidBrush( hBrush.ForegroundColor );
			e.DrawBackground();
			e.DrawFocusRectangle();
			gra.DrawString( (String)edtNewName.Items[e.Index], e.Font, foreB, e.Bounds.X + 1, e.Bounds.Y + 1 );
			gra.Dispose();
		}

		private void edtNewName_textChanged( object source, System.EventArgs e )
		{
			setEditBackColor();
		}

		#region Windows Form Designer generated code

		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( SameBndFolderForm ) );
			this.rButRename = new System.Windows.Forms.RadioButton();
			this.rButInsert = new System.Windows.Forms.RadioButton();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.edtNewName = new System.Windows.Forms.ComboBox();
			this.butOK = new System.Windows.Forms.Button();
			this.butCancel = new System.Windows.Forms.Button();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// rButRename
			// 
			this.rButRename.AccessibleDescription = null;
			this.rButRename.AccessibleName = null;
			resources.ApplyResources( this.rButRename, "rButRename" );
			this.rButRename.BackgroundImage = null;
			this.rButRename.Font = null;
			this.rButRename.Name = "rButRename";
			this.rButRename.CheckedChanged += new System.EventHandler( this.rButRename_checkedChanged );
			// 
			// rButInsert
			// 
			this.rButInsert.AccessibleDescription = null;
			this.rButInsert.AccessibleName = null;
			resources.ApplyResources( this.rButInsert, "rButInsert" );
			this.rButInsert.BackgroundImage = null;
			this.rButInsert.Checked = true;
			this.rButInsert.Font = null;
			this.rButInsert.Name = "rButInsert";
			this.rButInsert.TabStop = true;
			this.rButInsert.CheckedChanged += new System.EventHandler( this.rButInsert_checkedChanged );
			// 
			// groupBox2
			// 
			this.groupBox2.AccessibleDescription = null;
			this.groupBox2.AccessibleName = null;
			resources.ApplyResources( this.groupBox2, "groupBox2" );
			this.groupBox2.BackgroundImage = null;
			this.groupBox2.Controls.Add( this.edtNewName );
			this.groupBox2.Controls.Add( this.rButRename );
			this.groupBox2.Controls.Add( this.rButInsert );
			this.groupBox2.Font = null;
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.TabStop = false;
			// 
			// edtNewName
			// 
			this.edtNewName.AccessibleDescription = null;
			this.edtNewName.AccessibleName = null;
			resources.ApplyResources( this.edtNewName, "edtNewName" );
			this.edtNewName.BackgroundImage = null;
			this.edtNewName.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.edtNewName.Font = null;
			this.edtNewName.Name = "edtNewName";
			this.edtNewName.Sorted = true;
			this.edtNewName.DrawItem += new System.Windows.Forms.DrawItemEventHandler( this.edtNewName_drawItem );
			this.edtNewName.TextChanged += new System.EventHandler( this.edtNewName_textChanged );
			// 
			// butOK
			// 
			this.butOK.AccessibleDescription = null;
			this.butOK.AccessibleName = null;
			resources.ApplyResources( this.butOK, "butOK" );
			this.butOK.BackgroundImage = null;
			this.butOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.butOK.Font = null;
			this.butOK.Name = "butOK";
			// 
			// butCancel
			// 
			this.butCancel.AccessibleDescription = null;
			this.butCancel.AccessibleName = null;
			resources.ApplyResources( this.butCancel, "butCancel" );
			this.butCancel.BackgroundImage = null;
			this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.butCancel.Font = null;
			this.butCancel.Name = "butCancel";
			// 
			// SameBndFolderForm
			// 
			this.AcceptButton = this.butOK;
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources( this, "$this" );
			this.BackgroundImage = null;
			this.CancelButton = this.butCancel;
			this.Controls.Add( this.groupBox2 );
			this.Controls.Add( this.butCancel );
			this.Controls.Add( this.butOK );
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = null;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SameBndFolderForm";
			this.ShowInTaskbar = false;
			this.groupBox2.ResumeLayout( false );
			this.ResumeLayout( false );
		}
		#endregion
	}
}
