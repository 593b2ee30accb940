/*
 * Turns boards into DXF drawings whose layer names carry the machining data, and keeps the
 * layer-naming settings used for that. The constructor sets defaults, read and write store them as
 * numbered records ended by -1, and the GUI methods copy them to and from one static control. At
 * export, writeDxfFiles uses the face and back file names that fillFileNames stores on each board.
 * It then builds one or two DocDXF documents and fills each with blank, contours, sawcuts and
 * drillings, in that order. Every layer start is prefixed with BEG.
 */
using System;
// dxf_AC1015 stuff
using drarebex.dxf;
using drarebex.dxf.entities;
//Misc
using drarebex.util;
using SimpleData = fo.SimpleData;

namespace CyteRel.Plugins.Furniture.DxfWoodworker
{
	/// <summary>
	/// Holds a start and an end string for each layer kind, plus contour directions and hole
	/// postfixes. getLayerName joins a start and an end with a value to form each layer name.
	/// </summary>
	public class Nc1000Export : BaseExport
	{
		/// <summary>
		/// Returned by getID; it is fixed for the class, so every instance reports the same value.
		/// </summary>
		private Guid ID = new Guid("5DB274BF-C554-4958-8207-53A343F2614C");
		/// <summary>
		/// Put in front of every layer start before it reaches getLayerName, setLayerNames or
		/// BoardDxfUtils.getLayerName, including the starts used for hole groups.
		/// </summary>
		private const string BEG = "TCH";
		/// <summary>
		/// Sets the defaults that read starts from, because read builds its result through
		/// getNewInstance. Any tag missing from a stored stream keeps the value set here.
		/// </summary>
		public Nc1000Export()
			: base("BiesseWorks DXF")
		{
			m_blankLayerBeg = "W0B8D";
			m_blankLayerEnd = String.Empty;

			m_side0LayerBeg = "W0B2D";
			m_side0LayerEnd = String.Empty;

			m_side1LayerBeg = "W1B2D";
			m_side1LayerEnd = String.Empty;

			m_side2LayerBeg = "W2B2D";
			m_side2LayerEnd = String.Empty;

			m_side3LayerBeg = "W3B2D";
			m_side3LayerEnd = String.Empty;

			m_side4LayerBeg = "W4B2D";
			m_side4LayerEnd = String.Empty;
			
			m_slotLayerBeg = "W0B3D";
			m_slotLayerEnd = String.Empty;

			// These three directions default to counterclockwise; isClockWise turns each into the
			// flag passed to the board contour queries.
			m_contExtDir = ContourDirrection.COUNTERCLOCKWISE;
			m_holeDir = ContourDirrection.COUNTERCLOCKWISE;
			m_millingDir = ContourDirrection.COUNTERCLOCKWISE;

			m_contExtLayerBeg = "W0B1D";
			m_contExtLayerEnd = "TC0";

			m_holeLayerBeg = "W0B1D";
			m_holeLayerEnd = "TC2";

			m_millingLayerBeg = "W0B1D";
			m_millingLayerEnd = "TC1";

			// With this on, back-side work goes into the face file and no separate back file is
			// written; see writeDxfFiles.
			m_writeBackPlaneWithFacePlane = true;
			m_millingBackDir = ContourDirrection.COUNTERCLOCKWISE;

			m_side5LayerBeg = "W5B2D";
			m_side5LayerEnd = String.Empty;

			m_slotBackLayerBeg = "W5B3D";
			m_slotBackLayerEnd = "TC0";

			m_millingBackLayerBeg = "W5B1D";
			m_millingBackLayerEnd = "TC1";

			m_fileNameRule = FileNameRules.BOARD_NAME_CODE;

			// Postfixes appended to hole layer names. writeBoardDxfHoleGroup picks one per hole,
			// and addDrillings appends the through-hole postfix to the side 0 end.
			m_closedHolePostfix = "TTY0";
			m_throwHolePostfix = "TTY1";
			m_shapedHolePostfix = "TTY2";

			m_writeDeepsForThrowHole = false;
			// Cup holes are on by default. A hole counts as a cup hole only when its diameter is
			// strictly greater than m_cupHoleMinDiam, so with 12 a hole of diameter 12 stays a
			// closed hole.
			m_cupHoleEn = true;
			m_cupHoleMinDiam = 12;
			m_cupHolePostfix = "TTY3";

		}      
		
		public override Guid getID()
		{
			return ID;
		}
		
