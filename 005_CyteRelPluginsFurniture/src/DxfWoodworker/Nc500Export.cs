/*
 * Exports furniture boards as DXF drawings for a CNC woodworking machine, one drawing per exported
 * board side. Each machining operation goes on a layer whose name getLayerName builds from a
 * configured prefix, a depth and the dot sign. The settings (eight layer prefixes, dot sign, rotor
 * delta and slot mode) are loaded from and saved to a tagged binary stream and exchanged with a
 * single shared Rover500Ctrl control. fillFileNames must run before writeDxfFiles, because
 * writeDxfFiles names its output files from the names stored on each board. For each side,
 * writeDxfFiles fills a fresh DocDXF with the blank, the contours, the sawcuts and the drillings,
 * in that order.
 */
using System;
using drarebex.dxf;
using drarebex.dxf.entities;
using CyteRel.Plugins.Furniture;
using drarebex.util;
using fo;
using drarebex.dxf.tables;
using CyteRel.Plugins.Furniture.DxfUI;
using System.Windows.Forms;

namespace CyteRel.Plugins.Furniture.DxfWoodworker
{
    public class Nc500Export : BaseExport
    {
        /// <summary>
        /// Added by getGUIErrorMsg when the mill delta field does not parse as an integer.
        /// </summary>
        protected internal static string ERR_ROTOR_DELTA = "Введите числовое значение дельты между глубиной фрезеровки и толщиной заготовки";
        /// <summary>
        /// Added at most once, because the emptiness checks in getGUIErrorMsg form an else-if chain
        /// that stops at the first layer field that fails.
        /// </summary>
        protected internal static string ERR_LAYER_EMPTY = "Необходимо ввести имена слоёв для всех типов обработки";
        /// <summary>
        /// Added when the eight layer prefixes typed in the control are not all distinct.
        /// </summary>
        protected internal static string ERR_LAYER_EQ = "Необходимо ввести уникальные имена слоёв для всех типов обработки";

        // params
        private Guid ID = new Guid("E16E04B2-2E54-4978-8C0D-3FDD510EE6C4");
        /// <summary>
        /// Static, so every instance shares one control. getUserControl must create it before any
        /// GUI method runs, because those methods dereference it without a null check.
        /// </summary>
        static Rover500Ctrl m_ctrl = null;
        // layers
        private string m_panelLayer;
        private string m_side1Layer;
        private string m_side2Layer;
        private string m_side3Layer;
        private string m_side4Layer;
        private string m_verticalLayer;
        private string m_lamaLayer;
        private string m_rotorLayer;
        // misc
        private string m_dotSign;
        /// <summary>
        /// Added to the board thickness to get the milling depth of the outer contours. It may be
        /// negative and is shown with a leading '+' when positive.
        /// </summary>
        private int m_rotorDelta;
        /// <summary>
        /// Decides whether sawcut lines go on the saw (lama) layer or on the rotor layer.
        /// </summary>
        private SlotExportType m_slotExportType;

        /// <summary>
        /// Sets the defaults that read keeps for any tag missing from the stream.
        /// </summary>
        public Nc500Export()
            : base("CNI Biesse NC500")
        {
            m_panelLayer = "PANEL";
            m_side1Layer = "SIDE1";
            m_side2Layer = "SIDE2";
            m_side3Layer = "SIDE3";
            m_side4Layer = "SIDE4";
            m_verticalLayer = "VERTICAL";
            m_lamaLayer = "LAMA";
            m_rotorLayer = "ROTOR";
            m_dotSign = "K";
            m_rotorDelta = 0;
            m_slotExportType = SlotExportType.SLOT_BY_SAW;
        }

        #region Export params operations

        public override Guid getID()
        {
            return ID;
        }

