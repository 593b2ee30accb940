/*
 * Turns each board into one or two DXF drawings for the "XilogPlus (SCM)" export target, placing
 * the blank, contours, saw cuts and holes on layers whose names are built from configurable
 * prefixes and suffixes. Settings live in instance fields, which move between three places: a
 * tagged binary stream (read/write), a shared WinForms control
 * (getExportParamsFromGUI/setExportParamsToGUI) and the export routines. writeDxfFiles is the
 * export entry point. It creates a fresh DocDXF, registers the edge-hole block, fills the document
 * through addFacePlaneData or addBackPlaneData, and saves it under the name fillFileNames stored
 * on the board. The GUI methods all dereference the static control, so getUserControl must have
 * run first.
 */
using System;
using static SupportClass;
using drarebex.dxf;
using drarebex.dxf.entities;
using System.Windows.Forms;
using CyteRel.Plugins.Furniture.DxfUI;
using drarebex.dxf.blocks;
using fo;

namespace CyteRel.Plugins.Furniture.DxfWoodworker
{
    /// <summary>
    /// Concrete exporter on top of BaseExport. BaseExport supplies the common settings, the
    /// layer-name building, the file writing and the DXF item creator used here.
    /// </summary>
    public  class SCMExport : BaseExport
    {
        /// <summary>
        /// Fixed identifier returned by getID. It is the same for every instance of this exporter.
        /// </summary>
        private Guid ID = new Guid("DDED141A-3D73-4044-A558-3ABA6E976E16");
        /// <summary>
        /// Static, so one control is shared by every SCMExport instance. It stays null until
        /// getUserControl creates it, and any GUI method called before that throws a
        /// NullReferenceException.
        /// </summary>
        private static SCMCtrl m_ctrl = null;
        /// <summary>
        /// Message that getGUIErrorMsg appends when the block-name field fails isLayerBegValid.
        /// </summary>
        protected internal static String ERR_BLOCK_NAME =
            "Необходимо ввести название для блока отверстия в торец";
        /// <summary>
        /// Passed to every getLayerName call together with a prefix, a suffix and a numeric value,
        /// so it takes part in every depth- or thickness-based layer name.
        /// </summary>
        private String m_dotSign = "_";
        /// <summary>
        /// Name of the DXF block created by createBlock. Edge-hole groups refer to this block by
        /// this name.
        /// </summary>
        private String m_horzDrillName = "HORIZ";
        private String m_blankLayerBeg = "PANN";
        private String m_blankLayerEnd = String.Empty;
        private String m_edgeHoleLayerBeg = "FH";
        private String m_edgeHoleLayerEnd = String.Empty;
        private String m_planeHoleLayerBeg = "FV";
        private String m_planeHoleLayerEnd = String.Empty;
        /// <summary>
        /// When true, both sides of a board go into the single face file and back-plane holes are
        /// written on a layer prefixed with an extra "-". When false, the back side may get its own
        /// file.
        /// </summary>
        private bool m_backPlaneHoleInSameFile = true;
        /// <summary>
        /// Decides which of the two slot layer pairs (saw or mill) names the saw-cut layers. The
        /// default values below apply whenever a stream lacks the matching tag.
        /// </summary>
        private SlotExportType m_slotExportType = SlotExportType.SLOT_BY_SAW;
        private String m_slotBySawLayerBeg = "SAW";
        private String m_slotBySawLayerEnd = String.Empty;
        private String m_slotByMillLayerBeg = "MILL";
        private String m_slotByMillLayerEnd = String.Empty;
        /// <summary>
        /// The contour direction settings are turned into booleans through isClockWise before they
        /// are passed to the board's contour getters.
        /// </summary>
        private ContourDirrection m_contExtDir = ContourDirrection.COUNTERCLOCKWISE;
        private ContourDirrection m_holeDir = ContourDirrection.COUNTERCLOCKWISE;
        private ContourDirrection m_millingDir = ContourDirrection.COUNTERCLOCKWISE;
        private String m_contExtLayerBeg = "MILL";
        private String m_contExtLayerEnd = String.Empty;
        private String m_holeLayerBeg = "MILL";
        private String m_holeLayerEnd = String.Empty;
        private String m_millingLayerBeg = "MILL";
        private String m_millingLayerEnd = String.Empty;
        /// <summary>
        /// How fillFileNames builds per-board file names. The value is stored as an int under tag
        /// 124.
        /// </summary>
        private FileNameRules m_fileNameRule = FileNameRules.BOARD_NAME_CODE;
        /// <summary>
        /// The string passed to the base constructor is the display name of this export target.
        /// </summary>
        public SCMExport() :
            base("XilogPlus (SCM)")
        {

        }
        public override Guid getID()
        {
            return ID;
        }
        /// <summary>
        /// Reads settings back as written by write. After the base data, the stream is a sequence
        /// of int tags 101–124, each followed by its value, ending with -1. Tags may appear in any
        /// order or be missing, and a missing tag leaves the field initializer's default. Any
        /// unknown tag, or a failure of readBaseData, makes the whole read return null rather than
        /// a partly filled exporter.
        /// </summary>
        public override BaseExport read(DataStream stream)
        {
            // Filled on a new instance, so a failed read never changes this object's settings.
            SCMExport exp = (SCMExport)getNewInstance();
            if (!exp.readBaseData(stream))
                return null;
            int v;
            while ((v = stream.ReadInt()) != -1)
            {
                switch (v)
                {
                    case 101:
                        exp.m_dotSign = stream.ReadString();
                        break;
                    case 102:
                        exp.m_horzDrillName = stream.ReadString();
                        break;
                    case 103:
                        exp.m_blankLayerBeg = stream.ReadString();
                        break;
                    case 104:
                        exp.m_blankLayerEnd = stream.ReadString();
                        break;
                    case 105:
                        exp.m_edgeHoleLayerBeg = stream.ReadString();
                        break;
                    case 106:
                        exp.m_edgeHoleLayerEnd = stream.ReadString();
                        break;
                    case 107:
                        exp.m_planeHoleLayerBeg = stream.ReadString();
                        break;
                    case 108:
                        exp.m_planeHoleLayerEnd = stream.ReadString();
                        break;
                    case 109:
                        exp.m_backPlaneHoleInSameFile = stream.ReadBoolean();
                        break;
                    case 110:
                        // Enum values are stored as raw ints. A number with no matching member is
                        // still accepted here, and getExportParamsFromGUI later rejects an invalid
                        // slot type only when it reads from the GUI.
                        exp.m_slotExportType = (SlotExportType)stream.ReadInt();
                        break;
                    case 111:
                        exp.m_slotBySawLayerBeg = stream.ReadString();
                        break;
                    case 112:
                        exp.m_slotBySawLayerEnd = stream.ReadString();
                        break;
                    case 113:
                        exp.m_slotByMillLayerBeg = stream.ReadString();
                        break;
                    case 114:
                        exp.m_slotByMillLayerEnd = stream.ReadString();
                        break;
                    case 115:
                        exp.m_contExtDir = (ContourDirrection)stream.ReadInt();
                        break;
                    case 116:
                        exp.m_holeDir = (ContourDirrection)stream.ReadInt();
                        break;
                    case 117:
                        exp.m_millingDir = (ContourDirrection)stream.ReadInt();
                        break;
                    case 118:
                        exp.m_contExtLayerBeg = stream.ReadString();
                        break;
                    case 119:
                        exp.m_contExtLayerEnd = stream.ReadString();
                        break;
                    case 120:
                        exp.m_holeLayerBeg = stream.ReadString();
                        break;
                    case 121:
                        exp.m_holeLayerEnd = stream.ReadString();
                        break;
                    case 122:
                        exp.m_millingLayerBeg = stream.ReadString();
                        break;
                    case 123:
                        exp.m_millingLayerEnd = stream.ReadString();
                        break;
                    case 124:
                        exp.m_fileNameRule = (FileNameRules)stream.ReadInt();
                        break;
                    // Rejecting unknown tags means a stream containing a tag this reader does not
                    // handle cannot be loaded at all.
                    default:
                        return null;
                }
            }
            return exp;
        }
        /// <summary>
        /// Writes the settings to a memory buffer first, because the total length must be written
        /// inside the record before it is copied to the target stream.
        /// </summary>
        public override void write(DataStream stream)
        {
            MemoryStream streamHelp = new MemoryStream();
            writeBaseData(streamHelp);

            // Each tag number here must match its case in read; changing or reusing a number
            // breaks previously saved streams.
            SimpleData.writeSimpleData(streamHelp, 101, m_dotSign);
            SimpleData.writeSimpleData(streamHelp, 102, m_horzDrillName);
            SimpleData.writeSimpleData(streamHelp, 103, m_blankLayerBeg);
            SimpleData.writeSimpleData(streamHelp, 104, m_blankLayerEnd);
            SimpleData.writeSimpleData(streamHelp, 105, m_edgeHoleLayerBeg);
            SimpleData.writeSimpleData(streamHelp, 106, m_edgeHoleLayerEnd);
            SimpleData.writeSimpleData(streamHelp, 107, m_planeHoleLayerBeg);
            SimpleData.writeSimpleData(streamHelp, 108, m_planeHoleLayerEnd);
            SimpleData.writeSimpleData(streamHelp, 109, m_backPlaneHoleInSameFile);
            SimpleData.writeSimpleData(streamHelp, 110, (int)m_slotExportType);
            SimpleData.writeSimpleData(streamHelp, 111, m_slotBySawLayerBeg);
            SimpleData.writeSimpleData(streamHelp, 112, m_slotBySawLayerEnd);
            SimpleData.writeSimpleData(streamHelp, 113, m_slotByMillLayerBeg);
            SimpleData.writeSimpleData(streamHelp, 114, m_slotByMillLayerEnd);
            SimpleData.writeSimpleData(streamHelp, 115, (int)m_contExtDir);
            SimpleData.writeSimpleData(streamHelp, 116, (int)m_holeDir);
            SimpleData.writeSimpleData(streamHelp, 117, (int)m_millingDir);
            SimpleData.writeSimpleData(streamHelp, 118, m_contExtLayerBeg);
            SimpleData.writeSimpleData(streamHelp, 119, m_contExtLayerEnd);
            SimpleData.writeSimpleData(streamHelp, 120, m_holeLayerBeg);
            SimpleData.writeSimpleData(streamHelp, 121, m_holeLayerEnd);
            SimpleData.writeSimpleData(streamHelp, 122, m_millingLayerBeg);
            SimpleData.writeSimpleData(streamHelp, 123, m_millingLayerEnd);
            SimpleData.writeSimpleData(streamHelp, 124, (int)m_fileNameRule);

            // Terminator that ends the tag loop in read.
            streamHelp.WriteInt(-1);


            // After all data is written, the buffer's total length is written as an int at byte
            // offset 16, overwriting what is there. The length is only known at this point, so
            // this step must stay after the last write.
            streamHelp.Position = 16;
            streamHelp.WriteInt((int)streamHelp.Length);

            // Closing the buffer must come after writeStream has copied it.
            writeStream(stream, streamHelp);
            streamHelp.Close();
        }

