/*
 * Dialog that gathers material search criteria (name, code, producer, case toggles and folder
 * grouping) and keeps them in TablePriceSettings between uses. The constructor fills the producer
 * combo, either from the given list or from the producer data under the data bank's material
 * folder, and restores the window size. OnActivated restores the saved toggles and field states
 * once per showing, guarded by _initializedOnShow, which OnClosing clears. The check-box and text
 * handlers keep each field's enabled state and the OK button in step. OnOk saves the criteria,
 * while OnClosing and InFoldersChanged save the size and folder toggle on their own.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using fo.material;

namespace CyteRel.Plugins.Furniture.TablePrice
{
    public partial class SearchMaterialForm : Form
    {
        /// <summary>查询重新启动时，检查是否执行复制查询
        /// </summary>
        public string _copyedName = string.Empty;
        /// <summary>查询重新启动时，检查是否执行复制查询
        /// </summary>
        public string _copyedCode = string.Empty;
        /// <summary>
        /// Set on the first activation and cleared in OnClosing, so an instance that is shown again
        /// is reinitialized.
        /// </summary>
        private bool _initializedOnShow;

        public SearchMaterialForm(fo.material.ListMat list)
        {
            InitializeComponent();

            // With no list, producers are read from the "material\" folder under the data bank
            // directory. If that read fails, the combo stays empty.
            if (null != list)
            {
                updateProduser(list);
            }
            else
            {
                ListMat producer = new ListMat();
                string sBankDir = drarebex.sys.baseDir.getDataBankDir();
                string szPath = sBankDir + "material\\";

                if (ReadWriteMaterial.readProducer(szPath, producer))
                {
                    updateProduser(producer);
                }
            }
            //size
            this.Height = TablePriceSettings.Default.MaterialWindowHight;
            // OnClosing writes these values back, so the dialog reopens at its last size.
            this.Width = TablePriceSettings.Default.MaterialWindowWidth;

        }

        /// <summary>
        /// Runs on every activation, but the controls are reset from the saved settings only on
        /// the first activation after the form is shown.
        /// </summary>
        private void OnActivated(object sender, EventArgs e)
        {
            if (_initializedOnShow) return;
            _initializedOnShow = true;
            //大小写识别
            chkNameRegister.Checked = TablePriceSettings.Default.SearchNameRegister;
            // Assigning Checked raises CheckedChanged only when the value changes, so the handlers
            // are called explicitly below to bring images and enabled states in line even when
            // nothing changed.
            chkCodeRegister.Checked = TablePriceSettings.Default.SearchCodeRegister;
            //按文件夹分类
            chkInFolders.Checked = TablePriceSettings.Default.SearchInFolders;
            // InFoldersChanged also saves the settings, which rewrites the value just read.
            InFoldersChanged(null, EventArgs.Empty);
            ChangeRegister(chkNameRegister, EventArgs.Empty);
            ChangeRegister(chkCodeRegister, EventArgs.Empty);
            //名字
            OnCheckedChanged(chkName, EventArgs.Empty);
            OnCheckedChanged(chkCode, EventArgs.Empty);
            OnCheckedChanged(chkProduser, EventArgs.Empty);
            // Copied values are applied last so they win over restored strings. If chkName was
            // unchecked, checking it first fills edtName from settings, then the next line
            // overwrites it.
            if ( !string.IsNullOrEmpty(_copyedName))
            {
                chkName.Checked = true;
                edtName.Text = _copyedName;
            }
            if ( !string.IsNullOrEmpty(_copyedCode))
            {
                chkCode.Checked = true;
                edtCode.Text = _copyedCode;
            }
        }

        /// <summary>
        /// btnOK has DialogResult.OK, so the form closes after this handler. The stored criteria
        /// are what the next showing restores.
        /// </summary>
        private void OnOk(object sender, EventArgs e)
        {
            //大小写识别
            TablePriceSettings.Default.SearchNameRegister = chkNameRegister.Checked;
            TablePriceSettings.Default.SearchCodeRegister = chkCodeRegister.Checked;
            //搜索关键字
            TablePriceSettings.Default.SearchNameString = edtName.Text;
            TablePriceSettings.Default.SearchCodeString = edtCode.Text;
            TablePriceSettings.Default.SearchProduserString = cmbProduser.Text;
            //按文件夹分类
            TablePriceSettings.Default.SearchInFolders = chkInFolders.Checked;
            TablePriceSettings.Default.Save();
        }

        private void OnCheckedChanged(object sender, EventArgs e)
        {
            CheckBox cb = sender as CheckBox;
            if (null == cb) return;

            if (cb == chkName)
            {
                edtName.Enabled = cb.Checked;
                chkNameRegister.Enabled = cb.Checked;
                // Focus moves to the field just enabled. Because OnActivated calls this for name,
                // then code, the code field ends up focused when both boxes are checked.
                if (cb.Checked)
                {
                    if (string.IsNullOrEmpty(edtName.Text))
                    {
                        edtName.Text = TablePriceSettings.Default.SearchNameString;
                    }
                    //焦点
                    edtName.Focus();
                }
            }
            else if (cb == chkCode)
            {
                edtCode.Enabled = cb.Checked;
                chkCodeRegister.Enabled = cb.Checked;
                if (cb.Checked)
                {
                    if (string.IsNullOrEmpty(edtCode.Text))
                    {
                        edtCode.Text = TablePriceSettings.Default.SearchCodeString;
                    }
                    //焦点
                    edtCode.Focus();
                }
            }
            else if (cb == chkProduser)
            {
                cmbProduser.Enabled = cb.Checked;
            }

            //按钮状态
            OnOkEnabled(sender, e);
        }

        private void OnOkEnabled(object sender, EventArgs e)
        {
            // OK is enabled when any of these hold: name checked with text, code checked with
            // text, or producer checked. For example, name checked but empty and producer
            // unchecked leaves it disabled.
            bool bName = chkName.Checked && !string.IsNullOrEmpty(edtName.Text);
            bool bCode = chkCode.Checked && !string.IsNullOrEmpty(edtCode.Text);

            bool bPro  = chkProduser.Checked;

            btnOK.Enabled = (bName || bCode) ? true : bPro;
        }

        private void updateProduser(ListMat list)
        {
            // An empty or null list disables the producer option and leaves the combo's items
            // untouched.
            if (null == list || list.ItemsCount == 0)
            {
                chkProduser.Enabled = false;
                return;
            }

            cmbProduser.BeginUpdate();
            cmbProduser.Items.Clear();

            for (int i = 0; i < list.ItemsCount; ++i)
            {
                cmbProduser.Items.Add(list.getItem(i));
            }

            string pro = TablePriceSettings.Default.SearchProduserString;

            // FindString does a case-insensitive prefix match. When the saved producer is empty or
            // not found, the first item is selected.
            int index = 0;
            if (!string.IsNullOrEmpty(pro))
            {
                index = cmbProduser.FindString(pro);
                if (index < 0) index = 0;
            }

            cmbProduser.SelectedIndex = index;

            cmbProduser.EndUpdate();
        }

        private void OnClosing(object sender, FormClosingEventArgs e)
        {
            _initializedOnShow = false;
            //size
            TablePriceSettings.Default.MaterialWindowHight = this.Height;
            TablePriceSettings.Default.MaterialWindowWidth = this.Width;

            TablePriceSettings.Default.Save();
        }

        private void ChangeRegister(object sender, EventArgs e)
        {
            var chk = sender as CheckBox;
            // The image shows the case mode: checked gives the font image, unchecked gives the
            // lowercase one.
            if (chk.Checked)
            {
                chk.Image = foIMG.font;
            }
            else
            {
                chk.Image = foIMG.lowercase;
            }
        }

        private void InFoldersChanged(object sender, EventArgs e)
        {
            chkInFolders.Image = chkInFolders.Checked ? Properties.Resources.Folder : Properties.Resources.NoFolder_x32;

            // Saved on every toggle, so the choice persists even if the dialog is cancelled.
            TablePriceSettings.Default.SearchInFolders = chkInFolders.Checked;

            TablePriceSettings.Default.Save();
        }
    }
}