        /// <summary>
        /// Starts from a fresh instance with default values and reads the base data; if that fails,
        /// it returns null. It then reads tag/value pairs until the -1 terminator. Tags 101–111
        /// match what write emits, and any other tag rejects the whole record.
        /// </summary>
        public override BaseExport read(SupportClass.DataStream stream)
        {
            Nc500Export res = (Nc500Export)getNewInstance();

            if (!res.readBaseData(stream))
                return null;

            int id;

            while ((id = stream.ReadInt()) != -1)
            {
                switch (id)
                {
                    case 101:
                        res.m_panelLayer = stream.ReadString();
                        break;
                    case 102:
                        res.m_side1Layer = stream.ReadString();
                        break;
                    case 103:
                        res.m_side2Layer = stream.ReadString();
                        break;
                    case 104:
                        res.m_side3Layer = stream.ReadString();
                        break;
                    case 105:
                        res.m_side4Layer = stream.ReadString();
                        break;
                    case 106:
                        res.m_verticalLayer = stream.ReadString();
                        break;
                    case 107:
                        res.m_lamaLayer = stream.ReadString();
                        break;
                    case 108:
                        res.m_rotorLayer = stream.ReadString();
                        break;
                    case 109:
                        res.m_dotSign = stream.ReadString();
                        break;
                    case 110:
                        res.m_rotorDelta = stream.ReadInt();
                        break;
                    case 111:
                        res.m_slotExportType = (SlotExportType)stream.ReadInt();
                        break;
                    default:
                        return null; // данные с такой метой запрещены
                }
            }

            return res;
        }

        /// <summary>
        /// Builds the record in a memory buffer: base data first, then one tagged value per
        /// setting, then a -1 terminator that read uses to stop its loop.
        /// </summary>
        public override void write(SupportClass.DataStream stream)
        {
            SupportClass.MemoryStream mstream = new SupportClass.MemoryStream();

            writeBaseData(mstream);

            SimpleData.writeSimpleData(mstream, 101, m_panelLayer);
            SimpleData.writeSimpleData(mstream, 102, m_side1Layer);
            SimpleData.writeSimpleData(mstream, 103, m_side2Layer);
            SimpleData.writeSimpleData(mstream, 104, m_side3Layer);
            SimpleData.writeSimpleData(mstream, 105, m_side4Layer);
            SimpleData.writeSimpleData(mstream, 106, m_verticalLayer);
            SimpleData.writeSimpleData(mstream, 107, m_lamaLayer);
            SimpleData.writeSimpleData(mstream, 108, m_rotorLayer);
            SimpleData.writeSimpleData(mstream, 109, m_dotSign);
            SimpleData.writeSimpleData(mstream, 110, m_rotorDelta);
            SimpleData.writeSimpleData(mstream, 111, (int)m_slotExportType);

            mstream.WriteInt(-1);
            // Written after everything else, so the length stored at byte offset 16 is the full
            // buffer length, terminator included.
            mstream.Position = 16;
            mstream.WriteInt((int)mstream.Length);

            writeStream(stream, mstream);
            mstream.Close();
        } // public override void write(SupportClass.DataStream stream)

        /// <summary>
        /// Names come from the 1-based board index padded to three digits plus a side suffix, e.g.
        /// the first board's face becomes "001_F" and the 12th board's back becomes "012_B". Only
        /// sides that will be exported get a name.
        /// </summary>
        public override void fillFileNames(BaseBoard[] boards)
        {
            prepareForExport(boards);

            for (int i = 0; i < boards.Length; i++)
            {
                if (boards[i].isNeedExportFacePlane)
                    boards[i].BoardParam.FileNameFace = getBoardFileName(i + 1, 3, true);
                if (boards[i].isNeedExportBackPlane)
                    boards[i].BoardParam.FileNameBack = getBoardFileName(i + 1, 3, false);
            } // for (int i = 0; i < boards.Length; i++)
        }

        /// <summary>
        /// This export reports that it accepts no angle drilling, no ellipses and no shaped drills.
        /// </summary>
        public override bool isAngleDrillingAccepted()
        {
            return false;
        }

