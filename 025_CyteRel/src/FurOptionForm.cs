/*
 * A fixed dialog for choosing the data bank folder; it also shows the user profile folder
 * read-only. The constructor loads the current data path and a recent-paths list into the combo
 * box. The user can then type a path, drop a folder onto the form, or pick one in a folder
 * browser. The m_change and m_drop flags record whether the combo text was edited by hand, so that
 * OK checks only edited paths. OK stores the path with a trailing backslash through the registry
 * helper, saves the recent list and closes with DialogResult OK.
 */
using System;
using System.Windows.Forms;

using System.Reflection;
using CyteRel.Plugins.Furniture;
using bCAD_Controls;
using fo.ui;

public class FurOptionForm : Form
{
    internal System.ComponentModel.Container components = new System.ComponentModel.Container();

    /// <summary>
    /// Current data bank folder. It is never null after construction, since a null from the base
    /// directory helper becomes an empty string.
    /// </summary>
    internal string m_dataPath;
    internal string m_usrPath;

    /// <summary>
    /// True only while a drop writes the combo text, so the TextChanged handler does not count that
    /// write as a manual edit.
    /// </summary>
    internal bool m_drop;

    internal Label lblDataPath;
    internal Label lblRulles;
    internal Button butOK;
    internal Button butCancel;
    internal BreakLine breakLine1;
    internal TextBox lblCurParam;
    internal Label lblDataPathCur;
    internal fo.ui.ComboBoxEx bankPath;
    private Button btnOpenExplorerLib;

    internal TextBox txtUserParam;
    internal BreakLine breakLine2;
    internal Label lblDataBank;
    internal Label lblUserFolder;
    private Button btnOpenExplorerUsr;
    private Button btnBrowseComp;
    private Button button1;

    public FurOptionForm()
    {
        InitializeComponent();

        m_dataPath = drarebex.sys.baseDir.getDataBankDir();
        if (m_dataPath == null)
            m_dataPath = string.Empty;

        m_usrPath = drarebex.sys.baseDir.getUserProfile();

        {
            // The recent-folder list is read from the user data directory before the current path
            // is added and selected. If IndexOf does not find the path it returns -1, which leaves
            // nothing selected.
            string userConfig = drarebex.sys.baseDir.getUserDataDir() + "RecentDataPath.dat";
            bankPath.setDropDownData(userConfig);
            bankPath.addString(m_dataPath);
            bankPath.SelectedIndex = bankPath.Items.IndexOf(m_dataPath);
        }
        lblCurParam.Text = m_dataPath;
        txtUserParam.Text = m_usrPath;

        m_drop = false;
        m_change = false;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            if (components != null)
            {
                components.Dispose();
            }
        }

