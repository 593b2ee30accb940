/*
 * Runs an arrange-objects tool in bCAD. On start it builds the insert settings, reads them from an
 * INI file, creates the tool's form, optionally shows a settings dialog and starts a box-selection
 * editor. When that editor stops, the chosen box and its transform are kept and a modal form is
 * shown in a loop; each OK saves the INI, calls ArrangeObjectsProc to insert boards and reports
 * the returned ErrorLevel. Afterwards the selection editor starts again for another box. Undo and
 * redo counts travel between form showings, and the split-group setting is switched during
 * selection and restored when selection ends or the tool stops.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

using drarebex;
using drarebex.geom.g3D;

using CyteRel.bCAD4;
using CyteRel.Plugins.Furniture.Boards;
using CyteRel.Plugins.Furniture.ArrangeObjects;

namespace CyteRel.Plugins.Furniture
{
    /// <summary>
    /// Subclasses set Header, Tooltip, SmallDistanceMSG, INIFileName, the images and
    /// ArrangeLineOrientation in their constructors, and override InitSpecific and
    /// ArrangeObjectsProc.
    /// </summary>
    public class bArrangeObjectsTemplate : bCADEditor
    {
        string _INIFileName = String.Empty;
        string _INIFileXmlName = String.Empty;
        /// <summary>
        /// ins_case is exposed as ArrangeLineOrientation and handed to the form's constructor.
        /// </summary>
        int ins_case;  
        InsertShelfData ins_data;
        BoxBoundary box = null;
        Tform boxTform = null;  

        string _header;
        string _tooltip;
        string _smallDistanceMSG;
        Bitmap _img16;
        Bitmap _img32;

        /// <summary>
        /// _tool is copied onto each new selection editor and chooses which Ask and Ignore settings
        /// apply; the base InitSpecific leaves it at INS_PARTITION.
        /// </summary>
        public int _tool = EditorSelectBox.INS_PARTITION;
        protected System.Windows.Forms.Form _mainForm;
        EditorSelectBox _editor;
        /// <summary>
        /// blkShell is passed by ref to ArrangeObjectsProc on every OK, so any array the callee
        /// assigns stays for the next call.
        /// </summary>
        BlockBoard[] blkShell;

        /// <summary>
        /// The counts are pushed into the form before each showing, and the undo count is read back
        /// after OK; both are reset when the tool starts.
        /// </summary>
        int _undoSteps, _redoSteps;

        /// <summary>
        /// Split-group state taken at construction. StartEditor refreshes it before changing the
        /// setting, so select_OnEditorStopped and StopTool can put it back.
        /// </summary>
        bool _ignoreGroups = bCAD.getSplitGroup();

        protected bArrangeObjectsTemplate()
        {

        }

        /// <summary>
        /// Being an iterator, it sets the language ID and UI culture only when the caller starts
        /// enumerating, just before the entry is built from the group name and this tool's header,
        /// tooltip and images.
        /// </summary>
        public override IEnumerable<ToolUIEnrty> GetUIInfo(int langID, int usedTools)
        {
            bCAD.LanguageID = langID;
            Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(langID);
            yield return new ToolUIEnrty(bcadVers.Furniture, foStrings.EngineeringCategory, ArrangeObjectsStr.GRP_NM_PARTS_ARRANGE,
                                         Header, Tooltip, Img16, Img32);
        }

        #region Member Properties
        internal string Header { get { return _header; } set { _header = value; } }
        internal string Tooltip { get { return _tooltip; } set { _tooltip = value; } }
        internal string SmallDistanceMSG { get { return _smallDistanceMSG; } set { _smallDistanceMSG = value; } }
        /// <summary>
        /// Write-only. The name is handed to ins_data in OnEditorStarted before readINI, so it must
        /// be set in the constructor.
        /// </summary>
        internal string INIFileName { set { _INIFileName = value; } }
        internal string INIFileXmlName { get { return _INIFileXmlName; } set { _INIFileXmlName = value; } }
        internal Bitmap Img16 { get { return _img16; } set { _img16 = value; } }
        internal Bitmap Img32 { get { return _img32; } set { _img32 = value; } }
        #endregion

        #region Public Properties
        public int ArrangeLineOrientation  
        {
            get { return ins_case; }
            set { ins_case = value; }
        }
        public InsertShelfData ArrangeData
        {
            get { return ins_data; }
            set { ins_data = value; }
        }
        public BoxBoundary Box { get { return box; } }
        public Tform BoxTform { get { return boxTform; } }
        #endregion

        /// <summary>
        /// Returning null makes OnEditorStarted show a message and stop the tool.
        /// </summary>
        protected virtual InsertShelfData InitInsertData()
        {
            InsertShelfData ins_data = new InsertShelfData();
            return ins_data;
        }
        /// <summary>
        /// Runs after ins_data has been created and read, because the form is built from
        /// ArrangeData; overrides must assign _mainForm.
        /// </summary>
        protected virtual void InitSpecific()
        {
            _mainForm = new InsertShelfForm(ArrangeData, this, ArrangeLineOrientation);
        }

        /// <summary>
        /// The base returns undefined, which the form loop reports as an undefined error.
        /// </summary>
        protected virtual ErrorLevel ArrangeObjectsProc(ref BlockBoard[] ArrangedObjects )
        {
            return ErrorLevel.undefined;
        }

        /// <summary>
        /// Order matters: counters are reset, data is created and read, the form is created, the
        /// optional settings dialog is shown, and only then does selection start.
        /// </summary>
        protected override void OnEditorStarted()
        {
            _undoSteps = 0;
            _redoSteps = 0;
            
            ins_data = InitInsertData();
            if (ins_data == null)
            {
                string a = "InitInsertData " +ArrangeObjectsStr.Return + " null";
                MessageBox.Show(a);
                StopTool();
                return;
            }

            ins_data.INIFileName = _INIFileName;
            ins_data.readINI();

            InitSpecific();

            // && binds tighter than ||, so each tool is paired with its own Ask setting.
            if (_tool == EditorSelectBox.INS_PARTITION && ArrangeObjectsSettings.Default.ShelfAsk ||
                _tool == EditorSelectBox.INS_VPROFILE && ArrangeObjectsSettings.Default.ProfileAsk || 
                _tool == EditorSelectBox.INS_FRONTBOARD && ArrangeObjectsSettings.Default.FronBoardAsk)
            {
                EditorSelectBox.SettingsDialog(_tool);
            }
            StartEditor();
        }
        /// <summary>
        /// Builds a fresh selection editor each time. For a tool whose Ignore-groups setting is on,
        /// split groups are switched on; for partitions and front boards, selection is also limited
        /// to BoardProfGuids.
        /// </summary>
        void StartEditor()
        {
            _ignoreGroups = bCAD.getSplitGroup();
            _editor = new EditorSelectBox(this);
            _editor.OnEditorStopped += new CyteRel.bCAD4.Editor.EditorStoppedHandler(select_OnEditorStopped);
            _editor.UseApply = false;
            _editor.IgnorePreSelected = true;
            _editor.ObjectsType = bCAD.pickAll;
            _editor._tool = _tool;

            if (_tool == EditorSelectBox.INS_PARTITION && ArrangeObjectsSettings.Default.IgnoreShelfGroups)   
            {
                _editor.ObjectGuids = _editor.BoardProfGuids;
                bCAD.setSplitGroup(true);
            }
            else if (_tool == EditorSelectBox.INS_VPROFILE && ArrangeObjectsSettings.Default.IgnoreProfileGroups)
            {
                _editor.ObjectGuids = null;
                bCAD.setSplitGroup(true);
            }
            else if (_tool == EditorSelectBox.INS_FRONTBOARD && ArrangeObjectsSettings.Default.IgnoreFronBoardGroups)
            {
                _editor.ObjectGuids = _editor.BoardProfGuids;
                bCAD.setSplitGroup(true);
            }
            else
            {
                _editor.ObjectGuids = null;
            }
            _editor.runEditor(this);
        }
        /// <summary>
        /// Restores the split-group state first, since StartEditor may have changed it, and
        /// detaches itself. Removing a new delegate works because delegates with the same target
        /// and method compare equal.
        /// </summary>
        void select_OnEditorStopped(CyteRel.bCAD4.Editor prev, int res)
        {
            bCAD.setSplitGroup(_ignoreGroups);
            prev.OnEditorStopped -= new CyteRel.bCAD4.Editor.EditorStoppedHandler(select_OnEditorStopped);
            // Stopping while still at the second-wall step ends the tool.
            if (_editor.m_selState == EditorSelectBox.SelectBoundariesState.SelectSecondWall)
            {
                StopTool();
                return;
            }
            // The box and transform are copied before _editor is cleared.
            box = _editor.Box;
            boxTform = _editor.TformBox;

            OnEditorStopped(prev, res);
            _editor = null;
            if (res == CyteRel.bCAD4.Editor.ENDED_CANCEL)
            {
                StopTool();
                return;
            }
            // No box also ends the tool.
            if (box != null)
            {
                bool done = false;
                ErrorLevel er = ErrorLevel.undefined;
                if (_mainForm is InsertShelfForm)
                {
                    ((InsertShelfForm)_mainForm).SetBox(box);
                }

                // Each pass shows the form. Cancel ends the loop, a done arrangement ends it only
                // if the form's NextStep is true, and any error shows a warning and then shows the
                // form again.
                while (!done)
                {
                    // The form types are checked one by one, so a form of any other type gets no
                    // counts.
                    if (_mainForm is InsertShelfForm)
                    {
                        ((InsertShelfForm)_mainForm).UndoSteps = _undoSteps;
                        ((InsertShelfForm)_mainForm).RedoSteps = _redoSteps;
                    }
                    else if (_mainForm is InsertFrontBoardForm)
                    {
                        ((InsertFrontBoardForm)_mainForm).UndoSteps = _undoSteps;
                        ((InsertFrontBoardForm)_mainForm).RedoSteps = _redoSteps;
                    }
                    else if (_mainForm is InsertProfileHorizForm)
                    {
                        ((InsertProfileHorizForm)_mainForm).UndoSteps = _undoSteps;
                        ((InsertProfileHorizForm)_mainForm).RedoSteps = _redoSteps;
                    }
                    else if (_mainForm is InsertProfileVertForm)
                    {
                        ((InsertProfileVertForm)_mainForm).UndoSteps = _undoSteps;
                        ((InsertProfileVertForm)_mainForm).RedoSteps = _redoSteps;
                    }
                    else if (_mainForm is InsertInternalBoardForm)
                    {
                        ((InsertInternalBoardForm)_mainForm).UndoSteps = _undoSteps;
                        ((InsertInternalBoardForm)_mainForm).RedoSteps = _redoSteps;
                    }

                    DialogResult res1 = ShowModalForm(_mainForm);
                    bool nextS = true;
                    if (res1 == DialogResult.OK)
                    {
                        // Settings are written on every OK, before the arrangement runs, so they
                        // persist even when it fails.
                        ins_data.writeINI();

                        if (_mainForm is InsertShelfForm)
                        {
                            _undoSteps = ((InsertShelfForm)_mainForm).UndoSteps;
                            nextS = ((InsertShelfForm)_mainForm).NextStep;
                        }
                        else if (_mainForm is InsertFrontBoardForm)
                        {
                            _undoSteps = ((InsertFrontBoardForm)_mainForm).UndoSteps;
                            nextS = ((InsertFrontBoardForm)_mainForm).NextStep;
                        }
                        else if (_mainForm is InsertProfileHorizForm)
                        {
                            _undoSteps = ((InsertProfileHorizForm)_mainForm).UndoSteps;
                            nextS = ((InsertProfileHorizForm)_mainForm).NextStep;
                        }
                        else if (_mainForm is InsertProfileVertForm)
                        {
                            _undoSteps = ((InsertProfileVertForm)_mainForm).UndoSteps;
                            nextS = ((InsertProfileVertForm)_mainForm).NextStep;
                        }
                        else if (_mainForm is InsertInternalBoardForm)
                        {
                            _undoSteps = ((InsertInternalBoardForm)_mainForm).UndoSteps;
                            nextS = ((InsertInternalBoardForm)_mainForm).NextStep;
                        }

                        // A new arrangement clears the redo count.
                        _redoSteps = 0;
                        // ArrangeObjectsProc runs only for a valid qttyType; otherwise er keeps
                        // its value from before.
                        if (ArrangeQttyTypes.valid(ArrangeData.qttyType)) 
                        {
                            er = ArrangeObjectsProc(ref blkShell );
                        }
                        switch (er)
                        {
                            // On success the marks are cleared and the state fixed; with NextStep
                            // false, the form comes back for another arrangement in the same box.
                            case ErrorLevel.done:
                                bCAD.objectUnMarkAll();
                                bCAD.fixState(0);
                                done = nextS;
                                break;
                            case ErrorLevel.smallDistance:
                                MessageBox.Show(_smallDistanceMSG, _header, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;
                            case ErrorLevel.undefined:
                            case ErrorLevel.notInsertBlock:
                            default:
                                MessageBox.Show(ArrangeObjectsStr.ID_ERR_UNDEFINED, _header, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;
                        }
                    }
                    else
                    {
                        done = true;
                    }
                }
                // After the loop the selection editor restarts so another box can be picked. The
                // tool keeps running until selection is cancelled or yields no box.
                StartEditor();
            }
            else
            {
                StopTool();
                return;
            }
        }
        /// <summary>
        /// Closes and drops the form, stops the base tool, restores the split-group state saved in
        /// _ignoreGroups and forces a garbage collection.
        /// </summary>
        public override void StopTool()
        {
            if (_mainForm != null)
            {
                _mainForm.Close();
                _mainForm = null;
            }
            base.StopTool();
            bCAD.setSplitGroup(_ignoreGroups);

            GC.Collect();
        }
    }

    #region ArrangeObjectsTools
    /// <summary>
    /// Shelf tool: horizontal arrangement line, with settings kept in InsertShelf.ini.
    /// </summary>
    [PluginAttribute("Furniture.bShelfBoard")]
    public class bShelfBoard : bArrangeObjectsTemplate
    {
        public bShelfBoard()
        {
            Header = ArrangeObjectsStr.ID_HDR_SHELVES;
            Tooltip = ArrangeObjectsStr.ID_TT_SHELVES;
            SmallDistanceMSG = ArrangeObjectsStr.ID_ERR_SECTION_HEIGTH_SMALL;
            INIFileName = "InsertShelf.ini";
            Img16 = ArrangeObjectsImg.bShelfBoardx16;       
            Img32 = ArrangeObjectsImg.bShelfBoardx32;      

            ArrangeLineOrientation = EditorSelectBox.FRONT_HORIZONTAL_LINE;
        }
   
        /// <summary>
        /// Sets _tool after the form is built; OnEditorStarted reads it right afterwards for the
        /// settings dialog.
        /// </summary>
        protected override void InitSpecific()
        {
            _mainForm = new InsertShelfForm(ArrangeData, this, ArrangeLineOrientation);
            _tool = EditorSelectBox.INS_PARTITION;
        }
        /// <summary>
        /// Works only when the form implements IGetArrangedBoard, and returns undefined otherwise.
        /// It saves the drawing context, creates the layer named by IDS_3D_PAN and makes it
        /// current, inserts a copy of the form's board into the box, and reverts the context.
        /// </summary>
        protected override ErrorLevel ArrangeObjectsProc(ref BlockBoard[] ArrangedObjects)
        {
            ErrorLevel res = ErrorLevel.undefined;

            IGetArrangedBoard iGet = _mainForm as IGetArrangedBoard;

            if (iGet != null)
            {
                ContextSaver cs = new ContextSaver();
                bCAD.createLayer(foStrings.IDS_3D_PAN);
                bCAD.setLayer(foStrings.IDS_3D_PAN, true, true);
                BlockBoard myArrangedObject = new BlockBoard(iGet.getBoard());
                res = BlockBoard.insBoard(ref ArrangedObjects, Box, myArrangedObject, ArrangeData, BoxTform);
                cs.revert();
            }
            return res ;
        }
    }

    /// <summary>
    /// Uses the shelf form and insertion unchanged; only the texts, INI file, icons and the
    /// vertical arrangement line differ.
    /// </summary>
    [PluginAttribute("Furniture.bPatitions")]
    public class bPatitions : bShelfBoard
    {
        public bPatitions()
        {
            Header = ArrangeObjectsStr.ID_HDR_PARTITIONS;
            Tooltip = ArrangeObjectsStr.ID_TT_PARTITIONS; 
            SmallDistanceMSG = ArrangeObjectsStr.ID_ERR_SECTION_WIDTH_SMALL;
            INIFileName = "InsertPartition.ini";
            Img16 =  ArrangeObjectsImg.bShelfBoard_Hx16;   
            Img32 =  ArrangeObjectsImg.bShelfBoard_Hx32;   
            ArrangeLineOrientation = EditorSelectBox.FRONT_VERTICAL_LINE;
        }
    }
    #endregion ArrangeObjectsTools
}
