using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;

using CyteRel.bCAD4;
using CyteRel.Plugins.Furniture;

using drarebex.util;

using CodePrefix = AutoCode.CodePrefixTypeEnum;
using ApplyType = AutoCode.ApplyTypeEnum;
using AutoNumParam = AutoCode.AutoNumParam;

namespace ccn {
    /// <summary>
    /// One row of the change list: old and new name and code, shared by every furniture object
    /// grouped into it.
    /// </summary>
    public abstract class BaseChange {
        protected internal bool m_autoCode;
        private bool            m_checked;

        protected internal static Image type_img = new Bitmap(foIMG.Folder_x16);
        protected int                   m_type;
        protected internal Image        m_img;
        protected internal string       m_NameOld, m_NameNew;
        protected internal string       m_CodeOld, m_CodeNew;
        protected internal List<fo.FurnitureObject> m_objects;

//Interface
        public          bool    Checked { get { return m_checked; } set { m_checked = value; } }
        public          int     Type { get { return m_type; } }
        public          Image   Image { get { return m_img; } }
        public          string  NameOld { get { return m_NameOld; } }
        public          string  NameNew { get { return m_NameNew; } set { m_NameNew = value; } }
        public          string  CodeOld { get { return m_CodeOld; } }
        public          string  CodeNew { get { return m_CodeNew; } set { m_CodeNew = value; } }


        protected internal BaseChange(String name, String code) {
            m_autoCode = false;
            // New values start equal to the old ones, so an untouched row writes back what it
            // read.
            m_NameOld = m_NameNew = name;
            m_CodeOld = m_CodeNew = code;
            m_checked = true;
            m_img     = type_img;
            m_objects = new List<fo.FurnitureObject>();
        }

        private String getCoreStr(String what, String core) {
            // A non-empty core replaces the whole original text; an empty or null core keeps it.
            if(!String.IsNullOrEmpty(core)) return core;
            return what;
        }
        private String getPrefixStr(String what, String prefix) {
            if(!String.IsNullOrEmpty(prefix)) return prefix + what;
            return what;
        }
        private String getSuffixStr(String what, String suffix) {
            if(!String.IsNullOrEmpty(suffix)) return what + suffix;
            return what;
        }

        /// <summary>
        /// Core is applied first, then the prefix and suffix wrap it: old "Shelf", prefix "A-",
        /// empty core, suffix "-1" gives "A-Shelf-1".
        /// </summary>
        private string getNewStr(String what, String prefix, String core, String suffix) {
            String what_new = getCoreStr(what, core);
            what_new = getPrefixStr(what_new, prefix);
            return getSuffixStr(what_new, suffix);
        }

//*****************************************************************************************
//*****************************************************************************************
        public virtual void modifyName(String prefix, String core, String suffix) {
            // Always built from the old name, so repeated calls do not stack prefixes.
            m_NameNew = getNewStr(m_NameOld, prefix, core, suffix);
        }

        public virtual void modifyCode(String prefix, String core, String suffix) {
            m_CodeNew = getNewStr(m_CodeOld, prefix, core, suffix);
        }

//*****************************************************************************************
//*****************************************************************************************
        public override bool Equals(Object obj) {
            BaseChange bc = obj as BaseChange;
            if(bc == null) return false;
            // Rows match when their first objects match; a row with no objects throws here.
            return m_objects[0].Equals(bc.m_objects[0]);
        }
        protected internal virtual String getStringCodeRepresentation(int code, AutoNumParam param) {
            return param.getStringCodeRepresentation(code);
        }
        protected internal virtual int getNextCodeNumber(int code, AutoNumParam param) {
            // Numbering wraps back to 1 after the largest value the digit count allows, e.g. 99
            // for two digits.
            if(code >= param.getMaxCodeIndex()) return 1;
            return code + 1;
        }