		public override BaseExport read(SupportClass.DataStream stream)
		{
			// getNewInstance runs the constructor, so fields start at their defaults and only the
			// tags present in the stream override them.
			Nc1000Export exp = (Nc1000Export)getNewInstance();

			// Base settings come first in the stream; if they fail to read, the whole record is
			// rejected with null.
			if (!exp.readBaseData(stream))
				return null;

			// Reads tag and value pairs until the -1 tag that write appends. Tags may come in any
			// order, because each one is dispatched by its number.
			while (true)
			{
				int ID = stream.ReadInt();
				if (ID == -1)
					break;

				switch (ID)
				{
					case 101:
						exp.m_blankLayerBeg = stream.ReadString();
						break;
					case 102:
						exp.m_blankLayerEnd = stream.ReadString();
						break;
					case 103:
						exp.m_side0LayerBeg = stream.ReadString();
						break;
					case 104:
						exp.m_side0LayerEnd = stream.ReadString();
						break;
					case 105:
						exp.m_side1LayerBeg = stream.ReadString();
						break;
					case 106:
						exp.m_side1LayerEnd = stream.ReadString();
						break;
					case 107:
						exp.m_side2LayerBeg = stream.ReadString();
						break;
					case 108:
						exp.m_side2LayerEnd = stream.ReadString();
						break;
					case 109:
						exp.m_side3LayerBeg = stream.ReadString();
						break;
					case 110:
						exp.m_side3LayerEnd = stream.ReadString();
						break;
					case 111:
						exp.m_side4LayerBeg = stream.ReadString();
						break;
					case 112:
						exp.m_side4LayerEnd = stream.ReadString();
						break;
					case 113:
						exp.m_slotLayerBeg = stream.ReadString();
						break;
					case 114:
						exp.m_slotLayerEnd = stream.ReadString();
						break;
					case 115:
						// The stored int is cast to the enum unchanged, matching the (int) casts
						// in write.
						exp.m_contExtDir = (ContourDirrection)stream.ReadInt() ;
						break;
					case 116:
						exp.m_holeDir = (ContourDirrection)stream.ReadInt() ;
						break;
					case 117:
						exp.m_millingDir = (ContourDirrection)stream.ReadInt() ;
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
						exp.m_writeBackPlaneWithFacePlane = stream.ReadBoolean();
						break;
					case 125:
						exp.m_millingBackDir = (ContourDirrection)stream.ReadInt();
						break;
					case 126:
						exp.m_side5LayerBeg = stream.ReadString();
						break;
					case 127:
						exp.m_side5LayerEnd = stream.ReadString();
						break;
					case 128:
						exp.m_slotBackLayerBeg = stream.ReadString();
						break;
					case 129:
						exp.m_slotBackLayerEnd = stream.ReadString();
						break;
					case 130:
						exp.m_millingBackLayerBeg = stream.ReadString();
						break;
					case 131:
						exp.m_millingBackLayerEnd = stream.ReadString();
						break;
					case 132:
						exp.m_fileNameRule = (FileNameRules) stream.ReadInt();
						break;
					case 133:
						exp.m_closedHolePostfix = stream.ReadString();
						break;
					case 134:
						exp.m_throwHolePostfix = stream.ReadString();
						break;
					case 135:
						exp.m_shapedHolePostfix = stream.ReadString();
						break;
					case 136:
						exp.m_cupHoleEn = stream.ReadBoolean();
						break;
					case 137:
						exp.m_cupHoleMinDiam = stream.ReadInt();
						break;
					case 138:
						exp.m_cupHolePostfix = stream.ReadString();
						break;
					case 139:
						exp.m_writeDeepsForThrowHole = stream.ReadBoolean();
						break;
					// An unknown tag makes the whole result null instead of being skipped, so
					// every tag that write emits must have a case here.
					default:
						return null;
				}
			}

			return exp;
		}
		