        public override bool isEllipsesAccepted()
        {
            return false;
        }

        public override bool isShapedDrillAccepted()
        {
            return false;
        }
        #endregion

        #region Export params GUI operations

        /// <summary>
        /// Copies the control's fields into the settings. Hole1–Hole4 map to sides 1–4, Hole5 to
        /// vertical, Saw to lama and Mill to rotor.
        /// </summary>
        public override void getExportParamsFromGUI()
        {
            getCommonExportParamsFromGUI();

            m_dotSign = m_ctrl.edtDotSign.Text;
            m_panelLayer = m_ctrl.edtPanelLayer.Text;
            m_side1Layer = m_ctrl.edtHole1Layer.Text;
            m_side2Layer = m_ctrl.edtHole2Layer.Text;
            m_side3Layer = m_ctrl.edtHole3Layer.Text;
            m_side4Layer = m_ctrl.edtHole4Layer.Text;
            m_verticalLayer = m_ctrl.edtHole5Layer.Text;
            m_lamaLayer = m_ctrl.edtSawLayer.Text;
            m_rotorLayer = m_ctrl.edtMillLayer.Text;
            m_rotorDelta = getIntValue(m_ctrl.edtMillDelta);
            m_slotExportType = getSlotExportTypeFromCtrl(m_ctrl.rButByMill, m_ctrl.rButBySaw);
        }

        public override void setExportParamsToGUI()
        {
            setCommonExportParamsToGUI();

            m_ctrl.edtPanelLayer.Text = m_panelLayer;
            m_ctrl.edtHole1Layer.Text = m_side1Layer;
            m_ctrl.edtHole2Layer.Text = m_side2Layer;
            m_ctrl.edtHole3Layer.Text = m_side3Layer;
            m_ctrl.edtHole4Layer.Text = m_side4Layer;
            m_ctrl.edtHole5Layer.Text = m_verticalLayer;
            m_ctrl.edtSawLayer.Text = m_lamaLayer;
            m_ctrl.edtMillLayer.Text = m_rotorLayer;
            m_ctrl.edtDotSign.Text = m_dotSign;
            setMillDeltaToCtrl();
            setSlotExportTypeToCtrl(m_slotExportType, m_ctrl.rButByMill, m_ctrl.rButBySaw);
        }

        /// <summary>
        /// Collects every error into one string. The delta may be any 32-bit integer. The emptiness
        /// checks report only the first bad layer field, while the uniqueness check always covers
        /// all eight.
        /// </summary>
        public override string getGUIErrorMsg()
        {
            string s = getErrorCommonParamGUI();
            if (!isIntValueValid(m_ctrl.edtMillDelta, Int32.MinValue, Int32.MaxValue))
                s = combine(s, ERR_ROTOR_DELTA);
            if (!isLayerBegValid(m_ctrl.edtDotSign))
                s = combine(s, ERR_DOT_SIGN);

            if (!isLayerBegValid(m_ctrl.edtPanelLayer))
                s = combine(s, ERR_LAYER_EMPTY);
            else if (!isLayerBegValid(m_ctrl.edtHole1Layer))
                s = combine(s, ERR_LAYER_EMPTY);
            else if (!isLayerBegValid(m_ctrl.edtHole2Layer))
                s = combine(s, ERR_LAYER_EMPTY);
            else if (!isLayerBegValid(m_ctrl.edtHole3Layer))
                s = combine(s, ERR_LAYER_EMPTY);
            else if (!isLayerBegValid(m_ctrl.edtHole4Layer))
                s = combine(s, ERR_LAYER_EMPTY);
            else if (!isLayerBegValid(m_ctrl.edtHole5Layer))
                s = combine(s, ERR_LAYER_EMPTY);
            else if (!isLayerBegValid(m_ctrl.edtSawLayer))
                s = combine(s, ERR_LAYER_EMPTY);
            else if (!isLayerBegValid(m_ctrl.edtMillLayer))
                s = combine(s, ERR_LAYER_EMPTY);

            // Uses the raw field texts, so uniqueness is judged on exactly what the user typed.
            string[] all = new string[8];
            all[0] = m_ctrl.edtPanelLayer.Text;
            all[1] = m_ctrl.edtHole1Layer.Text;
            all[2] = m_ctrl.edtHole2Layer.Text;
            all[3] = m_ctrl.edtHole3Layer.Text;
            all[4] = m_ctrl.edtHole4Layer.Text;
            all[5] = m_ctrl.edtHole5Layer.Text;
            all[6] = m_ctrl.edtSawLayer.Text;
            all[7] = m_ctrl.edtMillLayer.Text;
            if (!isAllStringUniq(all))
                s = combine(s, ERR_LAYER_EQ);

            return s;
        }