        /// <summary>
        /// Computes face and back file names for all boards together, then stores them on each
        /// board's BoardParam, where writeDxfFiles later reads them.
        /// </summary>
        public override void fillFileNames(BaseBoard[] boards)
        {
            prepareForExport(boards);
            String[] faceFileNames = new String[boards.Length];
            String[] backFileNames = new String[boards.Length];
            for (int i = 0; i < boards.Length; i++)
                getFilesName(boards[i], m_fileNameRule, m_backPlaneHoleInSameFile, faceFileNames, backFileNames, i);
            // Validation sees every name at once, so checks across boards happen before anything
            // is assigned. It must come between the naming loop and the assignment loop.
            validateAllFileNames(faceFileNames, backFileNames);
            for (int i = 0; i < boards.Length; i++)
            {
                boards[i].BoardParam.FileNameFace = faceFileNames[i];
                boards[i].BoardParam.FileNameBack = backFileNames[i];
            }
        }

        /// <summary>
        /// Capability flags for this target: angled drilling and ellipses are accepted, shaped
        /// drills are not.
        /// </summary>
        public override bool isAngleDrillingAccepted()
        {
            return true;
        }

        public override bool isEllipsesAccepted()
        {
            return true;
        }

        public override bool isShapedDrillAccepted()
        {
            return false;
        }

