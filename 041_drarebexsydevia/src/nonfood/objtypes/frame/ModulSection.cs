/*
 * Frame section whose part aliases, support and bottom placements and metal material all come from
 * m_type read as two digits. m_type / 10 selects the module code (the MODUL constants, 1 to 21)
 * and m_type % 10 the finish (1 to 3). Before answering, each alias and transform getter stores a
 * material in the shared static ProjectObjects.m_metalMat, through setTopColor for top parts and
 * setBottomColor for bottoms. An unknown module code makes these getters throw
 * ApplicationException, while an unknown finish leaves the material unchanged. No insertion rules
 * or insertion GUID are given, so the owning shelving adds no rule for this section.
 */
using System;
using System.Windows.Forms;
using CyteRel.bCAD4;
using Controls;
using drarebex.sydevia.nonfood.objtypes;

namespace drarebex.sydevia.nonfood.objtypes.frame
{
    /// <summary>
    /// Summary description for ModulSection.
    /// </summary>
    public class ModulSection : Section
    {
        public ModulSection()
        {
        }

        public ModulSection(int type) 
            : base(type)
        {
        }

        public override string BuckleObjAlias
        {
            get { return null; }
        }

        /// <summary>
        /// Finish codes, compared with m_type % 10.
        /// </summary>
        private const int POWDER_POWDER = 1;
        private const int POWDER_STAINLESS = 2;
        private const int STAINLESS_STAINLESS = 3;

        /// <summary>
        /// Module codes, compared with m_type / 10; the suffixes in the names skip some numbers,
        /// while the values run 1 to 21 without gaps.
        /// </summary>
        private const int MODUL2 = 1;
        private const int MODUL3 = 2;
        private const int MODUL4 = 3;
        private const int MODUL5 = 4;
        private const int MODUL6 = 5;
        private const int MODUL7 = 6;
        private const int MODUL9 = 7;
        private const int MODUL10 = 8;
        private const int MODUL12 = 9;
        private const int MODUL13 = 10;
        private const int MODUL14 = 11;
        private const int MODUL15 = 12;
        private const int MODUL16 = 13;
        private const int MODUL17 = 14;
        private const int MODUL19 = 15;
        private const int MODUL20 = 16;
        private const int MODUL22 = 17;
        private const int MODUL23 = 18;
        private const int MODUL24 = 19;
        private const int MODUL25 = 20;
        private const int MODUL26 = 21;

        /// <summary>
        /// Searches the NFMat material list of the given type for the entry whose guid string
        /// equals GUID exactly, then loads the material by that entry's name. Returns null when
        /// nothing matches, and the color setters then store that null.
        /// </summary>
        private Material getMaterialByTypeGuid(int type, string GUID)
        {
            MaterialGui[] guiMat = AppSpecific.db.getMaterialGui(
                "NFMat", type);
            for (int i = 0; i < guiMat.Length; ++i)
            {
                if (guiMat[i].guid.Equals(GUID))
                {
                    return AppSpecific.db.getMaterial("NFMat", type,
                        guiMat[i].name);
                }
            }
            return null;
        }

        /// <summary>
        /// For top parts, POWDER_POWDER gets one material while POWDER_STAINLESS and
        /// STAINLESS_STAINLESS share the other; with no default case, any other finish digit keeps
        /// the previous m_metalMat.
        /// </summary>
        private void setTopColor()
        {
            int type = m_type % 10;
            switch (type)
            {
                case POWDER_POWDER:
                        ProjectObjects.m_metalMat = getMaterialByTypeGuid(
                            1, // Metal
                            "{1491A6B3-3918-420e-BA3D-C5B0EC8B7185}");
                    break;
                case POWDER_STAINLESS:
                        ProjectObjects.m_metalMat = getMaterialByTypeGuid(
                            1, // Metal
                            "{3821C1EA-AAC8-4ea7-9D88-BF93FA6676CE}");
                    break;
                case STAINLESS_STAINLESS:
                        ProjectObjects.m_metalMat = getMaterialByTypeGuid(
                            1, // Metal
                            "{3821C1EA-AAC8-4ea7-9D88-BF93FA6676CE}");
                    break;
            }
        }