        /// <summary>
        /// Creates the control on first call only. Later calls, from any instance, return the same
        /// object.
        /// </summary>
        public override UserControl getUserControl()
        {
            if (m_ctrl == null)
                m_ctrl = new Rover500Ctrl();
            return (m_ctrl);
        }

        /// <summary>
        /// Used by read so that every loaded record starts from the constructor defaults.
        /// </summary>
        public override BaseExport getNewInstance()
        {
            return new Nc500Export();
        }
        #endregion

        #region Export params GUI subprocedures
        /// <summary>
        /// Adds an explicit plus sign to positive deltas only: 5 shows as "+5", -3 as "-3" and 0 as
        /// "0".
        /// </summary>
        private void setMillDeltaToCtrl()
        {
            string s = String.Format("{0}", m_rotorDelta);
            if (m_rotorDelta > 0)
                s = '+' + s;
            m_ctrl.edtMillDelta.Text = s;
        }
        #endregion

        /// <summary>
        /// Left-pads with zeros up to nameLen and never truncates: idx 7 with length 3 gives "007",
        /// while idx 1234 stays "1234".
        /// </summary>
        private string getNumBoardFileName(int idx, int nameLen)
        {
            string res = String.Format("{0}", idx);
            while (res.Length < nameLen)
                res = '0' + res;
            return (res);
        }

        /// <summary>
        /// Appends "_F" for the face side and "_B" for the back side to the padded number.
        /// </summary>
        private string getBoardFileName(int idx, int nameLen, bool face)
        {
            return (getNumBoardFileName(idx, nameLen) + ((face) ? "_F" : "_B"));
        }

        /// <summary>
        /// The panel layer name is built from the board thickness (WriteBoardT), and the blank
        /// outline is then added to the document.
        /// </summary>
        private void addBlankData(BaseBoard board, DocDXF doc)
        {
            string s = getLayerName(m_panelLayer, String.Empty, board.WriteBoardT, m_dotSign);
            addLayer(doc, s, 3);
            addBlankToDxf(board, doc, false, false);
        }

        /// <summary>
        /// Unlike tieContPathes, each path gets a layer for its own depth (_depth), and that layer
        /// is added before the path's closed polyline is tied. Paths for which createPolyLine
        /// returns null are skipped.
        /// </summary>
        private void tieExportContPathes(DocDXF doc,
            ExportContPath[] path, string beg)
        {
            if (path == null)
                return;

            ExportContPath path4work;

            POLYLINE pline;
            for (int i = 0; i < path.Length; i++)
            {
                path4work = path[i];
                string s = getLayerName(beg, String.Empty, path4work._depth, m_dotSign);
                addLayer(doc, s, 7);

                pline = m_dxfItemCreator.createPolyLine(path4work._path, true);
                if (pline != null)
                    doc.tieObject(pline);
            }
        }

