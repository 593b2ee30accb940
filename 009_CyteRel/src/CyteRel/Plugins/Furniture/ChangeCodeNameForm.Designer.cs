using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using fo.ui;
using drarebex.sys;
using CyteRel.bCAD4;

namespace CyteRel.Plugins.Furniture
{
    public class ChangeCodeNameForm : Form, ccn.ChangeCodeNameConst
    {
        #region Field
        const string CORE_NAME_F = "BoardName.dat";
        const string CORE_CODE_F = "BoardCode.dat";
        const string PREFIX_NAME_F = "PrefixName.dat";
        const string PREFIX_CODE_F = "PrefixCode.dat";
        const string SUFFIX_NAME_F = "SuffixName.dat";
        const string SUFFIX_CODE_F = "SuffixCode.dat";
        #endregion

        #region Field
        bCADEditor m_ctxt;
        ccn.BaseChange[] m_boards;
        ccn.BaseChange[] m_profiles;
        ccn.ObjectCreator m_objCreator;
        bool m_objCreated;
        AutoCode.AutoCodePartsChange autoCodePart;
        AutoCode.AutoNumParam m_autoNumParam;
        #endregion

        #region Constructor

        public ChangeCodeNameForm(bCADEditor ctxt)
        {
            InitializeComponent();
            m_ctxt = ctxt;
            init();
        }
        #endregion

        #region Override metod

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                if (components != null) components.Dispose();
            base.Dispose(disposing);
        }

        protected override void OnActivated(EventArgs e)
        {
        }
        #endregion

        #region Private methods

        private void init()
        {
            m_autoNumParam = new AutoCode.AutoNumParam();
            string userDataDir = baseDir.getUserDataDir();

            cboPrefixName.setDropDownData(userDataDir + PREFIX_NAME_F);
            cboCoreName.setDropDownData(userDataDir + CORE_NAME_F);
            cboSuffixName.setDropDownData(userDataDir + SUFFIX_NAME_F);

            cboPrefixCode.setDropDownData(userDataDir + PREFIX_CODE_F);
            cboCoreCode.setDropDownData(userDataDir + CORE_CODE_F);
            cboSuffixCode.setDropDownData(userDataDir + SUFFIX_CODE_F);

            readData();

            // Генерируются события для активации параметров
            chBoxName_checkedChanged(chBoxName, EventArgs.Empty);
            chBoxCode_checkedChanged(chBoxCode, EventArgs.Empty);
            chBoxNameParam_checkedChanged(chBoxMaskName, EventArgs.Empty);
            chBoxNameParam_checkedChanged(chBoxPrefixName, EventArgs.Empty);
            chBoxNameParam_checkedChanged(chBoxCoreName, EventArgs.Empty);
            chBoxNameParam_checkedChanged(chBoxSuffixName, EventArgs.Empty);
            chBoxCodeParam_checkedChanged(chBoxMaskCode, EventArgs.Empty);
            chBoxCodeParam_checkedChanged(chBoxPrefixCode, EventArgs.Empty);
            chBoxCodeParam_checkedChanged(chBoxCoreCode, EventArgs.Empty);
            chBoxCodeParam_checkedChanged(chBoxSuffixCode, EventArgs.Empty);
            chBoxObject_checkedChanged(chBoxPanel, EventArgs.Empty);
            chBoxObject_checkedChanged(chBoxProfile, EventArgs.Empty);            

            autoCodePart.setPrefixFileName(userDataDir + "AutoNumPref.dat");
            autoCodePart.setParam(m_autoNumParam);
            tabCtrl_selectedIndexChanged(tabCtrl, EventArgs.Empty);
        }

