/*
 * Dialog for picking the data bank folder. The constructor loads recent paths from a file in the
 * user data folder into the combo, adds the current bank folder and selects it. OK checks that the
 * typed folder exists, turns it into a full path ending in a backslash, writes it through the
 * registry helper, clears the cached contour tree and saves the recent list before closing with
 * OK.
 */
using System;
using System.IO;
using System.Windows.Forms;
using CyteRel;
using CyteRel.bCAD4;
using fo;
using fo.ui;


namespace CyteRel.Plugins.Furniture
{
	public partial class DataBankForm : Form
	{
		#region fields
		internal string 	m_dataPath = string.Empty;
		internal string 	m_usrPath  = string.Empty;

        #endregion

		#region constructor
        public DataBankForm ()
		{
			InitializeComponent();

			m_dataPath = drarebex.sys.baseDir.getDataBankDir();
			// getDataBankDir can return null, so it is replaced with an empty string before the
			// combo and text box use it.
			if ( m_dataPath == null)
				m_dataPath = string.Empty;

			m_usrPath  = drarebex.sys.baseDir.getUserProfile();
			
			string RecentData = drarebex.sys.baseDir.getUserDataDir() + "RecentDataPath.dat";
			bankPath.setDropDownData(RecentData);
			bankPath.addString(m_dataPath);
			bankPath.Items.Add(m_dataPath);
			// Selecting the current path makes bankPath.Text start as that folder.
			bankPath.SelectedIndex = bankPath.Items.IndexOf(m_dataPath);
			lblCurParam.Text = m_dataPath;
			txtUserParam.Text = m_usrPath;
		}
		#endregion

		#region control methods
		private void butOK_click( object sender, EventArgs e)
		{
			// is a valid folder?
			string folder = bankPath.Text;
			if ( !Directory.Exists(folder))
			{
				MessageBox.Show( this, foStrings.ID_FIND_FOLDER_ERR, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			ContBase.ContUtil._contourTree = null;
			
			m_dataPath = Path.GetFullPath(folder);
			// Example: "C:\Data" becomes "C:\Data\", while "C:\Data\" is kept unchanged.
			if ( m_dataPath[m_dataPath.Length-1] != '\\')
				m_dataPath += '\\';
			drarebex.sys.reg.writeDataPath(m_dataPath);
			if ( bankPath.Items.Count == 0)
			{
				bankPath.Text = m_dataPath;
				bankPath.addString();
			}
			bankPath.saveDropDownData();

			DialogResult = DialogResult.OK;
			Close();
		}

        private void btnOpenExplorerUsr_Click(object sender, EventArgs e)
        {
            bCAD.runExplorer(txtUserParam.Text);
        }

        private void btnOpenExplorerBnk_Click(object sender, EventArgs e)
        {
            bCAD.runExplorer(bankPath.Text);
        }

        private void OnBrowseComp(object sender, EventArgs e)
        {
			FolderSelector jj = new FolderSelector( m_dataPath, foStrings.ID_SELECT_FOLDER);
            String folderName = jj.SelectFolder();
            if (String.IsNullOrEmpty(folderName))
                return;

			m_dataPath = folderName;
            // m_dataPath stays without the trailing backslash, but the combo text gets one, which
            // OK keeps.
            bankPath.Text = m_dataPath + '\\';
        }

        private void butCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

		#endregion
    }
}
