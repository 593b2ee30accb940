/*
 * Runs a dialog that renames and recodes furniture boards and profiles, either by building names
 * and codes from a prefix, core and suffix typed by hand or by numbering them automatically
 * through an embedded auto-code panel. setEditObjects receives the objects and wraps them through
 * ObjectCreator into m_boards and m_profiles. The Apply button then filters them by name and code
 * masks, optionally shows a PreviewForm for confirmation, and commits each change. Every checkbox,
 * combo text and favourite flag is loaded from ChangeCodeNameSettings when the form is built and
 * written back when it closes, and the combo history lists are kept in files in the user data
 * folder.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace CyteRel.Plugins.Furniture.ChangeCodeName
{
    /// <summary>
    /// Dialog holding the manual tab (tabHandly) and the automatic tab (tabAuto); which tab is
    /// selected decides both how Apply is enabled and which update path butApply_click runs.
    /// </summary>
    public class ChangeCodeNameForm : Form, ChangeCodeNameConst
    {

        #region Поля

        /// <summary>
        /// History file names for the six prefix/core/suffix combos; init appends them directly to
        /// the user data folder path with no separator added, so the folder string is used as
        /// returned.
        /// </summary>
        private const string CORE_NAME_F = "BoardName.dat";
        private const string CORE_CODE_F = "BoardCode.dat";
        private const string PREFIX_NAME_F = "PrefixName.dat";
        private const string PREFIX_CODE_F = "PrefixCode.dat";
        private const string SUFFIX_NAME_F = "SuffixName.dat";
        private const string SUFFIX_CODE_F = "SuffixCode.dat";

        /// <summary>
        /// Editor context handed in by the caller; it is only stored here.
        /// </summary>
        private CyteRel.bCAD4.bCADEditor m_ctxt;
        /// <summary>
        /// Wrapped board items built by ObjectCreator; null until setEditObjects runs, and
        /// getEditBoards then returns an empty list.
        /// </summary>
        private List<BaseChange> m_boards;
        /// <summary>
        /// Wrapped profile items built by ObjectCreator, with the same null rule as m_boards.
        /// </summary>
        private List<BaseChange> m_profiles;
        /// <summary>
        /// Builder that turns the raw boards and profiles into the BaseChange lists held above.
        /// </summary>
        private ObjectCreator m_objCreator;
        /// <summary>
        /// Must be true before getApplyEnabled can report true on the manual tab.
        /// </summary>
        private bool m_objCreated;
        /// <summary>
        /// Embedded auto-numbering panel; its favourite checkboxes and combos are synced in
        /// OnActivated and readData just like the manual ones.
        /// </summary>
        private AutoCode.AutoCodePartsChange autoCodePart;
        /// <summary>
        /// Auto-numbering parameters shared with autoCodePart through setParam, loaded from
        /// settings in readData and saved in writeData; autoUpdateObjectData may raise its
        /// numeralQty.
        /// </summary>
        private AutoCode.AutoNumParam m_autoNumParam;
        private System.ComponentModel.IContainer components;

        #endregion

        #region Конструктор

        /// <summary>
        /// InitializeComponent must run first, because init and readData touch the controls it
        /// creates.
        /// </summary>
        public ChangeCodeNameForm(CyteRel.bCAD4.bCADEditor ctxt)
        {
            this.InitializeComponent();
            this.m_ctxt = ctxt;
            this.init();
        }

        /// <summary>
        /// Disposes the designer container, which owns the tooltip, before the base form cleans up
        /// its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Курию3 свойства

        [System.Reflection.Obfuscation(Exclude = true)]
        internal Button butApply;

        [System.Reflection.Obfuscation(Exclude = true)]
        internal fo.ui.ComboBoxEx cboSuffixName;

        [System.Reflection.Obfuscation(Exclude = true)]
        internal CheckBox chBoxSuffixCode;

        [System.Reflection.Obfuscation(Exclude = true)]
        internal fo.ui.ComboBoxEx cboMaskCode;

        [System.Reflection.Obfuscation(Exclude = true)]
        internal CheckBox chBoxMaskCode;

        [System.Reflection.Obfuscation(Exclude = true)]
        internal CheckBox chBoxCode;

        [System.Reflection.Obfuscation(Exclude = true)]
        internal fo.ui.ComboBoxEx cboSuffixCode;

        [System.Reflection.Obfuscation(Exclude = true)]
        internal TabPage tabAuto;

        [System.Reflection.Obfuscation(Exclude = true)]
        internal TabPage tabHandly;

        [System.Reflection.Obfuscation(Exclude = true)]
        internal TabControl tabCtrl;

        [System.Reflection.Obfuscation(Exclude = true)]
        internal CheckBox chBoxName;

        [System.Reflection.Obfuscation(Exclude = true)]
        internal Button butCancel;

        [System.Reflection.Obfuscation(Exclude = true)]
        internal GroupBox grBoxName;

        [System.Reflection.Obfuscation(Exclude = true)]
        internal GroupBox grBoxCode;

        [System.Reflection.Obfuscation(Exclude = true)]
        internal fo.ui.ComboBoxEx cboCoreCode;

        [System.Reflection.Obfuscation(Exclude = true)]
        internal CheckBox chBoxCoreCode;

        [System.Reflection.Obfuscation(Exclude = true)]
        internal fo.ui.ComboBoxEx cboPrefixCode;

        [System.Reflection.Obfuscation(Exclude = true)]
        internal CheckBox chBoxPrefixCode;

        [System.Reflection.Obfuscation(Exclude = true)]
        internal CheckBox chBoxPrefixName;

        [System.Reflection.Obfuscation(Exclude = true)]
        internal fo.ui.ComboBoxEx cboPrefixName;

        [System.Reflection.Obfuscation(Exclude = true)]
        internal fo.ui.ComboBoxEx cboCoreName;

        [System.Reflection.Obfuscation(Exclude = true)]
        internal CheckBox chBoxCoreName;

        [System.Reflection.Obfuscation(Exclude = true)]
        internal fo.ui.ComboBoxEx cboMaskName;

        [System.Reflection.Obfuscation(Exclude = true)]
        internal CheckBox chBoxSuffixName;

        [System.Reflection.Obfuscation(Exclude = true)]
        internal CheckBox chBoxMaskName;

        /// <summary>
        /// Favourite toggles, one per combo; when checked, the matching combo's UseTextChanged is
        /// switched on and the checkbox shows the filled star image.
        /// </summary>
        internal CheckBox chkPrefixName;
        internal CheckBox chkMaskName;
        internal CheckBox chkSuffixName;
        internal CheckBox chkCoreName;
        internal CheckBox chkMaskCode;
        internal CheckBox chkSuffixCode;
        internal CheckBox chkCoreCode;
        internal CheckBox chkPrefixCode;

        /// <summary>
        /// Preview toggle; when checked, Apply opens PreviewForm before committing and only the
        /// rows picked there are applied.
        /// </summary>
        [System.Reflection.Obfuscation(Exclude = true)]
        internal CheckBox chkShow;

        [System.Reflection.Obfuscation(Exclude = true)]
        internal GroupBox grBoxApplyTo;

        [System.Reflection.Obfuscation(Exclude = true)]
        internal CheckBox chBoxProfile;

        [System.Reflection.Obfuscation(Exclude = true)]
        internal CheckBox chBoxPanel;

        /// <summary>
        /// Tooltip owned by the designer container; OnPreview and OnModified swap its text for
        /// chkShow and chkModified.
        /// </summary>
        private ToolTip toolTip;
        /// <summary>
        /// When checked, getMaskMatching skips any item whose parts were not all flagged as coming
        /// from a modified object.
        /// </summary>
        internal CheckBox chkModified;

        #endregion

        #region Инициализация

        /// <summary>
        /// Re-syncs each combo's UseTextChanged with its favourite checkbox and redraws the star
        /// icons every time the form is activated, covering both the manual combos and those inside
        /// autoCodePart.
        /// </summary>
        protected override void OnActivated(EventArgs e)
        {
            cboCoreCode.UseTextChanged = chkCoreCode.Checked;
            cboPrefixCode.UseTextChanged = chkPrefixCode.Checked;
            cboSuffixCode.UseTextChanged = chkSuffixCode.Checked;
            cboMaskName.UseTextChanged = chkMaskName.Checked;
            cboMaskCode.UseTextChanged = chkMaskCode.Checked;
            cboPrefixName.UseTextChanged = chkPrefixName.Checked;
            cboCoreName.UseTextChanged = chkCoreName.Checked;
            cboSuffixName.UseTextChanged = chkSuffixName.Checked;
            autoCodePart.cboBeginWith.UseTextChanged = autoCodePart.chkBeginWith.Checked;
            autoCodePart.constCodePart.cboPrefixIdentical.UseTextChanged = autoCodePart.constCodePart.chkFavoriteAll.Checked;
            autoCodePart.constCodePart.cboPrefixSmpBoard.UseTextChanged = autoCodePart.constCodePart.chkFavoriteStandard.Checked;
            autoCodePart.constCodePart.cboPrefixFigBoard.UseTextChanged = autoCodePart.constCodePart.chkFavoriteCurved.Checked;
            autoCodePart.constCodePart.cboPrefixBendBoard.UseTextChanged = autoCodePart.constCodePart.chkFavoriteBent.Checked;
            autoCodePart.constCodePart.cboPrefixProfiles.UseTextChanged = autoCodePart.constCodePart.chkFavoriteProfile.Checked;
            this.OnBoxImage(chkCoreCode);
            this.OnBoxImage(chkPrefixCode);
            this.OnBoxImage(chkSuffixCode);
            this.OnBoxImage(chkMaskName);
            this.OnBoxImage(chkMaskCode);
            this.OnBoxImage(chkPrefixName);
            this.OnBoxImage(chkCoreName);
            this.OnBoxImage(chkSuffixName);
            this.OnBoxImage(autoCodePart.chkBeginWith);
            this.OnBoxImage(autoCodePart.constCodePart.chkFavoriteAll);
            this.OnBoxImage(autoCodePart.constCodePart.chkFavoriteStandard);
            this.OnBoxImage(autoCodePart.constCodePart.chkFavoriteCurved);
            this.OnBoxImage(autoCodePart.constCodePart.chkFavoriteBent);
            this.OnBoxImage(autoCodePart.constCodePart.chkFavoriteProfile);
        }

        /// <summary>
        /// Runs in this order: combo history files are loaded before readData puts the saved texts
        /// in the combos; then every checkbox handler is invoked by hand, because setting Checked
        /// to a value it already had raises no CheckedChanged, so the enabled states would
        /// otherwise not follow the loaded settings.
        /// </summary>
        private void init()
        {
            m_autoNumParam = new AutoCode.AutoNumParam();
            // All history and prefix files sit in this folder; the constant names are simply
            // appended to it.
            String dir = drarebex.sys.baseDir.getUserDataDir();
            cboPrefixName.setDropDownData(dir + PREFIX_NAME_F);
            cboCoreName.setDropDownData(dir + CORE_NAME_F);
            cboSuffixName.setDropDownData(dir + SUFFIX_NAME_F);
            cboPrefixCode.setDropDownData(dir + PREFIX_CODE_F);
            cboCoreCode.setDropDownData(dir + CORE_CODE_F);
            cboSuffixCode.setDropDownData(dir + SUFFIX_CODE_F);
            this.readData();
            this.chBoxName_checkedChanged(chBoxName, EventArgs.Empty);
            this.chBoxCode_checkedChanged(chBoxCode, EventArgs.Empty);
            this.chBoxNameParam_checkedChanged(chBoxMaskName, EventArgs.Empty);
            this.chBoxNameParam_checkedChanged(chBoxPrefixName, EventArgs.Empty);
            this.chBoxNameParam_checkedChanged(chBoxCoreName, EventArgs.Empty);
            this.chBoxNameParam_checkedChanged(chBoxSuffixName, EventArgs.Empty);
            this.chBoxCodeParam_checkedChanged(chBoxMaskCode, EventArgs.Empty);
            this.chBoxCodeParam_checkedChanged(chBoxPrefixCode, EventArgs.Empty);
            this.chBoxCodeParam_checkedChanged(chBoxCoreCode, EventArgs.Empty);
            this.chBoxCodeParam_checkedChanged(chBoxSuffixCode, EventArgs.Empty);
            this.chBoxObject_checkedChanged(chBoxPanel, EventArgs.Empty);
            this.chBoxObject_checkedChanged(chBoxProfile, EventArgs.Empty);
            // The auto panel gets its prefix file and the shared parameter object only after
            // readData, so m_autoNumParam already holds the values loaded from settings.
            autoCodePart.setPrefixFileName(dir + "AutoNumPref.dat");
            autoCodePart.setParam(m_autoNumParam);
            // Computes the Apply button state for whichever tab readData selected; m_boards is
            // still null here, so on the manual tab this yields false until setEditObjects runs.
            this.tabCtrl_selectedIndexChanged(this.tabCtrl, EventArgs.Empty);
            // Both calls refresh the icon and tooltip from the loaded check state and save
            // settings again; the null sender is never read.
            this.OnPreview(null, EventArgs.Empty);
            this.OnModified(null, EventArgs.Empty);
        }

        /// <summary>
        /// Copies every stored setting into the controls; setting Checked here can raise the wired
        /// CheckedChanged handlers, which is harmless because they only recompute enabled states
        /// and images.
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
            chkShow.Checked = ChangeCodeNameSettings.Default.ShowSenses;
            chkModified.Checked = ChangeCodeNameSettings.Default.Modified;
            chkCoreCode.Checked = ChangeCodeNameSettings.Default.FavoriteCoreCode;
            // Each favourite flag drives both the star checkbox and the combo's UseTextChanged, so
            // the two start out in step.
            cboCoreCode.UseTextChanged = ChangeCodeNameSettings.Default.FavoriteCoreCode;
            chkPrefixCode.Checked = ChangeCodeNameSettings.Default.FavoritePrefixCode;
            cboPrefixCode.UseTextChanged = ChangeCodeNameSettings.Default.FavoritePrefixCode;
            chkSuffixCode.Checked = ChangeCodeNameSettings.Default.FavoriteSuffixCode;
            cboSuffixCode.UseTextChanged = ChangeCodeNameSettings.Default.FavoriteSuffixCode;
            chkMaskCode.Checked = ChangeCodeNameSettings.Default.FavoriteMaskCode;
            cboMaskCode.UseTextChanged = ChangeCodeNameSettings.Default.FavoriteMaskCode;
            chkPrefixName.Checked = ChangeCodeNameSettings.Default.FavoritePrefixName;
            cboPrefixName.UseTextChanged = ChangeCodeNameSettings.Default.FavoritePrefixName;
            chkCoreName.Checked = ChangeCodeNameSettings.Default.FavoriteCoreName;
            cboCoreName.UseTextChanged = ChangeCodeNameSettings.Default.FavoriteCoreName;
            chkSuffixName.Checked = ChangeCodeNameSettings.Default.FavoriteSuffixName;
            cboSuffixName.UseTextChanged = ChangeCodeNameSettings.Default.FavoriteSuffixName;
            chkMaskName.Checked = ChangeCodeNameSettings.Default.FavoriteMaskName;
            cboMaskName.UseTextChanged = ChangeCodeNameSettings.Default.FavoriteMaskName;
            autoCodePart.chkBeginWith.Checked = ChangeCodeNameSettings.Default.BeginWith;
            autoCodePart.cboBeginWith.UseTextChanged = ChangeCodeNameSettings.Default.BeginWith;
            // Auto-numbering values come from the same settings object, read through
            // AutoNumParam's own method.
            m_autoNumParam.getParamsFromRegistry(ChangeCodeNameSettings.Default);
            // The last used tab is restored; selecting it raises SelectedIndexChanged, which
            // recomputes Apply for that tab.
            if (ChangeCodeNameSettings.Default.AutoPage)
            {
                tabCtrl.SelectedTab = tabAuto;
            }
            else
            {
                tabCtrl.SelectedTab = tabHandly;
            }
        }

        /// <summary>
        /// Mirror of readData; it writes every control back, including the auto-numbering
        /// parameters and the current tab, and then calls Save so the values persist.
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
            ChangeCodeNameSettings.Default.ShowSenses = chkShow.Checked;
            ChangeCodeNameSettings.Default.Modified = chkModified.Checked;
            ChangeCodeNameSettings.Default.FavoriteCoreCode = chkCoreCode.Checked;
            ChangeCodeNameSettings.Default.FavoritePrefixCode = chkPrefixCode.Checked;
            ChangeCodeNameSettings.Default.FavoriteSuffixCode = chkSuffixCode.Checked;
            ChangeCodeNameSettings.Default.FavoriteMaskCode = chkMaskCode.Checked;
            ChangeCodeNameSettings.Default.FavoritePrefixName = chkPrefixName.Checked;
            ChangeCodeNameSettings.Default.FavoriteCoreName = chkCoreName.Checked;
            ChangeCodeNameSettings.Default.FavoriteSuffixName = chkSuffixName.Checked;
            ChangeCodeNameSettings.Default.FavoriteMaskName = chkMaskName.Checked;
            m_autoNumParam.setParamsToRegistry(ChangeCodeNameSettings.Default);
            // AutoPage is true only when the auto tab is selected at close; the manual tab is
            // assumed on the next readData otherwise.
            ChangeCodeNameSettings.Default.AutoPage = (tabCtrl.SelectedTab == tabAuto);
            ChangeCodeNameSettings.Default.Save();
        }

        private void setObjectCreated()
        {
            m_objCreated = true;
            m_boards = m_objCreator.BoardsObj;
            m_profiles = m_objCreator.ProfilesObj;
            this.tabCtrl_selectedIndexChanged(this.tabCtrl, EventArgs.Empty);
        }

        #endregion

        #region Открытые методы

        /// <summary>
        /// Entry point for the caller: builds an ObjectCreator from the raw boards and profiles,
        /// runs it, stores its two output lists, and recomputes the Apply button for the current
        /// tab.
        /// </summary>
        public virtual void setEditObjects(BoardCollector boards, List<ProfileItem> profiles)
        {
            m_objCreated = false;
            m_objCreator = new ObjectCreator(boards, profiles);
            m_objCreated = true;
            m_objCreator.Run();
            m_boards = m_objCreator.BoardsObj;
            m_profiles = m_objCreator.ProfilesObj;
            this.tabCtrl_selectedIndexChanged(tabCtrl, EventArgs.Empty);
        }

        #endregion

        #region Частные методы

        /// <summary>
        /// Apply on the manual tab needs, all at once: the objects to be wrapped, at least one
        /// board or profile, Panel or Profile checked, and either Name or Code checked with at
        /// least one of its prefix, core or suffix boxes. Example: Code checked with only Core Code
        /// checked, Name unchecked, Panel checked and three boards gives true; masks alone never
        /// enable Apply.
        /// </summary>
        private bool getApplyEnabled()
        {
            bool objExists = ((m_boards != null && m_boards.Count > 0) | (m_profiles != null && m_profiles.Count > 0));
            bool getCodeNew = (this.chBoxCode.Checked &&
                (this.chBoxPrefixCode.Checked | this.chBoxCoreCode.Checked | this.chBoxSuffixCode.Checked));

            bool getNameNew = (this.chBoxName.Checked &&
                (this.chBoxPrefixName.Checked | this.chBoxCoreName.Checked | this.chBoxSuffixName.Checked));

            bool applyTo = chBoxPanel.Checked | chBoxProfile.Checked;
            return m_objCreated && objExists && applyTo && (getCodeNew | getNameNew);
        }

        /// <summary>
        /// Filters one list by the name and code masks, and also marks every kept item Checked =
        /// true in the list passed in; a mask is used only when both its group box and its mask box
        /// are checked, and otherwise an empty string is passed to Token.IsMaskMatching.
        /// </summary>
        private List<BaseChange> getMaskMatching(List<BaseChange> data)
        {
            String maskCode = String.Empty;
            String maskName = String.Empty;
            if (this.chBoxName.Checked && this.chBoxMaskName.Checked)
            {
                maskName = this.cboMaskName.Text;
            }
            if (this.chBoxCode.Checked && this.chBoxMaskCode.Checked)
            {
                maskCode = this.cboMaskCode.Text;
            }
            List<BaseChange> result = new List<BaseChange>();


            for (int i = 0; i < data.Count; i++)
            {
                BaseChange board = data[i];

                // Reads the saved setting rather than the checkbox; OnModified keeps the two equal
                // by saving on every toggle.
                if (ChangeCodeNameSettings.Default.Modified)
                {
                    bool need = false;
                    List<FurnitureItem> parts = board.List;
                    // Scans the item's parts in order: the first part not flagged _fromModified
                    // marks the item to be skipped, and the first part that is not a BoardItem
                    // ends the scan, leaving the item to be kept unless an earlier part already
                    // marked it.
                    for (int j = 0; j < parts.Count; j++)
                    {
                        BoardItem part = parts[j] as BoardItem;
                        if (part == null)
                            break;
                        if (!part.m_board._fromModified)
                        {
                            need = true;
                            break;
                        }
                    }
                    if (need)
                        continue;
                }

                // An item is kept only if both its old name and its old code match their masks.
                if (Token.IsMaskMatching(board.NameOld, maskName) &&
                    Token.IsMaskMatching(board.CodeOld, maskCode))
                {
                    data[i].Checked = true;
                    result.Add(board);
                }
            }
            return result;
        }

        /// <summary>
        /// On the manual tab an unchecked Panel box yields no boards; on the auto tab that box is
        /// ignored and every board is passed on to mask filtering.
        /// </summary>
        private List<BaseChange> getEditBoards()
        {
            List<BaseChange> result = new List<BaseChange>();
            if (m_boards == null)
                return result;

            if (tabCtrl.SelectedTab == tabHandly)
            {
                if (!chBoxPanel.Checked)
                {
                    return result;
                }
            }
            result = this.getMaskMatching(m_boards);
            return result;
        }

        /// <summary>
        /// Same rule as getEditBoards but gated by the Profile box; the tab check comes before the
        /// null check, so either can give the empty result.
        /// </summary>
        private List<BaseChange> getEditProfiles()
        {
            List<BaseChange> result = new List<BaseChange>();

            if (tabCtrl.SelectedTab == tabHandly)
            {
                if (!chBoxProfile.Checked)
                {
                    return result;
                }
            }

            if (m_profiles == null)
                return result;

            result = this.getMaskMatching(m_profiles);
            return result;
        }

        /// <summary>
        /// Hands the same prefix, core and suffix to every item; an empty string is passed for any
        /// part whose box is unchecked, and how the parts are combined is left to
        /// BaseChange.modifyName.
        /// </summary>
        private void setNewName(List<BaseChange> data, string prefix, string core, string suffix)
        {
            if (data == null)
                return;

            for (int i = 0; i < data.Count; i++)
            {
                data[i].modifyName(prefix, core, suffix);
            }
        }

        /// <summary>
        /// Code counterpart of setNewName, delegating to BaseChange.modifyCode for each item.
        /// </summary>
        private void setNewCode(List<BaseChange> data, String prefix, String core, String suffix)
        {
            if (data == null)
                return;

            for (int i = 0; i < data.Count; i++)
            {
                data[i].modifyCode(prefix, core, suffix);
            }
        }

        /// <summary>
        /// Returns false, after warning the user, only when both lists are null or empty; one
        /// non-empty list is enough to go on.
        /// </summary>
        private bool isCanChangeData(List<BaseChange> data1, List<BaseChange> data2)
        {
            if (data1 == null || data1.Count == 0)
            {
                if (data2 == null || data2.Count == 0)
                {
                    MessageBox.Show(this, foStrings.ID_NO_ELEMS, this.Text, MessageBoxButtons.OK,
                        MessageBoxIcon.Exclamation);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Commits each item's pending name and code through BaseChange.applyChanges; before this
        /// call the changes are only staged.
        /// </summary>
        private void applyChanges(List<BaseChange> data)
        {
            if (data == null)
                return;
            for (int i = 0; i < data.Count; i++)
            {
                data[i].applyChanges();
            }
        }

        /// <summary>
        /// Auto path: it numbers boards first and then profiles from one running index, drops any
        /// item that refused a code, optionally confirms the rest in a preview, commits them, and
        /// returns true only when changes were applied.
        /// </summary>
        private bool autoUpdateObjectData()
        {
            bool result = false;

            List<BaseChange> boards = this.getEditBoards();
            List<BaseChange> profiles = this.getEditProfiles();
            List<BaseChange> sortList = new List<BaseChange>();

            // Widens the number of digits while the boards alone would run past MaxCodeIndex,
            // stopping at 6. Example: with firstIndex 95 and 10 boards, 105 is compared against
            // MaxCodeIndex and numeralQty is raised one step at a time until it fits or reaches 6.
            // Profiles are not counted here.
            int index = m_autoNumParam.firstIndex;
            while (index + boards.Count > m_autoNumParam.MaxCodeIndex &&
                m_autoNumParam.numeralQty < 6)
            {
                m_autoNumParam.numeralQty++;
            }

            if (boards != null && boards.Count > 0)
            {
                for (int i = 0; i < boards.Count; i++)
                {
                    // setNewCode returns the next free index, or -1 when the item gets no code;
                    // only items that accepted a code go on, and the index carries over to the
                    // profiles so they continue the same sequence.
                    int ret = boards[i].setNewCode(m_autoNumParam, index);
                    if (ret != -1)
                    {
                        index = ret;
                        sortList.Add(boards[i]);
                    }
                }
                // The list is rebuilt in place from sortList so that later steps see only the
                // coded items; sortList is cleared to be reused for profiles.
                boards.Clear();
                boards.AddRange(sortList);
                sortList.Clear();
            }

            if (profiles != null && profiles.Count > 0)
            {
                for (int i = 0; i < profiles.Count; i++)
                {
                    int ret = profiles[i].setNewCode(m_autoNumParam, index);
                    if (ret != -1)
                    {
                        index = ret;
                        sortList.Add(profiles[i]);
                    }
                }
                profiles.Clear();
                profiles.AddRange(sortList);
                sortList.Clear();
            }

            // Checked after numbering, so an empty result here also covers the case where every
            // item returned -1.
            if (!this.isCanChangeData(boards, profiles))
            {
                return result;
            }

            // The preview shows code changes only; the main form is hidden while the modal preview
            // runs and shown again after it closes, and any result other than OK cancels the whole
            // update.
            if (chkShow.Checked)
            {
                PreviewForm form = new PreviewForm();

                form.setObjectsData(boards, profiles, false, true,
                    false, true);

                this.Hide();
                DialogResult fResult = form.ShowDialog(this);
                this.Show();

                if (fResult == DialogResult.OK)
                {
                    // The user's selection in the preview replaces the lists, and it must still
                    // contain at least one item.
                    boards = form.getSelectedBoards();
                    profiles = form.getSelectedProfiles();

                    if (!this.isCanChangeData(boards, profiles))
                    {
                        return result;
                    }
                }
                else
                {
                    return result;
                }
            }

            this.applyChanges(boards);
            this.applyChanges(profiles);
            // Called with 0 once all changes have been applied, on both update paths.
            bCAD4.bCAD.fixState(0);
            result = true;
            return result;
        }

        /// <summary>
        /// Manual path: stages new names and/or codes built from the enabled combo texts,
        /// optionally confirms them in a preview, and then commits them; it returns false if
        /// nothing is left to change or the preview is cancelled.
        /// </summary>
        private bool updateObjectData()
        {
            List<BaseChange> boards = this.getEditBoards();
            List<BaseChange> profiles = this.getEditProfiles();

            if (!this.isCanChangeData(boards, profiles))
            {
                return false;
            }

            if (chBoxName.Checked)
            {
                String namePref = chBoxPrefixName.Checked ? cboPrefixName.Text : String.Empty;
                String nameCore = chBoxCoreName.Checked ? cboCoreName.Text : String.Empty;
                String nameSuffix = chBoxSuffixName.Checked ? cboSuffixName.Text : String.Empty;

                this.setNewName(boards, namePref, nameCore, nameSuffix);
                this.setNewName(profiles, namePref, nameCore, nameSuffix);
            }

            if (chBoxCode.Checked)
            {
                String codePref = chBoxPrefixCode.Checked ? cboPrefixCode.Text : String.Empty;
                String codeCore = chBoxCoreCode.Checked ? cboCoreCode.Text : String.Empty;
                String codeSuffix = chBoxSuffixCode.Checked ? cboSuffixCode.Text : String.Empty;

                this.setNewCode(boards, codePref, codeCore, codeSuffix);
                this.setNewCode(profiles, codePref, codeCore, codeSuffix);
            }

            if (chkShow.Checked)
            {
                PreviewForm form = new PreviewForm();
                // The preview is given freshly filtered lists from getEditBoards and
                // getEditProfiles, together with flags for which of name and code were changed.
                form.setObjectsData(this.getEditBoards(), this.getEditProfiles(), chBoxName.Checked, chBoxCode.Checked,
                    chBoxName.Checked, chBoxCode.Checked);

                this.Hide();
                DialogResult result = form.ShowDialog(this);
                this.Show();

                if (result == DialogResult.OK)
                {
                    boards = form.getSelectedBoards();
                    profiles = form.getSelectedProfiles();

                    if (!this.isCanChangeData(boards, profiles))
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }

            // Reached directly when the preview is off, or with the preview's selection when it is
            // on.
            this.applyChanges(boards);
            this.applyChanges(profiles);
            bCAD4.bCAD.fixState(0);
            return true;
        }

        #endregion

        #region Обработчики событий

        /// <summary>
        /// Master Name toggle: each part checkbox follows it, and each combo is enabled only when
        /// both the master and its own checkbox are checked; Apply is then recomputed.
        /// </summary>
        private void chBoxName_checkedChanged(object source, EventArgs e)
        {
            bool enabled = this.chBoxName.Checked;
            this.chBoxPrefixName.Enabled = enabled;
            this.cboPrefixName.Enabled = enabled & this.chBoxPrefixName.Checked;

            this.chBoxCoreName.Enabled = enabled;
            this.cboCoreName.Enabled = enabled & this.chBoxCoreName.Checked;

            this.chBoxSuffixName.Enabled = enabled;
            this.cboSuffixName.Enabled = enabled & this.chBoxSuffixName.Checked;

            this.chBoxMaskName.Enabled = enabled;
            this.cboMaskName.Enabled = enabled & this.chBoxMaskName.Checked;
            this.butApply.Enabled = this.getApplyEnabled();
        }

        /// <summary>
        /// Master Code toggle, with the same enabling rule as chBoxName_checkedChanged applied to
        /// the code controls.
        /// </summary>
        private void chBoxCode_checkedChanged(object source, EventArgs e)
        {
            bool enabled = this.chBoxCode.Checked;

            this.chBoxPrefixCode.Enabled = enabled;
            this.cboPrefixCode.Enabled = enabled & this.chBoxPrefixCode.Checked;

            this.chBoxCoreCode.Enabled = enabled;
            this.cboCoreCode.Enabled = enabled & this.chBoxCoreCode.Checked;

            this.chBoxSuffixCode.Enabled = enabled;
            this.cboSuffixCode.Enabled = enabled & this.chBoxSuffixCode.Checked;

            this.chBoxMaskCode.Enabled = enabled;
            this.cboMaskCode.Enabled = enabled & this.chBoxMaskCode.Checked;
            this.butApply.Enabled = this.getApplyEnabled();

        }

        /// <summary>
        /// Shared handler for the four name part checkboxes; it finds the combo matching the sender
        /// and enables it only while the Name master is also checked. A sender that matches none of
        /// them changes nothing.
        /// </summary>
        private void chBoxNameParam_checkedChanged(object source, EventArgs e)
        {
            CheckBox box = (CheckBox)source;
            fo.ui.ComboBoxEx combo = null;
            if (chBoxCoreName == box)
            {
                combo = cboCoreName;
            }
            else if (chBoxSuffixName == box)
            {
                combo = cboSuffixName;
            }
            else if (chBoxPrefixName == box)
            {
                combo = this.cboPrefixName;
            }
            else if (chBoxMaskName == box)
            {
                combo = this.cboMaskName;
            }
            if (combo != null)
            {
                combo.Enabled = box.Checked & this.chBoxName.Checked;
                this.butApply.Enabled = this.getApplyEnabled();
            }
        }

        /// <summary>
        /// Code counterpart of chBoxNameParam_checkedChanged, gated by the Code master checkbox.
        /// </summary>
        private void chBoxCodeParam_checkedChanged(object source, EventArgs e)
        {
            CheckBox box = (CheckBox)source;
            fo.ui.ComboBoxEx combo = null;
            if (chBoxCoreCode == box)
            {
                combo = cboCoreCode;
            }
            else if (chBoxSuffixCode == box)
            {
                combo = this.cboSuffixCode;
            }
            else if (chBoxPrefixCode == box)
            {
                combo = this.cboPrefixCode;
            }
            else if (chBoxMaskCode == box)
            {
                combo = this.cboMaskCode;
            }
            if (combo != null)
            {
                combo.Enabled = box.Checked & this.chBoxCode.Checked;
                this.butApply.Enabled = this.getApplyEnabled();
            }
        }

        private void butCancel_click(object source, EventArgs e)
        {
            this.Close();
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Runs the update path for the selected tab; DialogResult is set to OK only when changes
        /// were applied, so a cancelled preview or an empty selection leaves the dialog open.
        /// </summary>
        private void butApply_click(object source, EventArgs e)
        {
            bool result = false;
            if (tabCtrl.SelectedTab == tabHandly)
            {
                result = this.updateObjectData();
            }
            else if (tabCtrl.SelectedTab == tabAuto)
            {
                // The auto panel's leave handling runs before autoUpdateObjectData reads the
                // shared parameters.
                autoCodePart.OnLeaveControl(e);
                result = this.autoUpdateObjectData();
            }
            if (result)
                this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Settings are written first; then each combo adds its current text to its history list
        /// and saves that list to the file chosen in init, and the auto panel saves its prefix
        /// file, all before the base closing logic runs.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            this.writeData();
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

        /// <summary>
        /// Panel and Profile toggles only affect whether Apply is enabled.
        /// </summary>
        private void chBoxObject_checkedChanged(object source, EventArgs e)
        {
            this.butApply.Enabled = this.getApplyEnabled();
        }

        /// <summary>
        /// Changes inside the auto panel update Apply only while the auto tab is showing; on the
        /// manual tab getApplyEnabled decides instead.
        /// </summary>
        private void autoCodePart_objChanged(object source, EventArgs e)
        {
            if (tabCtrl.SelectedTab == tabAuto)
            {
                this.butApply.Enabled = autoCodePart.isAutoCodePossible();
            }
        }

        /// <summary>
        /// Picks the Apply rule for the visible tab; it is also wired to EnabledChanged and called
        /// by init and setEditObjects, so the button stays in step after each of these.
        /// </summary>
        private void tabCtrl_selectedIndexChanged(object source, EventArgs e)
        {
            if (tabCtrl.SelectedTab == tabHandly)
            {
                this.butApply.Enabled = this.getApplyEnabled();
            }
            else if (tabCtrl.SelectedTab == tabAuto)
            {
                this.butApply.Enabled = autoCodePart.isAutoCodePossible();
            }
        }

        /// <summary>
        /// Shows the filled or empty star image according to the checkbox state.
        /// </summary>
        void OnBoxImage(CheckBox box)
        {
            box.Image = box.Checked ? Properties.Resources.Favorites_x16 : Properties.Resources.NoFavorites_x16;
        }

        /// <summary>
        /// Shared handler for the eight favourite checkboxes; it turns UseTextChanged on or off for
        /// the matching combo and always updates the sender's star image, even for a checkbox not
        /// in the list.
        /// </summary>
        void OnFavoriteChanged(object sender, EventArgs e)
        {
            CheckBox box = sender as CheckBox;
            if (box == null)
                return;

            if (box == chkMaskName)
            {
                cboMaskName.UseTextChanged = box.Checked;
            }
            else if (box == chkPrefixName)
            {
                cboPrefixName.UseTextChanged = box.Checked;
            }
            else if (box == chkCoreName)
            {
                cboCoreName.UseTextChanged = box.Checked;
            }
            else if (box == chkSuffixName)
            {
                cboSuffixName.UseTextChanged = box.Checked;
            }
            else if (box == chkMaskCode)
            {
                cboMaskCode.UseTextChanged = box.Checked;
            }
            else if (box == chkPrefixCode)
            {
                cboPrefixCode.UseTextChanged = box.Checked;
            }
            else if (box == chkCoreCode)
            {
                cboCoreCode.UseTextChanged = box.Checked;
            }
            else if (box == chkSuffixCode)
            {
                cboSuffixCode.UseTextChanged = box.Checked;
            }
            box.Image = box.Checked ? Properties.Resources.Favorites_x16 : Properties.Resources.NoFavorites_x16;
        }
        /// <summary>
        /// Updates the preview toggle's image and tooltip and saves the flag at once, so it
        /// persists even if the form is not closed normally.
        /// </summary>
        void OnPreview(object sender, EventArgs e)
        {
            bool show = chkShow.Checked;
            chkShow.Image = show ? Properties.Resources.Preview_x32 : Properties.Resources.NoPreview_x32;
            string tip = show ? Strings.PREVIEW : Strings.NO_PREVIEW;
            toolTip.SetToolTip(chkShow, tip);
            ChangeCodeNameSettings.Default.ShowSenses = show;
            ChangeCodeNameSettings.Default.Save();
        }
        /// <summary>
        /// Updates the modified-only toggle's image and tooltip and saves the flag at once;
        /// getMaskMatching reads the saved value rather than the checkbox.
        /// </summary>
        void OnModified(object sender, EventArgs e)
        {
            bool modified = chkModified.Checked;
            chkModified.Image = modified ? Properties.Resources.Modified_x32 : Properties.Resources.All_x32;
            string tip = modified ? Strings.ModifiedOnly : Strings.AllObjects;
            toolTip.SetToolTip(chkModified, tip);
            ChangeCodeNameSettings.Default.Modified = modified;
            ChangeCodeNameSettings.Default.Save();
        }

        #endregion

        /// <summary>
        /// Designer-built layout: it creates the controls, applies localized resources, sets every
        /// part checkbox checked by default, and wires the CheckedChanged, Click, ObjChangedEvent
        /// and tab events to the handlers above; readData later overrides the default check states
        /// and the selected tab.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChangeCodeNameForm));
            this.chBoxSuffixCode = new System.Windows.Forms.CheckBox();
            this.chBoxMaskCode = new System.Windows.Forms.CheckBox();
            this.chBoxCode = new System.Windows.Forms.CheckBox();
            this.tabAuto = new System.Windows.Forms.TabPage();
            this.autoCodePart = new AutoCode.AutoCodePartsChange();
            this.tabHandly = new System.Windows.Forms.TabPage();
            this.grBoxApplyTo = new System.Windows.Forms.GroupBox();
            this.chBoxPanel = new System.Windows.Forms.CheckBox();
            this.chBoxProfile = new System.Windows.Forms.CheckBox();
            this.chBoxName = new System.Windows.Forms.CheckBox();
            this.grBoxCode = new System.Windows.Forms.GroupBox();
            this.chkSuffixCode = new System.Windows.Forms.CheckBox();
            this.chkCoreCode = new System.Windows.Forms.CheckBox();
            this.chkPrefixCode = new System.Windows.Forms.CheckBox();
            this.chkMaskCode = new System.Windows.Forms.CheckBox();
            this.cboCoreCode = new fo.ui.ComboBoxEx();
            this.chBoxCoreCode = new System.Windows.Forms.CheckBox();
            this.cboPrefixCode = new fo.ui.ComboBoxEx();
            this.chBoxPrefixCode = new System.Windows.Forms.CheckBox();
            this.cboSuffixCode = new fo.ui.ComboBoxEx();
            this.cboMaskCode = new fo.ui.ComboBoxEx();
            this.grBoxName = new System.Windows.Forms.GroupBox();
            this.chkSuffixName = new System.Windows.Forms.CheckBox();
            this.chkCoreName = new System.Windows.Forms.CheckBox();
            this.chkPrefixName = new System.Windows.Forms.CheckBox();
            this.chkMaskName = new System.Windows.Forms.CheckBox();
            this.chBoxPrefixName = new System.Windows.Forms.CheckBox();
            this.cboPrefixName = new fo.ui.ComboBoxEx();
            this.chBoxCoreName = new System.Windows.Forms.CheckBox();
            this.cboCoreName = new fo.ui.ComboBoxEx();
            this.cboSuffixName = new fo.ui.ComboBoxEx();
            this.chBoxSuffixName = new System.Windows.Forms.CheckBox();
            this.chBoxMaskName = new System.Windows.Forms.CheckBox();
            this.cboMaskName = new fo.ui.ComboBoxEx();
            this.tabCtrl = new System.Windows.Forms.TabControl();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.butCancel = new System.Windows.Forms.Button();
            this.chkModified = new System.Windows.Forms.CheckBox();
            this.chkShow = new System.Windows.Forms.CheckBox();
            this.butApply = new System.Windows.Forms.Button();
            this.tabAuto.SuspendLayout();
            this.tabHandly.SuspendLayout();
            this.grBoxApplyTo.SuspendLayout();
            this.grBoxCode.SuspendLayout();
            this.grBoxName.SuspendLayout();
            this.tabCtrl.SuspendLayout();
            this.SuspendLayout();
            // 
            // chBoxSuffixCode
            // 
            this.chBoxSuffixCode.AccessibleDescription = null;
            this.chBoxSuffixCode.AccessibleName = null;
            resources.ApplyResources(this.chBoxSuffixCode, "chBoxSuffixCode");
            this.chBoxSuffixCode.BackgroundImage = null;
            this.chBoxSuffixCode.Checked = true;
            this.chBoxSuffixCode.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chBoxSuffixCode.Font = null;
            this.chBoxSuffixCode.Name = "chBoxSuffixCode";
            this.toolTip.SetToolTip(this.chBoxSuffixCode, resources.GetString("chBoxSuffixCode.ToolTip"));
            this.chBoxSuffixCode.CheckedChanged += new System.EventHandler(this.chBoxCodeParam_checkedChanged);
            // 
            // chBoxMaskCode
            // 
            this.chBoxMaskCode.AccessibleDescription = null;
            this.chBoxMaskCode.AccessibleName = null;
            resources.ApplyResources(this.chBoxMaskCode, "chBoxMaskCode");
            this.chBoxMaskCode.BackgroundImage = null;
            this.chBoxMaskCode.Checked = true;
            this.chBoxMaskCode.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chBoxMaskCode.Font = null;
            this.chBoxMaskCode.Name = "chBoxMaskCode";
            this.toolTip.SetToolTip(this.chBoxMaskCode, resources.GetString("chBoxMaskCode.ToolTip"));
            this.chBoxMaskCode.CheckedChanged += new System.EventHandler(this.chBoxCodeParam_checkedChanged);
            // 
            // chBoxCode
            // 
            this.chBoxCode.AccessibleDescription = null;
            this.chBoxCode.AccessibleName = null;
            resources.ApplyResources(this.chBoxCode, "chBoxCode");
            this.chBoxCode.BackgroundImage = null;
            this.chBoxCode.Checked = true;
            this.chBoxCode.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chBoxCode.Font = null;
            this.chBoxCode.Name = "chBoxCode";
            this.toolTip.SetToolTip(this.chBoxCode, resources.GetString("chBoxCode.ToolTip"));
            this.chBoxCode.CheckedChanged += new System.EventHandler(this.chBoxCode_checkedChanged);
            // 
            // tabAuto
            // 
            this.tabAuto.AccessibleDescription = null;
            this.tabAuto.AccessibleName = null;
            resources.ApplyResources(this.tabAuto, "tabAuto");
            this.tabAuto.BackgroundImage = null;
            this.tabAuto.Controls.Add(this.autoCodePart);
            this.tabAuto.Font = null;
            this.tabAuto.Name = "tabAuto";
            this.toolTip.SetToolTip(this.tabAuto, resources.GetString("tabAuto.ToolTip"));
            // 
            // autoCodePart
            // 
            this.autoCodePart.AccessibleDescription = null;
            this.autoCodePart.AccessibleName = null;
            resources.ApplyResources(this.autoCodePart, "autoCodePart");
            this.autoCodePart.BackgroundImage = null;
            this.autoCodePart.Name = "autoCodePart";
            this.toolTip.SetToolTip(this.autoCodePart, resources.GetString("autoCodePart.ToolTip"));
            this.autoCodePart.ObjChangedEvent += new System.EventHandler(this.autoCodePart_objChanged);
            // 
            // tabHandly
            // 
            this.tabHandly.AccessibleDescription = null;
            this.tabHandly.AccessibleName = null;
            resources.ApplyResources(this.tabHandly, "tabHandly");
            this.tabHandly.BackgroundImage = null;
            this.tabHandly.Controls.Add(this.chBoxCode);
            this.tabHandly.Controls.Add(this.grBoxApplyTo);
            this.tabHandly.Controls.Add(this.chBoxName);
            this.tabHandly.Controls.Add(this.grBoxCode);
            this.tabHandly.Controls.Add(this.grBoxName);
            this.tabHandly.Font = null;
            this.tabHandly.Name = "tabHandly";
            this.toolTip.SetToolTip(this.tabHandly, resources.GetString("tabHandly.ToolTip"));
            // 
            // grBoxApplyTo
            // 
            this.grBoxApplyTo.AccessibleDescription = null;
            this.grBoxApplyTo.AccessibleName = null;
            resources.ApplyResources(this.grBoxApplyTo, "grBoxApplyTo");
            this.grBoxApplyTo.BackgroundImage = null;
            this.grBoxApplyTo.Controls.Add(this.chBoxPanel);
            this.grBoxApplyTo.Controls.Add(this.chBoxProfile);
            this.grBoxApplyTo.Font = null;
            this.grBoxApplyTo.Name = "grBoxApplyTo";
            this.grBoxApplyTo.TabStop = false;
            this.toolTip.SetToolTip(this.grBoxApplyTo, resources.GetString("grBoxApplyTo.ToolTip"));
            // 
            // chBoxPanel
            // 
            this.chBoxPanel.AccessibleDescription = null;
            this.chBoxPanel.AccessibleName = null;
            resources.ApplyResources(this.chBoxPanel, "chBoxPanel");
            this.chBoxPanel.BackgroundImage = null;
            this.chBoxPanel.Checked = true;
            this.chBoxPanel.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chBoxPanel.Font = null;
            this.chBoxPanel.Name = "chBoxPanel";
            this.toolTip.SetToolTip(this.chBoxPanel, resources.GetString("chBoxPanel.ToolTip"));
            this.chBoxPanel.CheckedChanged += new System.EventHandler(this.chBoxObject_checkedChanged);
            // 
            // chBoxProfile
            // 
            this.chBoxProfile.AccessibleDescription = null;
            this.chBoxProfile.AccessibleName = null;
            resources.ApplyResources(this.chBoxProfile, "chBoxProfile");
            this.chBoxProfile.BackgroundImage = null;
            this.chBoxProfile.Checked = true;
            this.chBoxProfile.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chBoxProfile.Font = null;
            this.chBoxProfile.Name = "chBoxProfile";
            this.toolTip.SetToolTip(this.chBoxProfile, resources.GetString("chBoxProfile.ToolTip"));
            this.chBoxProfile.CheckedChanged += new System.EventHandler(this.chBoxObject_checkedChanged);
            // 
            // chBoxName
            // 
            this.chBoxName.AccessibleDescription = null;
            this.chBoxName.AccessibleName = null;
            resources.ApplyResources(this.chBoxName, "chBoxName");
            this.chBoxName.BackgroundImage = null;
            this.chBoxName.Checked = true;
            this.chBoxName.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chBoxName.Font = null;
            this.chBoxName.Name = "chBoxName";
            this.toolTip.SetToolTip(this.chBoxName, resources.GetString("chBoxName.ToolTip"));
            this.chBoxName.CheckedChanged += new System.EventHandler(this.chBoxName_checkedChanged);
            // 
            // grBoxCode
            // 
            this.grBoxCode.AccessibleDescription = null;
            this.grBoxCode.AccessibleName = null;
            resources.ApplyResources(this.grBoxCode, "grBoxCode");
            this.grBoxCode.BackgroundImage = null;
            this.grBoxCode.Controls.Add(this.chkSuffixCode);
            this.grBoxCode.Controls.Add(this.chkCoreCode);
            this.grBoxCode.Controls.Add(this.chkPrefixCode);
            this.grBoxCode.Controls.Add(this.chkMaskCode);
            this.grBoxCode.Controls.Add(this.cboCoreCode);
            this.grBoxCode.Controls.Add(this.chBoxCoreCode);
            this.grBoxCode.Controls.Add(this.cboPrefixCode);
            this.grBoxCode.Controls.Add(this.chBoxPrefixCode);
            this.grBoxCode.Controls.Add(this.cboSuffixCode);
            this.grBoxCode.Controls.Add(this.chBoxSuffixCode);
            this.grBoxCode.Controls.Add(this.cboMaskCode);
            this.grBoxCode.Controls.Add(this.chBoxMaskCode);
            this.grBoxCode.Font = null;
            this.grBoxCode.Name = "grBoxCode";
            this.grBoxCode.TabStop = false;
            this.toolTip.SetToolTip(this.grBoxCode, resources.GetString("grBoxCode.ToolTip"));
            // 
            // chkSuffixCode
            // 
            this.chkSuffixCode.AccessibleDescription = null;
            this.chkSuffixCode.AccessibleName = null;
            resources.ApplyResources(this.chkSuffixCode, "chkSuffixCode");
            this.chkSuffixCode.BackgroundImage = null;
            this.chkSuffixCode.Font = null;
            this.chkSuffixCode.Image = global::CyteRel.Plugins.Furniture.ChangeCodeName.Properties.Resources.Favorites_x16;
            this.chkSuffixCode.Name = "chkSuffixCode";
            this.toolTip.SetToolTip(this.chkSuffixCode, resources.GetString("chkSuffixCode.ToolTip"));
            this.chkSuffixCode.UseVisualStyleBackColor = true;
            this.chkSuffixCode.CheckedChanged += new System.EventHandler(this.OnFavoriteChanged);
            // 
            // chkCoreCode
            // 
            this.chkCoreCode.AccessibleDescription = null;
            this.chkCoreCode.AccessibleName = null;
            resources.ApplyResources(this.chkCoreCode, "chkCoreCode");
            this.chkCoreCode.BackgroundImage = null;
            this.chkCoreCode.Font = null;
            this.chkCoreCode.Image = global::CyteRel.Plugins.Furniture.ChangeCodeName.Properties.Resources.Favorites_x16;
            this.chkCoreCode.Name = "chkCoreCode";
            this.toolTip.SetToolTip(this.chkCoreCode, resources.GetString("chkCoreCode.ToolTip"));
            this.chkCoreCode.UseVisualStyleBackColor = true;
            this.chkCoreCode.CheckedChanged += new System.EventHandler(this.OnFavoriteChanged);
            // 
            // chkPrefixCode
            // 
            this.chkPrefixCode.AccessibleDescription = null;
            this.chkPrefixCode.AccessibleName = null;
            resources.ApplyResources(this.chkPrefixCode, "chkPrefixCode");
            this.chkPrefixCode.BackgroundImage = null;
            this.chkPrefixCode.Font = null;
            this.chkPrefixCode.Image = global::CyteRel.Plugins.Furniture.ChangeCodeName.Properties.Resources.Favorites_x16;
            this.chkPrefixCode.Name = "chkPrefixCode";
            this.toolTip.SetToolTip(this.chkPrefixCode, resources.GetString("chkPrefixCode.ToolTip"));
            this.chkPrefixCode.UseVisualStyleBackColor = true;
            this.chkPrefixCode.CheckedChanged += new System.EventHandler(this.OnFavoriteChanged);
            // 
            // chkMaskCode
            // 
            this.chkMaskCode.AccessibleDescription = null;
            this.chkMaskCode.AccessibleName = null;
            resources.ApplyResources(this.chkMaskCode, "chkMaskCode");
            this.chkMaskCode.BackgroundImage = null;
            this.chkMaskCode.Font = null;
            this.chkMaskCode.Image = global::CyteRel.Plugins.Furniture.ChangeCodeName.Properties.Resources.Favorites_x16;
            this.chkMaskCode.Name = "chkMaskCode";
            this.toolTip.SetToolTip(this.chkMaskCode, resources.GetString("chkMaskCode.ToolTip"));
            this.chkMaskCode.UseVisualStyleBackColor = true;
            this.chkMaskCode.CheckedChanged += new System.EventHandler(this.OnFavoriteChanged);
            // 
            // cboCoreCode
            // 
            this.cboCoreCode.AccessibleDescription = null;
            this.cboCoreCode.AccessibleName = null;
            resources.ApplyResources(this.cboCoreCode, "cboCoreCode");
            this.cboCoreCode.BackgroundImage = null;
            this.cboCoreCode.Font = null;
            this.cboCoreCode.Items.AddRange(new object[] {
            resources.GetString("cboCoreCode.Items")});
            this.cboCoreCode.Name = "cboCoreCode";
            this.cboCoreCode.Sorted = true;
            this.toolTip.SetToolTip(this.cboCoreCode, resources.GetString("cboCoreCode.ToolTip"));
            // 
            // chBoxCoreCode
            // 
            this.chBoxCoreCode.AccessibleDescription = null;
            this.chBoxCoreCode.AccessibleName = null;
            resources.ApplyResources(this.chBoxCoreCode, "chBoxCoreCode");
            this.chBoxCoreCode.BackgroundImage = null;
            this.chBoxCoreCode.Checked = true;
            this.chBoxCoreCode.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chBoxCoreCode.Font = null;
            this.chBoxCoreCode.Name = "chBoxCoreCode";
            this.toolTip.SetToolTip(this.chBoxCoreCode, resources.GetString("chBoxCoreCode.ToolTip"));
            this.chBoxCoreCode.CheckedChanged += new System.EventHandler(this.chBoxCodeParam_checkedChanged);
            // 
            // cboPrefixCode
            // 
            this.cboPrefixCode.AccessibleDescription = null;
            this.cboPrefixCode.AccessibleName = null;
            resources.ApplyResources(this.cboPrefixCode, "cboPrefixCode");
            this.cboPrefixCode.BackgroundImage = null;
            this.cboPrefixCode.Font = null;
            this.cboPrefixCode.Items.AddRange(new object[] {
            resources.GetString("cboPrefixCode.Items")});
            this.cboPrefixCode.Name = "cboPrefixCode";
            this.cboPrefixCode.Sorted = true;
            this.toolTip.SetToolTip(this.cboPrefixCode, resources.GetString("cboPrefixCode.ToolTip"));
            // 
            // chBoxPrefixCode
            // 
            this.chBoxPrefixCode.AccessibleDescription = null;
            this.chBoxPrefixCode.AccessibleName = null;
            resources.ApplyResources(this.chBoxPrefixCode, "chBoxPrefixCode");
            this.chBoxPrefixCode.BackgroundImage = null;
            this.chBoxPrefixCode.Checked = true;
            this.chBoxPrefixCode.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chBoxPrefixCode.Font = null;
            this.chBoxPrefixCode.Name = "chBoxPrefixCode";
            this.toolTip.SetToolTip(this.chBoxPrefixCode, resources.GetString("chBoxPrefixCode.ToolTip"));
            this.chBoxPrefixCode.CheckedChanged += new System.EventHandler(this.chBoxCodeParam_checkedChanged);
            // 
            // cboSuffixCode
            // 
            this.cboSuffixCode.AccessibleDescription = null;
            this.cboSuffixCode.AccessibleName = null;
            resources.ApplyResources(this.cboSuffixCode, "cboSuffixCode");
            this.cboSuffixCode.BackgroundImage = null;
            this.cboSuffixCode.Font = null;
            this.cboSuffixCode.Items.AddRange(new object[] {
            resources.GetString("cboSuffixCode.Items")});
            this.cboSuffixCode.Name = "cboSuffixCode";
            this.cboSuffixCode.Sorted = true;
            this.toolTip.SetToolTip(this.cboSuffixCode, resources.GetString("cboSuffixCode.ToolTip"));
            // 
            // cboMaskCode
            // 
            this.cboMaskCode.AccessibleDescription = null;
            this.cboMaskCode.AccessibleName = null;
            resources.ApplyResources(this.cboMaskCode, "cboMaskCode");
            this.cboMaskCode.BackgroundImage = null;
            this.cboMaskCode.Font = null;
            this.cboMaskCode.Items.AddRange(new object[] {
            resources.GetString("cboMaskCode.Items")});
            this.cboMaskCode.Name = "cboMaskCode";
            this.cboMaskCode.Sorted = true;
            this.toolTip.SetToolTip(this.cboMaskCode, resources.GetString("cboMaskCode.ToolTip"));
            // 
            // grBoxName
            // 
            this.grBoxName.AccessibleDescription = null;
            this.grBoxName.AccessibleName = null;
            resources.ApplyResources(this.grBoxName, "grBoxName");
            this.grBoxName.BackgroundImage = null;
            this.grBoxName.Controls.Add(this.chkSuffixName);
            this.grBoxName.Controls.Add(this.chkCoreName);
            this.grBoxName.Controls.Add(this.chkPrefixName);
            this.grBoxName.Controls.Add(this.chkMaskName);
            this.grBoxName.Controls.Add(this.chBoxPrefixName);
            this.grBoxName.Controls.Add(this.cboPrefixName);
            this.grBoxName.Controls.Add(this.chBoxCoreName);
            this.grBoxName.Controls.Add(this.cboCoreName);
            this.grBoxName.Controls.Add(this.cboSuffixName);
            this.grBoxName.Controls.Add(this.chBoxSuffixName);
            this.grBoxName.Controls.Add(this.chBoxMaskName);
            this.grBoxName.Controls.Add(this.cboMaskName);
            this.grBoxName.Font = null;
            this.grBoxName.Name = "grBoxName";
            this.grBoxName.TabStop = false;
            this.toolTip.SetToolTip(this.grBoxName, resources.GetString("grBoxName.ToolTip"));
            // 
            // chkSuffixName
            // 
            this.chkSuffixName.AccessibleDescription = null;
            this.chkSuffixName.AccessibleName = null;
            resources.ApplyResources(this.chkSuffixName, "chkSuffixName");
            this.chkSuffixName.BackgroundImage = null;
            this.chkSuffixName.Font = null;
            this.chkSuffixName.Image = global::CyteRel.Plugins.Furniture.ChangeCodeName.Properties.Resources.Favorites_x16;
            this.chkSuffixName.Name = "chkSuffixName";
            this.toolTip.SetToolTip(this.chkSuffixName, resources.GetString("chkSuffixName.ToolTip"));
            this.chkSuffixName.UseVisualStyleBackColor = true;
            this.chkSuffixName.CheckedChanged += new System.EventHandler(this.OnFavoriteChanged);
            // 
            // chkCoreName
            // 
            this.chkCoreName.AccessibleDescription = null;
            this.chkCoreName.AccessibleName = null;
            resources.ApplyResources(this.chkCoreName, "chkCoreName");
            this.chkCoreName.BackgroundImage = null;
            this.chkCoreName.Font = null;
            this.chkCoreName.Image = global::CyteRel.Plugins.Furniture.ChangeCodeName.Properties.Resources.Favorites_x16;
            this.chkCoreName.Name = "chkCoreName";
            this.toolTip.SetToolTip(this.chkCoreName, resources.GetString("chkCoreName.ToolTip"));
            this.chkCoreName.UseVisualStyleBackColor = true;
            this.chkCoreName.CheckedChanged += new System.EventHandler(this.OnFavoriteChanged);
            // 
            // chkPrefixName
            // 
            this.chkPrefixName.AccessibleDescription = null;
            this.chkPrefixName.AccessibleName = null;
            resources.ApplyResources(this.chkPrefixName, "chkPrefixName");
            this.chkPrefixName.BackgroundImage = null;
            this.chkPrefixName.Font = null;
            this.chkPrefixName.Image = global::CyteRel.Plugins.Furniture.ChangeCodeName.Properties.Resources.Favorites_x16;
            this.chkPrefixName.Name = "chkPrefixName";
            this.toolTip.SetToolTip(this.chkPrefixName, resources.GetString("chkPrefixName.ToolTip"));
            this.chkPrefixName.UseVisualStyleBackColor = true;
            this.chkPrefixName.CheckedChanged += new System.EventHandler(this.OnFavoriteChanged);
            // 
            // chkMaskName
            // 
            this.chkMaskName.AccessibleDescription = null;
            this.chkMaskName.AccessibleName = null;
            resources.ApplyResources(this.chkMaskName, "chkMaskName");
            this.chkMaskName.BackgroundImage = null;
            this.chkMaskName.Font = null;
            this.chkMaskName.Image = global::CyteRel.Plugins.Furniture.ChangeCodeName.Properties.Resources.Favorites_x16;
            this.chkMaskName.Name = "chkMaskName";
            this.toolTip.SetToolTip(this.chkMaskName, resources.GetString("chkMaskName.ToolTip"));
            this.chkMaskName.UseVisualStyleBackColor = true;
            this.chkMaskName.CheckedChanged += new System.EventHandler(this.OnFavoriteChanged);
            // 
            // chBoxPrefixName
            // 
            this.chBoxPrefixName.AccessibleDescription = null;
            this.chBoxPrefixName.AccessibleName = null;
            resources.ApplyResources(this.chBoxPrefixName, "chBoxPrefixName");
            this.chBoxPrefixName.BackgroundImage = null;
            this.chBoxPrefixName.Checked = true;
            this.chBoxPrefixName.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chBoxPrefixName.Font = null;
            this.chBoxPrefixName.Name = "chBoxPrefixName";
            this.toolTip.SetToolTip(this.chBoxPrefixName, resources.GetString("chBoxPrefixName.ToolTip"));
            this.chBoxPrefixName.CheckedChanged += new System.EventHandler(this.chBoxNameParam_checkedChanged);
            // 
            // cboPrefixName
            // 
            this.cboPrefixName.AccessibleDescription = null;
            this.cboPrefixName.AccessibleName = null;
            resources.ApplyResources(this.cboPrefixName, "cboPrefixName");
            this.cboPrefixName.BackgroundImage = null;
            this.cboPrefixName.Font = null;
            this.cboPrefixName.Items.AddRange(new object[] {
            resources.GetString("cboPrefixName.Items")});
            this.cboPrefixName.Name = "cboPrefixName";
            this.cboPrefixName.Sorted = true;
            this.toolTip.SetToolTip(this.cboPrefixName, resources.GetString("cboPrefixName.ToolTip"));
            // 
            // chBoxCoreName
            // 
            this.chBoxCoreName.AccessibleDescription = null;
            this.chBoxCoreName.AccessibleName = null;
            resources.ApplyResources(this.chBoxCoreName, "chBoxCoreName");
            this.chBoxCoreName.BackgroundImage = null;
            this.chBoxCoreName.Checked = true;
            this.chBoxCoreName.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chBoxCoreName.Font = null;
            this.chBoxCoreName.Name = "chBoxCoreName";
            this.toolTip.SetToolTip(this.chBoxCoreName, resources.GetString("chBoxCoreName.ToolTip"));
            this.chBoxCoreName.CheckedChanged += new System.EventHandler(this.chBoxNameParam_checkedChanged);
            // 
            // cboCoreName
            // 
            this.cboCoreName.AccessibleDescription = null;
            this.cboCoreName.AccessibleName = null;
            resources.ApplyResources(this.cboCoreName, "cboCoreName");
            this.cboCoreName.BackgroundImage = null;
            this.cboCoreName.Font = null;
            this.cboCoreName.Items.AddRange(new object[] {
            resources.GetString("cboCoreName.Items")});
            this.cboCoreName.Name = "cboCoreName";
            this.cboCoreName.Sorted = true;
            this.toolTip.SetToolTip(this.cboCoreName, resources.GetString("cboCoreName.ToolTip"));
            // 
            // cboSuffixName
            // 
            this.cboSuffixName.AccessibleDescription = null;
            this.cboSuffixName.AccessibleName = null;
            resources.ApplyResources(this.cboSuffixName, "cboSuffixName");
            this.cboSuffixName.BackgroundImage = null;
            this.cboSuffixName.Font = null;
            this.cboSuffixName.Items.AddRange(new object[] {
            resources.GetString("cboSuffixName.Items")});
            this.cboSuffixName.Name = "cboSuffixName";
            this.cboSuffixName.Sorted = true;
            this.toolTip.SetToolTip(this.cboSuffixName, resources.GetString("cboSuffixName.ToolTip"));
            // 
            // chBoxSuffixName
            // 
            this.chBoxSuffixName.AccessibleDescription = null;
            this.chBoxSuffixName.AccessibleName = null;
            resources.ApplyResources(this.chBoxSuffixName, "chBoxSuffixName");
            this.chBoxSuffixName.BackgroundImage = null;
            this.chBoxSuffixName.Checked = true;
            this.chBoxSuffixName.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chBoxSuffixName.Font = null;
            this.chBoxSuffixName.Name = "chBoxSuffixName";
            this.toolTip.SetToolTip(this.chBoxSuffixName, resources.GetString("chBoxSuffixName.ToolTip"));
            this.chBoxSuffixName.CheckedChanged += new System.EventHandler(this.chBoxNameParam_checkedChanged);
            // 
            // chBoxMaskName
            // 
            this.chBoxMaskName.AccessibleDescription = null;
            this.chBoxMaskName.AccessibleName = null;
            resources.ApplyResources(this.chBoxMaskName, "chBoxMaskName");
            this.chBoxMaskName.BackgroundImage = null;
            this.chBoxMaskName.Checked = true;
            this.chBoxMaskName.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chBoxMaskName.Font = null;
            this.chBoxMaskName.Name = "chBoxMaskName";
            this.toolTip.SetToolTip(this.chBoxMaskName, resources.GetString("chBoxMaskName.ToolTip"));
            this.chBoxMaskName.CheckedChanged += new System.EventHandler(this.chBoxNameParam_checkedChanged);
            // 
            // cboMaskName
            // 
            this.cboMaskName.AccessibleDescription = null;
            this.cboMaskName.AccessibleName = null;
            resources.ApplyResources(this.cboMaskName, "cboMaskName");
            this.cboMaskName.BackgroundImage = null;
            this.cboMaskName.Font = null;
            this.cboMaskName.Items.AddRange(new object[] {
            resources.GetString("cboMaskName.Items")});
            this.cboMaskName.Name = "cboMaskName";
            this.cboMaskName.Sorted = true;
            this.toolTip.SetToolTip(this.cboMaskName, resources.GetString("cboMaskName.ToolTip"));
            // 
            // tabCtrl
            // 
            this.tabCtrl.AccessibleDescription = null;
            this.tabCtrl.AccessibleName = null;
            resources.ApplyResources(this.tabCtrl, "tabCtrl");
            this.tabCtrl.BackgroundImage = null;
            this.tabCtrl.Controls.Add(this.tabAuto);
            this.tabCtrl.Controls.Add(this.tabHandly);
            this.tabCtrl.Font = null;
            this.tabCtrl.Name = "tabCtrl";
            this.tabCtrl.SelectedIndex = 1;
            this.toolTip.SetToolTip(this.tabCtrl, resources.GetString("tabCtrl.ToolTip"));
            this.tabCtrl.EnabledChanged += new System.EventHandler(this.tabCtrl_selectedIndexChanged);
            this.tabCtrl.SelectedIndexChanged += new System.EventHandler(this.tabCtrl_selectedIndexChanged);
            // 
            // butCancel
            // 
            this.butCancel.AccessibleDescription = null;
            this.butCancel.AccessibleName = null;
            resources.ApplyResources(this.butCancel, "butCancel");
            this.butCancel.BackgroundImage = null;
            this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butCancel.Font = null;
            this.butCancel.Image = global::CyteRel.Plugins.Furniture.ChangeCodeName.Properties.Resources.Log_Out_32x32;
            this.butCancel.Name = "butCancel";
            this.toolTip.SetToolTip(this.butCancel, resources.GetString("butCancel.ToolTip"));
            this.butCancel.Click += new System.EventHandler(this.butCancel_click);
            // 
            // chkModified
            // 
            this.chkModified.AccessibleDescription = null;
            this.chkModified.AccessibleName = null;
            resources.ApplyResources(this.chkModified, "chkModified");
            this.chkModified.BackgroundImage = null;
            this.chkModified.Font = null;
            this.chkModified.Image = global::CyteRel.Plugins.Furniture.ChangeCodeName.Properties.Resources.All_x32;
            this.chkModified.Name = "chkModified";
            this.toolTip.SetToolTip(this.chkModified, resources.GetString("chkModified.ToolTip"));
            this.chkModified.CheckedChanged += new System.EventHandler(this.OnModified);
            // 
            // chkShow
            // 
            this.chkShow.AccessibleDescription = null;
            this.chkShow.AccessibleName = null;
            resources.ApplyResources(this.chkShow, "chkShow");
            this.chkShow.BackgroundImage = null;
            this.chkShow.Font = null;
            this.chkShow.Image = global::CyteRel.Plugins.Furniture.ChangeCodeName.Properties.Resources.Preview_x32;
            this.chkShow.Name = "chkShow";
            this.toolTip.SetToolTip(this.chkShow, resources.GetString("chkShow.ToolTip"));
            this.chkShow.CheckedChanged += new System.EventHandler(this.OnPreview);
            // 
            // butApply
            // 
            this.butApply.AccessibleDescription = null;
            this.butApply.AccessibleName = null;
            resources.ApplyResources(this.butApply, "butApply");
            this.butApply.BackgroundImage = null;
            this.butApply.Font = null;
            this.butApply.Image = global::CyteRel.Plugins.Furniture.ChangeCodeName.Properties.Resources.Check_32x32;
            this.butApply.Name = "butApply";
            this.toolTip.SetToolTip(this.butApply, resources.GetString("butApply.ToolTip"));
            this.butApply.Click += new System.EventHandler(this.butApply_click);
            // 
            // ChangeCodeNameForm
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.CancelButton = this.butCancel;
            this.Controls.Add(this.chkModified);
            this.Controls.Add(this.tabCtrl);
            this.Controls.Add(this.chkShow);
            this.Controls.Add(this.butCancel);
            this.Controls.Add(this.butApply);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChangeCodeNameForm";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.tabAuto.ResumeLayout(false);
            this.tabHandly.ResumeLayout(false);
            this.grBoxApplyTo.ResumeLayout(false);
            this.grBoxCode.ResumeLayout(false);
            this.grBoxName.ResumeLayout(false);
            this.tabCtrl.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