		public override void write(SupportClass.DataStream stream)
		{
			// Everything goes to a memory buffer first, so the total length can be patched in
			// before the bytes are copied to the target stream.
			SupportClass.MemoryStream mem = new SupportClass.MemoryStream();
			
			writeBaseData(mem);
			
			// Tags 101 to 139 must stay in step with the cases in read; renumbering or reusing one
			// breaks loading of settings stored before the change.
			SimpleData.writeSimpleData(mem, 101, m_blankLayerBeg);
			SimpleData.writeSimpleData(mem, 102, m_blankLayerEnd);
			SimpleData.writeSimpleData(mem, 103, m_side0LayerBeg);
			SimpleData.writeSimpleData(mem, 104, m_side0LayerEnd);
			SimpleData.writeSimpleData(mem, 105, m_side1LayerBeg);
			SimpleData.writeSimpleData(mem, 106, m_side1LayerEnd);
			SimpleData.writeSimpleData(mem, 107, m_side2LayerBeg);
			SimpleData.writeSimpleData(mem, 108, m_side2LayerEnd);
			SimpleData.writeSimpleData(mem, 109, m_side3LayerBeg);
			SimpleData.writeSimpleData(mem, 110, m_side3LayerEnd);
			SimpleData.writeSimpleData(mem, 111, m_side4LayerBeg);
			SimpleData.writeSimpleData(mem, 112, m_side4LayerEnd);
			SimpleData.writeSimpleData(mem, 113, m_slotLayerBeg);
			SimpleData.writeSimpleData(mem, 114, m_slotLayerEnd);
			SimpleData.writeSimpleData(mem, 115, (int)m_contExtDir);
			SimpleData.writeSimpleData(mem, 116, (int)m_holeDir);
			SimpleData.writeSimpleData(mem, 117, (int)m_millingDir);
			SimpleData.writeSimpleData(mem, 118, m_contExtLayerBeg);
			SimpleData.writeSimpleData(mem, 119, m_contExtLayerEnd);
			SimpleData.writeSimpleData(mem, 120, m_holeLayerBeg);
			SimpleData.writeSimpleData(mem, 121, m_holeLayerEnd);
			SimpleData.writeSimpleData(mem, 122, m_millingLayerBeg);
			SimpleData.writeSimpleData(mem, 123, m_millingLayerEnd);
			SimpleData.writeSimpleData(mem, 124, m_writeBackPlaneWithFacePlane);
			SimpleData.writeSimpleData(mem, 125, (int)m_millingBackDir);
			SimpleData.writeSimpleData(mem, 126, m_side5LayerBeg);
			SimpleData.writeSimpleData(mem, 127, m_side5LayerEnd);
			SimpleData.writeSimpleData(mem, 128, m_slotBackLayerBeg);
			SimpleData.writeSimpleData(mem, 129, m_slotBackLayerEnd);
			SimpleData.writeSimpleData(mem, 130, m_millingBackLayerBeg);
			SimpleData.writeSimpleData(mem,131, m_millingBackLayerEnd);
			SimpleData.writeSimpleData(mem, 132, (int)m_fileNameRule);
			SimpleData.writeSimpleData(mem, 133, m_closedHolePostfix);
			SimpleData.writeSimpleData(mem, 134, m_throwHolePostfix);
			SimpleData.writeSimpleData(mem, 135, m_shapedHolePostfix);
			SimpleData.writeSimpleData(mem, 136, m_cupHoleEn);
			SimpleData.writeSimpleData(mem, 137, m_cupHoleMinDiam);
			SimpleData.writeSimpleData(mem, 138, m_cupHolePostfix);
			SimpleData.writeSimpleData(mem, 139, m_writeDeepsForThrowHole);

			// The -1 terminator ends read's loop. It is written before the length, so the length
			// includes it.
			mem.WriteInt(-1);
			// Seeks back to byte offset 16 and overwrites the int there with the buffer's total
			// length. Whatever writeBaseData wrote at that offset is replaced, so the base layout
			// must keep that slot there.
			mem.Position = 16;
			mem.WriteInt((int)mem.Length);
			// The buffer is closed only after writeStream has copied it out.
			writeStream(stream, mem);
			mem.Close();
		}

		public override void fillFileNames(BaseBoard[] boards)
		{
			// prepareForExport is called on the whole array before any name is computed.
			prepareForExport(boards);
			// Parallel arrays indexed like boards; getFilesName fills slot i for boards[i].
			String[] nameFace = new String[boards.Length];
			String[] nameBack = new String[boards.Length];

			for (int i = 0; i < boards.Length; i++)
			{
				getFilesName(boards[i], m_fileNameRule, m_writeBackPlaneWithFacePlane, nameFace, nameBack, i);
			}

			// Validation runs over all names together between computing and assigning, so boards
			// are given the arrays as they stand after it.
			validateAllFileNames(nameFace, nameBack);

			for (int i = 0; i < boards.Length; i++)
			{
				boards[i].BoardParam.FileNameFace = nameFace[i];
				boards[i].BoardParam.FileNameBack = nameBack[i];
			}
		}

		/// <summary>
		/// Capability flags: angle drilling is declined, while ellipses and shaped drills are
		/// accepted.
		/// </summary>
		public override bool isAngleDrillingAccepted()
		{
			return false;
		}

		public override bool isEllipsesAccepted()
		{
			return true;
		}

		public override bool isShapedDrillAccepted()
		{
			return true;
		}

		/// <summary>
		/// Static, so every instance of this exporter shares one control. getUserControl creates
		/// it, and it must exist before any GUI method below runs, because they use it without a
		/// null check.
		/// </summary>
		private static CyteRel.Plugins.Furniture.DxfUI.Rover1000Ctrl m_ctrl;
		private String m_blankLayerBeg;
		private String m_blankLayerEnd;
		private String m_side0LayerBeg;
		private String m_side0LayerEnd;
		private String m_side1LayerBeg;
		private String m_side1LayerEnd;
		private String m_side2LayerBeg;
		private String m_side2LayerEnd;
		private String m_side3LayerBeg;
		private String m_side3LayerEnd;
		private String m_side4LayerBeg;
		private String m_side4LayerEnd;
		private String m_slotLayerBeg;
		private String m_slotLayerEnd;
		private ContourDirrection m_contExtDir;
		private ContourDirrection m_holeDir;
		private ContourDirrection m_millingDir;
		private String m_contExtLayerBeg;
		private String m_contExtLayerEnd;
		private String m_holeLayerBeg;
		private String m_holeLayerEnd;
		private String m_millingLayerBeg;
		private String m_millingLayerEnd;
		/// <summary>
		/// When true, back-plane data is written into the face document. It also decides which
		/// back-side fields getExportParamsFromGUI reads.
		/// </summary>
		private bool m_writeBackPlaneWithFacePlane;
		private ContourDirrection m_millingBackDir;
		private String m_side5LayerBeg;
		private String m_side5LayerEnd;
		private String m_slotBackLayerBeg;
		private String m_slotBackLayerEnd;
		private String m_millingBackLayerBeg;
		private String m_millingBackLayerEnd;
		private FileNameRules m_fileNameRule;
		private String m_closedHolePostfix;
		private String m_throwHolePostfix;
		private String m_shapedHolePostfix;
		private bool m_writeDeepsForThrowHole;
		private bool m_cupHoleEn;
		/// <summary>
		/// Compared with a strict greater-than in writeBoardDxfHoleGroup.
		/// </summary>
		private int m_cupHoleMinDiam;
		private String m_cupHolePostfix;