        /// <summary>
        /// Bottom parts differ from the top only for POWDER_STAINLESS, which here takes the same
        /// material as POWDER_POWDER.
        /// </summary>
        private void setBottomColor()
        {
            int type = m_type % 10;
            switch (type)
            {
                case POWDER_POWDER:
                        ProjectObjects.m_metalMat = getMaterialByTypeGuid(
                            1, // Metal
                            "{1491A6B3-3918-420e-BA3D-C5B0EC8B7185}");
                        break;
                case POWDER_STAINLESS:
                        ProjectObjects.m_metalMat = getMaterialByTypeGuid(
                            1, // Metal
                            "{1491A6B3-3918-420e-BA3D-C5B0EC8B7185}");
                        break;
                case STAINLESS_STAINLESS:
                        ProjectObjects.m_metalMat = getMaterialByTypeGuid(
                            1, // Metal
                            "{3821C1EA-AAC8-4ea7-9D88-BF93FA6676CE}");
                        break;
            }
        }

        /// <summary>
        /// Example: m_type 63 gives module 6 (MODUL7), so the alias is frame_top3, and finish 3
        /// first sets the STAINLESS_STAINLESS material.
        /// </summary>
        public override string SupportObjAlias
        {
            get
            {
                setTopColor();
                int type = m_type / 10;
                switch (type) 
                {
                    case MODUL2: 
                    case MODUL3: 
                    case MODUL4: 
                    case MODUL5: 
                        return "frame_top1";
                    case MODUL6: 
                        return "frame_top2";
                    case MODUL7: 
                        return "frame_top3";
                    case MODUL9:
                    case MODUL16:
                    case MODUL19:
                    case MODUL20:
                    case MODUL25:
                        return "frame_top4";
                    case MODUL10: 
                    case MODUL17: 
                    case MODUL22: 
                    case MODUL23: 
                    case MODUL24: 
                    case MODUL26: 
                        return "frame_top5";
                    case MODUL12: 
                    case MODUL13: 
                    case MODUL14: 
                    case MODUL15: 
                        return "frame_top6";
                    default: 
                        throw new ApplicationException("Unknown type");
                }
            }
        }

        public override string SewObjAlias
        {
            get { return null; }
        }

        /// <summary>
        /// Modules share bottoms in groups, e.g. MODUL2 and MODUL12 both give frame_bot1, while
        /// MODUL10 alone gives frame_bot6. Example: m_type 171 gives module 17 (MODUL23), hence
        /// frame_bot9.
        /// </summary>
        public override string BottomObjAlias
        {
            get
            {
                setBottomColor();
                int type = m_type / 10;
                switch (type) 
                {
                    case MODUL2:
                    case MODUL12:
                        return "frame_bot1";
                    case MODUL3:
                    case MODUL13:
                        return "frame_bot2";
                    case MODUL4:
                    case MODUL14:
                        return "frame_wood_bot3";
                    case MODUL5:
                    case MODUL15:
                        return "frame_met_bot3";
                    case MODUL6:
                    case MODUL7:
                    case MODUL16:
                    case MODUL17:
						return "frame_bot4";
                    case MODUL9:
					case MODUL22:
						return "frame_bot5";
                    case MODUL10:
                        return "frame_bot6";
					case MODUL19:
					case MODUL23:
		                return "frame_bot9";
					case MODUL20:
					case MODUL24:
		                return "frame_bot8"; 
					case MODUL25:
					case MODUL26:
						return "frame_bot10"; 
                    default: 
                        throw new ApplicationException("Unknown type");
                }
            }
        }