        /// <summary>
        /// Copies GUI values into the fields. It requires getUserControl to have created m_ctrl.
        /// </summary>
        public override void getExportParamsFromGUI()
        {
            getCommonExportParamsFromGUI();

            m_dotSign = m_ctrl.edtDotSign.Text;
            m_horzDrillName = m_ctrl.edtBlockEdge.Text;
            m_blankLayerBeg = m_ctrl.edtBlankBeg.Text;
            m_blankLayerEnd = m_ctrl.edtBlankEnd.Text;
            m_edgeHoleLayerBeg = m_ctrl.edtDrillEdgeBeg.Text;
            m_edgeHoleLayerEnd = m_ctrl.edtDrillEdgeEnd.Text;
            m_planeHoleLayerBeg = m_ctrl.edtDrillPlaneBeg.Text;
            m_planeHoleLayerEnd = m_ctrl.edtDrillPlaneEnd.Text;
            m_backPlaneHoleInSameFile = m_ctrl.chBoxWritePlaneBack.Checked;
            // Only the layer pair of the chosen slot method is read from the GUI. The other pair
            // keeps its previous value, so edits to the unselected pair are not picked up.
            m_slotExportType = getSlotExportTypeFromCtrl(m_ctrl.rButByMill, m_ctrl.rButBySaw);
            if (m_slotExportType == SlotExportType.SLOT_BY_SAW)
            {
                m_slotBySawLayerBeg = m_ctrl.edtSlotBySawBeg.Text;
                m_slotBySawLayerEnd = m_ctrl.edtSlotBySawEnd.Text;
            }
            else if (m_slotExportType == SlotExportType.SLOT_BY_MILL)
            {
                m_slotByMillLayerBeg = m_ctrl.edtSlotByMillBeg.Text;
                m_slotByMillLayerEnd = m_ctrl.edtSlotByMillEnd.Text;
            }
            else
            {
                // Reached when the radio buttons give neither saw nor mill. The exception leaves
                // the fields read so far already overwritten.
                throw new ApplicationException("Check slotExportType value");
            }
            // Each direction comes from a counterclockwise/clockwise button pair, in the same
            // order for all three settings.
            m_contExtDir = getDirrectionVal(m_ctrl.butContExtCCW, m_ctrl.butContExtCW);
            m_holeDir = getDirrectionVal(m_ctrl.butHolesCCW, m_ctrl.butHolesCW);
            m_millingDir = getDirrectionVal(m_ctrl.butMillingCCW, m_ctrl.butMillingCW);
            m_contExtLayerBeg = m_ctrl.edtContExtBeg.Text;
            m_contExtLayerEnd = m_ctrl.edtContExtEnd.Text;
            m_holeLayerBeg = m_ctrl.edtHolesBeg.Text;
            m_holeLayerEnd = m_ctrl.edtHolesEnd.Text;
            m_millingLayerBeg = m_ctrl.edtMillingBeg.Text;
            m_millingLayerEnd = m_ctrl.edtMillingEnd.Text;
            m_fileNameRule = getFileNameRuleIdx(m_ctrl.cboFileName);
        }
        /// <summary>
        /// Mirror of getExportParamsFromGUI. Unlike that method, it fills both slot layer pairs
        /// whatever slot type is chosen.
        /// </summary>
        public override void setExportParamsToGUI()
        {
            setCommonExportParamsToGUI();

            m_ctrl.edtDotSign.Text = m_dotSign;
            m_ctrl.edtBlockEdge.Text = m_horzDrillName;
            m_ctrl.edtBlankBeg.Text = m_blankLayerBeg;
            m_ctrl.edtBlankEnd.Text = m_blankLayerEnd;
            m_ctrl.edtDrillEdgeBeg.Text = m_edgeHoleLayerBeg;
            m_ctrl.edtDrillEdgeEnd.Text = m_edgeHoleLayerEnd;
            m_ctrl.edtDrillPlaneBeg.Text = m_planeHoleLayerBeg;
            m_ctrl.edtDrillPlaneEnd.Text = m_planeHoleLayerEnd;
            m_ctrl.chBoxWritePlaneBack.Checked = m_backPlaneHoleInSameFile;
            // The radio buttons are set before the slot text boxes. Both pairs are filled, so
            // switching the radio later shows the stored values.
            setSlotExportTypeToCtrl(m_slotExportType, m_ctrl.rButByMill, m_ctrl.rButBySaw);
            m_ctrl.edtSlotBySawBeg.Text = m_slotBySawLayerBeg;
            m_ctrl.edtSlotBySawEnd.Text = m_slotBySawLayerEnd;
            m_ctrl.edtSlotByMillBeg.Text = m_slotByMillLayerBeg;
            m_ctrl.edtSlotByMillEnd.Text = m_slotByMillLayerEnd;
            m_ctrl.edtContExtBeg.Text = m_contExtLayerBeg;
            m_ctrl.edtContExtEnd.Text = m_contExtLayerEnd;
            m_ctrl.edtHolesBeg.Text = m_holeLayerBeg;
            m_ctrl.edtHolesEnd.Text = m_holeLayerEnd;
            m_ctrl.edtMillingBeg.Text = m_millingLayerBeg;
            m_ctrl.edtMillingEnd.Text = m_millingLayerEnd;
            setFileNameRuleIdx(m_ctrl.cboFileName, m_fileNameRule);
        }
        /// <summary>
        /// Builds the error text shown for invalid GUI input, starting from the common-parameter
        /// errors. An empty result from combine is assumed to mean the input is valid.
        /// </summary>
        public override string getGUIErrorMsg()
        {
            String errorMsg = getErrorCommonParamGUI();
            // The dot-sign and block-name checks run on their own, so each can add its message
            // alongside the others.
            if (!isLayerBegValid(m_ctrl.edtDotSign))
                errorMsg = combine(errorMsg, BaseExport.ERR_DOT_SIGN);
            if (!isLayerBegValid(m_ctrl.edtBlockEdge))
                errorMsg = combine(errorMsg, ERR_BLOCK_NAME);
            // The layer-prefix checks form an else-if chain. Only the first invalid prefix adds
            // ERR_LAYER_BEG, and later fields are not checked. For example, an invalid blank
            // prefix hides an invalid holes prefix until the first one is fixed. Layer suffixes
            // are not checked here.
            if (!isLayerBegValid(m_ctrl.edtBlankBeg))
                errorMsg = combine(errorMsg, BaseExport.ERR_LAYER_BEG);
            else if (!isLayerBegValid(m_ctrl.edtDrillEdgeBeg))
                errorMsg = combine(errorMsg, BaseExport.ERR_LAYER_BEG);
            else if (!isLayerBegValid(m_ctrl.edtDrillPlaneBeg))
                errorMsg = combine(errorMsg, BaseExport.ERR_LAYER_BEG);
            else if (!isLayerBegValid(m_ctrl.edtContExtBeg))
                errorMsg = combine(errorMsg, BaseExport.ERR_LAYER_BEG);
            else if (!isLayerBegValid(m_ctrl.edtHolesBeg))
                errorMsg = combine(errorMsg, BaseExport.ERR_LAYER_BEG);
            else if (!isLayerBegValid(m_ctrl.edtMillingBeg))
                errorMsg = combine(errorMsg, BaseExport.ERR_LAYER_BEG);
            else if (m_ctrl.rButByMill.Checked)
            {
                // Only the slot prefix of the selected method is checked, and only when every
                // earlier prefix passed.
                if (!isLayerBegValid(m_ctrl.edtSlotByMillBeg))
                    errorMsg = combine(errorMsg, BaseExport.ERR_LAYER_BEG);
            }
            else if (m_ctrl.rButBySaw.Checked)
                if (!isLayerBegValid(m_ctrl.edtSlotBySawBeg))
                    errorMsg = combine(errorMsg, BaseExport.ERR_LAYER_BEG);
            return errorMsg;
        }