		public override void getExportParamsFromGUI()
		{
			// Base settings are copied by getCommonExportParamsFromGUI before the fields of this
			// class.
			getCommonExportParamsFromGUI();
			m_blankLayerBeg = m_ctrl.edtBlankBeg.Text.ToString();
			m_blankLayerEnd = m_ctrl.edtBlankEnd.Text.ToString();
            m_side0LayerBeg = m_ctrl.edtHole0LayerBeg.Text.ToString();
            m_side0LayerEnd = m_ctrl.edtHole0LayerEnd.Text.ToString();
            m_side1LayerBeg = m_ctrl.edtHole1LayerBeg.Text.ToString();
            m_side1LayerEnd = m_ctrl.edtHole1LayerEnd.Text.ToString();
            m_side2LayerBeg = m_ctrl.edtHole2LayerBeg.Text.ToString();
            m_side2LayerEnd = m_ctrl.edtHole2LayerEnd.Text.ToString();
            m_side3LayerBeg = m_ctrl.edtHole3LayerBeg.Text.ToString();
            m_side3LayerEnd = m_ctrl.edtHole3LayerEnd.Text.ToString();
            m_side4LayerBeg = m_ctrl.edtHole4LayerBeg.Text.ToString();
            m_side4LayerEnd = m_ctrl.edtHole4LayerEnd.Text.ToString();
			m_slotLayerBeg = m_ctrl.edtSlotBeg.Text.ToString();
			m_slotLayerEnd = m_ctrl.edtSlotEnd.Text.ToString();
			// getDirrectionVal turns each pair of CCW and CW buttons into one direction value.
			m_contExtDir = getDirrectionVal(m_ctrl.butContExtCCW, m_ctrl.butContExtCW);
			m_holeDir = getDirrectionVal(m_ctrl.butHolesCCW, m_ctrl.butHolesCW);
			m_millingDir = getDirrectionVal(m_ctrl.butMillingCCW, m_ctrl.butMillingCW);

			m_contExtLayerBeg = m_ctrl.edtContExtBeg.Text;
			m_contExtLayerEnd = m_ctrl.edtContExtEnd.Text;
			m_holeLayerBeg = m_ctrl.edtHolesBeg.Text;
			m_holeLayerEnd = m_ctrl.edtHolesEnd.Text;
			m_millingLayerBeg = m_ctrl.edtMillingBeg.Text;
			m_millingLayerEnd = m_ctrl.edtMillingEnd.Text;
			m_writeBackPlaneWithFacePlane = m_ctrl.chBoxWritePlaneBack.Checked;

			// Back-side settings are read only while the checkbox is checked. Otherwise the fields
			// keep their previous values, and write still stores them.
			if (m_writeBackPlaneWithFacePlane)
			{
				m_millingBackDir = getDirrectionVal(m_ctrl.butMillingBackCCW, m_ctrl.butMillingBackCW);
				m_side5LayerBeg = m_ctrl.edtHole5LayerBeg.Text;
				m_side5LayerEnd = m_ctrl.edtHole5LayerEnd.Text;
				m_slotBackLayerBeg = m_ctrl.edtSlotBackBeg.Text;
				m_slotBackLayerEnd = m_ctrl.edtSlotBackEnd.Text;
				m_millingBackLayerBeg = m_ctrl.edtMillingBackBeg.Text;
				m_millingBackLayerEnd = m_ctrl.edtMillingBackEnd.Text;
			}

			m_fileNameRule = getFileNameRuleIdx(m_ctrl.cboFileName);
			m_closedHolePostfix = m_ctrl.edtClosedHolePostfix.Text;
			m_throwHolePostfix = m_ctrl.edtThrowHolePostfix.Text;
			m_shapedHolePostfix = m_ctrl.edtShapedHolePostfix.Text;
			m_writeDeepsForThrowHole = m_ctrl.chBoxDeepsForThrow.Checked;
			m_cupHoleEn = m_ctrl.chBoxCup.Checked;
			// getGUIErrorMsg checks this box for an integer from 0 to Int32.MaxValue.
			m_cupHoleMinDiam = getIntValue(m_ctrl.edtCupMin);
			m_cupHolePostfix = m_ctrl.edtCupHolePostfix.Text;

		}