        /// <summary>
        /// Every module gets a left support shifted 700 along y. Modules that also have a right
        /// support are additionally shifted along z by -25 or -37.5, and getRightSupportTform uses
        /// the same magnitude with the opposite sign.
        /// </summary>
        public override Tform getLeftSupportTform()
        {
            setTopColor();
            Tform tfLeftSup = new Tform();
            int type = m_type / 10;
            switch (type) 
            {
                case MODUL2:
                case MODUL3:
                case MODUL4:
                case MODUL5:
                case MODUL6:
                case MODUL7:
                case MODUL12:
                case MODUL13:
                case MODUL14:
                case MODUL15:
                    tfLeftSup.shift(0, 700, 0);
                    return tfLeftSup;
                case MODUL9:
                case MODUL10:
                case MODUL19:
                case MODUL20:
                case MODUL22:
                case MODUL23:
                case MODUL24:
                    tfLeftSup.shift(0, 700, -25.0);
                    return tfLeftSup;
                case MODUL16:
                case MODUL17:
                case MODUL25:
                case MODUL26:
                    tfLeftSup.shift(0, 700, -37.5);
                    return tfLeftSup;
                default: 
                    throw new ApplicationException("Unknown type");
            }
        }

        /// <summary>
        /// The first group of modules has no right support and returns null. The others are shifted
        /// 500 along y and +25 or +37.5 along z, then combined with tfRevert, a rotation with
        /// angles (0, π, 0) about the origin. Example: module 17 (MODUL23) gives the shift (0, 500,
        /// 25) combined with that half turn.
        /// </summary>
        public override Tform getRightSupportTform()
        {
            setTopColor();
            Tform tfRightSup = new Tform();
            Tform tfRevert = new Tform();
            tfRevert.rotate(new double[3], 0, Math.PI, 0);
            int type = m_type / 10;
            switch (type) 
            {
                case MODUL2:
                case MODUL3:
                case MODUL4:
                case MODUL5:
                case MODUL6:
                case MODUL7:
                case MODUL12:
                case MODUL13:
                case MODUL14:
                case MODUL15:
                    return null;
                case MODUL9:
                case MODUL10:
                case MODUL19:
                case MODUL20:
                case MODUL22:
                case MODUL23:
                case MODUL24:
                    tfRightSup.shift(0, 500.0, 25.0);
                    tfRightSup.tformTform(tfRightSup, tfRevert);
                    return tfRightSup;
                case MODUL16:
                case MODUL17:
                case MODUL25:
                case MODUL26:
                    tfRightSup.shift(0, 500.0, 37.5);
                    tfRightSup.tformTform(tfRightSup, tfRevert);
                    return tfRightSup;
                default: 
                    throw new ApplicationException("Unknown type");
            }
        }

        public override Tform getBuckleTform(){return null;}
        /// <summary>
        /// Gives an identity transform for every known module code and throws for unknown ones, in
        /// both cases after the bottom material has been set.
        /// </summary>
        public override Tform getBottomTform()
        {
            setBottomColor();
            int type = m_type / 10;
            switch (type) 
            {
                case MODUL2:
                case MODUL3:
                case MODUL4:
                case MODUL5:
                case MODUL6:
                case MODUL7:
                case MODUL9:
                case MODUL10:
                case MODUL12:
                case MODUL13:
                case MODUL14:
                case MODUL15:
                case MODUL16:
                case MODUL17:
                case MODUL19:
                case MODUL20:
                case MODUL22:
                case MODUL23:
                case MODUL24:
                case MODUL25:
                case MODUL26:
                    return new Tform();
                default: 
                    throw new ApplicationException("Unknown type");
            }
        }
        public override Tform getSewTform(){return null;}
        public override bool HaveDiffSupport 
        {
            get { return false; }
        }

        public override InsertRulesList getSectionInsRules(){return null;}
        public override InsertRulesList getSupportInsRules(){return null;}
        public override InsertRulesList getBuckleInsRules(){return null;}
        public override InsertRulesList getBottomInsRules(){return null;}
        public override InsertRulesList getSewInsRules(){return null;}
        public override string DataBaseTableName 
        {
            get { return "FrameBlock"; }
        }

        public override ulong[] getSectionsInsGuid() 
        {
            return null;
        }
    }
}
