/*
 * Holds the export settings shared by every DXF export variant, and supplies the helpers those
 * variants use to build and write DXF files. The settings are table-size limits, base corner, base
 * plane, maximum drill diameter, cone-hole replacement and ellipse-to-arc conversion. Settings
 * travel in three directions: into the single shared CommonParamCtrl via
 * setCommonExportParamsToGUI, back out via getCommonExportParamsFromGUI once
 * getErrorCommonParamGUI has returned null, and to and from a stream as tagged records via
 * writeBaseData and readBaseData. Before writing, prepareForExport sets the static
 * Hole.ChangeConeSeg and hands this object to each board. getFilesName and validateAllFileNames
 * then produce sanitized, unique face and back file names.
 */
using System;
using System.Windows.Forms;
using drarebex.dxf;
using drarebex.dxf.entities;
using drarebex.dxf.util;
using drarebex.exp;
using static SupportClass;
using CyteRel.Plugins.Furniture;
using CyteRel.Plugins.Furniture.DxfUI;
using CyteRel.Plugins.Furniture.paneldrawing;
using fo;

namespace CyteRel.Plugins.Furniture.DxfWoodworker {
    /// <summary>
    /// Subclasses supply the machine-specific parts: GUI control, identity GUID, stream format,
    /// file naming and the actual DXF writing. They reuse the protected helpers below for the
    /// common settings.
    /// </summary>
    public abstract class BaseExport {