		public override void setExportParamsToGUI()
		{
			// Unlike the reader, this pushes the back-side fields to the control whether or not
			// the back checkbox is set, so their values show even while unused.
			setCommonExportParamsToGUI();
			m_ctrl.edtBlankBeg.Text = m_blankLayerBeg;
			m_ctrl.edtBlankEnd.Text = m_blankLayerEnd;
            m_ctrl.edtHole0LayerBeg.Text = m_side0LayerBeg;
            m_ctrl.edtHole0LayerEnd.Text = m_side0LayerEnd;
            m_ctrl.edtHole1LayerBeg.Text = m_side1LayerBeg;
            m_ctrl.edtHole1LayerEnd.Text = m_side1LayerEnd;
            m_ctrl.edtHole2LayerBeg.Text = m_side2LayerBeg;
            m_ctrl.edtHole2LayerEnd.Text = m_side2LayerEnd;
            m_ctrl.edtHole3LayerBeg.Text = m_side3LayerBeg;
            m_ctrl.edtHole3LayerEnd.Text = m_side3LayerEnd;
            m_ctrl.edtHole4LayerBeg.Text = m_side4LayerBeg;
            m_ctrl.edtHole4LayerEnd.Text = m_side4LayerEnd;
			m_ctrl.edtSlotBeg.Text = m_slotLayerBeg;
			m_ctrl.edtSlotEnd.Text = m_slotLayerEnd;
			m_ctrl.edtContExtBeg.Text = m_contExtLayerBeg;
			m_ctrl.edtContExtEnd.Text = m_contExtLayerEnd;
			m_ctrl.edtHolesBeg.Text = m_holeLayerBeg;
			m_ctrl.edtHolesEnd.Text = m_holeLayerEnd;
			m_ctrl.edtMillingBeg.Text = m_millingLayerBeg;
			m_ctrl.edtMillingEnd.Text = m_millingLayerEnd;
			m_ctrl.chBoxWritePlaneBack.Checked = m_writeBackPlaneWithFacePlane;
			m_ctrl.edtHole5LayerBeg.Text = m_side5LayerBeg;
			m_ctrl.edtHole5LayerEnd.Text = m_side5LayerEnd;
			m_ctrl.edtSlotBackBeg.Text = m_slotBackLayerBeg;
			m_ctrl.edtSlotBackEnd.Text = m_slotBackLayerEnd;
			m_ctrl.edtMillingBackBeg.Text = m_millingBackLayerBeg;
			m_ctrl.edtMillingBackEnd.Text = m_millingBackLayerEnd;
			setFileNameRuleIdx(m_ctrl.cboFileName, m_fileNameRule);
			m_ctrl.edtClosedHolePostfix.Text = m_closedHolePostfix;
			m_ctrl.edtThrowHolePostfix.Text = m_throwHolePostfix;
			m_ctrl.edtShapedHolePostfix.Text = m_shapedHolePostfix;
			m_ctrl.chBoxDeepsForThrow.Checked = m_writeDeepsForThrowHole;
			m_ctrl.chBoxCup.Checked = m_cupHoleEn;
			// Turns the integer into text by joining it to an empty string.
			m_ctrl.edtCupMin.Text = String.Empty + m_cupHoleMinDiam;
			m_ctrl.edtCupHolePostfix.Text = m_cupHolePostfix;
		}

		/// <summary>
		/// The else-if chain stops at the first invalid layer start, so at most one layer start check
		/// adds a message.
		/// </summary>
		public override String getGUIErrorMsg()
		{
			String result = getErrorCommonParamGUI();
			if (!isLayerBegValid(m_ctrl.edtBlankBeg))
				result = combine(result, BaseExport.ERR_LAYER_BEG);
            else if (!isLayerBegValid(m_ctrl.edtHole0LayerBeg))
				result = combine(result, BaseExport.ERR_LAYER_BEG);
            else if (!isLayerBegValid(m_ctrl.edtHole1LayerBeg))
				result = combine(result, BaseExport.ERR_LAYER_BEG);
            else if (!isLayerBegValid(m_ctrl.edtHole2LayerBeg))
				result = combine(result, BaseExport.ERR_LAYER_BEG);
            else if (!isLayerBegValid(m_ctrl.edtHole3LayerBeg))
				result = combine(result, BaseExport.ERR_LAYER_BEG);
            else if (!isLayerBegValid(m_ctrl.edtHole4LayerBeg))
				result = combine(result, BaseExport.ERR_LAYER_BEG);
			else if (!isLayerBegValid(m_ctrl.edtSlotBeg))
				result = combine(result, BaseExport.ERR_LAYER_BEG);
			else if (!isLayerBegValid(m_ctrl.edtContExtBeg))
				result = combine(result, BaseExport.ERR_LAYER_BEG);
			else if (!isLayerBegValid(m_ctrl.edtHolesBeg))
				result = combine(result, BaseExport.ERR_LAYER_BEG);
			else if (!isLayerBegValid(m_ctrl.edtMillingBeg))
				result = combine(result, BaseExport.ERR_LAYER_BEG);
			else if (m_ctrl.chBoxWritePlaneBack.Checked)
			{
				if (!isLayerBegValid(m_ctrl.edtHole5LayerBeg))
					result = combine(result, BaseExport.ERR_LAYER_BEG);
				else if (!isLayerBegValid(m_ctrl.edtSlotBackBeg))
					result = combine(result, BaseExport.ERR_LAYER_BEG);
				else if (!isLayerBegValid(m_ctrl.edtMillingBackBeg))
					result = combine(result, BaseExport.ERR_LAYER_BEG);
			}
			// The cup diameter check sits outside the layer chain, so it can add its message next
			// to a layer start error.
			if(!isIntValueValid(m_ctrl.edtCupMin, 0, Int32.MaxValue))
				result = combine(result, BaseExport.ERR_CUP_DIAM);

			return result;
		}