        public abstract void applyChanges();
        public abstract void        addObject(BaseChange obj);
        public abstract int         setNewCode(AutoNumParam param, int curCode);
        /// <summary>
        /// Hash is by reference while Equals compares content, so these rows must not be used as
        /// keys in hashed collections; List.IndexOf only uses Equals.
        /// </summary>
        public override    int      GetHashCode() {
            return base.GetHashCode();
        }
    }

//*****************************************************************************************
//*****************************************************************************************
    public class BoardChange : BaseChange {
        protected internal static Image smp_brd_img = new Bitmap(foIMG.board_x16);
        protected internal static Image fig_brd_img = new Bitmap(foIMG.fig_board_x16);
        protected internal static Image bent_brd_img = new Bitmap(foIMG.bend_board_x16);
        public BoardChange(fo.BoardObject board) : base(board.Name, board.Code) {
            Type type = board.GetType();
            // Types other than these three keep type 0 and the folder image.
            if(type == typeof(fo.SmpBoard)) { m_type = 0;  m_img = smp_brd_img;  } else 
            if(type == typeof(fo.FigBoard)) { m_type = 1;   m_img = fig_brd_img;  } else 
            if(type == typeof(fo.BentBoard)) { m_type = 4;   m_img = bent_brd_img;  }
            m_objects.Add(board);
        }

        public BoardChange(fo.BoardObject board, bool autoCode) : this(board) { m_autoCode = autoCode; }

        public override void addObject(BaseChange obj) {
            int count = obj.m_objects.Count;
            if(count > 0) {
                for(int iii = 0; iii < count; iii++) {
                    fo.BoardObject board = obj.m_objects[iii] as fo.BoardObject;
                    if(board != null) m_objects.Add(board);
                }
            }
        }

        public override void applyChanges() {
            // The count is read once, so objects added while applying changes are skipped.
            for(int rrr = m_objects.Count, iii = 0 ; iii < rrr ; iii++) {    
                fo.BoardObject board = (fo.BoardObject)m_objects[iii];
                board.setName(NameNew);
                board.Code = CodeNew;
                board.updateBoardData();
            }
        }

        public override int setNewCode(AutoNumParam param, int curCode) {
            fo.BoardObject board = (fo.BoardObject)m_objects[0];
            // -1 tells the caller this row got no code and the counter must not advance.
            if(board is fo.SmpBoard    && !param.applyToSmpBoards)  return -1;
            if(board is fo.FigBoard    && !param.applyToFigBoards)  return -1;
            if(board is fo.BentBoard    && !param.applyToBendBoards) return -1;
            // In StartWithPrefix mode, boards whose code already starts with codeBeginWith keep
            // it.
            if(param.applyType == ApplyType.StartWithPrefix && board.Code.StartsWith(param.codeBeginWith)) return -1;
            String prefix = String.Empty;
            if(param.codePrefixType == CodePrefix.Identical) {
                prefix = param.prefixIdentical;
            } else if(param.codePrefixType == CodePrefix.SeparateByDetail) {
                if(board is fo.SmpBoard) {
                    prefix = param.prefixSmpBoard; 
                } else if(board is fo.FigBoard) {
                    prefix = param.prefixFigBoard;
                } else if(board is fo.BentBoard) {
                    prefix = param.prefixBendBoard; 
                } else {
                    // Any prefix mode or board type not handled here aborts the numbering with an
                    // exception.
                    throw new ApplicationException();
                }
            } else {
                throw new ApplicationException();
            }
            // The number is padded to the set digit count, e.g. prefix "B", code 7, two digits
            // gives "B07".
            CodeNew = prefix + getStringCodeRepresentation(curCode, param);
            return getNextCodeNumber(curCode, param);
        }

        public override bool Equals(Object obj) {
            // For auto-coding, boards are grouped by content with the code left out, so identical
            // parts receive one shared code.
            if(m_autoCode) {
                if(obj is BoardChange) {
                    fo.BoardObject brdObjthis = m_objects[0] as fo.BoardObject;
                    fo.BoardObject brdObjth = ((BoardChange)obj).m_objects[0] as fo.BoardObject;
                    String code1 = brdObjthis.Code;
                    String code2 = brdObjth.Code;
                    // Both codes are set to the same value so that the code plays no part in
                    // equals; the real codes are restored right after.
                    brdObjthis.Code = "code"; brdObjth.Code = "code";
                    // If equals throws, the two boards keep the placeholder code.
                    bool tres = brdObjthis.equals(brdObjth);
                    brdObjthis.Code = code1; brdObjth.Code = code2;
                    return tres;
                } else {
                    return false;
                }
            } else {
                return base.Equals(obj);
            }
        }

