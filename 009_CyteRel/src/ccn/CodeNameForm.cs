/*
 * Shows two checkbox lists of BaseChange entries, boards and profiles, each on its own tab, with a
 * row number, the current name and, depending on flags, the new name and the current and new
 * codes. A caller passes the arrays and flags to setObjectsData, which shows a tab only for a
 * non-null array, sorts it ascending by old name, fills the list and marks the sorted header.
 * Clicking a header flips the sort direction, sorts the shared array in place and rebuilds the
 * list. ItemCheck handlers copy each checkbox back into the array entry at the same index, which
 * getSelectedBoards and getSelectedProfiles then read.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;

using Win32Api;

using GraphicsManager = SupportClass.GraphicsManager;

namespace ccn
{
	public class CodeNameForm : System.Windows.Forms.Form, ChangeCodeNameConst
	{
        [Obfuscation(Exclude = true)]
        private IContainer components;

        [Obfuscation(Exclude = true)]
        internal Button butOK;
        [Obfuscation(Exclude = true)]
        internal Button butCancel;
        [Obfuscation(Exclude = true)]
        internal TabControl tabCtrl;
        [Obfuscation(Exclude = true)]
        internal TabPage tabPagePanels;
        [Obfuscation(Exclude = true)]
        internal TabPage tabPageProfiles;
        [Obfuscation(Exclude = true)]
        internal ListView lVBoards;
        [Obfuscation(Exclude = true)]
        internal ListView lVProfiles;
        [Obfuscation(Exclude = true)]
        internal ImageList imageList;

        /// <summary>
        /// Padding added to every measured text width in setColumnHeaderWidth, so text does not
        /// touch the column edge.
        /// </summary>
        private const int COLUMN_HEADER_MIN_WIDTH = 12;

        /// <summary>
        /// Held by reference, so sorting reorders the caller's array too; row i of a list always
        /// shows entry i of its array, which the ItemCheck handlers rely on.
        /// </summary>
        private BaseChange[] m_boards = null;
        private BaseChange[] m_profiles = null;
        /// <summary>
        /// Decides whether a new-name column exists, which shifts the code columns, and what
        /// BaseChangeCompare is told to compare.
        /// </summary>
        private bool m_changeBoardName = false;
        private bool m_changeBoardCode = false;
        private bool m_changeProfileName = false;
        private bool m_changeProfileCode = false;

        private int m_sortTypeBoard = GeneralConst.SORT_TYPE_NONE;
        private int m_sortTypeProfile = GeneralConst.SORT_TYPE_NONE;
        /// <summary>
        /// Native header control of lVBoards, read once in init and used as the target of every
        /// setColumnImage message for that list.
        /// </summary>
        private int HDM_HANDLE_B = 0;
        private int HDM_HANDLE_P = 0;
        /// <summary>
        /// List column that currently shows the sort arrow; clicks never set it to 0 because the
        /// number column is ignored.
        /// </summary>
        private int m_sortColBoard = 0;
        private int m_sortColProfile = 0;
        /// <summary>
        /// Base added to a clicked column index to pick the compare field; setObjectsData replaces
        /// it with SORTBY_NAME_OLD before any sort runs.
        /// </summary>
        private int m_begSortBoards = 64;
        private int m_begSortProfiles = 64;

        // Strings for CodeNames (set in code, not in resources due to plugin)
        private string STR_CURNAME = CyteRel.Plugins.Furniture.foStrings.IDS_CUR_NAME;
        private string STR_NEWNAME = CyteRel.Plugins.Furniture.foStrings.ID_NEW_NAME;
        private string STR_CURCODE = CyteRel.Plugins.Furniture.foStrings.IDS_CUR_CODE;
        private string STR_NEWCODE = CyteRel.Plugins.Furniture.foStrings.ID_NEW_CODE;
        /// <summary>
        /// Heads column 0, which holds each row's 1-based position rather than data from the entry.
        /// </summary>
        private string STR_NUM = CyteRel.Plugins.Furniture.foStrings.ID_NUM;


        private System.Windows.Forms.ToolTip toolTip;

		public CodeNameForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Must run after InitializeComponent, because it reads the list and image list handles
			// that the designer code creates.
			init();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Only a managed dispose releases the designer container, which owns the image list
			// and tooltip.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        /// <summary>
        /// Reading ListView.Handle forces the native window to exist, so LVM_GETHEADER can return
        /// the header handle that later messages need.
        /// </summary>
        private void init()
        {
            // set headers of listviews
            HDM_HANDLE_B = User32.SendMessage((int)lVBoards.Handle, Win32api.Instance.LVM_GETHEADER, 0, 0);
            // HDM_SETIMAGELIST
            User32.SendMessage(HDM_HANDLE_B, 0x1208, 0, imageList.Handle.ToInt32());

            HDM_HANDLE_P = User32.SendMessage((int)lVProfiles.Handle, Win32api.Instance.LVM_GETHEADER, 0, 0);
            // HDM_SETIMAGELIST
            User32.SendMessage(HDM_HANDLE_P, 0x1208, 0, imageList.Handle.ToInt32());
        }


        #region different initialization functions
        /// <summary>
        /// Removing both tabs first and re-adding them in order means only tabs with data appear,
        /// and boards always come before profiles. Passing null for an array hides its tab and
        /// makes its getter return an empty list.
        /// </summary>
        public virtual void setObjectsData(BaseChange[] boards, BaseChange[] profiles, bool changeBoardName,
            bool changeBoardCode, bool changeProfileName, bool changeProfileCode)
        {
            m_boards = boards;
            m_profiles = profiles;

            m_changeBoardName = changeBoardName;
            m_changeBoardCode = changeBoardCode;
            m_changeProfileName = changeProfileName;
            m_changeProfileCode = changeProfileCode;
            tabCtrl.Controls.Remove(tabPageProfiles);
            tabCtrl.Controls.Remove(tabPagePanels);

            if (m_boards != null)
            {
                tabCtrl.Controls.Add(tabPagePanels);

                m_begSortBoards = GeneralConst.SORTBY_NAME_OLD;
                m_sortTypeBoard = GeneralConst.SORT_TYPE_ASC;
                m_sortColBoard = BoardConst.SORT_COL_NAME_OLD;

                sortByItem(m_boards, m_sortColBoard, m_sortTypeBoard, m_begSortBoards,
                    m_changeBoardName, m_changeBoardCode);
            	// The list is filled after sorting, so row numbers follow the ascending old-name
            	// order.
            	setBaseChangeData(lVBoards, m_boards, m_changeBoardName, m_changeBoardCode);
                setColumnImage(HDM_HANDLE_B, GeneralConst.SORT_TYPE_ASC, m_sortColBoard);
            }
            if (m_profiles != null)
            {
                tabCtrl.Controls.Add(tabPageProfiles);
                m_begSortProfiles = GeneralConst.SORTBY_NAME_OLD;
                m_sortTypeProfile = GeneralConst.SORT_TYPE_ASC;
                m_sortColProfile = GeneralConst.SORT_COL_NAME_OLD;
                sortByItem(m_profiles, m_sortColProfile, m_sortTypeProfile, m_begSortProfiles,
                    m_changeProfileName, m_changeProfileCode);
                setBaseChangeData(lVProfiles, m_profiles, m_changeProfileName, m_changeProfileCode);
                setColumnImage(HDM_HANDLE_P, GeneralConst.SORT_TYPE_ASC, m_sortColProfile);
            }
        }
        #endregion

        #region *** gets ***
        /// <summary>
        /// Returns checked boards in the array's current sort order, not in the order they were
        /// passed in.
        /// </summary>
        public virtual System.Collections.Generic.List<BaseChange> getSelectedBoards()
        {
            return getSelectedData(m_boards);
        }
        public virtual System.Collections.Generic.List<BaseChange> getSelectedProfiles()
        {
            return getSelectedData(m_profiles);
        }

        private System.Collections.Generic.List<BaseChange> getSelectedData(BaseChange[] data)
        {
            System.Collections.Generic.List<BaseChange> a_Changed = new
                System.Collections.Generic.List<BaseChange>();
            // An array that was never set yields an empty list instead of an exception.
            if (data == null)
            {
                return a_Changed;
            }
            for (int i = 0; i < data.Length; i++)
            {
                if (data[i].Checked)
                {
                    a_Changed.Add(data[i]);
                }
            }
            return a_Changed;
        }
        #endregion

        #region *** sort ***
        /// <summary>
        /// The compare field is beg_sort_by + column - 1, so clicking column 1 (current name) with
        /// beg_sort_by = SORTBY_NAME_OLD sorts on SORTBY_NAME_OLD itself. Array.Sort is not stable,
        /// so entries with equal keys may swap places between sorts.
        /// </summary>
        private void sortByItem(BaseChange[] data, int column, int sortDir, int beg_sort_by,
            bool sortName, bool sortCode)
        {
            BaseChangeCompare compare = new BaseChangeCompare();
            compare.setCompareData(sortName, sortCode);
            compare.setMainField(beg_sort_by + column - 1);
            compare.setSortDir(sortDir);
            Array.Sort(data, compare);
        }
        #endregion

        #region *** set data in ListView ***
        /// <summary>
        /// Each column gets the widest of its header text and all its cell texts, each measured
        /// with the list's font plus padding. For example, a header 40 px wide and a cell 70 px
        /// wide give 82; column 0 then gets 16 more.
        /// </summary>
        private void setColumnHeaderWidth(ListView view)
        {
        	// set width of current columns, if less then minimum then assign minimum, 

            int[] width = new int[view.Columns.Count];
            Graphics graph = view.CreateGraphics();
            int i;
            // set nessasery width for columns by columnheaders
            for (i = 0; i < width.Length; i++)
            {
                width[i] = (int)GraphicsManager.GetTextSize(graph,
                    GraphicsManager.manager.GetFont(graph), view.Columns[i].Text).X + COLUMN_HEADER_MIN_WIDTH;
            }
            int value;
            ListViewItem item;
            for (int j = 0; j < view.Items.Count; j++)
            {
                item = view.Items[j];
                value = (int)GraphicsManager.GetTextSize(graph,
                    GraphicsManager.manager.GetFont(graph), item.Text).X + COLUMN_HEADER_MIN_WIDTH;
                if (value > width[0])
                {
                    width[0] = value;
                }

                // Index i works for both the column and the subitem, because each row has exactly
                // one subitem per column, with the row number at subitem 0.
                for (i = 1; i < width.Length; i++)
                {
                    value = (int)GraphicsManager.GetTextSize(graph,
                        GraphicsManager.manager.GetFont(graph), item.SubItems[i].Text).X + COLUMN_HEADER_MIN_WIDTH;
                    if (value > width[i])
                    {
                        width[i] = value;
                    }
                }
            }
            // fist is: num;
            width[0] = (int)(width[0] + 16);
            for (i = 0; i < width.Length; i++)
            {
                view.Columns[i].Width = (int)width[i];// set new width for columns
            }
        }

        private void setBaseChangeData(ListView view, BaseChange[] data,
            bool changeName, bool changeCode)
        {
        	// With no data, or with neither flag set, no columns are added and the list stays
        	// empty.
        	if (data == null || ! (changeName | changeCode)) return;

            // The starting width of 10 is only a placeholder; setColumnHeaderWidth replaces it
            // once the rows are in.
            view.Columns.Add(STR_NUM,       10, HorizontalAlignment.Left);
            view.Columns.Add(STR_CURNAME,   10, HorizontalAlignment.Left);
            if (changeName)
            {
                view.Columns.Add(STR_NEWNAME,   10, HorizontalAlignment.Left);
            }
            if (changeCode)
            {
                view.Columns.Add(STR_CURCODE,   10, HorizontalAlignment.Left);
                view.Columns.Add(STR_NEWCODE,   10, HorizontalAlignment.Left);
            }
            fillListView(view, data, changeName, changeCode);
            // set column header width
            setColumnHeaderWidth(view);
        }

        /// <summary>
        /// With both flags set, countColumn is 4 and the item gets five subitems: the number,
        /// NameOld, NameNew, CodeOld and CodeNew. Inserting the number at position 0 keeps the
        /// subitem order matching the columns built in setBaseChangeData.
        /// </summary>
        private ListViewItem getListItem(int index, BaseChange data,
            bool changeName, bool changeCode, int countColumn)
        {
            string[] s = new string[countColumn];
            int p = 0;
            s[p++] = data.NameOld;

            if (changeName)
            {
                s[p++] = data.NameNew;
            }
            if (changeCode)
            {
                s[p++] = data.CodeOld;
                s[p++] = data.CodeNew;
            }

            ListViewItem item = new ListViewItem(s);
            item.SubItems.Insert(0, new ListViewItem.ListViewSubItem(item, (index + "")));
            return item;
        }

        private void fillListView(ListView view, BaseChange[] data,
            bool changeName, bool changeCode)
        {
            view.BeginUpdate();
            view.Items.Clear();

            // set header for columns;
            // set value for columns
            int countColumn = (changeName ? 1 : 0) + (changeCode ? 2 : 0) + 1;
            // The flags are copied before any row is added, so the values restored below are the
            // ones data held on entry, even if ItemCheck fires while the list is rebuilt.
            bool[] check = new bool[data.Length];
            for (int i = 0; i < data.Length; i++)
            {
                check[i] = data[i].Checked;
                view.Items.Add(getListItem(i + 1, data[i], changeName, changeCode, countColumn));
            }
            view.EndUpdate();
            for (int i = 0; i < data.Length; i++)
            {
                // Setting Checked raises ItemCheck, whose handler writes the same value back to
                // data[i] by index; this is consistent because rows were added in array order.
                view.Items[i].Checked = check[i];
            }
        }

        #endregion

        #region *** set image to column header in view ***
		/// <summary>
		/// Reads the header item, then either drops its image, or shows image 0 of imageList for
		/// ascending and image 1 for descending, keeping the text in both cases.
		/// </summary>
		private void setColumnImage(int HEADER_HDC, int sortType, int column)
		{
            HDITEM hdItem = new HDITEM();
            hdItem.mask = Win32api.HDITEM_MASK.HDI_IMAGE | Win32api.HDITEM_MASK.HDI_FORMAT;
            User32.SendMessage(HEADER_HDC, Win32api.HDM_STATES.HDM_GETITEM, column, hdItem);
            // For NONE only the format is sent, which removes any arrow from the column that was
            // previously sorted.
            if (sortType == GeneralConst.SORT_TYPE_NONE)
            {
                hdItem.mask = Win32api.HDITEM_MASK.HDI_FORMAT;
                hdItem.fmt = Win32api.HD_FORMAT.HDF_STRING;
            }
            else
            {
                int coord;

                if (sortType == GeneralConst.SORT_TYPE_ASC)
                {
                    coord = 0;
                }
                else
                {
                    coord = 1;
                }
                hdItem.mask = Win32api.HDITEM_MASK.HDI_IMAGE | Win32api.HDITEM_MASK.HDI_FORMAT;
                hdItem.iImage = coord;
                hdItem.fmt = Win32api.HD_FORMAT.HDF_IMAGE | Win32api.HD_FORMAT.HDF_STRING;
            }
            User32.SendMessage(HEADER_HDC, Win32api.HDM_STATES.HDM_SETITEM, column, hdItem);
        }
        #endregion

        private void lVBoards_columnClick(object source, System.Windows.Forms.ColumnClickEventArgs e)
        {
            // The row-number column is not sortable.
            if (e.Column == 0 )
            {
                return; 
            }
            // Switching columns clears the old arrow and resets to NONE, so the toggle below
            // always starts a new column in ascending order.
            if (m_sortColBoard != e.Column)
            {
                setColumnImage(HDM_HANDLE_B, GeneralConst.SORT_TYPE_NONE, m_sortColBoard);
                m_sortColBoard = e.Column;
                m_sortTypeBoard = GeneralConst.SORT_TYPE_NONE;
            }
            // Clicking the same column again alternates between ascending and descending.
            if (m_sortTypeBoard == GeneralConst.SORT_TYPE_ASC)
            {
                m_sortTypeBoard = GeneralConst.SORT_TYPE_DESC;
            }
            else
            {
                m_sortTypeBoard = GeneralConst.SORT_TYPE_ASC;
            }
            setColumnImage(HDM_HANDLE_B, m_sortTypeBoard, m_sortColBoard);
            // The code columns move one place left when there is no new-name column, so the column
            // index of those columns is raised by one in that layout before it is turned into a compare field.
            sortByItem(m_boards, (m_changeBoardName || e.Column == 1 ? e.Column : e.Column + 1), m_sortTypeBoard, m_begSortBoards,
                m_changeBoardName, m_changeBoardCode);
            // The list is rebuilt from the re-sorted array so row i again shows entry i, and
            // checkboxes come back from each entry's Checked flag.
            fillListView(lVBoards, m_boards, m_changeBoardName, m_changeBoardCode);
        }

        /// <summary>
        /// Same toggle and sort as lVBoards_columnClick, applied to the profiles list with its own
        /// header handle and state.
        /// </summary>
        private void lVProfiles_columnClick(object source, System.Windows.Forms.ColumnClickEventArgs e)
        {
            if (e.Column == 0)
            {
                return;
            }
            if (m_sortColProfile != e.Column)
            {
                setColumnImage(HDM_HANDLE_P, GeneralConst.SORT_TYPE_NONE, m_sortColProfile);
                m_sortColProfile = e.Column;
                m_sortTypeProfile = GeneralConst.SORT_TYPE_NONE;
            }
            if (m_sortTypeProfile == GeneralConst.SORT_TYPE_ASC)
            {
                m_sortTypeProfile = GeneralConst.SORT_TYPE_DESC;
            }
            else
            {
                m_sortTypeProfile = GeneralConst.SORT_TYPE_ASC;
            }
            setColumnImage(HDM_HANDLE_P, m_sortTypeProfile, m_sortColProfile);
            // Without a new-name column, any code column index is raised by one so it maps to the
            // same compare field it has in the full layout.
            sortByItem(m_profiles,
                (m_changeProfileName || e.Column == 1 ? e.Column : e.Column + 1),
                m_sortTypeProfile, m_begSortProfiles,
                m_changeProfileName, m_changeProfileCode);
            fillListView(lVProfiles, m_profiles, m_changeProfileName, m_changeProfileCode);
        }

        private void lVBoards_itemCheck(object source, System.Windows.Forms.ItemCheckEventArgs e)
        {
            // e.Index equals the array index because the list is always filled in array order.
            m_boards[e.Index].Checked = (e.NewValue == System.Windows.Forms.CheckState.Checked);
        }

        private void lVProfiles_itemCheck(object source, System.Windows.Forms.ItemCheckEventArgs e)
        {
            // Same index mapping as for boards; this keeps getSelectedProfiles in line with what
            // the user has checked.
            m_profiles[e.Index].Checked = (e.NewValue == System.Windows.Forms.CheckState.Checked);
        }

        private void initForm()
        {
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CodeNameForm));
            this.butOK = new System.Windows.Forms.Button();
            this.butCancel = new System.Windows.Forms.Button();
            this.tabCtrl = new System.Windows.Forms.TabControl();
            this.tabPagePanels = new System.Windows.Forms.TabPage();
            this.lVBoards = new System.Windows.Forms.ListView();
            this.tabPageProfiles = new System.Windows.Forms.TabPage();
            this.lVProfiles = new System.Windows.Forms.ListView();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.tabCtrl.SuspendLayout();
            this.tabPagePanels.SuspendLayout();
            this.tabPageProfiles.SuspendLayout();
            this.SuspendLayout();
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
            this.toolTip.SetToolTip(this.butOK, resources.GetString("butOK.ToolTip"));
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
            this.toolTip.SetToolTip(this.butCancel, resources.GetString("butCancel.ToolTip"));
            // 
            // tabCtrl
            // 
            this.tabCtrl.AccessibleDescription = null;
            this.tabCtrl.AccessibleName = null;
            resources.ApplyResources(this.tabCtrl, "tabCtrl");
            this.tabCtrl.BackgroundImage = null;
            this.tabCtrl.Controls.Add(this.tabPagePanels);
            this.tabCtrl.Controls.Add(this.tabPageProfiles);
            this.tabCtrl.Font = null;
            this.tabCtrl.Name = "tabCtrl";
            this.tabCtrl.SelectedIndex = 0;
            this.toolTip.SetToolTip(this.tabCtrl, resources.GetString("tabCtrl.ToolTip"));
            // 
            // tabPagePanels
            // 
            this.tabPagePanels.AccessibleDescription = null;
            this.tabPagePanels.AccessibleName = null;
            resources.ApplyResources(this.tabPagePanels, "tabPagePanels");
            this.tabPagePanels.BackgroundImage = null;
            this.tabPagePanels.Controls.Add(this.lVBoards);
            this.tabPagePanels.Font = null;
            this.tabPagePanels.Name = "tabPagePanels";
            this.toolTip.SetToolTip(this.tabPagePanels, resources.GetString("tabPagePanels.ToolTip"));
            this.tabPagePanels.UseVisualStyleBackColor = true;
            // 
            // lVBoards
            // 
            this.lVBoards.AccessibleDescription = null;
            this.lVBoards.AccessibleName = null;
            resources.ApplyResources(this.lVBoards, "lVBoards");
            this.lVBoards.AutoArrange = false;
            this.lVBoards.BackgroundImage = null;
            this.lVBoards.CheckBoxes = true;
            this.lVBoards.Font = null;
            this.lVBoards.GridLines = true;
            this.lVBoards.MultiSelect = false;
            this.lVBoards.Name = "lVBoards";
            this.toolTip.SetToolTip(this.lVBoards, resources.GetString("lVBoards.ToolTip"));
            this.lVBoards.UseCompatibleStateImageBehavior = false;
            this.lVBoards.View = System.Windows.Forms.View.Details;
            this.lVBoards.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.lVBoards_itemCheck);
            this.lVBoards.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lVBoards_columnClick);
            // 
            // tabPageProfiles
            // 
            this.tabPageProfiles.AccessibleDescription = null;
            this.tabPageProfiles.AccessibleName = null;
            resources.ApplyResources(this.tabPageProfiles, "tabPageProfiles");
            this.tabPageProfiles.BackgroundImage = null;
            this.tabPageProfiles.Controls.Add(this.lVProfiles);
            this.tabPageProfiles.Font = null;
            this.tabPageProfiles.Name = "tabPageProfiles";
            this.toolTip.SetToolTip(this.tabPageProfiles, resources.GetString("tabPageProfiles.ToolTip"));
            this.tabPageProfiles.UseVisualStyleBackColor = true;
            // 
            // lVProfiles
            // 
            this.lVProfiles.AccessibleDescription = null;
            this.lVProfiles.AccessibleName = null;
            resources.ApplyResources(this.lVProfiles, "lVProfiles");
            this.lVProfiles.AutoArrange = false;
            this.lVProfiles.BackgroundImage = null;
            this.lVProfiles.CheckBoxes = true;
            this.lVProfiles.Font = null;
            this.lVProfiles.GridLines = true;
            this.lVProfiles.MultiSelect = false;
            this.lVProfiles.Name = "lVProfiles";
            this.toolTip.SetToolTip(this.lVProfiles, resources.GetString("lVProfiles.ToolTip"));
            this.lVProfiles.UseCompatibleStateImageBehavior = false;
            this.lVProfiles.View = System.Windows.Forms.View.Details;
            this.lVProfiles.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.lVProfiles_itemCheck);
            this.lVProfiles.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lVProfiles_columnClick);
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "");
            this.imageList.Images.SetKeyName(1, "");
            // 
            // CodeNameForm
            // 
            this.AcceptButton = this.butOK;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.CancelButton = this.butCancel;
            this.Controls.Add(this.tabCtrl);
            this.Controls.Add(this.butCancel);
            this.Controls.Add(this.butOK);
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CodeNameForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.tabCtrl.ResumeLayout(false);
            this.tabPagePanels.ResumeLayout(false);
            this.tabPageProfiles.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