		/// <summary>
		/// Creates the shared control on the first call and returns that same control afterwards,
		/// whichever instance asks.
		/// </summary>
		public override System.Windows.Forms.UserControl getUserControl()
		{
			if (m_ctrl == null)
				m_ctrl = new CyteRel.Plugins.Furniture.DxfUI.Rover1000Ctrl();

			return m_ctrl;
		}

		/// <summary>
		/// read uses this to get an instance filled with defaults.
		/// </summary>
		public override BaseExport getNewInstance()
		{
			return new Nc1000Export();
		}

		/// <summary>
		/// The blank layer is named from the board's WriteBoardT value and added before
		/// addBlankToDxf writes the blank.
		/// </summary>
		private void addBlankData(BaseBoard board, DocDXF doc)
		{
			String layerName = getLayerName(BEG + m_blankLayerBeg, m_blankLayerEnd,
					board.WriteBoardT, null, 100, 0);

			addLayer(doc, layerName, 3);
			addBlankToDxf(board, doc, false, false);
		}
		
		/// <summary>
		/// Each path carries its own depth, so a layer is built and added for each path before its
		/// entities are tied. A null array writes nothing.
		/// </summary>
		private void tieExportContPathes(drarebex.dxf.DocDXF doc, ExportContPath[] path,
			String beg, String end)
		{
			if (path == null)
				return;

			for (int i = 0; i < path.Length; i++)
			{
				String layerName = getLayerName(BEG + beg, end,
					path[i]._depth, null, 100, 0);
				addLayer(doc, layerName, 7);
				EntityItem[] items = m_dxfItemCreator.createEntityItems(path[i]._path, false);
				tieEntityItems(doc, items);
			}
		}

		/// <summary>
		/// All paths share one layer named from val, so that layer is added once, before the loop.
		/// A null array adds neither a layer nor entities.
		/// </summary>
		private void tieContPathes(drarebex.dxf.DocDXF doc, ContBase.ContPath[] path,
			String beg, String end, double val)
		{
			if (path == null)
				return;

			String layerName = getLayerName(BEG + beg, end,
				val, null, 100, 0);
			addLayer(doc, layerName, 7);
			for (int i = 0; i < path.Length; i++)
			{
				EntityItem[] items = m_dxfItemCreator.createEntityItems(path[i], false);
				tieEntityItems(doc, items);
			}
		}

		/// <summary>
		/// The two getExternalContours calls differ only in their third and fourth flags. Their
		/// results go to the contour layer and to the hole layer, both named from WriteBoardT,
		/// while milling contours use their own depths.
		/// </summary>
		private void addBoardContours(BaseBoard board, drarebex.dxf.DocDXF doc, bool face)
		{
			ContBase.ContPath[] path = 
				board.getExternalContours(isClockWise(m_contExtDir), isClockWise(m_holeDir),
                                        true, false, face, m_corner, true);
			tieContPathes(doc, path, m_contExtLayerBeg, m_contExtLayerEnd, board.WriteBoardT);

			path = board.getExternalContours(isClockWise(m_contExtDir),
				isClockWise(m_holeDir), false, true, face, m_corner, true);
			tieContPathes(doc, path, m_holeLayerBeg, m_holeLayerEnd, board.WriteBoardT);

			ExportContPath[] expPath = board.getFormMillingContours(isClockWise(m_millingDir), face, true);
			tieExportContPathes(doc, expPath, m_millingLayerBeg, m_millingLayerEnd);

			// Only the face document gathers back-side data, and only in combined mode. These
			// calls pass false as the face flag and as the last flag, and back milling uses its
			// own direction and layer strings.
			if (face && m_writeBackPlaneWithFacePlane)
			{
				path = board.getExternalContours(isClockWise(m_contExtDir), 
					isClockWise(m_holeDir), true, false, false, m_corner, false);
				tieContPathes(doc, path, m_contExtLayerBeg, m_contExtLayerEnd, board.WriteBoardT);

				path = board.getExternalContours(isClockWise(m_contExtDir),
					isClockWise(m_holeDir), false, true, false, m_corner, false);
				tieContPathes(doc, path, m_holeLayerBeg, m_holeLayerEnd, board.WriteBoardT);

				expPath = board.getFormMillingContours(isClockWise(m_millingBackDir), false, false);
				tieExportContPathes(doc, expPath, m_millingBackLayerBeg, m_millingBackLayerEnd);
			}
		}