        /// <summary>
        /// All paths share one layer built from val. A null array adds nothing, not even the layer.
        /// </summary>
        private void tieContPathes(DocDXF doc,
            ContBase.ContPath[] path,
            string beg,
            double val)
        {
            if (path == null)
                return;

            string s = getLayerName(beg, String.Empty, val, m_dotSign);
            addLayer(doc, s, 7);

            POLYLINE pline;
            for (int i = 0; i < path.Length; i++)
            {
                pline = m_dxfItemCreator.createPolyLine(path[i], true);
                if (pline != null)
                    doc.tieObject(pline);
            }
        }

        /// <summary>
        /// Outer contours are milled at the thickness plus the rotor delta, e.g. thickness 16 and
        /// delta 2 give a layer for depth 18. Shaped-milling contours then follow, each on a layer
        /// for its own depth.
        /// </summary>
        private void addBoardContours(BaseBoard board, DocDXF doc, bool face)
        {
            ContBase.ContPath[] path = board.getExternalContours(false, false,
                true, true, face, m_corner, true);
            tieContPathes(doc, path, m_rotorLayer, board.WriteBoardT + m_rotorDelta);

            ExportContPath[] path1 = board.getFormMillingContours(false, face, true);
            tieExportContPathes(doc, path1, m_rotorLayer);
        } // private void addBoardContours(BaseBoard board, DocDXF doc, bool face)

        /// <summary>
        /// Each sawcut is a straight segment, so it is written as a LINE built from the first six
        /// shape values, a start point and an end point. The layer prefix follows m_slotExportType
        /// and the depth follows the cut.
        /// </summary>
        private void addBoardSawcuts(BaseBoard board, DocDXF doc, bool face)
        {
            ExportContPath[] path = board.getSawcutContours(face, true);
            if (path == null)
                return;

            ExportContPath path4work;
            double[] line;
            string s;

            for (int i = 0; i < path.Length; i++)
            {
                path4work = path[i];
                // line must hold at least six values, since indices 0 to 5 are read below.
                line = path4work._path.getShape(); // вернуться может только одномерный путь

                if (m_slotExportType == SlotExportType.SLOT_BY_SAW)
                    s = getLayerName(m_lamaLayer, String.Empty, path4work._depth, m_dotSign);
                else
                    s = getLayerName(m_rotorLayer, String.Empty, path4work._depth, m_dotSign);
                addLayer(doc, s, 7);

                doc.tieObject(new LINE(line[0], line[1], line[2], line[3], line[4], line[5]));
            }
        } // private void addBoardSawcuts(BaseBoard board, DocDXF doc, bool face)
        /// <summary>
        /// Face and back holes are added for the side being drawn. Through holes and edge holes are
        /// added only on the face, or on the back when the back is the only exported side, so they
        /// appear in exactly one drawing.
        /// </summary>
        private void addDrillings(BaseBoard board, DocDXF doc,
            bool face, bool oneView)
        {

            // нужен, т.к. все прочие корректируются в зависимости от размеров доски
            double dX = (face) ? board.BlankDeltaX :
                board.BlankSizeA - board.BlankDeltaX - board.BoardParam.BoardSizeA;
            double dY = board.BlankDeltaY;

            BoardDxfHoleGroup[] par;

            if (face)
            {
                par = board.getFaceHoleGroup(face);
                BoardDxfHoleGroup.setLayerNames(par, m_verticalLayer,
                    String.Empty, m_dotSign);
                BoardDxfHoleGroup.addToDxf(doc, par, dX, dY, 5);

                // Holes made by the rotor go on the rotor layer prefix rather than the vertical
                // one.
                par = board.getFaceRotorHoleGroup(face);
                BoardDxfHoleGroup.setLayerNames(par, m_rotorLayer,
                    String.Empty, m_dotSign);
                BoardDxfHoleGroup.addToDxf(doc, par, dX, dY, 7);
            } else
            {
                par = board.getBackHoleGroup(face);
                BoardDxfHoleGroup.setLayerNames(par, m_verticalLayer,
                    String.Empty, m_dotSign);
                BoardDxfHoleGroup.addToDxf(doc, par, dX, dY, 5);

                par = board.getBackRotorHoleGroup(face);
                BoardDxfHoleGroup.setLayerNames(par, m_rotorLayer,
                    String.Empty, m_dotSign);
                BoardDxfHoleGroup.addToDxf(doc, par, dX, dY, 7);
            }

            if (face || oneView)
            {
                par = board.getThroughRotorHoleGroup(face);
                BoardDxfHoleGroup.setLayerNames(par, m_rotorLayer, String.Empty,
                    m_dotSign);
                BoardDxfHoleGroup.addToDxf(doc, par, dX, dY, 5);

                par = board.getThroughHoleGroup(face);
                BoardDxfHoleGroup.setLayerNames(par, m_verticalLayer,
                    String.Empty, m_dotSign);
                BoardDxfHoleGroup.addToDxf(doc, par, dX, dY, 5);

                // Edge holes map to side layers as left → SIDE3, right → SIDE1, top → SIDE2,
                // bottom → SIDE4, using the configured prefixes.
                par = board.getEdgeLHoleGroup(face);
                BoardDxfHoleGroup.setLayerNames(par, m_side3Layer,
                    String.Empty, m_dotSign);
                BoardDxfHoleGroup.addToDxf(doc, par, dX, dY, 5);

                par = board.getEdgeRHoleGroup(face);
                BoardDxfHoleGroup.setLayerNames(par, m_side1Layer,
                    String.Empty, m_dotSign);
                BoardDxfHoleGroup.addToDxf(doc, par, dX, dY, 5);

                par = board.getEdgeTHoleGroup(face);
                BoardDxfHoleGroup.setLayerNames(par, m_side2Layer,
                    String.Empty, m_dotSign);
                BoardDxfHoleGroup.addToDxf(doc, par, dX, dY, 5);

                par = board.getEdgeBHoleGroup(face);
                BoardDxfHoleGroup.setLayerNames(par, m_side4Layer,
                    String.Empty, m_dotSign);
                BoardDxfHoleGroup.addToDxf(doc, par, dX, dY, 5);
            }
        } // private void addDrillings(BaseBoard board, DocDXF doc, bool face, bool oneView)