        /// <summary>
        /// Читает насройки из реестра
        /// </summary>
        private void readData()
        {
                chBoxPanel.Checked = ChangeCodeNameSettings.Default.SetPanel;
                chBoxProfile.Checked = ChangeCodeNameSettings.Default.SetProfile;
              chBoxName.Checked = ChangeCodeNameSettings.Default.SetName;
              chBoxCode.Checked = ChangeCodeNameSettings.Default.SetCode;
              chBoxMaskName.Checked = ChangeCodeNameSettings.Default.SetMaskName;
              chBoxPrefixName.Checked = ChangeCodeNameSettings.Default.SetPrefixName;
              chBoxCoreName.Checked = ChangeCodeNameSettings.Default.SetCoreName;
              chBoxSuffixName.Checked = ChangeCodeNameSettings.Default.SetSuffixName;
              chBoxMaskCode.Checked = ChangeCodeNameSettings.Default.SetMaskCode;
              chBoxPrefixCode.Checked = ChangeCodeNameSettings.Default.SetPrefixCode;
              chBoxCoreCode.Checked = ChangeCodeNameSettings.Default.SetCoreCode;
              chBoxSuffixCode.Checked = ChangeCodeNameSettings.Default.SetSuffixCode;

              cboMaskName.Text = ChangeCodeNameSettings.Default.MaskName;
              cboPrefixName.Text = ChangeCodeNameSettings.Default.PrefixName;
              cboCoreName.Text = ChangeCodeNameSettings.Default.CoreName;
              cboSuffixName.Text = ChangeCodeNameSettings.Default.SuffixName;
              cboMaskCode.Text = ChangeCodeNameSettings.Default.MaskCode;
              cboPrefixCode.Text = ChangeCodeNameSettings.Default.PrefixCode;
              cboCoreCode.Text = ChangeCodeNameSettings.Default.CoreCode;
              cboSuffixCode.Text = ChangeCodeNameSettings.Default.SuffixCode;
              chBoxShow.Checked = ChangeCodeNameSettings.Default.ShowSenses;

              m_autoNumParam.getParamsFromRegistry(ChangeCodeNameSettings.Default);
        }

        /// <summary>
        /// Записывает насройки в реестр
        /// </summary>
        private void writeData()
        {
              ChangeCodeNameSettings.Default.SetPanel = chBoxPanel.Checked;
              ChangeCodeNameSettings.Default.SetProfile = chBoxProfile.Checked;
              ChangeCodeNameSettings.Default.SetName = chBoxName.Checked;
              ChangeCodeNameSettings.Default.SetCode = chBoxCode.Checked;
              ChangeCodeNameSettings.Default.SetMaskName = chBoxMaskName.Checked;
              ChangeCodeNameSettings.Default.SetPrefixName = chBoxPrefixName.Checked;
              ChangeCodeNameSettings.Default.SetCoreName = chBoxCoreName.Checked;
              ChangeCodeNameSettings.Default.SetSuffixName = chBoxSuffixName.Checked;
              ChangeCodeNameSettings.Default.SetMaskCode = chBoxMaskCode.Checked;
              ChangeCodeNameSettings.Default.SetPrefixCode = chBoxPrefixCode.Checked;
              ChangeCodeNameSettings.Default.SetCoreCode = chBoxCoreCode.Checked;
              ChangeCodeNameSettings.Default.SetSuffixCode = chBoxSuffixCode.Checked;

              ChangeCodeNameSettings.Default.MaskName = cboMaskName.Text;
              ChangeCodeNameSettings.Default.PrefixName = cboPrefixName.Text;
              ChangeCodeNameSettings.Default.CoreName = cboCoreName.Text;
              ChangeCodeNameSettings.Default.SuffixName = cboSuffixName.Text;
              ChangeCodeNameSettings.Default.MaskCode = cboMaskCode.Text;
              ChangeCodeNameSettings.Default.PrefixCode = cboPrefixCode.Text;
              ChangeCodeNameSettings.Default.CoreCode = cboCoreCode.Text;
              ChangeCodeNameSettings.Default.SuffixCode = cboSuffixCode.Text;
              ChangeCodeNameSettings.Default.ShowSenses = chBoxShow.Checked;

              m_autoNumParam.setParamsToRegistry(ChangeCodeNameSettings.Default);
              ChangeCodeNameSettings.Default.Save();
        }

        /// <summary>
        /// Устанавливает параметры после создания списка объектов
        /// </summary>
        private void setObjectCreated()
        {
            m_objCreated = true;
            m_boards = m_objCreator.getBoardsObj();
            m_profiles = m_objCreator.getProfilesObj();
            tabCtrl_selectedIndexChanged(tabCtrl, EventArgs.Empty);
        }

        /// <summary>
        /// Задает объекты для окна
        /// </summary>
        public virtual void setEditObjects(int[] boardID, int[] profileID)
        {
            m_objCreated = false;
            m_objCreator = new ccn.ObjectCreator(m_ctxt, boardID, profileID);
            m_objCreated = true;
            m_objCreator.Run();
            m_boards = m_objCreator.getBoardsObj();
            m_profiles = m_objCreator.getProfilesObj();
            tabCtrl_selectedIndexChanged(tabCtrl, EventArgs.Empty);
        }

        /// <summary>
        /// Возвращает доступна ли кнопка применить
        /// </summary>
        /// <returns></returns>
        private bool getApplyEnabled()
        {
            bool dataAvailable = ((m_boards != null) && (m_boards.Length > 0)) ||
                                 ((m_profiles != null) && (m_profiles.Length > 0));
            bool isCode = chBoxCode.Checked &&
                          (chBoxPrefixCode.Checked || chBoxCoreCode.Checked || chBoxSuffixCode.Checked);
            bool isName = chBoxName.Checked &&
                          (chBoxPrefixName.Checked || chBoxCoreName.Checked || chBoxSuffixName.Checked);
            bool isObject = (chBoxPanel.Checked || chBoxProfile.Checked);
            return m_objCreated && dataAvailable && isObject && (isCode || isName);
        }