        base.Dispose(disposing);
    }

    private void lblDataPath_Target_dragDrop(object source, System.Windows.Forms.DragEventArgs e)
    {
        if (e.Data.GetDataPresent(DataFormats.FileDrop))
        {
            // Only the first dropped item is used, and dragOver lets it through only if it is an
            // existing directory. m_change is reset so that an earlier typed edit is not checked
            // on OK.
            m_dataPath = ((string[])e.Data.GetData(DataFormats.FileDrop))[0];
            m_drop = true;
            bankPath.Text = m_dataPath;
            bankPath.addString();
            m_change = false;
            m_drop = false;
        }
    }

    private void lblDataPath_Target_dragOver(object source, System.Windows.Forms.DragEventArgs e)
    {
        // Copy is offered only when the first dropped entry is an existing directory; files and
        // non-file data get None.
        if (e.Data.GetDataPresent(DataFormats.FileDrop))
        {
            string[] sFiles = (string[])e.Data.GetData(DataFormats.FileDrop);
            if (System.IO.Directory.Exists(sFiles[0]) == true)
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }
        else
        {
            e.Effect = DragDropEffects.None;
        }
    }

    private void butOK_click(object source, System.EventArgs e)
    {
        // Edited text must be an existing directory and is made absolute; otherwise a warning
        // appears and the dialog stays open. A dropped path or the path loaded at start skips this
        // check.
        if (this.m_change)
        {
            string value = this.bankPath.Text;
            if (System.IO.Directory.Exists(value) == false)
            {
                MessageBox.Show(this, foStrings.ID_FIND_FOLDER_ERR, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            this.m_dataPath = System.IO.Path.GetFullPath(value);
        }

        // For example, D:\Bank becomes D:\Bank\, while an empty path stays empty.
        if (m_dataPath.Length > 0 && m_dataPath[m_dataPath.Length - 1] != '\\')
        {
            m_dataPath += '\\';
        }

        drarebex.sys.reg.writeDataPath(m_dataPath);
        {
            // If the recent list is empty, the final path is added to it before the list is saved.
            if (this.bankPath.Items.Count == 0)
            {
                this.bankPath.Text = m_dataPath;
                this.bankPath.addString();
            }
            this.bankPath.saveDropDownData();
        }

        this.DialogResult = System.Windows.Forms.DialogResult.OK;

        this.Close();
    }

    internal bool m_change;
    /// <summary>
    /// Any text change not caused by a drop counts as an edit, including text set by the folder
    /// browser, so browsed paths are checked on OK.
    /// </summary>
    private void lblDataPath_Target_textChanged(object source, System.EventArgs e)
    {
        if (this.m_drop)
        {
            return;
        }
        this.m_change = true;
    }

    private void OnBrowseComp(object sender, System.EventArgs e)
    {
        this.OnBrowseFolder(Environment.SpecialFolder.MyComputer);
    }

    private void OnBrowseNet(object sender, System.EventArgs e)
    {
        this.OnBrowseFolder((Environment.SpecialFolder)18);
    }

    private void OnBrowseFolder(Environment.SpecialFolder browseType)
    {
        FolderBrowserDialog browser = new FolderBrowserDialog();

        //Switch the rootFolder from desktop to MyComputer throw reflection.
        System.Type browserType = browser.GetType();
        FieldInfo fieldRootFolder = browserType.GetField("rootFolder", BindingFlags.Instance | BindingFlags.NonPublic);
        fieldRootFolder.SetValue(browser, browseType);

        // The browser opens at the current path. On OK, the chosen folder plus a backslash goes
        // into the combo text.
        browser.SelectedPath = m_dataPath;
        browser.Description = foStrings.ID_SELECT_FOLDER;

        if (browser.ShowDialog() == DialogResult.OK)
        {
            m_dataPath = browser.SelectedPath;
            this.bankPath.Text = m_dataPath + "\\";
        }
    }

    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FurOptionForm));
        this.lblDataPath = new System.Windows.Forms.Label();
        this.lblRulles = new System.Windows.Forms.Label();
        this.butOK = new System.Windows.Forms.Button();
        this.butCancel = new System.Windows.Forms.Button();
        this.lblCurParam = new System.Windows.Forms.TextBox();
        this.lblDataPathCur = new System.Windows.Forms.Label();
        this.breakLine1 = new bCAD_Controls.BreakLine();
        this.btnOpenExplorerLib = new System.Windows.Forms.Button();
        this.bankPath = new fo.ui.ComboBoxEx();
        this.txtUserParam = new System.Windows.Forms.TextBox();
        this.breakLine2 = new bCAD_Controls.BreakLine();
        this.lblDataBank = new System.Windows.Forms.Label();
        this.lblUserFolder = new System.Windows.Forms.Label();
        this.btnOpenExplorerUsr = new System.Windows.Forms.Button();
        this.btnBrowseComp = new System.Windows.Forms.Button();
        this.button1 = new System.Windows.Forms.Button();
        this.SuspendLayout();
        // 
        // lblDataPath
        // 
        resources.ApplyResources(this.lblDataPath, "lblDataPath");
        this.lblDataPath.Name = "lblDataPath";
        // 
        // lblRulles
        // 
        resources.ApplyResources(this.lblRulles, "lblRulles");
        this.lblRulles.Name = "lblRulles";
        // 
        // butOK
        // 
        resources.ApplyResources(this.butOK, "butOK");
        this.butOK.Name = "butOK";
        this.butOK.Click += new System.EventHandler(this.butOK_click);
        // 
        // butCancel
        // 
        resources.ApplyResources(this.butCancel, "butCancel");
        this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.butCancel.Name = "butCancel";
        this.butCancel.Click += new System.EventHandler(this.butCancel_Click);
        // 
        // lblCurParam
        // 
        resources.ApplyResources(this.lblCurParam, "lblCurParam");
        this.lblCurParam.Name = "lblCurParam";
        this.lblCurParam.ReadOnly = true;
        // 
        // lblDataPathCur
        // 
        resources.ApplyResources(this.lblDataPathCur, "lblDataPathCur");
        this.lblDataPathCur.Name = "lblDataPathCur";
        // 
        // breakLine1
        // 
        resources.ApplyResources(this.breakLine1, "breakLine1");
        this.breakLine1.Name = "breakLine1";
        this.breakLine1.TabStop = false;
        // 
        // btnOpenExplorerLib
        // 
        resources.ApplyResources(this.btnOpenExplorerLib, "btnOpenExplorerLib");
        this.btnOpenExplorerLib.Name = "btnOpenExplorerLib";
        this.btnOpenExplorerLib.UseVisualStyleBackColor = true;
        this.btnOpenExplorerLib.Click += new System.EventHandler(this.btnOpenExplorerBnk_Click);
        // 
        // bankPath
        // 
        resources.ApplyResources(this.bankPath, "bankPath");
        this.bankPath.Name = "bankPath";
        this.bankPath.Sorted = true;
        this.bankPath.TextChanged += new System.EventHandler(this.lblDataPath_Target_textChanged);
        // 
        // txtUserParam
        // 
        resources.ApplyResources(this.txtUserParam, "txtUserParam");
        this.txtUserParam.Name = "txtUserParam";
        this.txtUserParam.ReadOnly = true;
        // 
        // breakLine2
        // 
        resources.ApplyResources(this.breakLine2, "breakLine2");
        this.breakLine2.Name = "breakLine2";
        this.breakLine2.TabStop = false;
        // 
        // lblDataBank
        // 
        resources.ApplyResources(this.lblDataBank, "lblDataBank");
        this.lblDataBank.Name = "lblDataBank";
        // 
        // lblUserFolder
        // 
        resources.ApplyResources(this.lblUserFolder, "lblUserFolder");
        this.lblUserFolder.Name = "lblUserFolder";
        // 
        // btnOpenExplorerUsr
        // 
        resources.ApplyResources(this.btnOpenExplorerUsr, "btnOpenExplorerUsr");
        this.btnOpenExplorerUsr.Name = "btnOpenExplorerUsr";
        this.btnOpenExplorerUsr.UseVisualStyleBackColor = true;
        this.btnOpenExplorerUsr.Click += new System.EventHandler(this.btnOpenExplorerUsr_Click);
        // 
        // btnBrowseComp
        // 
        resources.ApplyResources(this.btnBrowseComp, "btnBrowseComp");
        this.btnBrowseComp.Name = "btnBrowseComp";
        this.btnBrowseComp.UseVisualStyleBackColor = true;
        this.btnBrowseComp.Click += new System.EventHandler(this.OnBrowseComp);
        // 
        // button1
        // 
        resources.ApplyResources(this.button1, "button1");
        this.button1.Name = "button1";
        this.button1.UseVisualStyleBackColor = true;
        this.button1.Click += new System.EventHandler(this.OnBrowseNet);
        // 
        // FurOptionForm
        // 
        this.AcceptButton = this.butOK;
        this.AllowDrop = true;
        resources.ApplyResources(this, "$this");
        this.CancelButton = this.butCancel;
        this.Controls.Add(this.button1);
        this.Controls.Add(this.btnBrowseComp);
        this.Controls.Add(this.lblUserFolder);
        this.Controls.Add(this.lblDataBank);
        this.Controls.Add(this.breakLine2);
        this.Controls.Add(this.txtUserParam);
        this.Controls.Add(this.btnOpenExplorerUsr);
        this.Controls.Add(this.btnOpenExplorerLib);
        this.Controls.Add(this.lblDataPathCur);
        this.Controls.Add(this.lblCurParam);
        this.Controls.Add(this.breakLine1);
        this.Controls.Add(this.bankPath);
        this.Controls.Add(this.butCancel);
        this.Controls.Add(this.butOK);
        this.Controls.Add(this.lblDataPath);
        this.Controls.Add(this.lblRulles);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "FurOptionForm";
        this.DragDrop += new System.Windows.Forms.DragEventHandler(this.lblDataPath_Target_dragDrop);
        this.DragEnter += new System.Windows.Forms.DragEventHandler(this.control_DragEnter);
        this.DragOver += new System.Windows.Forms.DragEventHandler(this.lblDataPath_Target_dragOver);
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    private void control_DragEnter(object sender, DragEventArgs e)
    {
        // Entry accepts whatever effect the source allows; dragOver then narrows it to Copy or
        // None.
        e.Effect = e.AllowedEffect;
    }

    private void butCancel_Click(object sender, EventArgs e)
    {
        // Closing here leaves the stored path as it was, and the button's DialogResult is Cancel.
        this.Close();
    }

    private void btnOpenExplorerBnk_Click(object sender, EventArgs e)
    {
        // Explorer is started from the WINDIR folder on the raw combo text, which may be typed and
        // not yet checked.
        string WinDir = Environment.GetEnvironmentVariable("WINDIR");
        System.Diagnostics.Process.Start(WinDir + @"\Explorer.exe", this.bankPath.Text);
    }

    private void btnOpenExplorerUsr_Click(object sender, EventArgs e)
    {
        string WinDir = Environment.GetEnvironmentVariable("WINDIR");
        System.Diagnostics.Process.Start(WinDir + @"\Explorer.exe", this.txtUserParam.Text);
    }
}