        /// <summary>
        /// Creates the shared control lazily on first call and returns the same instance
        /// afterwards, whichever SCMExport instance asks.
        /// </summary>
        public override UserControl getUserControl()
        {
            if (m_ctrl == null)
                m_ctrl = new SCMCtrl();
            return m_ctrl;
        }

        /// <summary>
        /// Used by read, so deserialized exporters start from the field initializers' defaults.
        /// </summary>
        public override BaseExport getNewInstance()
        {
            return new SCMExport();
        }

        /// <summary>
        /// Puts the board blank on a layer named from the blank prefix and suffix plus
        /// board.WriteBoardT, registered with color 3.
        /// </summary>
        private void addBlankData(BaseBoard board, DocDXF doc)
        {
            String layerName = getLayerName(m_blankLayerBeg, m_blankLayerEnd, board.WriteBoardT,
                m_dotSign, 0, 2);
            addLayer(doc, layerName, 3);
            addBlankToDxf(board, doc, true, false);
        }

        /// <summary>
        /// Writes each path on a layer whose name includes that path's own _depth, so paths with
        /// different depths get different layers. A null array writes nothing.
        /// </summary>
        private void tieExportContPathes(DocDXF doc, ExportContPath[] path,
            String beg, String end)
        {
            String layerName;
            if (path != null)
            {
                for (int i = 0; i < path.Length; i++)
                {
                    layerName = getLayerName(beg, end, path[i]._depth,
                        m_dotSign, 0, 2);
                    addLayer(doc, layerName, 7);
                    // createPolyLine may return null for a path, and such a path is skipped rather
                    // than tied.
                    POLYLINE polyL = m_dxfItemCreator.createPolyLine(path[i]._path, true);
                    if (polyL != null)
                        doc.tieObject(polyL);
                }
            }
        }