        /// <summary>
        /// Возвращает объекты, соответствующие маске
        /// </summary>
        /// <returns></returns>
        private ccn.BaseChange[] getMaskMatching(ccn.BaseChange[] data)
        {
            string mCode = string.Empty;
            string mName = string.Empty;

            if (chBoxName.Checked && chBoxMaskName.Checked)
                mName = cboMaskName.Text;
            if (chBoxCode.Checked && chBoxMaskCode.Checked)
                mCode = cboMaskCode.Text;

            List<ccn.BaseChange> res = new List<ccn.BaseChange>();
            for (int i = 0; i < data.Length; i++)
                if (ChangeCodeName.Token.IsMaskMatching(data[i].NameOld, mName) &&
                    ChangeCodeName.Token.IsMaskMatching(data[i].CodeOld, mCode))
                {
                    data[i].Checked = true;
                    res.Add(data[i]);
                }
            return res.Count == 0 ? null : res.ToArray();
        }

        /// <summary>
        /// Возвращает список панелей
        /// </summary>
        /// <returns></returns>
        private ccn.BaseChange[] getEditBoards()
        {
            if (!chBoxPanel.Checked || (m_boards == null))
                return null;
            ccn.BaseChange[] res = getMaskMatching(m_boards);
            return res;
        }

        /// <summary>
        /// Возвращает список профилей
        /// </summary>
        /// <returns></returns>
        private ccn.BaseChange[] getEditProfiles()
        {
            if (!chBoxProfile.Checked || (m_profiles == null))
                return null;
            ccn.BaseChange[] res = getMaskMatching(m_profiles);
            return res;
        }

        /// <summary>
        /// Устанавливает новое имя
        /// </summary>
        /// <param name="data"></param>
        /// <param name="prefix"></param>
        /// <param name="core"></param>
        /// <param name="suffix"></param>
        private void setNewName(ccn.BaseChange[] data, string prefix, string core, string suffix)
        {
            if (data == null)
                return;
            for (int i = 0; i < data.Length; i++)
                data[i].modifyName(prefix, core, suffix);
        }

        /// <summary>
        /// Устанавливает новый код
        /// </summary>
        /// <param name="data"></param>
        /// <param name="prefix"></param>
        /// <param name="core"></param>
        /// <param name="suffix"></param>
        private void setNewCode(ccn.BaseChange[] data, string prefix, string core, string suffix)
        {
            if (data == null)
                return;
            for (int i = 0; i < data.Length; i++)
                data[i].modifyCode(prefix, core, suffix);
        }