		private void addBoardSawcuts(BaseBoard board, drarebex.dxf.DocDXF doc, bool face)
		{
			// Each sawcut becomes one LINE built from the first six values of its shape, on a
			// layer named from that cut's depth.
			ExportContPath[] expPath = board.getSawcutContours(face, true);
			if (expPath != null)
			{
				for (int i = 0; i < expPath.Length; i++)
				{
					double[] val = expPath[i]._path.getShape();
					String layerName = getLayerName(BEG + m_slotLayerBeg, m_slotLayerEnd, 
						expPath[i]._depth, null, 100, 0);
					addLayer(doc, layerName, 7);
					doc.tieObject(new LINE(val[0], val[1], val[2], val[3], val[4], val[5]));
				}
			}

			if (face && m_writeBackPlaneWithFacePlane)
			{
				// face is true here, so !face asks for the back side. A null result ends the
				// method, and that skips nothing because this is the last step.
				expPath = board.getSawcutContours(!face, false);
				if (expPath == null)
					return;
				for (int i = 0; i < expPath.Length; i++)
				{
					double[] val = expPath[i]._path.getShape();
					String layerName = getLayerName(BEG + m_slotBackLayerBeg, m_slotBackLayerEnd,
						expPath[i]._depth, null, 100, 0);
					addLayer(doc, layerName, 7);
					doc.tieObject(new LINE(val[0], val[1], val[2], val[3], val[4], val[5]));
				}
			}
		}

		/// <summary>
		/// Writes each hole on its own layer. The group's layer value gives a base name, and a
		/// postfix chosen for each hole is appended to it.
		/// </summary>
		private void writeBoardDxfHoleGroup(DocDXF doc, double dx, double dy,
			BoardDxfHoleGroup[] expGr, String beg, String end, int mul, int prec)
		{
			if (expGr == null)
				return;

			for (int i = 0; i < expGr.Length; i++)
			{
				String layerBase = BoardDxfUtils.getLayerName(beg, end, expGr[i].getLayerValue(),
					null, mul, prec);
				String layerName;
				for (int f = 0; f < expGr[i].HolesCount; f++)
				{
					BoardDxfHole hole = expGr[i].getHole(f);

					// Priority is shaped, then cup, then closed. With cup holes on and
					// m_cupHoleMinDiam 12, a non-shaped hole of diameter 35 gets m_cupHolePostfix,
					// one of diameter 12 gets m_closedHolePostfix, and a shaped hole gets
					// m_shapedHolePostfix whatever its size.
					if (hole.isShapedHole)
						layerName = layerBase + m_shapedHolePostfix;
					else if (m_cupHoleEn && hole.HoleDiameter > m_cupHoleMinDiam)
						layerName = layerBase + m_cupHolePostfix;
					else
						layerName = layerBase + m_closedHolePostfix;

					// The layer is made current right before the hole is added.
					doc.createLayer(layerName, 5);
					doc.setCurrentLayer(layerName);

					hole.addToDxf(doc, dx, dy, null);
				}
			}
		}

