/*
 * Turns a board's blank outline, contours, form milling, saw cuts and drillings into DXF documents
 * whose layer and block names follow configurable prefix/suffix rules for a woodworking machine.
 * The settings are copied between a shared user control (getExportParamsFromGUI,
 * setExportParamsToGUI, checked by getGUIErrorMsg) and a tagged binary stream (write, read).
 * fillFileNames must run before writeDxfFiles, because writeDxfFiles names its output from the
 * FileNameFace and FileNameBack values it stores on each board. writeDxfFiles builds one document
 * per exported side: it creates the symbol blocks first and then adds the blank, contours, saw
 * cuts and holes, which refer to those blocks by name.
 */
using System;
using fo;
using drarebex.dxf;
using static SupportClass;
using drarebex.dxf.entities;
using drarebex.util;
using drarebex.geom;
using drarebex.dxf.blocks;

namespace CyteRel.Plugins.Furniture.DxfWoodworker
{
  public class HomagExport : BaseExport
  {
    /// <summary>
    /// One control instance is held in a static field, so every HomagExport object reads from and
    /// writes to the same control. It stays null until getUserControl creates it, and the GUI
    /// methods dereference it without a check.
    /// </summary>
    private static CyteRel.Plugins.Furniture.DxfUI.HomagCtrl m_ctrl;
    /// <summary>
    /// These two messages are appended by getGUIErrorMsg: the first when a block-name box fails
    /// isLayerBegValid, the second when the four block names are not pairwise distinct.
    /// </summary>
    protected internal static string ERR_BLOCK_NAME = "Необходимо ввести наименования для для всех блоков";
    protected internal static string ERR_BLOCK_UNIQ = "Необходимо ввести уникальные наименования для для всех блоков";
    /// <summary>
    /// Identifier returned by getID for this export type.
    /// </summary>
    private Guid ID = new Guid(0xc84d6168, 0x256c, 0x4ebd, 0xb3, 0xba, 0xb3
     , 0x19, 0xc2, 0xca, 0xca, 0xd7);
    /// <summary>
    /// Passed as the separator argument to every getLayerName call that embeds a numeric value, and
    /// to setLayerNames for hole groups.
    /// </summary>
    private string m_dotSign;                           
    /// <summary>
    /// Names of the DXF blocks built by the create*Block methods and referenced when holes are
    /// inserted. The document must contain a block under the same name as the one a hole refers to.
    /// </summary>
    private string m_horzDrillName;                      
    private string m_horzAngDrillName;                   
    private string m_planeBackDrillName;                 
    private string m_horzPocketName;                     
    private string m_planePocketName;                     
    private string m_planeBackPocketName;                 
    /// <summary>
    /// Each Beg/End pair is handed to getLayerName or the hole-group layer helpers as the text
    /// placed before and after a depth or thickness value.
    /// </summary>
    private string m_blankLayerBeg;                       
    private string m_blankLayerEnd;
    private string m_horzDrillLayerBeg;                  
    private string m_horzDrillLayerEnd;                  
    private string m_horzAngDrillLayerBeg;               
    private string m_horzAngDrillLayerEnd;               
    private string m_planeDrillLayerBeg;                 
    private string m_planeDrillLayerEnd;              
    private string m_throughDrillLayerBeg;               
    private string m_throughDrillLayerEnd;               
    private string m_planeBackDrillLayerBeg;             
    private string m_planeBackDrillLayerEnd;             
    /// <summary>
    /// Each direction is turned into a boolean by isClockWise before the board's contour getters
    /// are called, so it controls the winding of the contours that are produced.
    /// </summary>
    private ContourDirrection m_contExtDir;             
    private ContourDirrection m_holeDir;                
    private ContourDirrection m_millingDir;            
    private string m_contExtLayerBeg;                
    private string m_contExtLayerEnd;                
    private string m_holeLayerBeg;                      
    private string m_holeLayerEnd;                       
    private string m_millingLayerBeg;                  
    private string m_millingLayerEnd;                 
    private string m_edgePocketLayerBeg;               
    private string m_edgePocketLayerEnd;                 
    private string m_planePocketLayerBeg;                 
    private string m_planePocketLayerEnd;                
    private string m_planeBackPocketLayerBeg;         
    private string m_planeBackPocketLayerEnd;           
    private string m_slotLayerBeg;                       
    private string m_slotLayerEnd;
    /// <summary>
    /// Rule passed to getFilesName when face and back file names are built in fillFileNames.
    /// </summary>
    private FileNameRules m_fileNameRule;
    /// <summary>
    /// When true, writeDxfFiles writes only a face file and puts the back-side holes into it. When
    /// false, each side that needs export gets its own file.
    /// </summary>
    private bool m_backPlaneHoleInSameFile;
    /// <summary>
    /// These defaults remain in effect for any field whose tag is absent from a stream read by
    /// read, and for the fields that getExportParamsFromGUI does not set.
    /// </summary>
    public HomagExport()
     : base("BPP WoodWop (HOMAG)")
    {
      m_dotSign = "_";
      m_horzDrillName = "H_Drill";
      m_horzAngDrillName = "Uni_Drill";
      m_planeBackDrillName = "U_Drill";
      m_horzPocketName = "H_Pocket";
      m_planePocketName = "V_Pocket";
      m_planeBackPocketName = "U_Pocket";
      m_blankLayerBeg = "ProcPart_";
      m_blankLayerEnd = System.String.Empty;
      m_horzDrillLayerBeg = "H_Drill_";
      m_horzDrillLayerEnd = System.String.Empty;
      m_horzAngDrillLayerBeg = "Uni_Drill_A";
      m_horzAngDrillLayerEnd = System.String.Empty;
      m_planeDrillLayerBeg = "V_DrillSF_";
      m_planeDrillLayerEnd = System.String.Empty;
      m_throughDrillLayerBeg = "V_DrillSFS";
      m_throughDrillLayerEnd = System.String.Empty;
      m_planeBackDrillLayerBeg = "U_Drill_";
      m_planeBackDrillLayerEnd = System.String.Empty;
      m_contExtDir = ContourDirrection.COUNTERCLOCKWISE;
      m_holeDir = ContourDirrection.COUNTERCLOCKWISE;
      m_millingDir = ContourDirrection.COUNTERCLOCKWISE;
      m_contExtLayerBeg = "V_Trim_";
      m_contExtLayerEnd = "-3_0T101R";
      m_holeLayerBeg = "V_Trim_";
      m_holeLayerEnd = "-3_0T101R";
      m_millingLayerBeg = "V_Trim_";
      m_millingLayerEnd = "T101R";
      m_edgePocketLayerBeg = "H_Pocket";
      m_edgePocketLayerEnd = System.String.Empty;
      m_planePocketLayerBeg = "V_Pocket";
      m_planePocketLayerEnd = System.String.Empty;
      m_planeBackPocketLayerBeg = "U_Pocket";
      m_planeBackPocketLayerEnd = System.String.Empty;
      m_slotLayerBeg = "V_Saw0_";
      m_slotLayerEnd = System.String.Empty;
      m_fileNameRule = FileNameRules.BOARD_CODE;
      m_backPlaneHoleInSameFile = false;
    }
    public override Guid getID()
    {
      return ID;
    }
    /// <summary>
    /// Builds a new instance from a stream written by write. The base data must read successfully
    /// first. After that, each tagged value overwrites the matching field's default, and the tag
    /// numbers have to stay in step with those in write.
    /// </summary>
    public override BaseExport read(DataStream stream)
    {
      HomagExport export = (HomagExport)getNewInstance();
      if (!export.readBaseData(stream))
        return null;
      int tag;
      // A tag of -1 ends the list. Tags that are missing leave the constructor defaults in place,
      // so streams that carry only some tags still load.
      while ((tag = stream.ReadInt()) != -1)
      {
        switch (tag)
        {
          case 101:
            export.m_horzDrillName = stream.ReadString();
            break;
          case 102:
            export.m_horzAngDrillName = stream.ReadString();
            break;
          case 103:
            export.m_planeBackDrillName = stream.ReadString();
            break;
          case 104:
            export.m_horzPocketName = stream.ReadString();
            break;
          case 105:
            export.m_planePocketName = stream.ReadString();
            break;
          case 106:
            export.m_planeBackPocketName = stream.ReadString();
            break;
          case 107:
            export.m_blankLayerBeg = stream.ReadString();
            break;
          case 108:
            export.m_blankLayerEnd = stream.ReadString();
            break;
          case 109:
            export.m_horzDrillLayerBeg = stream.ReadString();
            break;
          case 110:
            export.m_horzDrillLayerEnd = stream.ReadString();
            break;
          case 111:
            export.m_horzAngDrillLayerBeg = stream.ReadString();
            break;
          case 112:
            export.m_horzAngDrillLayerEnd = stream.ReadString();
            break;
          case 113:
            export.m_planeDrillLayerBeg = stream.ReadString();
            break;
          case 114:
            export.m_planeDrillLayerEnd = stream.ReadString();
            break;
          case 115:
            export.m_throughDrillLayerBeg = stream.ReadString();
            break;
          case 116:
            export.m_throughDrillLayerEnd = stream.ReadString();
            break;
          case 117:
            export.m_planeBackDrillLayerBeg = stream.ReadString();
            break;
          case 118:
            export.m_planeBackDrillLayerEnd = stream.ReadString();
            break;
          case 119:
            export.m_contExtDir = (ContourDirrection)stream.ReadInt();
            break;
          case 120:
            export.m_holeDir = (ContourDirrection)stream.ReadInt();
            break;
          case 121:
            export.m_millingDir = (ContourDirrection)stream.ReadInt();
            break;
          case 122:
            export.m_contExtLayerBeg = stream.ReadString();
            break;
          case 123:
            export.m_contExtLayerEnd = stream.ReadString();
            break;
          case 124:
            export.m_holeLayerBeg = stream.ReadString();
            break;
          case 125:
            export.m_holeLayerEnd = stream.ReadString();
            break;
          case 126:
            export.m_millingLayerBeg = stream.ReadString();
            break;
          case 127:
            export.m_millingLayerEnd = stream.ReadString();
            break;
          case 128:
            export.m_edgePocketLayerBeg = stream.ReadString();
            break;
          case 129:
            export.m_edgePocketLayerEnd = stream.ReadString();
            break;
          case 130:
            export.m_planePocketLayerBeg = stream.ReadString();
            break;
          case 131:
            export.m_planePocketLayerEnd = stream.ReadString();
            break;
          case 132:
            export.m_planeBackPocketLayerBeg = stream.ReadString();
            break;
          case 133:
            export.m_planeBackPocketLayerEnd = stream.ReadString();
            break;
          case 134:
            export.m_slotLayerBeg = stream.ReadString();
            break;
          case 135:
            export.m_slotLayerEnd = stream.ReadString();
            break;
          case 136:
            export.m_fileNameRule = (FileNameRules)stream.ReadInt();
            break;
          case 137:
            export.m_dotSign = stream.ReadString();
            break;
          case 138:
            export.m_backPlaneHoleInSameFile = stream.ReadBoolean();
            break;
          // An unknown tag returns null and discards the partly filled instance. Its value cannot
          // be skipped, because its type is unknown.
          default:
            return null;
        }
      }
      return export;
    }
    /// <summary>
    /// Serialises everything into a memory buffer first, because the total length is only known
    /// once all tagged values and the -1 terminator have been written.
    /// </summary>
    public override void write(DataStream stream)
    {
      MemoryStream ordinaryStream = new MemoryStream();
      writeBaseData(ordinaryStream);
      SimpleData.writeSimpleData(ordinaryStream, 101, m_horzDrillName);
      SimpleData.writeSimpleData(ordinaryStream, 102, m_horzAngDrillName);
      SimpleData.writeSimpleData(ordinaryStream, 103, m_planeBackDrillName);
      SimpleData.writeSimpleData(ordinaryStream, 104, m_horzPocketName);
      SimpleData.writeSimpleData(ordinaryStream, 105, m_planePocketName);
      SimpleData.writeSimpleData(ordinaryStream, 106, m_planeBackPocketName);
      SimpleData.writeSimpleData(ordinaryStream, 107, m_blankLayerBeg);
      SimpleData.writeSimpleData(ordinaryStream, 108, m_blankLayerEnd);
      SimpleData.writeSimpleData(ordinaryStream, 109, m_horzDrillLayerBeg);
      SimpleData.writeSimpleData(ordinaryStream, 110, m_horzDrillLayerEnd);
      SimpleData.writeSimpleData(ordinaryStream, 111, m_horzAngDrillLayerBeg);
      SimpleData.writeSimpleData(ordinaryStream, 112, m_horzAngDrillLayerEnd);
      SimpleData.writeSimpleData(ordinaryStream, 113, m_planeDrillLayerBeg);
      SimpleData.writeSimpleData(ordinaryStream, 114, m_planeDrillLayerEnd);
      SimpleData.writeSimpleData(ordinaryStream, 115, m_throughDrillLayerBeg);
      SimpleData.writeSimpleData(ordinaryStream, 116, m_throughDrillLayerEnd);
      SimpleData.writeSimpleData(ordinaryStream, 117, m_planeBackDrillLayerBeg);
      SimpleData.writeSimpleData(ordinaryStream, 118, m_planeBackDrillLayerEnd);
      SimpleData.writeSimpleData(ordinaryStream, 119, (int)m_contExtDir);
      SimpleData.writeSimpleData(ordinaryStream, 120, (int)m_holeDir);
      SimpleData.writeSimpleData(ordinaryStream, 121, (int)m_millingDir);
      SimpleData.writeSimpleData(ordinaryStream, 122, m_contExtLayerBeg);
      SimpleData.writeSimpleData(ordinaryStream, 123, m_contExtLayerEnd);
      SimpleData.writeSimpleData(ordinaryStream, 124, m_holeLayerBeg);
      SimpleData.writeSimpleData(ordinaryStream, 125, m_holeLayerEnd);
      SimpleData.writeSimpleData(ordinaryStream, 126, m_millingLayerBeg);
      SimpleData.writeSimpleData(ordinaryStream, 127, m_millingLayerEnd);
      SimpleData.writeSimpleData(ordinaryStream, 128, m_edgePocketLayerBeg);
      SimpleData.writeSimpleData(ordinaryStream, 129, m_edgePocketLayerEnd);
      SimpleData.writeSimpleData(ordinaryStream, 130, m_planePocketLayerBeg);
      SimpleData.writeSimpleData(ordinaryStream, 131, m_planePocketLayerEnd);
      SimpleData.writeSimpleData(ordinaryStream, 132, m_planeBackPocketLayerBeg);
      SimpleData.writeSimpleData(ordinaryStream, 133, m_planeBackPocketLayerEnd);
      SimpleData.writeSimpleData(ordinaryStream, 134, m_slotLayerBeg);
      SimpleData.writeSimpleData(ordinaryStream, 135, m_slotLayerEnd);
      SimpleData.writeSimpleData(ordinaryStream, 136, (int)m_fileNameRule);
      SimpleData.writeSimpleData(ordinaryStream, 137, m_dotSign);
      SimpleData.writeSimpleData(ordinaryStream, 138, m_backPlaneHoleInSameFile);
      ordinaryStream.WriteInt(-1);
      // The int at byte offset 16 of the buffer, which lies inside the data written by
      // writeBaseData, is overwritten with the buffer's total length. If writeBaseData's layout
      // changes, this offset must change with it.
      ordinaryStream.Position = 16;
      ordinaryStream.WriteInt((int)ordinaryStream.Length);
      writeStream(stream, ordinaryStream);
      ordinaryStream.Close();
    }
    /// <summary>
    /// prepareForExport runs first. Face and back names are then computed for every board into
    /// parallel arrays indexed like boards. validateAllFileNames sees the complete set before any
    /// board's BoardParam is changed, and only then are the names copied back onto the boards.
    /// </summary>
    public override void fillFileNames(BaseBoard[] boards)
    {
      prepareForExport(boards);
      string[] namesF = new string[boards.Length];
      string[] namesR = new string[boards.Length];
      for (int i = 0; i < boards.Length; i++)
        getFilesName(boards[i], m_fileNameRule, m_backPlaneHoleInSameFile, namesF, namesR, i);
      validateAllFileNames(namesF, namesR);
      for (int i = 0; i < boards.Length; i++)
      {
        boards[i].BoardParam.FileNameFace = namesF[i];
        boards[i].BoardParam.FileNameBack = namesR[i];
      }
    }
    /// <summary>
    /// Capability flags: angled drilling and ellipses are reported as supported, and shaped drills
    /// as not supported.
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
    /// Copies the control's contents into the fields. It needs getUserControl to have been called
    /// first, because m_ctrl is otherwise null. m_horzAngDrillName, m_horzPocketName and the
    /// angled-drill layer pair have no control here, so they keep their constructed or deserialised
    /// values.
    /// </summary>
    public override void getExportParamsFromGUI()
    {
      getCommonExportParamsFromGUI();
       m_dotSign=m_ctrl.edtDotSign.Text;
      m_horzDrillName=m_ctrl.edtBlockEdge.Text;
      m_planeBackDrillName=m_ctrl.edtBlockBackPlane.Text;
      m_planePocketName=m_ctrl.edtBlockPocketPlane.Text;
      m_planeBackPocketName=m_ctrl.edtBlockPocketPlaneBack.Text;
      m_blankLayerBeg=m_ctrl.edtBlankBeg.Text;
      m_blankLayerEnd=m_ctrl.edtBlankEnd.Text;
      m_horzDrillLayerBeg=m_ctrl.edtDrillEdgeBeg.Text;
      m_horzDrillLayerEnd=m_ctrl.edtDrillEdgeEnd.Text;
      m_planeDrillLayerBeg=m_ctrl.edtDrillPlaneBeg.Text;
      m_planeDrillLayerEnd=m_ctrl.edtDrillPlaneEnd.Text;
      m_throughDrillLayerBeg=m_ctrl.edtDrillPlaneThroughBeg.Text;
      m_throughDrillLayerEnd=m_ctrl.edtDrillPlaneThroughEnd.Text;
      m_planeBackDrillLayerBeg=m_ctrl.edtDrillPlaneBackBeg.Text;
      m_planeBackDrillLayerEnd=m_ctrl.edtDrillPlaneBackEnd.Text;
      // Each pair of option buttons, counter-clockwise first and clockwise second, is reduced to
      // one ContourDirrection value by getDirrectionVal.
      m_contExtDir=getDirrectionVal(m_ctrl.butContExtCCW,m_ctrl.butContExtCW);
      m_holeDir=getDirrectionVal(m_ctrl.butHolesCCW,m_ctrl.butHolesCW);
      m_millingDir=getDirrectionVal(m_ctrl.butMillingCCW,m_ctrl.butMillingCW);
      m_contExtLayerBeg=m_ctrl.edtContExtBeg.Text;
      m_contExtLayerEnd=m_ctrl.edtContExtEnd.Text;
      m_holeLayerBeg=m_ctrl.edtHolesBeg.Text;
      m_holeLayerEnd=m_ctrl.edtHolesEnd.Text;
      m_millingLayerBeg=m_ctrl.edtMillingBeg.Text;
      m_millingLayerEnd=m_ctrl.edtMillingEnd.Text;
      m_edgePocketLayerBeg=m_ctrl.edtPocketEdgeBeg.Text;
      m_edgePocketLayerEnd=m_ctrl.edtPocketEdgeEnd.Text;
      m_planePocketLayerBeg=m_ctrl.edtPocketPlaneBeg.Text;
      m_planePocketLayerEnd=m_ctrl.edtPocketPlaneEnd.Text;
      m_planeBackPocketLayerBeg=m_ctrl.edtPocketPlaneBackBeg.Text;
      m_planeBackPocketLayerEnd=m_ctrl.edtPocketPlaneBackEnd.Text;
      m_slotLayerBeg=m_ctrl.edtSlotBeg.Text;
      m_slotLayerEnd=m_ctrl.edtSlotEnd.Text;
      m_fileNameRule=getFileNameRuleIdx(m_ctrl.cboFileName);
      m_backPlaneHoleInSameFile=m_ctrl.chBoxWritePlaneBack.Checked;
    }
    /// <summary>
    /// Mirror of getExportParamsFromGUI: it writes the same fields into the same controls, so the
    /// two methods must be extended together.
    /// </summary>
    public override void setExportParamsToGUI()
    {
      setCommonExportParamsToGUI();
      m_ctrl.edtDotSign.Text=m_dotSign;
      m_ctrl.edtBlockEdge.Text=m_horzDrillName;
      m_ctrl.edtBlockBackPlane.Text=m_planeBackDrillName;
      m_ctrl.edtBlockPocketPlane .Text=m_planePocketName;
      m_ctrl.edtBlockPocketPlaneBack.Text=m_planeBackPocketName;
      m_ctrl.edtBlankBeg.Text=m_blankLayerBeg;
      m_ctrl.edtBlankEnd.Text=m_blankLayerEnd;
      m_ctrl.edtDrillEdgeBeg.Text=m_horzDrillLayerBeg;
      m_ctrl.edtDrillEdgeEnd.Text=m_horzDrillLayerEnd;
      m_ctrl.edtDrillPlaneBeg.Text=m_planeDrillLayerBeg;
      m_ctrl.edtDrillPlaneEnd.Text=m_planeDrillLayerEnd;
      m_ctrl.edtDrillPlaneThroughBeg.Text=m_throughDrillLayerBeg;
      m_ctrl.edtDrillPlaneThroughEnd.Text=m_throughDrillLayerEnd;
      m_ctrl.edtDrillPlaneBackBeg.Text=m_planeBackDrillLayerBeg;
      m_ctrl.edtDrillPlaneBackEnd.Text=m_planeBackDrillLayerEnd;
      m_ctrl.edtContExtBeg.Text=m_contExtLayerBeg;
      m_ctrl.edtContExtEnd.Text=m_contExtLayerEnd;
      m_ctrl.edtHolesBeg.Text=m_holeLayerBeg;
      m_ctrl.edtHolesEnd.Text=m_holeLayerEnd;
      m_ctrl.edtMillingBeg.Text=m_millingLayerBeg;
      m_ctrl.edtMillingEnd.Text=m_millingLayerEnd;
      m_ctrl.edtPocketEdgeBeg.Text=m_edgePocketLayerBeg;
      m_ctrl.edtPocketEdgeEnd.Text=m_edgePocketLayerEnd;
      m_ctrl.edtPocketPlaneBeg.Text=m_planePocketLayerBeg;
      m_ctrl.edtPocketPlaneEnd.Text=m_planePocketLayerEnd;
      m_ctrl.edtPocketPlaneBackBeg.Text=m_planeBackPocketLayerBeg;
      m_ctrl.edtPocketPlaneBackEnd.Text=m_planeBackPocketLayerEnd;
      m_ctrl.edtSlotBeg.Text=m_slotLayerBeg;
      m_ctrl.edtSlotEnd.Text=m_slotLayerEnd;
      setFileNameRuleIdx(m_ctrl.cboFileName, m_fileNameRule);
      m_ctrl.chBoxWritePlaneBack.Checked=m_backPlaneHoleInSameFile;
    }
    /// <summary>
    /// Starts from the common-parameter errors and appends messages with combine. The dot sign is
    /// checked on its own. Block names and layer prefixes each go through an else-if chain, so each
    /// group adds at most one message. The layer suffix boxes are not checked.
    /// </summary>
    public override string getGUIErrorMsg()
    {
      string msg = getErrorCommonParamGUI();
      if (!isLayerBegValid(m_ctrl.edtDotSign))
        msg = combine(msg,ERR_DOT_SIGN);
      // The first block-name box that fails isLayerBegValid adds ERR_BLOCK_NAME and skips the
      // remaining block-name checks.
      if (!isLayerBegValid(m_ctrl.edtBlockEdge))
        msg=combine(msg,ERR_BLOCK_NAME);
      else if (!isLayerBegValid(m_ctrl.edtBlockBackPlane))
        msg=combine(msg,ERR_BLOCK_NAME);
      else if (!isLayerBegValid(m_ctrl.edtBlockPocketPlane))
        msg=combine(msg,ERR_BLOCK_NAME);
      else if (!isLayerBegValid(m_ctrl.edtBlockPocketPlaneBack))
        msg=combine(msg,ERR_BLOCK_NAME);
      else
      {
        // Uniqueness is tested only when all four block names passed. Two blocks with the same
        // name would collide in the DXF document that createBlocks fills.
        string []strS=new string[]{m_ctrl.edtBlockEdge.Text
                                   ,m_ctrl.edtBlockBackPlane.Text
                                   ,m_ctrl.edtBlockPocketPlane.Text
                                   ,m_ctrl.edtBlockPocketPlaneBack.Text};
        if (!isAllStringUniq(strS))
          msg=combine(msg,ERR_BLOCK_UNIQ);
      }
      // The first prefix box that fails adds ERR_LAYER_BEG once. Later boxes are not examined, so
      // fixing one box can bring up the error for the next.
      if (!isLayerBegValid(m_ctrl.edtBlankBeg))
        msg=combine(msg,ERR_LAYER_BEG);
      else if (!isLayerBegValid(m_ctrl.edtDrillEdgeBeg))
        msg=combine(msg,ERR_LAYER_BEG);
      else if (!isLayerBegValid(m_ctrl.edtDrillPlaneBeg))
        msg=combine(msg,ERR_LAYER_BEG);
      else if (!isLayerBegValid(m_ctrl.edtDrillPlaneThroughBeg))
        msg=combine(msg,ERR_LAYER_BEG);
      else if (!isLayerBegValid(m_ctrl.edtDrillPlaneBackBeg))
        msg=combine(msg,ERR_LAYER_BEG);
      else if (!isLayerBegValid(m_ctrl.edtContExtBeg))
        msg=combine(msg,ERR_LAYER_BEG);
      else if (!isLayerBegValid(m_ctrl.edtHolesBeg))
        msg=combine(msg,ERR_LAYER_BEG);
      else if (!isLayerBegValid(m_ctrl.edtMillingBeg))
        msg=combine(msg,ERR_LAYER_BEG);
      else if (!isLayerBegValid(m_ctrl.edtPocketEdgeBeg))
        msg=combine(msg,ERR_LAYER_BEG);
      else if (!isLayerBegValid(m_ctrl.edtPocketPlaneBeg))
        msg=combine(msg,ERR_LAYER_BEG);
      else if (!isLayerBegValid(m_ctrl.edtPocketPlaneBackBeg))
        msg=combine(msg,ERR_LAYER_BEG);
      else if (!isLayerBegValid(m_ctrl.edtSlotBeg))
        msg=combine(msg,ERR_LAYER_BEG);
      return msg;
    }
    /// <summary>
    /// Lazily creates the shared control on first call. Later calls on any instance return that
    /// same object.
    /// </summary>
    public override System.Windows.Forms.UserControl getUserControl()
    {
      if (m_ctrl==null)
        m_ctrl= new CyteRel.Plugins.Furniture.DxfUI.HomagCtrl();
      return m_ctrl;
    }
    public override BaseExport getNewInstance()
    {
      return new HomagExport();
    }
    /// <summary>
    /// Puts the blank on its own layer, named from the blank prefix/suffix around the board
    /// thickness WriteBoardT, with colour index 3. The blank geometry is then added by
    /// addBlankToDxf.
    /// </summary>
    private void addBlankData(BaseBoard board,DocDXF doc)
    {
      string lName;
      lName=getLayerName(m_blankLayerBeg,m_blankLayerEnd,board.WriteBoardT,m_dotSign,0,1);
      addLayer(doc,lName,3);
      addBlankToDxf(board,doc,true,false);
    }
    /// <summary>
    /// Each form-milling path gets a layer named from the remaining thickness. For example,
    /// WriteBoardT 18 and _depth 5 give the value 13. Its entities are then added to the document,
    /// and a null array adds nothing.
    /// </summary>
    private void tieExportContPathes(BaseBoard board,DocDXF doc,ExportContPath []path ,string beg,string end)
    {
      string lName;
      if (path!=null)
        for (int i=0;i<path.Length;i++)
        {
          lName=getLayerName(beg,end,board.WriteBoardT-path[i]._depth,m_dotSign,0,1);
          addLayer(doc,lName,7);
          EntityItem []tmp=m_dxfItemCreator.createEntityItems(path[i]._path,false);
          tieEntityItems(doc,tmp);
        }
    }
    /// <summary>
    /// Adds one layer for the whole array and ties every path's entities to it. A NaN value passes
    /// a null separator to getLayerName. Both callers in this class pass NaN, so contour layers
    /// carry no numeric part.
    /// </summary>
    private void tieContPathes(DocDXF doc,ContBase.ContPath []path ,string beg,string end,double val)
    {
      string lName;
      if (path!=null)
      {
        if (double.IsNaN(val))
          lName=getLayerName(beg,end,val,null,0,1);
        else
          lName=getLayerName(beg,end,val,m_dotSign,0,1);
          // The layer is added only when path is non-null. The indentation makes it look
          // otherwise, but this line and the loop sit inside the same block.
          addLayer(doc,lName,7);
          for (int i=0;i<path.Length;i++)
          {
          EntityItem []tmp=m_dxfItemCreator.createEntityItems(path[i],false);
          tieEntityItems(doc,tmp);
        }
      }
      
    }
    /// <summary>
    /// The two getExternalContours calls differ only in the swapped pair of booleans. The first
    /// result goes to the outer-contour layers and the second to the hole layers. Form milling
    /// follows with its own direction setting.
    /// </summary>
    private void addBoardContours(BaseBoard board,DocDXF doc,bool face)
    {
      tieContPathes(doc,board.getExternalContours(isClockWise(m_contExtDir),isClockWise(m_holeDir),true,false,face,m_corner,true),
                       m_contExtLayerBeg,m_contExtLayerEnd,System.Double.NaN);
      tieContPathes(doc,board.getExternalContours(isClockWise(m_contExtDir),isClockWise(m_holeDir),false,true,face,m_corner,true),
                       m_holeLayerBeg,m_holeLayerEnd,double.NaN);
      ExportContPath []path=board.getFormMillingContours(isClockWise(m_millingDir),face,true);
      tieExportContPathes(board,doc,path,m_millingLayerBeg,m_millingLayerEnd);

    }
    /// <summary>
    /// Each saw cut is drawn as two lines, offset to either side of the cut path. Paths are read
    /// from getShape as start x,y,z at indices 0–2 and end x,y,z at indices 3–5.
    /// </summary>
    private void addBoardSawcuts(BaseBoard board,DocDXF doc,bool face)
    {
      ExportContPath []path=board.getSawcutContours(face,true);
      if (path==null)
        return;
      double []vect=new double[3];
      for (int i=0;i<path.Length;i++)
      {
        double []sD=path[i]._path.getShape();
        // The offset (y1 - y2, x2 - x1, 0) is perpendicular to the cut in the XY plane. For
        // example, a cut from (0,0) to (10,0) gives (0,10,0). vectNormal and then vectMulconst by
        // width/2 set its length, so a width of 4 puts the lines at y = +2 and y = -2.
        vect[0]=sD[1]-sD[4];
        vect[1]=sD[3]-sD[0];
        vect[2]=0;
        string lName=getLayerName(m_slotLayerBeg,m_slotLayerEnd,path[i]._depth,m_dotSign,0,1);
        addLayer(doc,lName,7);
        Vectmatr.vectNormal(vect);
        Vectmatr.vectMulconst(vect,path[i]._width/2);
        LINE line=new LINE(sD[0]+vect[0],sD[1]+vect[1],sD[2]+vect[2],
                          sD[3]+vect[0],sD[4]+vect[1],sD[5]+vect[2]);
        doc.tieObject(line);
        // Negating the offset puts the second line on the opposite side of the path at the same
        // distance.
        Vectmatr.vectMulconst(vect,-1);
        line=new LINE(sD[0]+vect[0],sD[1]+vect[1],sD[2]+vect[2],
                      sD[3]+vect[0],sD[4]+vect[1],sD[5]+vect[2]);
        doc.tieObject(line);
      }
    }
    /// <summary>
    /// Block used for edge and angled edge holes. It holds a closed outline one unit long along X,
    /// running from 0 to 1 and half a unit either side of the axis with a pointed end at x = 1,
    /// plus an axis line and two arrowhead strokes. The base point is the origin.
    /// </summary>
    private void createHorzDrillBlock(DocDXF doc)
    {
      Block bA=new Block(m_horzDrillName);
      double []coord=new double[]{0,-0.5,0,
                                 0.8,-0.5,0,
                                 1,0,0,
                                 0.8,0.5,0,
                                 0,0.5,0,
                                 0,-0.5,0,
                                  };
      POLYLINE polyline=m_dxfItemCreator.createPolyLine(coord,true);
      polyline.setColor((short)Identity(5L));
      bA.tieObject(polyline);
      LINE line=new LINE(0.03,0,0,0.97,0,0);
      line.setColor((short)Identity(5L));
      bA.tieObject(line);
      line=new LINE(0.875,-0.024,0,0.97,0,0);
      line.setColor((short)Identity(5L));
      bA.tieObject(line);
      line=new LINE(0.875,0.024,0,0.97,0,0);
      line.setColor((short)Identity(5L));
      bA.tieObject(line);
      bA.setBasePoint(0,0,0);
      doc.tieBlock(bA);
    }
    /// <summary>
    /// Block for back-side holes: a circle of radius 0.5 centred on the origin with a cross through
    /// it.
    /// </summary>
    private void createUnderFloorDrillBlock(DocDXF doc)
    {
      Block bA=new Block(m_planeBackDrillName);
      CIRCLE circle=new CIRCLE(0,0,0,0.5);
      circle.setColor((short)Identity(5L));
      bA.tieObject(circle);
      
      LINE line=new LINE(-0.5,0,0,0.5,0,0);
      line.setColor((short)Identity(5L));
      bA.tieObject(line);
      
      line=new LINE(0,-0.5,0,0,0.5,0);
      line.setColor((short)Identity(5L));
      bA.tieObject(line);
      
      doc.tieBlock(bA);
    }
    /// <summary>
    /// Block for face-side rotor holes: a diamond with vertices at ±0.5 on each axis and a circle
    /// of radius 0.2 inside it.
    /// </summary>
    private void createVertPocketBlock(DocDXF doc)
    {
      Block bA=new Block(m_planePocketName);
      double []coord=new double[]{-0.5,0,0,
                                  0,-0.5,0,
                                  0.5,0,0,
                                  0,0.5,0,
                                  -0.5,0,0,
                                    };
      POLYLINE polyline=m_dxfItemCreator.createPolyLine(coord,true);
      polyline.setColor((short)Identity(5L));
      bA.tieObject(polyline);
      CIRCLE circle=new CIRCLE(0,0,0,0.2);
      circle.setColor((short)Identity(5L));
      bA.tieObject(circle);
      doc.tieBlock(bA);
    }
    /// <summary>
    /// Block for back-side rotor holes: the same diamond as the face pocket block, but with a cross
    /// instead of the inner circle.
    /// </summary>
    private void createUnderFloorPocketBlock(DocDXF doc)
    {
      Block bA=new Block(m_planeBackPocketName);
      double []coord=new double[]{-0.5,0,0,
                                  0,-0.5,0,
                                  0.5,0,0,
                                  0,0.5,0,
                                  -0.5,0,0,
                                    };
      POLYLINE polyline=m_dxfItemCreator.createPolyLine(coord,true);
      polyline.setColor((short)Identity(5L));
      bA.tieObject(polyline);
      LINE line=new LINE(-0.5,0,0,0.5,0,0);
      line.setColor((short)Identity(5L));
      bA.tieObject(line);
      line=new LINE(0,-0.5,0,0,0.5,0);
      line.setColor((short)Identity(5L));
      bA.tieObject(line);
      doc.tieBlock(bA);
    }
    /// <summary>
    /// All four blocks are added to each document before any geometry, because addDrillings inserts
    /// holes by these block names.
    /// </summary>
    private void createBlocks(DocDXF doc)
    {
      createHorzDrillBlock(doc);
      createUnderFloorDrillBlock(doc);
      createVertPocketBlock(doc);
      createUnderFloorPocketBlock(doc);
    }