        /// <summary>
        /// Проверяет на наличие выделенных объектов
        /// </summary>
        /// <param name="data1"></param>
        /// <param name="data2"></param>
        /// <returns></returns>
        private bool isCanChangeData(ccn.BaseChange[] data1, ccn.BaseChange[] data2)
        {
            if ((data1 == null) && (data2 == null))
            {
                MessageBox.Show(this, foStrings.ID_NO_ELEMS, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            return true;
        }

        /// <summary>
        /// The rows ticked in the preview, null when none is (as getMaskMatching gives them)
        /// </summary>
        private static ccn.BaseChange[] toArray(List<ccn.BaseChange> list)
        {
            return list.Count == 0 ? null : list.ToArray();
        }

        /// <summary>
        /// Применяет новые данные
        /// </summary>
        /// <param name="data"></param>
        private void applyChanges(ccn.BaseChange[] data)
        {
            if (data == null)
                return;
            for (int i = 0; i < data.Length; i++)
                data[i].applyChanges();
        }

        /// <summary>
        /// Изменяет код и имя автоматически в сответсвии с параметрами
        /// </summary>
        private bool autoUpdateObjectData()
        {
            bool returnValue = false;
            ccn.BaseChange[] boards = getEditBoards();
            ccn.BaseChange[] profiles = getEditProfiles();

            List<ccn.BaseChange> change = new List<ccn.BaseChange>();

            int firstIndex = m_autoNumParam.firstIndex;

            if (boards != null)
            {
                for (int i = 0; i < boards.Length; i++)
                {
                    int tmp = boards[i].setNewCode(m_autoNumParam, firstIndex);
                    if (tmp != -1)
                    {
                        firstIndex = tmp;
                        change.Add(boards[i]);
                    }
                }
                boards = change.ToArray();
                change.Clear();
            }
            if (profiles != null)
            {
                for (int i = 0; i < profiles.Length; i++)
                {
                    int tmp = profiles[i].setNewCode(m_autoNumParam, firstIndex);
                    if (tmp != -1)
                    {
                        firstIndex = tmp;
                        change.Add(profiles[i]);
                    }
                }
                profiles = change.ToArray();
                change.Clear();
            }
            if (!isCanChangeData(boards, profiles))
                return returnValue;
            if (chBoxShow.Checked)
            {
                ccn.CodeNameForm formPreview = new ccn.CodeNameForm();
                formPreview.setObjectsData(boards, profiles, false, true, false, true);
                if (formPreview.ShowDialog() == DialogResult.OK)
                {
                    boards = toArray(formPreview.getSelectedBoards());
                    profiles = toArray(formPreview.getSelectedProfiles());
                    if (!isCanChangeData(boards, profiles))
                        return returnValue;
                }
                else return returnValue;
            }
            applyChanges(boards);
            applyChanges(profiles);

            bCAD.fixState(0);
            returnValue = true;
            return returnValue;
        }

        /// <summary>
        /// Изменяет имя и код в соответсвии с параметрами
        /// </summary>
        private bool updateObjectData()
        {
            bool returnValue = false;
            ccn.BaseChange[] boards = getEditBoards();
            ccn.BaseChange[] profiles = getEditProfiles();
            if (!isCanChangeData(boards, profiles))
                return returnValue;

            string prefixCode = string.Empty;
            string prefixName = string.Empty;
            string coreCode = string.Empty;
            string coreName = string.Empty;
            string suffixCode = string.Empty;
            string suffixName = string.Empty;

            if (chBoxName.Checked)
            {
                prefixName = (chBoxPrefixName.Checked) ? cboPrefixName.Text : string.Empty;
                coreName = (chBoxCoreName.Checked) ? cboCoreName.Text : string.Empty;
                suffixName = (chBoxSuffixName.Checked) ? cboSuffixName.Text : string.Empty;
                setNewName(boards, prefixName, coreName, suffixName);
                setNewName(profiles, prefixName, coreName, suffixName);
            }
            if (chBoxCode.Checked)
            {
                prefixCode = (chBoxPrefixCode.Checked) ? cboPrefixCode.Text : string.Empty;
                coreCode = (chBoxCoreCode.Checked) ? cboCoreCode.Text : string.Empty;
                suffixCode = (chBoxSuffixCode.Checked) ? cboSuffixCode.Text : string.Empty;
                setNewCode(boards, prefixCode, coreCode, suffixCode);
                setNewCode(profiles, prefixCode, coreCode, suffixCode);
            }

            if (chBoxShow.Checked)
            {
                ccn.CodeNameForm formPreview = new ccn.CodeNameForm();
                formPreview.setObjectsData(getEditBoards(), getEditProfiles(), chBoxName.Checked,
                                           chBoxCode.Checked, chBoxName.Checked, chBoxCode.Checked);
                if (formPreview.ShowDialog() == DialogResult.OK)
                {
                    boards = toArray(formPreview.getSelectedBoards());
                    profiles = toArray(formPreview.getSelectedProfiles());
                    if (!isCanChangeData(boards, profiles))
                        return returnValue;
                }
                else return returnValue;
            }
            applyChanges(boards);
            applyChanges(profiles);
            bCAD.fixState(0);
            returnValue = true;
            return returnValue;
        }
        #endregion

        #region Event metod
        private void chBoxName_checkedChanged(object source, EventArgs e)
        {
            bool isName = chBoxName.Checked;
            chBoxPrefixName.Enabled = isName;
            cboPrefixName.Enabled = isName && chBoxPrefixName.Checked;
            chBoxCoreName.Enabled = isName;
            cboCoreName.Enabled = isName && chBoxCoreName.Checked;
            chBoxSuffixName.Enabled = isName;
            cboSuffixName.Enabled = isName && chBoxSuffixName.Checked;
            chBoxMaskName.Enabled = isName;
            cboMaskName.Enabled = isName && chBoxMaskName.Checked;
            butApply.Enabled = getApplyEnabled();
        }

        private void chBoxCode_checkedChanged(object source, EventArgs e)
        {
            bool isCode = chBoxCode.Checked;
            chBoxPrefixCode.Enabled = isCode;
            cboPrefixCode.Enabled = isCode && chBoxPrefixCode.Checked;
            chBoxCoreCode.Enabled = isCode;
            cboCoreCode.Enabled = isCode && chBoxCoreCode.Checked;
            chBoxSuffixCode.Enabled = isCode;
            cboSuffixCode.Enabled = isCode && chBoxSuffixCode.Checked;
            chBoxMaskCode.Enabled = isCode;
            cboMaskCode.Enabled = isCode && chBoxMaskCode.Checked;
            butApply.Enabled = getApplyEnabled();
        }

        private void chBoxNameParam_checkedChanged(object source, EventArgs e)
        {
            CheckBox chBox = (CheckBox)source;
            fo.ui.ComboBoxEx cbx = null;
            if (chBoxCoreName == chBox) cbx = cboCoreName;
            else
                if (chBoxSuffixName == chBox) cbx = cboSuffixName;
            else
                    if (chBoxPrefixName == chBox) cbx = cboPrefixName;
            else
                        if (chBoxMaskName == chBox) cbx = cboMaskName;

            if (cbx != null)
            {
                cbx.Enabled = chBox.Checked && chBoxName.Checked;
                butApply.Enabled = getApplyEnabled();
            }
        }

        private void chBoxCodeParam_checkedChanged(object source, EventArgs e)
        {
            CheckBox chBox = (CheckBox)source;
            fo.ui.ComboBoxEx cbx = null;
            if (chBoxCoreCode == chBox) cbx = cboCoreCode;
            else
                if (chBoxSuffixCode == chBox) cbx = cboSuffixCode;
            else
                    if (chBoxPrefixCode == chBox) cbx = cboPrefixCode;
            else
                        if (chBoxMaskCode == chBox) cbx = cboMaskCode;

            if (cbx != null)
            {
                cbx.Enabled = chBox.Checked && chBoxCode.Checked;
                butApply.Enabled = getApplyEnabled();
            }
        }

        private void butCancel_click(object source, EventArgs e)
        {
            Close();
            DialogResult = DialogResult.Cancel;
        }

        private void butApply_click(object source, EventArgs e)
        {
            bool isApply = false;
            if (tabCtrl.SelectedTab == tabPage1)
                isApply = updateObjectData();
            else
                if (tabCtrl.SelectedTab == tabPage2)
                {
                    autoCodePart.OnLeaveControl(e);
                    isApply = autoUpdateObjectData();
                }

            if (isApply)
                DialogResult = DialogResult.OK;
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            writeData();

            cboMaskName.addString();
            cboPrefixName.addString();
            cboCoreName.addString();
            cboSuffixName.addString();
            cboMaskCode.addString();
            cboPrefixCode.addString();
            cboCoreCode.addString();
            cboSuffixCode.addString();

            cboMaskName.saveDropDownData();
            cboPrefixName.saveDropDownData();
            cboCoreName.saveDropDownData();
            cboSuffixName.saveDropDownData();
            cboMaskCode.saveDropDownData();
            cboPrefixCode.saveDropDownData();
            cboCoreCode.saveDropDownData();
            cboSuffixCode.saveDropDownData();

            autoCodePart.savePrefixFile();
            base.OnClosing(e);
        }
        
        private void chBoxObject_checkedChanged(object source, EventArgs e)
        {
            butApply.Enabled = getApplyEnabled();
        }

        private void autoCodePart_objChanged(object source, EventArgs e)
        {
            if (tabCtrl.SelectedTab == tabPage2)
                butApply.Enabled = autoCodePart.isAutoCodePossible();
        }
        /// <summary>
        /// Событие возникает при переключении закладок
        /// </summary>
        private void tabCtrl_selectedIndexChanged(object source, EventArgs e)
        {
            if (tabCtrl.SelectedTab == tabPage1)
                butApply.Enabled = getApplyEnabled();
            else
                if (tabCtrl.SelectedTab == tabPage2)
                    butApply.Enabled = autoCodePart.isAutoCodePossible();
        }
        #endregion

        #region Windows Form Designer generated code
        [global::System.Reflection.Obfuscation(Exclude = true)]
        internal System.ComponentModel.Container components = new System.ComponentModel.Container();
        [global::System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Button butApply;
        [global::System.Reflection.Obfuscation(Exclude = true)]
        internal fo.ui.ComboBoxEx cboSuffixName;
        [global::System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.CheckBox chBoxSuffixCode;
        [global::System.Reflection.Obfuscation(Exclude = true)]
        internal fo.ui.ComboBoxEx cboMaskCode;
        [global::System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.CheckBox chBoxMaskCode;
        [global::System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.CheckBox chBoxCode;
        [global::System.Reflection.Obfuscation(Exclude = true)]
        internal fo.ui.ComboBoxEx cboSuffixCode;
        [global::System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.TabPage tabPage2;
        [global::System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.TabPage tabPage1;
        [global::System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.TabControl tabCtrl;
        [global::System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.CheckBox chBoxName;
        [global::System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Button butCancel;
        [global::System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.GroupBox grBoxName;
        [global::System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.GroupBox grBoxCode;
        [global::System.Reflection.Obfuscation(Exclude = true)]
        internal fo.ui.ComboBoxEx cboCoreCode;
        [global::System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.CheckBox chBoxCoreCode;
        [global::System.Reflection.Obfuscation(Exclude = true)]
        internal fo.ui.ComboBoxEx cboPrefixCode;
        [global::System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.CheckBox chBoxPrefixCode;
        [global::System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.CheckBox chBoxPrefixName;
        [global::System.Reflection.Obfuscation(Exclude = true)]
        internal fo.ui.ComboBoxEx cboPrefixName;
        [global::System.Reflection.Obfuscation(Exclude = true)]
        internal fo.ui.ComboBoxEx cboCoreName;
        [global::System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.CheckBox chBoxCoreName;
        [global::System.Reflection.Obfuscation(Exclude = true)]
        internal fo.ui.ComboBoxEx cboMaskName;
        [global::System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.CheckBox chBoxSuffixName;
        [global::System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.CheckBox chBoxMaskName;
        [global::System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.CheckBox chBoxShow;
        [global::System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.GroupBox grBoxApplyTo;
        [global::System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.CheckBox chBoxProfile;
        [global::System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.CheckBox chBoxPanel;
        #endregion

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChangeCodeNameForm));
            this.butApply = new System.Windows.Forms.Button();
            this.chBoxSuffixCode = new System.Windows.Forms.CheckBox();
            this.chBoxMaskCode = new System.Windows.Forms.CheckBox();
            this.chBoxCode = new System.Windows.Forms.CheckBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.grBoxApplyTo = new System.Windows.Forms.GroupBox();
            this.chBoxPanel = new System.Windows.Forms.CheckBox();
            this.chBoxProfile = new System.Windows.Forms.CheckBox();
            this.chBoxName = new System.Windows.Forms.CheckBox();
            this.grBoxCode = new System.Windows.Forms.GroupBox();
            this.chBoxCoreCode = new System.Windows.Forms.CheckBox();
            this.chBoxPrefixCode = new System.Windows.Forms.CheckBox();
            this.grBoxName = new System.Windows.Forms.GroupBox();
            this.chBoxPrefixName = new System.Windows.Forms.CheckBox();
            this.chBoxCoreName = new System.Windows.Forms.CheckBox();
            this.chBoxSuffixName = new System.Windows.Forms.CheckBox();
            this.chBoxMaskName = new System.Windows.Forms.CheckBox();
            this.tabCtrl = new System.Windows.Forms.TabControl();
            this.butCancel = new System.Windows.Forms.Button();
            this.chBoxShow = new System.Windows.Forms.CheckBox();
            this.cboCoreCode = new fo.ui.ComboBoxEx();
            this.cboPrefixCode = new fo.ui.ComboBoxEx();
            this.cboSuffixCode = new fo.ui.ComboBoxEx();
            this.cboMaskCode = new fo.ui.ComboBoxEx();
            this.cboPrefixName = new fo.ui.ComboBoxEx();
            this.cboCoreName = new fo.ui.ComboBoxEx();
            this.cboSuffixName = new fo.ui.ComboBoxEx();
            this.cboMaskName = new fo.ui.ComboBoxEx();
            this.autoCodePart = new AutoCode.AutoCodePartsChange();
            this.tabPage2.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.grBoxApplyTo.SuspendLayout();
            this.grBoxCode.SuspendLayout();
            this.grBoxName.SuspendLayout();
            this.tabCtrl.SuspendLayout();
            this.SuspendLayout();
            resources.ApplyResources(this.butApply, "butApply");
            this.butApply.Name = "butApply";
            this.butApply.Click += new System.EventHandler(this.butApply_click);
            // 
            // chBoxSuffixCode
            // 
            this.chBoxSuffixCode.Checked = true;
            this.chBoxSuffixCode.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.chBoxSuffixCode, "chBoxSuffixCode");
            this.chBoxSuffixCode.Name = "chBoxSuffixCode";
            this.chBoxSuffixCode.CheckedChanged += new System.EventHandler(this.chBoxCodeParam_checkedChanged);
            // 
            // chBoxMaskCode
            // 
            this.chBoxMaskCode.Checked = true;
            this.chBoxMaskCode.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.chBoxMaskCode, "chBoxMaskCode");
            this.chBoxMaskCode.Name = "chBoxMaskCode";
            this.chBoxMaskCode.CheckedChanged += new System.EventHandler(this.chBoxCodeParam_checkedChanged);
            // 
            // chBoxCode
            // 
            this.chBoxCode.Checked = true;
            this.chBoxCode.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.chBoxCode, "chBoxCode");
            this.chBoxCode.Name = "chBoxCode";
            this.chBoxCode.CheckedChanged += new System.EventHandler(this.chBoxCode_checkedChanged);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.autoCodePart);
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Name = "tabPage2";
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.chBoxCode);
            this.tabPage1.Controls.Add(this.grBoxApplyTo);
            this.tabPage1.Controls.Add(this.chBoxName);
            this.tabPage1.Controls.Add(this.grBoxCode);
            this.tabPage1.Controls.Add(this.grBoxName);
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            // 
            // grBoxApplyTo
            // 
            this.grBoxApplyTo.Controls.Add(this.chBoxPanel);
            this.grBoxApplyTo.Controls.Add(this.chBoxProfile);
            resources.ApplyResources(this.grBoxApplyTo, "grBoxApplyTo");
            this.grBoxApplyTo.Name = "grBoxApplyTo";
            this.grBoxApplyTo.TabStop = false;
            // 
            // chBoxPanel
            // 
            this.chBoxPanel.Checked = true;
            this.chBoxPanel.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.chBoxPanel, "chBoxPanel");
            this.chBoxPanel.Name = "chBoxPanel";
            this.chBoxPanel.CheckedChanged += new System.EventHandler(this.chBoxObject_checkedChanged);
            // 
            // chBoxProfile
            // 
            this.chBoxProfile.Checked = true;
            this.chBoxProfile.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.chBoxProfile, "chBoxProfile");
            this.chBoxProfile.Name = "chBoxProfile";
            this.chBoxProfile.CheckedChanged += new System.EventHandler(this.chBoxObject_checkedChanged);
            // 
            // chBoxName
            // 
            this.chBoxName.Checked = true;
            this.chBoxName.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.chBoxName, "chBoxName");
            this.chBoxName.Name = "chBoxName";
            this.chBoxName.CheckedChanged += new System.EventHandler(this.chBoxName_checkedChanged);
            // 
            // grBoxCode
            // 
            this.grBoxCode.Controls.Add(this.cboCoreCode);
            this.grBoxCode.Controls.Add(this.chBoxCoreCode);
            this.grBoxCode.Controls.Add(this.cboPrefixCode);
            this.grBoxCode.Controls.Add(this.chBoxPrefixCode);
            this.grBoxCode.Controls.Add(this.cboSuffixCode);
            this.grBoxCode.Controls.Add(this.chBoxSuffixCode);
            this.grBoxCode.Controls.Add(this.cboMaskCode);
            this.grBoxCode.Controls.Add(this.chBoxMaskCode);
            resources.ApplyResources(this.grBoxCode, "grBoxCode");
            this.grBoxCode.Name = "grBoxCode";
            this.grBoxCode.TabStop = false;
            // 
            // chBoxCoreCode
            // 
            this.chBoxCoreCode.Checked = true;
            this.chBoxCoreCode.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.chBoxCoreCode, "chBoxCoreCode");
            this.chBoxCoreCode.Name = "chBoxCoreCode";
            this.chBoxCoreCode.CheckedChanged += new System.EventHandler(this.chBoxCodeParam_checkedChanged);
            // 
            // chBoxPrefixCode
            // 
            this.chBoxPrefixCode.Checked = true;
            this.chBoxPrefixCode.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.chBoxPrefixCode, "chBoxPrefixCode");
            this.chBoxPrefixCode.Name = "chBoxPrefixCode";
            this.chBoxPrefixCode.CheckedChanged += new System.EventHandler(this.chBoxCodeParam_checkedChanged);
            // 
            // grBoxName
            // 
            this.grBoxName.Controls.Add(this.chBoxPrefixName);
            this.grBoxName.Controls.Add(this.cboPrefixName);
            this.grBoxName.Controls.Add(this.chBoxCoreName);
            this.grBoxName.Controls.Add(this.cboCoreName);
            this.grBoxName.Controls.Add(this.cboSuffixName);
            this.grBoxName.Controls.Add(this.chBoxSuffixName);
            this.grBoxName.Controls.Add(this.chBoxMaskName);
            this.grBoxName.Controls.Add(this.cboMaskName);
            resources.ApplyResources(this.grBoxName, "grBoxName");
            this.grBoxName.Name = "grBoxName";
            this.grBoxName.TabStop = false;
            // 
            // chBoxPrefixName
            // 
            this.chBoxPrefixName.Checked = true;
            this.chBoxPrefixName.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.chBoxPrefixName, "chBoxPrefixName");
            this.chBoxPrefixName.Name = "chBoxPrefixName";
            this.chBoxPrefixName.CheckedChanged += new System.EventHandler(this.chBoxNameParam_checkedChanged);
            // 
            // chBoxCoreName
            // 
            this.chBoxCoreName.Checked = true;
            this.chBoxCoreName.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.chBoxCoreName, "chBoxCoreName");
            this.chBoxCoreName.Name = "chBoxCoreName";
            this.chBoxCoreName.CheckedChanged += new System.EventHandler(this.chBoxNameParam_checkedChanged);
            // 
            // chBoxSuffixName
            // 
            this.chBoxSuffixName.Checked = true;
            this.chBoxSuffixName.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.chBoxSuffixName, "chBoxSuffixName");
            this.chBoxSuffixName.Name = "chBoxSuffixName";
            this.chBoxSuffixName.CheckedChanged += new System.EventHandler(this.chBoxNameParam_checkedChanged);
            // 
            // chBoxMaskName
            // 
            this.chBoxMaskName.Checked = true;
            this.chBoxMaskName.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.chBoxMaskName, "chBoxMaskName");
            this.chBoxMaskName.Name = "chBoxMaskName";
            this.chBoxMaskName.CheckedChanged += new System.EventHandler(this.chBoxNameParam_checkedChanged);
            // 
            // tabCtrl
            // 
            this.tabCtrl.Controls.Add(this.tabPage2);
            this.tabCtrl.Controls.Add(this.tabPage1);
            resources.ApplyResources(this.tabCtrl, "tabCtrl");
            this.tabCtrl.Name = "tabCtrl";
            this.tabCtrl.SelectedIndex = 1;
            this.tabCtrl.EnabledChanged += new System.EventHandler(this.tabCtrl_selectedIndexChanged);
            this.tabCtrl.SelectedIndexChanged += new System.EventHandler(this.tabCtrl_selectedIndexChanged);
            // 
            // butCancel
            // 
            resources.ApplyResources(this.butCancel, "butCancel");
            this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butCancel.Name = "butCancel";
            this.butCancel.Click += new System.EventHandler(this.butCancel_click);
            // 
            // chBoxShow
            // 
            resources.ApplyResources(this.chBoxShow, "chBoxShow");
            this.chBoxShow.Name = "chBoxShow";
            // 
            // cboCoreCode
            // 
            resources.ApplyResources(this.cboCoreCode, "cboCoreCode");
            this.cboCoreCode.Name = "cboCoreCode";
            this.cboCoreCode.Sorted = true;
            // 
            // cboPrefixCode
            // 
            resources.ApplyResources(this.cboPrefixCode, "cboPrefixCode");
            this.cboPrefixCode.Name = "cboPrefixCode";
            this.cboPrefixCode.Sorted = true;
            // 
            // cboSuffixCode
            // 
            resources.ApplyResources(this.cboSuffixCode, "cboSuffixCode");
            this.cboSuffixCode.Name = "cboSuffixCode";
            this.cboSuffixCode.Sorted = true;
            // 
            // cboMaskCode
            // 
            resources.ApplyResources(this.cboMaskCode, "cboMaskCode");
            this.cboMaskCode.Name = "cboMaskCode";
            this.cboMaskCode.Sorted = true;
            // 
            // cboPrefixName
            // 
            resources.ApplyResources(this.cboPrefixName, "cboPrefixName");
            this.cboPrefixName.Name = "cboPrefixName";
            this.cboPrefixName.Sorted = true;
            // 
            // cboCoreName
            // 
            resources.ApplyResources(this.cboCoreName, "cboCoreName");
            this.cboCoreName.Name = "cboCoreName";
            this.cboCoreName.Sorted = true;
            // 
            // cboSuffixName
            // 
            resources.ApplyResources(this.cboSuffixName, "cboSuffixName");
            this.cboSuffixName.Name = "cboSuffixName";
            this.cboSuffixName.Sorted = true;
            // 
            // cboMaskName
            // 
            resources.ApplyResources(this.cboMaskName, "cboMaskName");
            this.cboMaskName.Name = "cboMaskName";
            this.cboMaskName.Sorted = true;
            // 
            // autoCodePart
            // 
            resources.ApplyResources(this.autoCodePart, "autoCodePart");
            this.autoCodePart.Name = "autoCodePart";
            this.autoCodePart.ObjChangedEvent += new System.EventHandler(this.autoCodePart_objChanged);
            // 
            // ChangeCodeNameForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.CancelButton = this.butCancel;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tabCtrl);
            this.Controls.Add(this.chBoxShow);
            this.Controls.Add(this.butCancel);
            this.Controls.Add(this.butApply);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChangeCodeNameForm";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.tabPage2.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.grBoxApplyTo.ResumeLayout(false);
            this.grBoxCode.ResumeLayout(false);
            this.grBoxName.ResumeLayout(false);
            this.tabCtrl.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