        /// <summary>
        /// Unlike tieExportContPathes, all paths share one layer named by plain concatenation of
        /// prefix and suffix, with no depth value and no dot sign. The layer is added only when the
        /// array is non-null, even if it is empty.
        /// </summary>
        private void tieContPathes(DocDXF doc, ContBase.ContPath[] path, String beg, String end)
        {
            if (path != null)
            {
                addLayer(doc, beg + end, 7);
                for (int i = 0; i < path.Length; i++)
                {
                    POLYLINE polyL = m_dxfItemCreator.createPolyLine(path[i], true);
                    if (polyL != null)
                        doc.tieObject(polyL);
                }
            }
        }

        /// <summary>
        /// Writes three contour kinds for one side: outer contours, inner cutouts, and form-milling
        /// paths. Each uses its own layer pair. The milling paths also get a depth-based layer
        /// name.
        /// </summary>
        private void addBoardContours(BaseBoard board, DocDXF doc, bool face)
        {
            // The two boolean flags after the directions pick which contours come back. (true,
            // false) is used here for the outer contours and (false, true) below for the hole
            // contours. Both calls pass the same two direction flags.
            ContBase.ContPath[] path = board.getExternalContours(isClockWise(m_contExtDir),
                isClockWise(m_holeDir), true, false, face, m_corner, true);
            tieContPathes(doc, path, m_contExtLayerBeg, m_contExtLayerEnd);

            path = board.getExternalContours(isClockWise(m_contExtDir),
                isClockWise(m_holeDir), false, true, face, m_corner, true);
            tieContPathes(doc, path, m_holeLayerBeg, m_holeLayerEnd);
            // Milling paths carry a depth, so they go through tieExportContPathes to get per-depth
            // layers.
            ExportContPath[] path2 = board.getFormMillingContours(isClockWise(m_millingDir), face, true);
            tieExportContPathes(doc, path2, m_millingLayerBeg, m_millingLayerEnd);
        }