        /// <summary>
        /// Fills the face drawing in a fixed order: blank, contours, sawcuts, then drillings.
        /// </summary>
        private void addFacePlaneData(BaseBoard board, DocDXF doc,
            bool oneView)
        {
            addBlankData(board, doc);
            addBoardContours(board, doc, true);
            addBoardSawcuts(board, doc, true);
            addDrillings(board, doc, true, oneView);
        }

        /// <summary>
        /// The same sequence as addFacePlaneData, with face set to false so every helper takes the
        /// back-side branch.
        /// </summary>
        private void addBackPlaneData(BaseBoard board, DocDXF doc,
            bool oneView)
        {
            addBlankData(board, doc);
            addBoardContours(board, doc, false);
            addBoardSawcuts(board, doc, false);
            addDrillings(board, doc, false, oneView);
        }

        /// <summary>
        /// Each exported side gets its own new document. oneView is true when the other side is not
        /// exported, which lets that single drawing carry the through and edge holes. The file
        /// names come from fillFileNames, with ".dxf" appended.
        /// </summary>
        public override void writeDxfFiles(BaseBoard board, string path)
        {
            if (board.isNeedExportFacePlane)
            {
                DocDXF doc = new DocDXF();
                addFacePlaneData(board, doc, !(board.isNeedExportBackPlane));
                writeFile(path, board.BoardParam.FileNameFace + @".dxf", doc);
            }
            if (board.isNeedExportBackPlane)
            {
                DocDXF doc = new DocDXF();
                addBackPlaneData(board, doc, !(board.isNeedExportFacePlane));
                writeFile(path, board.BoardParam.FileNameBack + @".dxf", doc);
            }
        } //public override void writeDxfFiles(BaseBoard board, string path)
    } // public class Nc500Export : BaseExport
} // namespace CyteRel.Plugins.Furniture.DxfWoodworker