        /// <summary>
        /// Validation messages that getErrorCommonParamGUI joins into one multi-line error text.
        /// They are static and not readonly, so one assignment changes them for every instance.
        /// </summary>
        protected internal static string ERR_CUP_DIAM = "Диаметр сверления должен быть больше 0";
        protected internal static string ERR_DOT_SIGN = "Необходимо ввести знак разделитель";
        protected internal static string ERR_LAYER_BEG = "Необходимо ввести \"Начало\" для всех типов обработки";
        protected internal static string ERR_TBL_MILL_X = "Значение длины стола для фрезеровки должно быть больше 0";
        protected internal static string ERR_TBL_MILL_Y = "Значение ширины стола для фрезеровки должно быть больше 0";
        protected internal static string ERR_TBL_EDGEDRILL_X = "Значение длины стола для отверстий в торец должно быть больше 0";
        protected internal static string ERR_TBL_EDGEDRILL_Y = "Значение ширины стола для отверстий в торец должно быть больше 0";
        protected internal static string ERR_TBL_PLANEDRILL_X = "Значение длины стола для отверстий в пласть должно быть больше 0";
        protected internal static string ERR_TBL_PLANEDRILL_Y = "Значение ширины стола для отверстий в пласть должно быть больше 0";
        protected internal static string ERR_MAX_DRILL_DIAM = "Максимальный диаметр сверления должен быть больше 0";
        /// <summary>
        /// One creator shared by all instances; addBlankToDxf uses it to build the closed blank
        /// polyline.
        /// </summary>
        protected internal static drarebex.dxf.util.EntityItemCreator m_dxfItemCreator = new drarebex.dxf.util.EntityItemCreator();
        protected internal const int HOLE_COLOR = 5;
        protected internal const int BOARD_COLOR = 3;
        protected internal const int ROTOR_COLOR = 7;
        protected internal const int MILL_COLOR = 7;
        /// <summary>
        /// Terminator tag of the base-data record list. readBaseData stops reading when it meets
        /// this value, so no settings tag may ever equal it.
        /// </summary>
        protected internal const int NEXT_ID = 100;
        /// <summary>
        /// A single control shared by every export instance and created lazily. Its fields show
        /// whichever instance last called setCommonExportParamsToGUI, so reading it back only makes
        /// sense for that same instance.
        /// </summary>
        private static CommonParamCtrl m_ctrl;
        private string m_settingName;
        /// <summary>
        /// When false, isValidTableSize accepts any board and the six limits below are ignored.
        /// </summary>
        protected internal bool m_useTableSize;
        protected internal int m_millX;
        protected internal int m_millY;
        protected internal int m_drillPlaneX;
        protected internal int m_drillPlaneY;
        protected internal int m_drillEdgeX;
        protected internal int m_drillEdgeY;
        protected internal BaseCorner m_corner;
        protected internal BoardPlane m_basePlane;
        protected internal bool m_useMaxDrillDiam;
        protected internal int m_maxDrillDiam;
        protected internal bool m_replaceConeDrills;
        protected internal ChangeHoleType m_replaceConeDrillsType;
        protected internal bool m_repalceEllipsesWithArcs;
        protected internal string TYPE_NAME;
        /// <summary>
        /// Sets defaults that stay in force for any tag missing from a stream read by readBaseData.
        /// </summary>
        protected internal BaseExport(string typeName) {
            TYPE_NAME = typeName;
            m_settingName = null;
            m_useTableSize = true;
            m_millX = 3000;
            m_millY = 2000;
            m_drillPlaneX = 2650;
            m_drillPlaneY = 820;
            m_drillEdgeX = 2800;
            m_drillEdgeY = 860;
            m_corner = BaseCorner.CORNER_LEFT_BOTTOM;
            m_basePlane = BoardPlane.PLANE_BOTTOM;
            m_useMaxDrillDiam = false;
            m_maxDrillDiam = 22;
            m_replaceConeDrills = true;
            m_replaceConeDrillsType = ChangeHoleType.CHANGE_EXT_DIAM;
            m_repalceEllipsesWithArcs = true;
        }
        /// <summary>
        /// Creates the shared control on first use and returns the same object afterwards;
        /// setCommonExportParamsToGUI performs the same lazy creation.
        /// </summary>
        public static CommonParamCtrl getCommonParamCtrl() {
            if (m_ctrl == null) {
                m_ctrl = new CommonParamCtrl();
            }
            return m_ctrl;
        }
        public abstract void fillFileNames(BaseBoard[] boards);
        public abstract void getExportParamsFromGUI();
        public virtual string SettingName {
            get {
                return m_settingName;
            }
            set {
                // Null or empty input is stored as String.Empty, so the value is only null before
                // the first set. ToString treats both cases the same.
                m_settingName = String.IsNullOrEmpty(value) ? String.Empty : String.Copy(value);
            }
        }
        public virtual BaseCorner BaseCornerVaule {
            get {
                return m_corner;
            }
        }
        public virtual bool UseMaxDrillDiam {
            get {
                return m_useMaxDrillDiam;
            }
        }
        public virtual int MaxDrillDiam {
            get {
                return m_maxDrillDiam;
            }
        }
        public virtual BoardPlane BasePlane {
            get {
                return m_basePlane;
            }
        }
        public abstract void setExportParamsToGUI();
        public abstract string getGUIErrorMsg();
        public abstract UserControl getUserControl();
        public abstract BaseExport getNewInstance();
        public abstract Guid getID();
        public abstract BaseExport read(DataStream stream);
        public abstract void write(DataStream stream);
        public abstract void writeDxfFiles(BaseBoard board, String path);
        /// <summary>
        /// A board fails if any one of its six measured sizes exceeds its limit. Example: with the
        /// default m_millX of 3000, a blank with BlankSizeA 3100 returns false whatever its other
        /// sizes are.
        /// </summary>
        public virtual bool isValidTableSize(BaseBoard board) {
            if (!m_useTableSize) {
                return true;
            }
            double bsA = board.BlankSizeA;
            double bsB = board.BlankSizeB;
            // Index 0 of each returned array is compared with the X limit and index 1 with the Y
            // limit.
            double[] pl = board.getPlaneHoleSize();
            double[] ee = board.getEdgeHoleSize();
            if (bsA > m_millX || bsB > m_millY || pl[0] > m_drillPlaneX || pl[1] > m_drillPlaneY || ee[0] > m_drillEdgeX || ee[1] > m_drillEdgeY) {
                return false;
            }
            return true;
        }
        public abstract bool isAngleDrillingAccepted();
        public abstract bool isEllipsesAccepted();
        public abstract bool isShapedDrillAccepted();
        /// <summary>
        /// Stream layout: the subclass GUID, an int 0, then tagged records 1 to 15, then NEXT_ID.
        /// The tag numbers must match the cases in readBaseData. readBaseData begins by reading a
        /// tag, and a leading 0 would hit its default branch, so the reader must already have
        /// consumed the GUID and the 0.
        /// </summary>
        protected internal virtual void writeBaseData(MemoryStream stream) {
            stream.WriteGuid(getID());
            stream.WriteInt(0);
            SimpleData.writeSimpleData(stream, 1, m_settingName);
            SimpleData.writeSimpleData(stream, 2, m_useTableSize);
            SimpleData.writeSimpleData(stream, 3, m_millX);
            SimpleData.writeSimpleData(stream, 4, m_millY);
            SimpleData.writeSimpleData(stream, 5, m_drillPlaneX);
            SimpleData.writeSimpleData(stream, 6, m_drillPlaneY);
            SimpleData.writeSimpleData(stream, 7, m_drillEdgeX);
            SimpleData.writeSimpleData(stream, 8, m_drillEdgeY);
            SimpleData.writeSimpleData(stream, 9, (int)m_corner);
            SimpleData.writeSimpleData(stream, 10, (int)m_basePlane);
            SimpleData.writeSimpleData(stream, 11, m_useMaxDrillDiam);
            SimpleData.writeSimpleData(stream, 12, m_maxDrillDiam);
            SimpleData.writeSimpleData(stream, 13, m_replaceConeDrills);
            SimpleData.writeSimpleData(stream, 14, (int)m_replaceConeDrillsType);
            SimpleData.writeSimpleData(stream, 15, m_repalceEllipsesWithArcs);
            stream.WriteInt(NEXT_ID);
        }
        /// <summary>
        /// Reads tag/value pairs in any order until NEXT_ID. Tags not present keep their current
        /// values. An unknown tag returns false at once, leaving the stream inside the record list
        /// and any fields read so far already changed.
        /// </summary>
        protected internal virtual bool readBaseData(DataStream stream) {
            int idx;
            while ((idx = stream.ReadInt()) != NEXT_ID) {
                switch (idx) {
                    case 1: {
                            m_settingName = stream.ReadString();
                            break;
                        }
                    case 2: {
                            m_useTableSize = stream.ReadBoolean();
                            break;
                        }
                    case 3: {
                            m_millX = stream.ReadInt();
                            break;
                        }
                    case 4: {
                            m_millY = stream.ReadInt();
                            break;
                        }
                    case 5: {
                            m_drillPlaneX = stream.ReadInt();
                            break;
                        }
                    case 6: {
                            m_drillPlaneY = stream.ReadInt();
                            break;
                        }
                    case 7: {
                            m_drillEdgeX = stream.ReadInt();
                            break;
                        }
                    case 8: {
                            m_drillEdgeY = stream.ReadInt();
                            break;
                        }
                    case 9: {
                            // The int is cast without a range check. An out-of-range corner shows
                            // up later when setBaseCorner throws.
                            m_corner = (BaseCorner)stream.ReadInt();
                            break;
                        }
                    case 10: {
                            m_basePlane = (BoardPlane)stream.ReadInt();
                            break;
                        }
                    case 11: {
                            m_useMaxDrillDiam = stream.ReadBoolean();
                            break;
                        }
                    case 12: {
                            m_maxDrillDiam = stream.ReadInt();
                            break;
                        }
                    case 13: {
                            m_replaceConeDrills = stream.ReadBoolean();
                            break;
                        }
                    case 14: {
                            m_replaceConeDrillsType = (ChangeHoleType)stream.ReadInt();
                            break;
                        }
                    case 15: {
                            m_repalceEllipsesWithArcs = stream.ReadBoolean();
                            break;
                        }
                    default: {
                            return false;
                        }
                }
            }
            return true;
        }
        /// <summary>
        /// Copies every common field into the shared control. The subclass answers to
        /// isShapedDrillAccepted and isEllipsesAccepted decide which options are enabled.
        /// </summary>
        protected internal virtual void setCommonExportParamsToGUI() {
            if (m_ctrl == null) {
                m_ctrl = new CommonParamCtrl();
            }
            m_ctrl.chBoxTableSize.Checked = m_useTableSize;
            // Each text box here is read back into the same field by getCommonExportParamsFromGUI,
            // so a save-and-reload round trip keeps every value in place.
            m_ctrl.edtTLen.Text = String.Empty + m_millX;
            m_ctrl.edtTWidth.Text = String.Empty + m_millY;
            m_ctrl.edtT_HE_Len.Text = String.Empty + m_drillPlaneX;
            m_ctrl.edtT_HE_Width.Text = String.Empty + m_drillPlaneY;
            m_ctrl.edtT_HP_Len.Text = String.Empty + m_drillEdgeX;
            m_ctrl.edtT_HP_Width.Text = String.Empty + m_drillEdgeY;
            setBaseCorner();
            setRepalceConeHoles();
            setBasePlane();
            // A disabled checkbox still shows the stored flag, and getCommonExportParamsFromGUI
            // reads that flag back unchanged.
            m_ctrl.chBoxEllipseToArc.Enabled = isEllipsesAccepted();
            m_ctrl.chBoxEllipseToArc.Checked = m_repalceEllipsesWithArcs;
            m_ctrl.chBoxMaxHole.Checked = m_useMaxDrillDiam;
            m_ctrl.edtMaxHoleD.Text = String.Empty + m_maxDrillDiam;
        }
        /// <summary>
        /// Checks the radio button that matches m_corner. Any value outside the four known corners
        /// throws, for example a bad int read at tag 9.
        /// </summary>
        private void setBaseCorner() {
            switch (m_corner) {
                case BaseCorner.CORNER_LEFT_BOTTOM: {
                        m_ctrl.rButLB.Checked = true;
                        return;
                    }
                case BaseCorner.CORNER_LEFT_TOP: {
                        m_ctrl.rButLT.Checked = true;
                        return;
                    }
                case BaseCorner.CORNER_RIGHT_BOTTOM: {
                        m_ctrl.rButRB.Checked = true;
                        return;
                    }
                case BaseCorner.CORNER_RIGHT_TOP: {
                        m_ctrl.rButRT.Checked = true;
                        return;
                    }
                default: {
                        throw new ApplicationException("Unknown corner type");
                    }
            }
        }
        /// <summary>
        /// Shows the cone-hole settings. Whether the shaped-drill option is enabled depends on the
        /// subclass.
        /// </summary>
        private void setRepalceConeHoles() {
            m_ctrl.setShapedDrilAccepted(isShapedDrillAccepted());
            m_ctrl.rButShapedDrill.Enabled = isShapedDrillAccepted();
            m_ctrl.chBoxConeHole.Checked = m_replaceConeDrills;
            switch (m_replaceConeDrillsType) {
                case ChangeHoleType.CHANGE_EXT_DIAM: {
                        m_ctrl.rButMax.Checked = true;
                        return;
                    }
                case ChangeHoleType.CHANGE_MID_DIAM: {
                        m_ctrl.rButMid.Checked = true;
                        return;
                    }
                case ChangeHoleType.CHANGE_INT_DIAM: {
                        m_ctrl.rButMin.Checked = true;
                        return;
                    }
                // If the subclass does not accept shaped drilling, the maximum-diameter button is
                // checked instead. Reading the GUI back then yields CHANGE_EXT_DIAM, which
                // replaces the stored type.
                case ChangeHoleType.CHANGE_SHAPEDDRILL: {
                        if (isShapedDrillAccepted()) {
                            m_ctrl.rButShapedDrill.Checked = true;
                        }
                        else {
                            m_ctrl.rButMax.Checked = true;
                        }
                        return;
                    }
                default: {
                        throw new ApplicationException("Unknown replace cone drilling type");
                    }
            }
        }
        private void setBasePlane() {
            switch (m_basePlane) {
                case BoardPlane.PLANE_BOTTOM: {
                        m_ctrl.butBaseBot.Checked = true;
                        return;
                    }
                case BoardPlane.PLANE_TOP: {
                        m_ctrl.butBaseTop.Checked = true;
                        return;
                    }
                default: {
                        throw new ApplicationException("Unknown base plane");
                    }
            }
        }
        /// <summary>
        /// Tests three buttons in turn and falls through to CORNER_RIGHT_TOP when none of them is
        /// checked.
        /// </summary>
        private BaseCorner getBaseCorner() {
            if (m_ctrl.rButLB.Checked) {
                return BaseCorner.CORNER_LEFT_BOTTOM;
            }
            if (m_ctrl.rButLT.Checked) {
                return BaseCorner.CORNER_LEFT_TOP;
            }
            if (m_ctrl.rButRB.Checked) {
                return BaseCorner.CORNER_RIGHT_BOTTOM;
            }
            return BaseCorner.CORNER_RIGHT_TOP;
        }
        /// <summary>
        /// Any state other than the bottom button being checked maps to PLANE_TOP.
        /// </summary>
        private BoardPlane getBasePlaneFromGUI() {
            if (m_ctrl.butBaseBot.Checked) {
                return BoardPlane.PLANE_BOTTOM;
            }
            return BoardPlane.PLANE_TOP;
        }
        /// <summary>
        /// Throws when no radio button is checked. It is only called while the cone-hole checkbox
        /// is checked.
        /// </summary>
        private ChangeHoleType getRepalceConeHoles() {
            if (m_ctrl.rButMax.Checked) {
                return ChangeHoleType.CHANGE_EXT_DIAM;
            }
            if (m_ctrl.rButMid.Checked) {
                return ChangeHoleType.CHANGE_MID_DIAM;
            }
            if (m_ctrl.rButMin.Checked) {
                return ChangeHoleType.CHANGE_INT_DIAM;
            }
            if (m_ctrl.rButShapedDrill.Checked) {
                return ChangeHoleType.CHANGE_SHAPEDDRILL;
            }
            throw new ApplicationException("Unknown replace cone drilling type radiobutton");
        }
        /// <summary>
        /// Any parse failure becomes an ApplicationException. Callers must first get a null result
        /// from getErrorCommonParamGUI so that every text box read here holds a valid int.
        /// </summary>
        protected internal virtual int getIntValue(TextBox edt) {
            try {
                int res = Int32.Parse(edt.Text);
                return res;
            }
            catch (Exception) {
                throw new ApplicationException("First use getErrorCommonParamGUI()");
            }
        }
        /// <summary>
        /// True only when the text parses as an int inside the inclusive range. Empty text, "0"
        /// with minVal 1, or a number too large for Int32 all give false.
        /// </summary>
        protected internal virtual bool isIntValueValid(TextBox edt, int minVal, int maxVal) {
            try {
                int val = Int32.Parse(edt.Text);
                if (val >= minVal && val <= maxVal) {
                    return true;
                }
            }
            catch (Exception) {
            }
            return false;
        }
        /// <summary>
        /// A layer prefix counts as valid when its text is non-empty; its content is not checked.
        /// </summary>
        protected internal virtual bool isLayerBegValid(TextBox edt) {
            return edt.Text.Length > 0;
        }
        /// <summary>
        /// Joins messages with CRLF. A null or empty first argument returns a copy of s. Example:
        /// combine(combine(null, "A"), "B") gives "A\r\nB".
        /// </summary>
        protected internal virtual String combine(String f, String s) {
            if (String.IsNullOrEmpty(f)) {
                return String.Copy(s);
            }
            return f + "\r\n" + s;
        }
        /// <summary>
        /// Returns null when no rule fails. Each failed field adds one line, and table fields are
        /// checked only while the table-size box is checked. Example: a table length of "0" and a
        /// maximum diameter of "x" with both boxes checked gives two lines.
        /// </summary>
        protected internal virtual String getErrorCommonParamGUI() {
            String res = null;
            if (m_ctrl.chBoxTableSize.Checked) {
                if (!isIntValueValid(m_ctrl.edtTLen, 1, Int32.MaxValue)) {
                    res = combine(res, ERR_TBL_MILL_X);
                }
                if (!isIntValueValid(m_ctrl.edtTWidth, 1, Int32.MaxValue)) {
                    res = combine(res, ERR_TBL_MILL_Y);
                }
                if (!isIntValueValid(m_ctrl.edtT_HE_Len, 1, Int32.MaxValue)) {
                    res = combine(res, ERR_TBL_EDGEDRILL_X);
                }
                if (!isIntValueValid(m_ctrl.edtT_HE_Width, 1, Int32.MaxValue)) {
                    res = combine(res, ERR_TBL_EDGEDRILL_Y);
                }
                if (!isIntValueValid(m_ctrl.edtT_HP_Len, 1, Int32.MaxValue)) {
                    res = combine(res, ERR_TBL_PLANEDRILL_X);
                }
                if (!isIntValueValid(m_ctrl.edtT_HP_Width, 1, Int32.MaxValue)) {
                    res = combine(res, ERR_TBL_PLANEDRILL_Y);
                }
            }
            if (m_ctrl.chBoxMaxHole.Checked) {
                if (!isIntValueValid(m_ctrl.edtMaxHoleD, 1, Int32.MaxValue)) {
                    res = combine(res, ERR_MAX_DRILL_DIAM);
                }
            }
            return res;
        }
        /// <summary>
        /// Fields behind an unchecked box keep their previous values. For example, unticking table
        /// size leaves the old limits in place, and they are still written by writeBaseData.
        /// </summary>
        public virtual void getCommonExportParamsFromGUI() {
            m_useTableSize = m_ctrl.chBoxTableSize.Checked;
            if (m_useTableSize) {
                m_millX = getIntValue(m_ctrl.edtTLen);
                m_millY = getIntValue(m_ctrl.edtTWidth);
                m_drillPlaneX = getIntValue(m_ctrl.edtT_HE_Len);
                m_drillPlaneY = getIntValue(m_ctrl.edtT_HE_Width);
                m_drillEdgeX = getIntValue(m_ctrl.edtT_HP_Len);
                m_drillEdgeY = getIntValue(m_ctrl.edtT_HP_Width);
            }
            m_corner = getBaseCorner();
            m_basePlane = getBasePlaneFromGUI();
            m_useMaxDrillDiam = m_ctrl.chBoxMaxHole.Checked;
            if (m_useMaxDrillDiam) {
                m_maxDrillDiam = getIntValue(m_ctrl.edtMaxHoleD);
            }
            m_replaceConeDrills = m_ctrl.chBoxConeHole.Checked;
            if (m_replaceConeDrills) {
                m_replaceConeDrillsType = getRepalceConeHoles();
            }
            m_repalceEllipsesWithArcs = m_ctrl.chBoxEllipseToArc.Checked;
        }
        /// <summary>
        /// Returns CLOCKWISE only when cw is checked. Any other state, including neither button
        /// checked, gives COUNTERCLOCKWISE. The ccw argument is never read.
        /// </summary>
        protected internal virtual ContourDirrection getDirrectionVal(RadioButton ccw, RadioButton cw) {
            if (cw.Checked) {
                return ContourDirrection.CLOCKWISE;
            }
            return ContourDirrection.COUNTERCLOCKWISE;
        }
        /// <summary>
        /// The combo items must be in the order name, code, name+code. getFileNameRuleIdx uses the
        /// same index mapping in reverse.
        /// </summary>
        protected internal virtual void setFileNameRuleIdx(ComboBox cbo, FileNameRules rule) {
            if (rule == FileNameRules.BOARD_NAME) {
                cbo.SelectedIndex = 0;
            }
            else if (rule == FileNameRules.BOARD_CODE) {
                cbo.SelectedIndex = 1;
            }
            else if (rule == FileNameRules.BOARD_NAME_CODE) {
                cbo.SelectedIndex = 2;
            }
            else {
                throw new ApplicationException("Check rule");
            }
        }
        /// <summary>
        /// A SelectedIndex of -1 (nothing selected) or 3 or more throws.
        /// </summary>
        protected internal virtual FileNameRules getFileNameRuleIdx(ComboBox cbo) {
            if (cbo.SelectedIndex == 0) {
                return FileNameRules.BOARD_NAME;
            }
            if (cbo.SelectedIndex == 1) {
                return FileNameRules.BOARD_CODE;
            }
            if (cbo.SelectedIndex == 2) {
                return FileNameRules.BOARD_NAME_CODE;
            }
            throw new ApplicationException("Check cbo item qty");
        }
        /// <summary>
        /// Only two slot types are known; any other value throws before either button changes.
        /// </summary>
        protected internal virtual void setSlotExportTypeToCtrl(SlotExportType slotExportType, RadioButton mill, RadioButton saw) {
            if (slotExportType == SlotExportType.SLOT_BY_MILL) {
                mill.Checked = true;
            }
            else if (slotExportType == SlotExportType.SLOT_BY_SAW) {
                saw.Checked = true;
            }
            else {
                throw new ApplicationException("Unknown SlotExportType constant");
            }
        }
        /// <summary>
        /// The mill button wins if both are somehow checked. Neither checked throws.
        /// </summary>
        protected internal virtual SlotExportType getSlotExportTypeFromCtrl(RadioButton mill, RadioButton saw) {
            if (mill.Checked) {
                return SlotExportType.SLOT_BY_MILL;
            }
            if (saw.Checked) {
                return SlotExportType.SLOT_BY_SAW;
            }
            throw new ApplicationException("Unknown SlotExportType RadioButton");
        }
        /// <summary>
        /// Returns the setting name when it is non-empty. Otherwise, for example after SettingName
        /// = "", it falls back to TYPE_NAME.
        /// </summary>
        public override string ToString() {
            if (!String.IsNullOrEmpty(m_settingName)) {
                return m_settingName;
            }
            return TYPE_NAME;
        }
        /// <summary>
        /// Sorts the caller's array in place, so its order changes. Equal empty strings are
        /// allowed. Example: {"a","","","b"} gives true and {"b","a","b"} gives false. Elements
        /// must be non-null because Equals is called on them.
        /// </summary>
        protected internal virtual bool isAllStringUniq(String[] arr) {
            Array.Sort(arr);
            for (int i = 1; i < arr.Length; ++i) {
                if (arr[i].Equals(arr[i - 1]) && arr[i].Length > 0) {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Rewinds the source first, so the whole buffer is copied whatever its current position
        /// was.
        /// </summary>
        protected internal virtual void writeStream(DataStream to, MemoryStream from) {
            from.Position = 0;
            to.WriteBytes(from.ReadBytes((int)from.Length));
        }
        /// <summary>
        /// Every character that appears in BoardDxfUtils.ERR_SYMB is replaced by '_'. The length of
        /// the string stays the same.
        /// </summary>
        private String changeAllIllegalFileNameChars(String str) {
            char[] res = str.ToCharArray();
            for (int i = 0; i < res.Length; ++i) {
                for (int j = 0; j < BoardDxfUtils.ERR_SYMB.Length; ++j) {
                    if (res[i] == BoardDxfUtils.ERR_SYMB[j]) {
                        res[i] = '_';
                    }
                }
            }
            return new String(res);
        }
        /// <summary>
        /// Null entries, which stand for a side that gets no file, are left as null.
        /// </summary>
        private void changeAllIllegalFileNameChars(String[] arr) {
            for (int i = 0; i < arr.Length; ++i) {
                if (arr[i] != null) {
                    arr[i] = changeAllIllegalFileNameChars(arr[i]);
                }
            }
        }
        /// <summary>
        /// Searches only entries before endIdx, so an entry never matches itself. A null search
        /// string is never found.
        /// </summary>
        private bool findString(String[] where, String what, int endIdx) {
            if (what == null) {
                return false;
            }
            for (int i = 0; i < endIdx; ++i) {
                if (where[i] != null && where[i].Equals(what)) {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Interleaves the two arrays so each board's face and back names sit next to each other.
        /// Each entry from the second onward then gets the smallest numeric suffix that makes it
        /// differ from all earlier entries. Example: {"D_F","D_B","D_F","D_B"} becomes
        /// {"D_F","D_B","D_F1","D_B1"}. The first entry never changes. back must be at least as
        /// long as face.
        /// </summary>
        private void createAllFileNamesUniq(String[] face, String[] back) {
            String[] buf = new String[face.Length * 2];
            for (int i = 0; i < face.Length; ++i) {
                buf[i * 2] = face[i];
                buf[i * 2 + 1] = back[i];
            }
            for (int i = 1; i < buf.Length; ++i) {
                int addIdx = 1;
                String addStr = String.Empty;
                // For a null entry, buf[i] + addStr gives "", which only matches an earlier empty
                // name. So null entries normally stay null.
                while (findString(buf, buf[i] + addStr, i)) {
                    addStr = String.Empty + addIdx;
                    ++addIdx;
                }
                if (addStr.Length > 0) {
                    buf[i] = buf[i] + addStr;
                }
            }
            for (int i = 0; i < face.Length; ++i) {
                face[i] = buf[i * 2];
                back[i] = buf[i * 2 + 1];
            }
        }
        /// <summary>
        /// Sanitizes before making names unique. Two names that differ only in illegal characters
        /// become equal first, and one of them then gets a suffix.
        /// </summary>
        protected internal virtual void validateAllFileNames(String[] face, String[] back) {
            changeAllIllegalFileNameChars(face);
            changeAllIllegalFileNameChars(back);
            createAllFileNamesUniq(face, back);
        }
        /// <summary>
        /// Writes the static Hole.ChangeConeSeg, which affects every Hole until the next call. An
        /// unrecognised type leaves the previous value in place.
        /// </summary>
        private void setConeExportMode(bool coneEn, ChangeHoleType type) {
            if (coneEn) {
                switch (type) {
                    case ChangeHoleType.CHANGE_EXT_DIAM: {
                            Hole.ChangeConeSeg = 5;
                            break;
                        }
                    case ChangeHoleType.CHANGE_MID_DIAM: {
                            Hole.ChangeConeSeg = 9;
                            break;
                        }
                    case ChangeHoleType.CHANGE_INT_DIAM: {
                            Hole.ChangeConeSeg = 17;
                            break;
                        }
                    case ChangeHoleType.CHANGE_SHAPEDDRILL: {
                            Hole.ChangeConeSeg = 33;
                            break;
                        }
                    default: {
                            break;
                        }
                }
            }
            else {
                Hole.ChangeConeSeg = 2;
            }
        }
        /// <summary>
        /// Fills slot idx of both arrays, where null means no file. oneFile puts everything under
        /// the face name. A board exporting both sides gets "_F" and "_B" suffixes. Example: name
        /// "Shelf", code "12" with BOARD_NAME_CODE gives "Shelf 12_F" and "Shelf 12_B". An unknown
        /// rule leaves the base name empty.
        /// </summary>
        protected internal virtual void getFilesName(BaseBoard board, FileNameRules fNameType, Boolean oneFile, String[] face, String[] back, int idx) {
            String fName = String.Empty;
            switch (fNameType) {
                case FileNameRules.BOARD_NAME: {
                        fName = board.BoardName;
                        break;
                    }
                case FileNameRules.BOARD_CODE: {
                        fName = board.BoardCode;
                        break;
                    }
                case FileNameRules.BOARD_NAME_CODE: {
                        fName = board.BoardName + ' ' + board.BoardCode;
                        break;
                    }
            }
            // Both slots are cleared first, so a board that exports neither side ends up with two
            // nulls.
            face[idx] = null;
            back[idx] = null;
            if (oneFile) {
                face[idx] = fName;
            }
            else if (board.isNeedExportFacePlane && board.isNeedExportBackPlane) {
                face[idx] = fName + "_F";
                back[idx] = fName + "_B";
            }
            else if (board.isNeedExportFacePlane) {
                face[idx] = fName;
            }
            else if (board.isNeedExportBackPlane) {
                back[idx] = fName;
            }
        }
        /// <summary>
        /// The cone mode must be set before the boards are prepared, because each board receives
        /// this export object and its settings during its own preparation.
        /// </summary>
        protected internal virtual void prepareForExport(BaseBoard[] boards) {
            setConeExportMode(m_replaceConeDrills, m_replaceConeDrillsType);
            for (int i = 0; i < boards.Length; ++i) {
                boards[i].prepareForExport(this);
            }
        }
        /// <summary>
        /// Forwards unchanged to BoardDxfUtils.getLayerName. By default mul and prec are both 1.
        /// </summary>
        protected internal virtual string getLayerName(String beg, String end, double val, String delim, int mul = 1, int prec = 1) {
            return BoardDxfUtils.getLayerName(beg, end, val, delim, mul, prec);
        }
        /// <summary>
        /// Creates the layer and makes it current in one step, so the most recent addLayer call
        /// decides the current layer of doc.
        /// </summary>
        protected internal virtual void addLayer(DocDXF doc, string layerName, int color) {
            doc.createLayer(layerName, color);
            doc.setCurrentLayer(layerName);
        }
        /// <summary>
        /// coord is a flat list of x, y, z triples. In line mode, each pair of consecutive vertices
        /// becomes one LINE: 5 vertices (15 doubles) give 4 lines, starting at pos 3, 6, 9 and 12.
        /// Otherwise the vertices become one closed polyline. Either way the model bounds are reset
        /// to the blank rectangle at the origin.
        /// </summary>
        protected internal virtual void addBlankToDxf(BaseBoard board, DocDXF doc, bool lines, bool clockWise) {
            double[] coord = board.getBlankVert(clockWise);
            if (lines) {
                for (int pos = 3; pos < coord.Length; pos += 3) {
                    LINE line = new LINE(coord[pos - 3], coord[pos - 2], coord[pos - 1], coord[pos + 0], coord[pos + 1], coord[pos + 2]);
                    doc.tieObject(line);
                }
            }
            else {
                POLYLINE line = m_dxfItemCreator.createPolyLine(coord, true);
                doc.tieObject(line);
            }
            doc.setModelBounds(0.0, 0.0, 0.0, board.BlankSizeA, board.BlankSizeB, 0.0);
        }
        /// <summary>
        /// True only for CLOCKWISE; use it to turn a GUI direction into the clockWise flag passed
        /// to addBlankToDxf.
        /// </summary>
        protected internal virtual bool isClockWise(ContourDirrection val) {
            return val == ContourDirrection.CLOCKWISE;
        }
        /// <summary>
        /// A null array adds nothing. Items are tied in array order.
        /// </summary>
        protected internal virtual void tieEntityItems(DocDXF doc, EntityItem[] items) {
            if (items == null) {
                return;
            }
            for (int i = 0; i < items.Length; ++i) {
                doc.tieObject(items[i]);
            }
        }
        /// <summary>
        /// path and name are joined without a separator, so path must already end with one and name
        /// must carry its extension.
        /// </summary>
        protected internal virtual void writeFile(String path, String name, DocExport doc) {
            SupportClass.File df = SupportClass.File.Create(path + name);
            doc.write(df);
            df.Close();
        }
    }
}