        /// <summary>
        /// Writes each saw cut as a straight LINE on a depth-named layer. The saw layer pair is
        /// used when the slot type is SLOT_BY_SAW, and the mill pair for any other value.
        /// </summary>
        private void addBoardSawcuts(BaseBoard board, DocDXF doc, bool face)
        {
            ExportContPath[] path = board.getSawcutContours(face, true);
            if (path == null)
                return;
            for (int i = 0; i < path.Length; i++)
            {
                // Only the first six values of the shape are used, read as the start and end x, y,
                // z of the line. Each shape must hold at least six values.
                double[] points = path[i]._path.getShape();
                String layerName;
                if (m_slotExportType == SlotExportType.SLOT_BY_SAW)
                    layerName = getLayerName(m_slotBySawLayerBeg, m_slotBySawLayerEnd, path[i]._depth,
                    m_dotSign, 0, 2);
                else
                    layerName = getLayerName(m_slotByMillLayerBeg, m_slotByMillLayerEnd, path[i]._depth,
                    m_dotSign, 0, 2);
                addLayer(doc, layerName, 7);
                doc.tieObject(new LINE(points[0], points[1], points[2], points[3], points[4], points[5]));
            }
        }

        /// <summary>
        /// Registers the block that edge holes refer to by m_horzDrillName. Each new DocDXF needs
        /// it before addDrillings runs, so writeDxfFiles calls this first for both files.
        /// </summary>
        private void createBlock(DocDXF doc)
        {
            Block block = new Block(m_horzDrillName);
            // Six x, y, z points forming a closed outline 1 unit wide (x from -0.5 to 0.5) and 1
            // unit deep, with its tip at (0, -1). The base point set below is the origin, on its
            // top edge.
            double[] points = new double[] {-0.5, 0, 0, -0.5, -0.8, 0, 0, -1, 0,
              0.5, -0.8, 0, 0.5, 0, 0, 0, 0, 0};
            POLYLINE polyL = m_dxfItemCreator.createPolyLine(points, true);
            polyL.setColor((short)5);
            block.tieObject(polyL);
            block.setBasePoint(0, 0, 0);
            doc.tieBlock(block);
        }