		private void addDrillings(BaseBoard board, drarebex.dxf.DocDXF doc, bool face, 
			bool oneView)
		{

			// Face offsets use BlankDeltaX directly, and the back side mirrors along X. With a
			// blank of 1000, a delta of 3 and a board of 990, dx is 3 on the face and 1000 - 3 -
			// 990 = 7 on the back. dy is the same on both sides.
			double dx = face ? board.BlankDeltaX :
				board.BlankSizeA - board.BlankDeltaX - board.BoardParam.BoardSizeA;
			double dy = board.BlankDeltaY;
			BoardDxfHoleGroup[] expGroup;
			if (face)
			{
				// face side
				expGroup = board.getFaceHoleGroup(face);
				writeBoardDxfHoleGroup(doc, dx, dy, expGroup, BEG + m_side0LayerBeg, m_side0LayerEnd, 100, 0);
				// face side
				expGroup = board.getFaceRotorHoleGroup(face);
				BoardDxfHoleGroup.setLayerNames(expGroup, BEG + m_side0LayerBeg,
					m_side0LayerEnd, null, 100, 0);
				BoardDxfHoleGroup.addToDxf(doc, expGroup, dx, dy, 7, null);
	
				// In combined mode the back holes go into the face document, using the side 5
				// layer strings.
				if (m_writeBackPlaneWithFacePlane)
				{
					// back side
					expGroup = board.getBackHoleGroup(face);
					writeBoardDxfHoleGroup(doc, dx, dy, expGroup, BEG + m_side5LayerBeg, m_side5LayerEnd, 100, 0);
					// back side
					expGroup = board.getBackRotorHoleGroup(face);
					BoardDxfHoleGroup.setLayerNames(expGroup, BEG + m_millingBackLayerBeg,
						m_millingBackLayerBeg, null, 100, 0);
					BoardDxfHoleGroup.addToDxf(doc, expGroup, dx, dy, 7, null);
				}
			}
			else
			{
				// back side
				expGroup = board.getBackHoleGroup(face);
				// In a separate back document, back holes use the side 0 strings, just as face
				// holes do in the face document.
				writeBoardDxfHoleGroup(doc, dx, dy, expGroup, BEG + m_side0LayerBeg, m_side0LayerEnd, 100, 0);
				// back side
				expGroup = board.getBackRotorHoleGroup(face);
				BoardDxfHoleGroup.setLayerNames(expGroup, BEG + m_millingLayerBeg,
					m_millingLayerBeg, null, 100, 0);
				BoardDxfHoleGroup.addToDxf(doc, expGroup, dx, dy, 7, null);
			}

			// Through and edge holes go into the face document, and into the back document only
			// when it is the board's single view. In the two-file case they therefore appear once.
			if (face || oneView)
			{
				// through
				expGroup = board.getThroughRotorHoleGroup(face);
				BoardDxfHoleGroup.setLayerNames(expGroup, BEG + m_contExtLayerBeg,
					m_contExtLayerBeg, null, 100, 0);
				BoardDxfHoleGroup.addToDxf(doc, expGroup, dx, dy, 5, null);
				// through
				expGroup = board.getThroughHoleGroup(face);
				// With m_writeDeepsForThrowHole off, through-hole layers are named by
				// setNoValueLayerNames from the start and the end plus the through postfix.
				if (m_writeDeepsForThrowHole)
					BoardDxfHoleGroup.setLayerNames(expGroup, BEG + m_side0LayerBeg,
						m_side0LayerEnd + m_throwHolePostfix, null, 100, 0);
				else
					BoardDxfHoleGroup.setNoValueLayerNames(expGroup, BEG + m_side0LayerBeg,
						m_side0LayerEnd + m_throwHolePostfix);
				BoardDxfHoleGroup.addToDxf(doc, expGroup, dx, dy, 5, null);

				// When the board needs no face export and this is a single view, right-edge holes
				// take the side 3 strings and left-edge holes take the side 1 strings. In every
				// other case the mapping is the other way round.
				if (oneView && !board.isNeedExportFacePlane)
				{
					// edge
					expGroup = board.getEdgeRHoleGroup(face);
					writeBoardDxfHoleGroup(doc, dx, dy, expGroup, BEG + m_side3LayerBeg, m_side3LayerEnd, 100, 0);
					// edge
					expGroup = board.getEdgeLHoleGroup(face);
					writeBoardDxfHoleGroup(doc, dx, dy, expGroup, BEG + m_side1LayerBeg, m_side1LayerEnd, 100, 0);
				}
				else
				{
					// edge
					expGroup = board.getEdgeLHoleGroup(face);
					writeBoardDxfHoleGroup(doc, dx, dy, expGroup, BEG + m_side3LayerBeg, m_side3LayerEnd, 100, 0);
					// edge
					expGroup = board.getEdgeRHoleGroup(face);
					writeBoardDxfHoleGroup(doc, dx, dy, expGroup, BEG + m_side1LayerBeg, m_side1LayerEnd, 100, 0);
				}
				// edge
				expGroup = board.getEdgeTHoleGroup(face);
				writeBoardDxfHoleGroup(doc, dx, dy, expGroup, BEG + m_side2LayerBeg, m_side2LayerEnd, 100, 0);
				// edge
				expGroup = board.getEdgeBHoleGroup(face);
				writeBoardDxfHoleGroup(doc, dx, dy, expGroup, BEG + m_side4LayerBeg, m_side4LayerEnd, 100, 0);
			}
		}

		/// <summary>
		/// Fills a face document: blank, contours, sawcuts, then drillings.
		/// </summary>
		private void addFacePlaneData(BaseBoard board, DocDXF doc, bool oneView)
		{
			
			addBlankData(board, doc);
			addBoardContours(board, doc, true);
			addBoardSawcuts(board, doc, true);
			addDrillings(board, doc, true, oneView);
		}

		/// <summary>
		/// Same sequence for a separate back document, with every step told that it is not the
		/// face.
		/// </summary>
		private void addBackPlaneData(BaseBoard board, DocDXF doc, bool oneView)
		{
			addBlankData(board, doc);
			addBoardContours(board, doc, false);
			addBoardSawcuts(board, doc, false);
			addDrillings(board, doc, false, oneView);
		}


		/// <summary>
		/// With both planes needed and combined mode off, two files are written, neither with
		/// oneView, so through and edge holes go only to the face file. Back only with combined
		/// mode off gives one back file with oneView true. Combined mode on always gives exactly
		/// one face file carrying back data, even when the board needs neither plane.
		/// </summary>
		public override void writeDxfFiles(BaseBoard board, String path)
		{
			if (board.isNeedExportFacePlane || m_writeBackPlaneWithFacePlane)
			{
				DocDXF doc = new DocDXF();
				// oneView is true when this face document is the board's only file.
				addFacePlaneData(board, doc, !board.isNeedExportBackPlane || m_writeBackPlaneWithFacePlane);
				writeFile(path, board.BoardParam.FileNameFace + ".dxf", doc);
			}

			if (board.isNeedExportBackPlane && !m_writeBackPlaneWithFacePlane)
			{
				DocDXF doc = new DocDXF();
				addBackPlaneData(board, doc, !board.isNeedExportFacePlane);
				writeFile(path, board.BoardParam.FileNameBack + ".dxf", doc);
			}
		}
	}
}
