/*
 * Lists the boards of the current bCAD model, lets the user tick which ones to export, and writes
 * them to a text file, either for raskroy.exe or under a name the user picks. init loads the saved
 * checkbox states and program folder, collects simple, figured and bent boards, groups matching
 * boards into ExportBoard items and fills the list. The material checkboxes filter which items are
 * listed and which material lines are written. List rows stay aligned by index with m_curItem.
 * Export writes a temporary file and starts raskroy.exe on it, and every close saves the settings.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.IO;
using System.Diagnostics;
using System.Reflection;

using CyteRel.bCAD4;
using CyteRel.Plugins.Furniture;
using CyteRel.Plugins.Furniture.ExportData;
using CyteRel.Plugins.Furniture.ExportData.Properties;

using static SupportClass;
using drarebex.sys;
using fo;

namespace CyteRel.Plugins.Furniture.saw_export
{
    public class SawmillExportForm : Form
    {        
        private static String NO_BOARDS = Strings.ID_NO_BOARDS; 	
        private static String NO_SAWMILLAPP = Strings.ID_NO_SAWMILLAPP;
        private static String NO_SEL_ITEMS = Strings.ID_NO_SEL_ITEMS;

        public const String APP_NAME = "SawmillExport";
        private const String EXPORT_FILE_NAME = "sawmill_export.txt";
        private const String STR_RASKROY_EXE = "raskroy.exe";

        /// <summary>
        /// Selection modes passed to the constructor: all objects, the selected ones, or the
        /// visible ones. get_GUID_Obj maps them to bCAD calls.
        /// </summary>
        public const int ALL_OBJECTS = 1;
        public const int SEL_OBJECTS = 2;
        public const int VIS_OBJECTS = 3;

        /// <summary>
        /// Folder that holds raskroy.exe, loaded from and saved to ExportDataSettings.
        /// </summary>
        String _KuznDir = String.Empty;

        private bCADEditor m_ctxt;
        /// <summary>
        /// All grouped boards found in the model, set by createExportItem.
        /// </summary>
        private ExportBoard[] m_item;
        /// <summary>
        /// Subset currently shown in the list; item i belongs to list row i.
        /// </summary>
        private ExportBoard[] m_curItem;

        internal System.Windows.Forms.Label lbl_Kuzn_dir;
        internal System.Windows.Forms.Button btnKuznDir;
        private System.Windows.Forms.ToolTip toolTip;
        private System.ComponentModel.IContainer components;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Button butExport;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Button butCancel;
        [Obfuscation(Exclude = true)]
        internal bCAD_Controls.BreakLine breakLine;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.ListView lVBoards;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.ColumnHeader colNum;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.ColumnHeader colName;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.ColumnHeader colCode;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.ColumnHeader colCount;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.CheckBox chBoxPlaneMat;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.CheckBox chBoxCoreMat;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.GroupBox grBoxParam;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.CheckBox chBoxMatPath;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Button butSave;

        public SawmillExportForm(bCADEditor ctxt, int type)
        {
            InitializeComponent();
            m_ctxt = ctxt;
            m_item = null;
            this.init(type);
        }
        protected override void Dispose(Boolean disposing)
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

        public virtual String getErrorMessage()
        {
            if (m_item == null)
            {
                return NO_BOARDS;
            }
            return null;
        }
        public virtual String getAppName()
        {
            return this.Text;
        }

        /// <summary>
        /// Settings are read into the checkboxes before the items are built. The checkbox handler
        /// runs last, to fill the list from m_item and set the Export button.
        /// </summary>
        private void init(int type)
        {
            readData();
            setSawAppString();

            if (_KuznDir == null)
            {
                this.butExport.Enabled = false;
            }
            createExportItem(type);
            this.chBox_checkedChanged(chBoxCoreMat, EventArgs.Empty);
        }
        private void setSawAppString()
        {            
            // The label and _KuznDir receive the same stored folder. chkKuznDir then enables
            // Export only if raskroy.exe is found there.
            lbl_Kuzn_dir.Text = _KuznDir = ExportDataSettings.Default.KuznFolder;
            chkKuznDir();
        } 

        private void readData()
        {
            chBoxCoreMat.Checked = ExportDataSettings.Default.KuznCoreMmat;
            chBoxPlaneMat.Checked = ExportDataSettings.Default.KuznPlaneMmat;
            chBoxMatPath.Checked = ExportDataSettings.Default.KuznMatPath;
        }
        /// <summary>
        /// Persists the checkbox states and folder at once; OnClosing calls this on every close.
        /// </summary>
        private void writeData()
        {
            ExportDataSettings.Default.KuznCoreMmat = chBoxCoreMat.Checked;
            ExportDataSettings.Default.KuznPlaneMmat = chBoxPlaneMat.Checked;
            ExportDataSettings.Default.KuznMatPath = chBoxMatPath.Checked;
            ExportDataSettings.Default.KuznFolder = _KuznDir;
            ExportDataSettings.Default.Save();
        }

        /// <summary>
        /// Returns the ids of objects of the kind given by guid, for the given selection mode. An
        /// unknown mode gives null. An empty result is also turned into null, so callers only have
        /// to test for null.
        /// </summary>
        private int[] get_GUID_Obj(int type, Guid guid)
        {
            int[] allId = null;
            switch (type)
            {
                case ALL_OBJECTS:
                    allId = bCAD.getAllObjects(false, guid);
                    break;
                case VIS_OBJECTS:
                    {
                        allId = bCAD.getAllObjects(true, guid);
                        break;
                    }
                case SEL_OBJECTS:
                    {
                        allId = bCAD.getSelectedObjects(guid);
                        break;
                    }
            }
            if (allId != null && allId.Length == 0)
            {
                return null;
            }
            return allId;
        }

        /// <summary>
        /// Groups boards. Each board is offered to the existing groups in order and joins the first
        /// one whose addBoard accepts it. Otherwise ExportBoard.init starts a new group, and a null
        /// from init drops the board. For boards A, B, A2, where the A group accepts A2, the result
        /// has two items. Returns null when no group was made.
        /// </summary>
        private ExportBoard[] createExportItems(BoardObject[] board)
        {
            List<ExportBoard> exportBoards = new List<ExportBoard>();

            for (int i = 0; i < board.Length; i++)
            {
                Boolean create = false;
                for (int j = 0; j < exportBoards.Count; j++)
                {
                    ExportBoard expItem = exportBoards[j];
                    if (expItem.addBoard(board[i]))
                    {
                        create = true;
                        break;
                    }
                }
                if (!create)
                {
                    ExportBoard expItem = ExportBoard.init(board[i]);
                    if (expItem != null)
                    {
                        exportBoards.Add(expItem);
                    }
                }
            }
            if (exportBoards.Count == 0)
            {
                return null;
            }
            return exportBoards.ToArray();
        }
        /// <summary>
        /// Loads each id as a SmpBoard and keeps only those fromBCAD reports as read, then groups
        /// them. Null ids, or no readable boards, give null. The SmpBoard array is passed as
        /// BoardObject[] through array covariance.
        /// </summary>
        private ExportBoard[] createSmpBoardItems(int[] id)
        {
            if (id == null)
            {
                return null;
            }

            List<SmpBoard> addedSmpBoard = new List<SmpBoard>();
            for (int i = 0; i < id.Length; i++)
            {
                SmpBoard board = new SmpBoard(m_ctxt);
                if (board.fromBCAD(id[i]))
                {
                    addedSmpBoard.Add(board);
                }
            }
            if (addedSmpBoard.Count == 0)
            {
                return null;
            }

            SmpBoard[] smpBoard = addedSmpBoard.ToArray();
            return createExportItems(smpBoard);
        }
        /// <summary>
        /// Same steps as createSmpBoardItems, for figured boards.
        /// </summary>
        private ExportBoard[] createFigBoardItems(int[] id)
        {
            if (id == null)
            {
                return null;
            }

            List<FigBoard> addedFigBoard = new List<FigBoard>();
            for (int i = 0; i < id.Length; i++)
            {
                FigBoard board = new FigBoard(m_ctxt);
                if (board.fromBCAD(id[i]))
                {
                    addedFigBoard.Add(board);
                }
            }
            if (addedFigBoard.Count == 0)
            {
                return null;
            }

            FigBoard[] figBoard = addedFigBoard.ToArray();
            return createExportItems(figBoard);
        }
        /// <summary>
        /// Same steps again, for bent boards.
        /// </summary>
        private ExportBoard[] createBentBoardItems(int[] id)
        {
            if (id == null)
            {
                return null;
            }

            var addedBent = new List<BentBoard>();
            for (int i = 0; i < id.Length; i++)
            {
                var board = new BentBoard(m_ctxt);
                if (board.fromBCAD(id[i]))
                {
                    addedBent.Add(board);
                }
            }
            if (addedBent.Count == 0)
            {
                return null;
            }

            var figBoard = addedBent.ToArray();
            return createExportItems(figBoard);
        }

        /// <summary>
        /// Each board kind is grouped on its own, so a simple board and a figured board never share
        /// an item. The result lists simple, then figured, then bent items, and is an empty array
        /// rather than null when no boards are found.
        /// </summary>
        private void createExportItem(int type)
        {
            int[] smpId = get_GUID_Obj(type, StdGuids.SimpleBoardGuid);
            int[] figId = get_GUID_Obj(type, StdGuids.FiguredBoardGuid);
            int[] bentId = get_GUID_Obj(type, StdGuids.BentBoardGuid);

            ExportBoard[] smpItems = createSmpBoardItems(smpId);
            ExportBoard[] figItems = createFigBoardItems(figId);
            ExportBoard[] bentItems = createBentBoardItems(bentId);

            List<ExportBoard> exportBoards = new List<ExportBoard>();
            if (smpItems != null)
            {
                exportBoards.AddRange(smpItems);
            }
            if (figItems != null)
            {
                exportBoards.AddRange(figItems);
            }
            if (bentItems != null)
            {
                exportBoards.AddRange(bentItems);
            }
            m_item = exportBoards.ToArray();
        }

        /// <summary>
        /// With the core checkbox on, every item is listed. Otherwise, with the plane checkbox on,
        /// only items with plane material are listed. With both off, the result is empty.
        /// </summary>
        private ExportBoard[] getExportItems()
        {
            List<ExportBoard> exportItems = new List<ExportBoard>();
            if (chBoxCoreMat.Checked)
            {
                exportItems.AddRange(m_item);
            }
            else if (chBoxPlaneMat.Checked)
            {
                for (int i = 0; i < m_item.Length; i++)
                {
                    if (m_item[i].havePlaneMaterial)
                    {
                        exportItems.Add(m_item[i]);
                    }
                }
            }
            return exportItems.ToArray();
        }

        private void setExportItems()
        {
            if (m_item == null)
            {
                return;
            }
            // m_curItem is rebuilt before the rows are added, so row order and item order match.
            m_curItem = getExportItems();

            lVBoards.BeginUpdate();
            lVBoards.Items.Clear();
            if (m_curItem != null)
            {
                ListViewItem lvitem;
                for (int i = 0; i < m_curItem.Length; i++)
                {
                    lvitem = new ListViewItem(new string[] 
                    {
                        m_curItem[i].BoardName,
                        m_curItem[i].BoardCode,
                        m_curItem[i].BoardCount + string.Empty
                    });
                    // The one-based row number is inserted as the first subitem, giving the
                    // columns number, name, code, count. The first row shows 1.
                    lvitem.SubItems.Insert(0, new ListViewItem.ListViewSubItem(lvitem, (i + 1) + string.Empty));

                    lVBoards.Items.Add(lvitem);
                    // Every row starts checked, so all listed items are exported unless the user
                    // unticks some.
                    lvitem.Checked = true;
                }
            }
            lVBoards.EndUpdate();
        }
        private ExportBoard[] getSelectedExportItems()
        {
            if (m_curItem == null)
            {
                return null;
            }
            List<ExportBoard> selItems = new List<ExportBoard>();
            for (int i = 0; i < m_curItem.Length; i++)
            {
                // Relies on row i belonging to m_curItem[i], as setExportItems builds them.
                if (lVBoards.Items[i].Checked)
                {
                    selItems.Add(m_curItem[i]);
                }
            }
            if (selItems.Count == 0)
            {
                return null;
            }
            return selItems.ToArray();
        }

        /// <summary>
        /// Writes output per item and material side through writeExportString, with kind 1 for
        /// core, 2 for face and 4 for back. With both checkboxes on, an item that has face and back
        /// material is written three times: core first, then face, then back. matPath is passed to
        /// every call. Any exception is shown in a message box and returns false.
        /// </summary>
        private Boolean writeExportFile(String fileName, ExportBoard[] exportItems)
        {
            try
            {
                SupportClass.File writer = SupportClass.File.Create(fileName);

                Boolean matPath = chBoxMatPath.Checked;
                if (chBoxCoreMat.Checked)
                {
                    for (int i = 0; i < exportItems.Length; i++)
                    {
                        exportItems[i].writeExportString(writer, 1, matPath);
                    }
                }
                if (chBoxPlaneMat.Checked)
                {
                    for (int i = 0; i < exportItems.Length; i++)
                    {
                        if (exportItems[i].haveFaceMaterial)
                        {
                            exportItems[i].writeExportString(writer, 
                                2, matPath);
                        }
                        if (exportItems[i].haveBackMaterial)
                        {
                            exportItems[i].writeExportString(writer, 
                                4, matPath);
                        }
                    }
                }
                writer.Close();
            }
            catch (Exception e)
            {
                MessageBox.Show(this, e.Message, Text,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Shared by both material checkboxes and called once from init. It rebuilds the list and
        /// then recomputes whether Export is enabled.
        /// </summary>
        private void chBox_checkedChanged(object source, EventArgs e)
        {
            setExportItems();
            this.butExport.Enabled = m_curItem != null && _KuznDir != null;
        }

        private void butExport_click(object source, EventArgs e)
        {
            // получаем выбранные элементы
            ExportBoard[] exportItems = getSelectedExportItems();
            if (exportItems == null)
            {
                MessageBox.Show(this, NO_SEL_ITEMS, Text,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The temporary file is written before the folder checks, so the messages below can
            // name its path when raskroy.exe is missing.
            string tempFilePath = baseDir.getTmpDir() + EXPORT_FILE_NAME;
            // создаем  временный файл 
            if (!writeExportFile(tempFilePath, exportItems))
            {
                return;
            }

            if (string.IsNullOrEmpty(_KuznDir))
            {
                string strMessage = string.Format(Strings.MSG_SawKuz_Not_Found, tempFilePath);
                MessageBox.Show(strMessage, Strings.MSG_Info, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // The path is built by plain concatenation, so _KuznDir is expected without a trailing
            // backslash, which is how SelectKuznFile stores it.
            var exePath = _KuznDir + "\\" + STR_RASKROY_EXE;
            if (!System.IO.File.Exists(exePath))
            {
                string strMessage = string.Format(Strings.MSG_SawKuz_Not_Found, tempFilePath);
                MessageBox.Show(strMessage, Strings.MSG_Info, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // The /bCAD: switch and the path are wrapped in one pair of quotes, so a path with
            // spaces reaches the program as a single argument. The program runs with its own
            // folder as working directory.
            var si = new ProcessStartInfo
            {
                Verb = "open",
                FileName = exePath,
                Arguments = "\"/bCAD:" + tempFilePath + "\"",
                WorkingDirectory = _KuznDir,
                WindowStyle = ProcessWindowStyle.Normal
            };
            var p = new Process();
            p.StartInfo = si;
            // Start returns once the process is launched. The form then closes, and OnClosing
            // saves the settings.
            p.Start();

            // закрываем диалог выбора
            this.butCancel_click(butCancel, e);
            return;
        }

        private void butSave_click(object source, EventArgs e)
        {
            // получаем выбранные элементы
            ExportBoard[] exportItems = getSelectedExportItems();
            if (exportItems == null)
            {
                MessageBox.Show(this, NO_SEL_ITEMS, Text, 
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            String title = Strings.ID_TXT_SAVE;
            String modelName = bCAD.getModelName(false);
            FileSelector selector = 
                new FileSelector(modelName, String.Empty, title, 3, false);
            // выбираем имя файла
            String name = selector.SelectFile();
            Activate();
            if (String.IsNullOrEmpty(name))
            {
                return;
            }
            // GetExtension returns an empty string for a name without an extension, and the
            // comparison is case-sensitive. So "list" becomes "list.txt", and "list.TXT" becomes
            // "list.TXT.txt".
            if (Path.GetExtension(name) == null || !Path.GetExtension(name).Equals(".txt"))
            {
                name += ".txt";
            }
            // создаем  файл 
            writeExportFile(name, exportItems);
        }

        /// <summary>
        /// The user picks raskroy.exe itself, and only its folder is kept. The label shows that
        /// folder with a trailing backslash, while _KuznDir stays without one.
        /// </summary>
        private void SelectKuznFile(Object sender, EventArgs e)
        {
            String name = String.Empty;
            String modelName = _KuznDir;
            FileSelector selector = new FileSelector(name, modelName, STR_RASKROY_EXE, 
                15, true);
            // выбираем имя файла
            name = selector.SelectFile();
            Activate();
            if (String.IsNullOrEmpty(name))
            {
                return;
            }
            _KuznDir = Path.GetDirectoryName(name);
            lbl_Kuzn_dir.Text = _KuznDir + '\\';

            chkKuznDir();
        }

        /// <summary>
        /// Checks the disk each time it runs, at load and after a new folder is picked. Export is
        /// enabled only when the folder is set and raskroy.exe exists in it.
        /// </summary>
        private void chkKuznDir()
        {
            if (string.IsNullOrEmpty(_KuznDir))
            {
                butExport.Enabled = false;
            }
            else
            {
                var pap_Name = System.IO.Path.Combine(_KuznDir, STR_RASKROY_EXE);
                butExport.Enabled = System.IO.File.Exists(pap_Name);
            }
        }

        private void butCancel_click(object source, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Saves the settings on every close, whether by Cancel, after Export or from the window
        /// frame.
        /// </summary>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            writeData();
            base.OnClosing(e);
        }

        /// <summary>
        /// Both material checkboxes are wired to chBox_checkedChanged. When readData later changes
        /// their Checked state, the handler can fire before m_item exists, and setExportItems then
        /// returns early because m_item is null.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SawmillExportForm));
            this.breakLine = new bCAD_Controls.BreakLine();
            this.lVBoards = new System.Windows.Forms.ListView();
            this.colNum = new System.Windows.Forms.ColumnHeader();
            this.colName = new System.Windows.Forms.ColumnHeader();
            this.colCode = new System.Windows.Forms.ColumnHeader();
            this.colCount = new System.Windows.Forms.ColumnHeader();
            this.chBoxPlaneMat = new System.Windows.Forms.CheckBox();
            this.chBoxCoreMat = new System.Windows.Forms.CheckBox();
            this.grBoxParam = new System.Windows.Forms.GroupBox();
            this.btnKuznDir = new System.Windows.Forms.Button();
            this.lbl_Kuzn_dir = new System.Windows.Forms.Label();
            this.chBoxMatPath = new System.Windows.Forms.CheckBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.butSave = new System.Windows.Forms.Button();
            this.butCancel = new System.Windows.Forms.Button();
            this.butExport = new System.Windows.Forms.Button();
            this.grBoxParam.SuspendLayout();
            this.SuspendLayout();
            // 
            // breakLine
            // 
            this.breakLine.AccessibleDescription = null;
            this.breakLine.AccessibleName = null;
            resources.ApplyResources(this.breakLine, "breakLine");
            this.breakLine.BackgroundImage = null;
            this.breakLine.Font = null;
            this.breakLine.Name = "breakLine";
            this.breakLine.TabStop = false;
            this.toolTip.SetToolTip(this.breakLine, resources.GetString("breakLine.ToolTip"));
            // 
            // lVBoards
            // 
            this.lVBoards.AccessibleDescription = null;
            this.lVBoards.AccessibleName = null;
            resources.ApplyResources(this.lVBoards, "lVBoards");
            this.lVBoards.AutoArrange = false;
            this.lVBoards.BackgroundImage = null;
            this.lVBoards.CheckBoxes = true;
            this.lVBoards.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                this.colNum,
                this.colName,
                this.colCode,
                this.colCount});
            this.lVBoards.Font = null;
            this.lVBoards.FullRowSelect = true;
            this.lVBoards.GridLines = true;
            this.lVBoards.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lVBoards.MultiSelect = false;
            this.lVBoards.Name = "lVBoards";
            this.toolTip.SetToolTip(this.lVBoards, resources.GetString("lVBoards.ToolTip"));
            this.lVBoards.UseCompatibleStateImageBehavior = false;
            this.lVBoards.View = System.Windows.Forms.View.Details;
            // 
            // colNum
            // 
            resources.ApplyResources(this.colNum, "colNum");
            // 
            // colName
            // 
            resources.ApplyResources(this.colName, "colName");
            // 
            // colCode
            // 
            resources.ApplyResources(this.colCode, "colCode");
            // 
            // colCount
            // 
            resources.ApplyResources(this.colCount, "colCount");
            // 
            // chBoxPlaneMat
            // 
            this.chBoxPlaneMat.AccessibleDescription = null;
            this.chBoxPlaneMat.AccessibleName = null;
            resources.ApplyResources(this.chBoxPlaneMat, "chBoxPlaneMat");
            this.chBoxPlaneMat.BackgroundImage = null;
            this.chBoxPlaneMat.Checked = true;
            this.chBoxPlaneMat.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chBoxPlaneMat.Font = null;
            this.chBoxPlaneMat.Name = "chBoxPlaneMat";
            this.toolTip.SetToolTip(this.chBoxPlaneMat, resources.GetString("chBoxPlaneMat.ToolTip"));
            this.chBoxPlaneMat.CheckedChanged += new System.EventHandler(this.chBox_checkedChanged);
            // 
            // chBoxCoreMat
            // 
            this.chBoxCoreMat.AccessibleDescription = null;
            this.chBoxCoreMat.AccessibleName = null;
            resources.ApplyResources(this.chBoxCoreMat, "chBoxCoreMat");
            this.chBoxCoreMat.BackgroundImage = null;
            this.chBoxCoreMat.Checked = true;
            this.chBoxCoreMat.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chBoxCoreMat.Font = null;
            this.chBoxCoreMat.Name = "chBoxCoreMat";
            this.toolTip.SetToolTip(this.chBoxCoreMat, resources.GetString("chBoxCoreMat.ToolTip"));
            this.chBoxCoreMat.CheckedChanged += new System.EventHandler(this.chBox_checkedChanged);
            // 
            // grBoxParam
            // 
            this.grBoxParam.AccessibleDescription = null;
            this.grBoxParam.AccessibleName = null;
            resources.ApplyResources(this.grBoxParam, "grBoxParam");
            this.grBoxParam.BackgroundImage = null;
            this.grBoxParam.Controls.Add(this.btnKuznDir);
            this.grBoxParam.Controls.Add(this.lbl_Kuzn_dir);
            this.grBoxParam.Controls.Add(this.chBoxMatPath);
            this.grBoxParam.Controls.Add(this.chBoxPlaneMat);
            this.grBoxParam.Controls.Add(this.chBoxCoreMat);
            this.grBoxParam.Font = null;
            this.grBoxParam.Name = "grBoxParam";
            this.grBoxParam.TabStop = false;
            this.toolTip.SetToolTip(this.grBoxParam, resources.GetString("grBoxParam.ToolTip"));
            // 
            // btnKuznDir
            // 
            this.btnKuznDir.AccessibleDescription = null;
            this.btnKuznDir.AccessibleName = null;
            resources.ApplyResources(this.btnKuznDir, "btnKuznDir");
            this.btnKuznDir.BackgroundImage = null;
            this.btnKuznDir.Font = null;
            this.btnKuznDir.Name = "btnKuznDir";
            this.toolTip.SetToolTip(this.btnKuznDir, resources.GetString("btnKuznDir.ToolTip"));
            this.btnKuznDir.Click += new System.EventHandler(this.SelectKuznFile);
            // 
            // lbl_Kuzn_dir
            // 
            this.lbl_Kuzn_dir.AccessibleDescription = null;
            this.lbl_Kuzn_dir.AccessibleName = null;
            resources.ApplyResources(this.lbl_Kuzn_dir, "lbl_Kuzn_dir");
            this.lbl_Kuzn_dir.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_Kuzn_dir.Font = null;
            this.lbl_Kuzn_dir.Name = "lbl_Kuzn_dir";
            this.toolTip.SetToolTip(this.lbl_Kuzn_dir, resources.GetString("lbl_Kuzn_dir.ToolTip"));
            // 
            // chBoxMatPath
            // 
            this.chBoxMatPath.AccessibleDescription = null;
            this.chBoxMatPath.AccessibleName = null;
            resources.ApplyResources(this.chBoxMatPath, "chBoxMatPath");
            this.chBoxMatPath.BackgroundImage = null;
            this.chBoxMatPath.Checked = true;
            this.chBoxMatPath.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chBoxMatPath.Font = null;
            this.chBoxMatPath.Name = "chBoxMatPath";
            this.toolTip.SetToolTip(this.chBoxMatPath, resources.GetString("chBoxMatPath.ToolTip"));
            // 
            // butSave
            // 
            this.butSave.AccessibleDescription = null;
            this.butSave.AccessibleName = null;
            resources.ApplyResources(this.butSave, "butSave");
            this.butSave.BackgroundImage = null;
            this.butSave.Font = null;
            this.butSave.Image = Resources.Save_32x32;
            this.butSave.Name = "butSave";
            this.toolTip.SetToolTip(this.butSave, resources.GetString("butSave.ToolTip"));
            this.butSave.Click += new System.EventHandler(this.butSave_click);
            // 
            // butCancel
            // 
            this.butCancel.AccessibleDescription = null;
            this.butCancel.AccessibleName = null;
            resources.ApplyResources(this.butCancel, "butCancel");
            this.butCancel.BackgroundImage = null;
            this.butCancel.Font = null;
            this.butCancel.Image = Resources.Log_Out_32x32;
            this.butCancel.Name = "butCancel";
            this.toolTip.SetToolTip(this.butCancel, resources.GetString("butCancel.ToolTip"));
            this.butCancel.Click += new System.EventHandler(this.butCancel_click);
            // 
            // butExport
            // 
            this.butExport.AccessibleDescription = null;
            this.butExport.AccessibleName = null;
            resources.ApplyResources(this.butExport, "butExport");
            this.butExport.BackgroundImage = null;
            this.butExport.Font = null;
            this.butExport.Image = Resources.Check_x32;
            this.butExport.Name = "butExport";
            this.toolTip.SetToolTip(this.butExport, resources.GetString("butExport.ToolTip"));
            this.butExport.Click += new System.EventHandler(this.butExport_click);
            // 
            // SawmillExportForm
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.butSave);
            this.Controls.Add(this.grBoxParam);
            this.Controls.Add(this.lVBoards);
            this.Controls.Add(this.breakLine);
            this.Controls.Add(this.butCancel);
            this.Controls.Add(this.butExport);
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SawmillExportForm";
            this.ShowIcon = false;
            this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.grBoxParam.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