        /// <summary>
        /// Adds hole groups for one side. Each group is given layer names from a prefix/suffix
        /// pair, then added at offset (xP, yP) with a color and an optional block name. oneView
        /// means this document is the only file for the board, so holes that would otherwise go
        /// into the other side's file are added here too.
        /// </summary>
        private void addDrillings(BaseBoard board, DocDXF doc, bool face, bool oneView)
        {
            // The back side is mirrored along A, so its offset is measured from the opposite blank
            // edge. Example: blank 600, BlankDeltaX 5, board 580 gives xP 5 for the face and 600 −
            // 5 − 580 = 15 for the back. yP is not mirrored.
            double xP = face ? board.BlankDeltaX :
              board.BlankSizeA - board.BlankDeltaX - board.BoardParam.BoardSizeA;
            double yP = board.BlankDeltaY;
            if (face)
            {
                BoardDxfHoleGroup[] group = board.getFaceHoleGroup(face);
                BoardDxfHoleGroup.setLayerNames(group, m_planeHoleLayerBeg, m_planeHoleLayerEnd,
                  m_dotSign, 0, 2);
                BoardDxfHoleGroup.addToDxf(doc, group, xP, yP, 5, null);

                group = board.getFaceRotorHoleGroup(face);
                BoardDxfHoleGroup.setLayerNames(group, m_holeLayerBeg, m_holeLayerEnd,
                  m_dotSign, 0, 2);
                BoardDxfHoleGroup.addToDxf(doc, group, xP, yP, 7, null);
                // In a single file, back-plane holes join the face drawing on a layer whose prefix
                // gets an extra "-", which keeps them apart from face-plane holes.
                if (oneView)
                {
                    group = board.getBackHoleGroup(face);
                    BoardDxfHoleGroup.setLayerNames(group, m_planeHoleLayerBeg + "-", m_planeHoleLayerEnd,
                      m_dotSign, 0, 2);
                    BoardDxfHoleGroup.addToDxf(doc, group, xP, yP, 5, null);
                }
            }
            else
            {
                BoardDxfHoleGroup[] group = board.getBackHoleGroup(face);
                BoardDxfHoleGroup.setLayerNames(group, m_planeHoleLayerBeg, m_planeHoleLayerEnd,
                  m_dotSign, 0, 2);
                BoardDxfHoleGroup.addToDxf(doc, group, xP, yP, 5, null);

                group = board.getBackRotorHoleGroup(face);
                BoardDxfHoleGroup.setLayerNames(group, m_holeLayerBeg, m_holeLayerEnd,
                  m_dotSign, 0, 2);
                BoardDxfHoleGroup.addToDxf(doc, group, xP, yP, 7, null);
            }
            // Through holes and all edge holes are written only once per board: in the face file,
            // or in the back file when it is the only file. This avoids duplicating them across
            // two files.
            if (face || oneView)
            {
                BoardDxfHoleGroup[] group = board.getThroughRotorHoleGroup(face);
                BoardDxfHoleGroup.setLayerNames(group, m_holeLayerBeg, m_holeLayerEnd,
                  m_dotSign, 0, 2);
                BoardDxfHoleGroup.addToDxf(doc, group, xP, yP, 5, null);

                group = board.getThroughHoleGroup(face);
                BoardDxfHoleGroup.setLayerNames(group, m_planeHoleLayerBeg, m_planeHoleLayerEnd,
                  m_dotSign, 0, 2);
                BoardDxfHoleGroup.addToDxf(doc, group, xP, yP, 5, null);

                group = board.getEdgeLHoleGroup(face);
                BoardDxfHoleGroup.setLayerNames(group, m_edgeHoleLayerBeg, m_edgeHoleLayerEnd,
                  m_dotSign, 0, 2);
                // Edge holes pass the block name, so they are drawn using the block createBlock
                // registered. The other groups pass null.
                BoardDxfHoleGroup.addToDxf(doc, group, xP, yP, 5, m_horzDrillName);

                group = board.getEdgeRHoleGroup(face);
                BoardDxfHoleGroup.setLayerNames(group, m_edgeHoleLayerBeg, m_edgeHoleLayerEnd,
                  m_dotSign, 0, 2);
                BoardDxfHoleGroup.addToDxf(doc, group, xP, yP, 5, m_horzDrillName);

                group = board.getEdgeTHoleGroup(face);
                BoardDxfHoleGroup.setLayerNames(group, m_edgeHoleLayerBeg, m_edgeHoleLayerEnd,
                  m_dotSign, 0, 2);
                BoardDxfHoleGroup.addToDxf(doc, group, xP, yP, 5, m_horzDrillName);

                group = board.getEdgeBHoleGroup(face);
                BoardDxfHoleGroup.setLayerNames(group, m_edgeHoleLayerBeg, m_edgeHoleLayerEnd,
                  m_dotSign, 0, 2);
                BoardDxfHoleGroup.addToDxf(doc, group, xP, yP, 5, m_horzDrillName);

                group = board.getEdgeAngHoleGroup(face);
                BoardDxfHoleGroup.setLayerNames(group, m_edgeHoleLayerBeg, m_edgeHoleLayerEnd,
                  m_dotSign, 0, 2);
                BoardDxfHoleGroup.addToDxf(doc, group, xP, yP, 5, m_horzDrillName);
            }
        }