    /// <summary>
    /// Adds hole groups, each with its own layer names and block. Face and back holes are always
    /// drawn with the plane-drill and plane-pocket layer sets. Through holes, rotor through holes
    /// and edge holes are added only for the face, or when oneView says this file is the only one
    /// for the board, so they land in exactly one file.
    /// </summary>
    private void addDrillings(BaseBoard board,DocDXF doc,bool face,bool oneView)
    {
      // The static horzBlock flag stays set while the groups are added and is cleared at the end,
      // so later exports start with it false.
      BoardDxfHole.horzBlock=true;
      // On the back side, X is measured from the blank's other end. For example, blank 600,
      // BlankDeltaX 5 and board 580 give dX = 600 - 5 - 580 = 15 on the back and 5 on the face.
      double dX = face ? board.BlankDeltaX : board.BlankSizeA - board.BlankDeltaX - board.BoardParam.BoardSizeA;
      double dY = board.BlankDeltaY;

      BoardDxfHoleGroup []holesF;
      if (face)
      {
        holesF=board.getFaceHoleGroup(face);
        BoardDxfHoleGroup.setLayerNames(holesF,m_planeDrillLayerBeg,m_planeDrillLayerEnd,m_dotSign,0,1);
        BoardDxfHoleGroup.addToDxf(doc,holesF,dX,dY,5,null);
        holesF=board.getFaceRotorHoleGroup(face);
        BoardDxfHoleGroup.setLayerNames(holesF,m_planePocketLayerBeg,m_planePocketLayerEnd,m_dotSign,0,1);
        BoardDxfHoleGroup.addToDxf(doc,holesF,dX,dY,7,m_planePocketName);
        // With one view, the face file also carries the back-side holes, using the back layer
        // names and blocks.
        if (oneView)
        {
          holesF=board.getBackHoleGroup(face);
          BoardDxfHoleGroup.setLayerNames(holesF,m_planeBackDrillLayerBeg,m_planeBackDrillLayerEnd,m_dotSign,0,1);
          BoardDxfHoleGroup.addToDxf(doc,holesF,dX,dY,5,m_planeBackDrillName);
          holesF=board.getBackRotorHoleGroup(face);
          BoardDxfHoleGroup.setLayerNames(holesF,m_planeBackPocketLayerBeg,m_planeBackPocketLayerEnd,m_dotSign,0,1);
          BoardDxfHoleGroup.addToDxf(doc,holesF,dX,dY,7,m_planeBackPocketName);
        }
      }
      else
      {
        // In a separate back file, back holes use the plane-drill and plane-pocket layer names and
        // the face pocket block, because that file is the back side's own view.
        holesF=board.getBackHoleGroup(face);
        BoardDxfHoleGroup.setLayerNames(holesF,m_planeDrillLayerBeg,m_planeDrillLayerEnd,m_dotSign,0,1);
        BoardDxfHoleGroup.addToDxf(doc,holesF,dX,dY,5,null);
        holesF=board.getBackRotorHoleGroup(face);
        BoardDxfHoleGroup.setLayerNames(holesF,m_planePocketLayerBeg,m_planePocketLayerEnd,m_dotSign,0,1);
        BoardDxfHoleGroup.addToDxf(doc,holesF,dX,dY,7,m_planePocketName);
      }
      if (face || oneView)
      {
        holesF=board.getThroughRotorHoleGroup(face);
        BoardDxfHoleGroup.setNoValueLayerNames(holesF,m_holeLayerBeg,m_holeLayerEnd);
        BoardDxfHoleGroup.addToDxf(doc,holesF,dX,dY,5,null);
        holesF=board.getThroughHoleGroup(face);
        BoardDxfHoleGroup.setNoValueLayerNames(holesF,m_throughDrillLayerBeg,m_throughDrillLayerEnd);
        BoardDxfHoleGroup.addToDxf(doc,holesF,dX,dY,5,null);
        holesF=board.getEdgeLHoleGroup(face);
        BoardDxfHoleGroup.setLayerNames(holesF,m_horzDrillLayerBeg,m_horzDrillLayerEnd,m_dotSign,0,1);
        BoardDxfHoleGroup.addToDxf(doc,holesF,dX,dY,5,m_horzDrillName);
        holesF=board.getEdgeRHoleGroup(face);
        BoardDxfHoleGroup.setLayerNames(holesF,m_horzDrillLayerBeg,m_horzDrillLayerEnd,m_dotSign,0,1);
        BoardDxfHoleGroup.addToDxf(doc,holesF,dX,dY,5,m_horzDrillName);
        holesF=board.getEdgeTHoleGroup(face);
        BoardDxfHoleGroup.setLayerNames(holesF,m_horzDrillLayerBeg,m_horzDrillLayerEnd,m_dotSign,0,1);
        BoardDxfHoleGroup.addToDxf(doc,holesF,dX,dY,5,m_horzDrillName);
        holesF=board.getEdgeBHoleGroup(face);
        BoardDxfHoleGroup.setLayerNames(holesF,m_horzDrillLayerBeg,m_horzDrillLayerEnd,m_dotSign,0,1);
        BoardDxfHoleGroup.addToDxf(doc,holesF,dX,dY,5,m_horzDrillName);

        // Angled edge holes share the straight edge-hole layer names and block.
        holesF=board.getEdgeAngHoleGroup(face);
        BoardDxfHoleGroup.setLayerNames(holesF,m_horzDrillLayerBeg,m_horzDrillLayerEnd,m_dotSign,0,1);
        BoardDxfHoleGroup.addToDxf(doc,holesF,dX,dY,5,m_horzDrillName);
      }
      BoardDxfHole.horzBlock=false;
    }
    /// <summary>
    /// Both side builders add the same four kinds of data in the same order, and pass the side flag
    /// down to each step.
    /// </summary>
    private void addFacePlaneData(BaseBoard board,DocDXF doc, bool oneView)
    {
      addBlankData(board,doc);
      addBoardContours(board,doc,true);
      addBoardSawcuts(board,doc,true);
      addDrillings(board,doc,true,oneView);
    }
    private void addBackPlaneData(BaseBoard board,DocDXF doc, bool oneView)
    {
      addBlankData(board,doc);
      addBoardContours(board,doc,false);
      addBoardSawcuts(board,doc,false);
      addDrillings(board,doc,false,oneView); 
    }
    /// <summary>
    /// Needs fillFileNames to have set FileNameFace and FileNameBack. Each side's document gets its
    /// own copy of the blocks before any data is added.
    /// </summary>
    public override void writeDxfFiles(BaseBoard board, string path)
    {
      // When back holes go into the same file, the face file is written even if
      // isNeedExportFacePlane is false.
      if (m_backPlaneHoleInSameFile || board.isNeedExportFacePlane)
      {
        DocDXF faceDoc=new DocDXF();
        createBlocks(faceDoc);
        // The face file is the only view when the back side needs no export or is merged into it.
        // For example, a board that needs both sides, with the flag off, gets oneView false here
        // and a separate back file.
        addFacePlaneData(board,faceDoc, !board.isNeedExportBackPlane || m_backPlaneHoleInSameFile);
        writeFile(path,board.BoardParam.FileNameFace+".dxf",faceDoc);
      }
      if (!m_backPlaneHoleInSameFile && board.isNeedExportBackPlane)
      {
        DocDXF backDoc=new DocDXF();
        createBlocks(backDoc);
        // If the face side is not exported, the back file becomes the only view and also takes the
        // through and edge holes.
        addBackPlaneData(board,backDoc, !board.isNeedExportFacePlane);
        writeFile(path,board.BoardParam.FileNameBack+".dxf",backDoc);
      }
    }
  }
}