        public override int GetHashCode() {
            return base.GetHashCode();
        }
   }

#if CCN_AUTOCODEPARAM
    // Out of the build: the older copy of 002's AutoCode.AutoCodeParam, which the callers use.
    /// <summary>
    /// Numbering settings: digit count, first number and code prefixes, saved to application
    /// settings or to a tagged binary stream.
    /// </summary>
    public class AutoCodeParam
    {
        public const String STRING_FILE_NAME = "AutoNumPref.dat";
        private const String PARAM_TYPE = "AUTOCODEPARAM";
        private const String REG_NUMERALQTY = "NumeralQty";
        private const String REG_FIRSTINDEX = "FirstIndex";
        private const String REG_CODEPREFIXTYPE = "CodePrefixType";
        private const String REG_PREFIXIDENTICAL = "PrefixIdentical";
        private const String REG_PREFIXSMPBOARD = "PrefixSmpBoard";
        private const String REG_PREFIXFIGBOARD = "PrefixFigBoard";
        private const String REG_PREFIXBENDBOARD = "PrefixBendBoard";
        private const String REG_PREFIXPROFILE = "PrefixProfile";
        public int numeralQty = 2;
        public int firstIndex = 1;
        public CodePrefix     codePrefixType          = CodePrefix.Identical;
        public String         prefixIdentical         = String.Empty;
        public String         prefixSmpBoard          = String.Empty;
        public String         prefixFigBoard          = String.Empty;
        public String         prefixBendBoard         = String.Empty;
        public String         prefixProfile           = String.Empty;

        public AutoCodeParam() { }

        public AutoCodeParam(AutoCodeParam val) { copyFrom(val); }

        protected internal virtual bool intValid(int val, int min, int max) {
            if(val < min) return false;
            if(val > max) return false;
            return true;
        }

        public virtual void copyFrom(AutoCodeParam val) {
            numeralQty               = val.numeralQty;
            firstIndex               = val.firstIndex;
            codePrefixType           = val.codePrefixType;
            // String.Copy gives this instance its own strings, so a null prefix in the source
            // throws here.
            prefixIdentical          = String.Copy(val.prefixIdentical);
            prefixSmpBoard           = String.Copy(val.prefixSmpBoard);
            prefixFigBoard           = String.Copy(val.prefixFigBoard);
            prefixBendBoard          = String.Copy(val.prefixBendBoard);
            prefixProfile            = String.Copy(val.prefixProfile);
        }

        public virtual void     setParamsToRegistry(System.Configuration.ApplicationSettingsBase saveBase) {
            saveBase[REG_NUMERALQTY] = numeralQty;
            saveBase[REG_FIRSTINDEX] = firstIndex;
            saveBase[REG_CODEPREFIXTYPE]      = (Int32)codePrefixType;	
            saveBase[REG_PREFIXIDENTICAL]     = prefixIdentical;	
            saveBase[REG_PREFIXSMPBOARD]      = prefixSmpBoard;
            saveBase[REG_PREFIXFIGBOARD]      = prefixFigBoard;
            saveBase[REG_PREFIXBENDBOARD]     = prefixBendBoard;	
            saveBase[REG_PREFIXPROFILE]       = prefixProfile;	
        }

        public virtual void     getParamsFromRegistry(System.Configuration.ApplicationSettingsBase saveBase) {
            numeralQty                = (int)                       saveBase[REG_NUMERALQTY];
            firstIndex                = (int)                       saveBase[REG_FIRSTINDEX];
            codePrefixType            = (CodePrefix)                saveBase[REG_CODEPREFIXTYPE];
            prefixIdentical           = (String)                    saveBase[REG_PREFIXIDENTICAL];
            prefixSmpBoard            = (String)                    saveBase[REG_PREFIXSMPBOARD];
            prefixFigBoard            = (String)                    saveBase[REG_PREFIXFIGBOARD];
            prefixBendBoard           = (String)                    saveBase[REG_PREFIXBENDBOARD];
            prefixProfile             = (String)                    saveBase[REG_PREFIXPROFILE];
            // The digit count is kept between 2 and 6, and the first number must fit in that many
            // digits; values out of range fall back to the defaults.
            if(!intValid(numeralQty, 2, 6)) numeralQty = 2;
            // Math.Pow returns a double; the +0.5 rounds it to the exact power of ten before the
            // cast, e.g. 10^3 gives 999.
            if(!intValid(firstIndex, 1, (int)(Math.Pow(10, numeralQty) + 0.5) - 1)) firstIndex = 1;
        }