        /// <summary>
        /// The face and back builders add their parts in the same order: blank, contours, saw cuts,
        /// drillings. They differ only in the side flag.
        /// </summary>
        private void addFacePlaneData(BaseBoard board, DocDXF doc, bool oneView)
        {
            addBlankData(board, doc);
            addBoardContours(board, doc, true);
            addBoardSawcuts(board, doc, true);
            addDrillings(board, doc, true, oneView);
        }
        private void addBackPlaneData(BaseBoard board, DocDXF doc, bool oneView)
        {
            addBlankData(board, doc);
            addBoardContours(board, doc, false);
            addBoardSawcuts(board, doc, false);
            addDrillings(board, doc, false, oneView);
        }

        /// <summary>
        /// Writes up to two DXF files per board into path, using the names fillFileNames stored. If
        /// m_backPlaneHoleInSameFile is false and the board needs neither side, nothing is written.
        /// </summary>
        public override void writeDxfFiles(BaseBoard board, String path)
        {
            // With the same-file setting on, the face file is written even when the face does not
            // need export, because it then also carries the back holes.
            if (m_backPlaneHoleInSameFile || board.isNeedExportFacePlane)
            {
                DocDXF doc = new DocDXF();
                createBlock(doc);
                // oneView is true when no back file will be written: either the same-file setting
                // is on or the back needs no export. This puts back, through and edge holes in
                // this one file.
                addFacePlaneData(board, doc, (!board.isNeedExportBackPlane) ||
                     m_backPlaneHoleInSameFile);
                writeFile(path, board.BoardParam.FileNameFace + ".dxf", doc);
            }
            // A separate back file exists only when the same-file setting is off and the back side
            // needs export.
            if ((!m_backPlaneHoleInSameFile) && board.isNeedExportBackPlane)
            {
                DocDXF doc = new DocDXF();
                createBlock(doc);
                // When the face needs no export, this back file is the board's only file, so it
                // also takes the through and edge holes.
                addBackPlaneData(board, doc, !board.isNeedExportFacePlane);
                writeFile(path, board.BoardParam.FileNameBack + ".dxf", doc);
            }
        }
    }
}