        public IDataStream setParamToStream() {
            SupportClass.MemoryStream strm = new SupportClass.MemoryStream();
            long posStart = strm.GetPosition();
            try {
                strm.WriteString(PARAM_TYPE);
                long posLength = strm.GetPosition();
                // A placeholder for the total length, filled in once the fields are written.
                strm.WriteInt(0);
                long posStream = strm.GetPosition();
                writeInt(strm, 1, numeralQty);
                writeInt(strm, 2, firstIndex);
                writeInt(strm, 3, (int)codePrefixType);
                writeString(strm, 4, prefixIdentical);
                writeString(strm, 5, prefixSmpBoard);
                writeString(strm, 6, prefixFigBoard);	
                writeString(strm, 7, prefixBendBoard);
                writeString(strm, 8, prefixProfile);	
                // The length covers the field records only, not the -1 end mark.
                int stream_length = (int)(strm.GetPosition() - posStream);
                strm.WriteInt(-1);
                posStream = strm.GetPosition();
                // Goes back to write the real length, then returns to the end so that more data
                // can follow.
                strm.SetPosition(posLength);
                strm.WriteInt(stream_length);
                strm.SetPosition(posStream);
                return strm;
            } catch(Exception) {
                strm.SetPosition(posStart);
                return null;
            }
        }

        /// <summary>
        /// Each record is id, byte length, value; ids that are not known are skipped by their
        /// length so newer data can still be read.
        /// </summary>
        public virtual bool     getParamFromStream(byte[] bytes) {
            IDataStream strm = new SupportClass.MemoryStream(bytes);
            long posStart = strm.GetPosition();
            try {
                if(!strm.ReadString().Equals(PARAM_TYPE)) {
                    strm.SetPosition(posStart);
                    return false;
                }
                // The total length is read but not used; the loop stops at the -1 end mark
                // instead.
                strm.ReadInt();
                long posStream = strm.GetPosition();
                int IDX, length;
                while((IDX = strm.ReadInt()) != -1) {
                    length = strm.ReadInt();
                    switch(IDX) {
                    case 1:
                        numeralQty = strm.ReadInt(); break;
                    case 2:
                        firstIndex = strm.ReadInt(); break;
                    case 3:
                        codePrefixType = (CodePrefix)strm.ReadInt(); break;
                    case 4:
                        prefixIdentical = strm.ReadString(); break;
                    case 5:
                        prefixSmpBoard = strm.ReadString(); break;
                    case 6:
                        prefixFigBoard = strm.ReadString(); break;
                    case 7:
                        prefixBendBoard = strm.ReadString(); break;
                    case 8:
                        prefixProfile = strm.ReadString(); break;
                    default: // Пропускаем неизвестные данные
                        strm.SetPosition(strm.GetPosition() + length); break;
                    }
                }
                return true;
            } catch(Exception) {
                // On any read error returns false, and fields already read stay changed.
                strm.SetPosition(posStart);
                return false;
            }
        }

        public virtual int      getMaxCodeIndex() {
            return (int)(Math.Pow(10, numeralQty) + 0.5) - 1;
        }
        
        /// <summary>
        /// Left-pads with zeros to numeralQty digits; longer numbers are left as they are, and
        /// negatives pad before the sign.
        /// </summary>
        public virtual String   getStringCodeRepresentation(int val) {
            String res = Convert.ToString(val);
            while(res.Length < numeralQty) {
                res = "0" + res;
            }
            return res;
        }

        private void writeInt(IDataStream stream, int idx, int value) {
            stream.WriteInt(idx);
            stream.WriteInt(4);
            stream.WriteInt(value);
        }

        private void writeString(IDataStream stream, int idx, String value) {
            stream.WriteInt(idx);
            // The recorded size assumes 4 bytes of length plus 2 bytes per character, which
            // matches how the skip in getParamFromStream moves on.
            stream.WriteInt(4 + 2 * value.Length);
            stream.WriteString(value);
        }
    }
#endif
}
