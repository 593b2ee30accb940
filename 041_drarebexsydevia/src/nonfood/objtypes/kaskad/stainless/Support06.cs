/*
 * Maps the four section variants in m_type to parts and placement. Types 1 and 3 use the 600
 * offsets and insert rules, 2 and 4 the 900 ones; types 1 and 2 use the 1800 support and length, 3
 * and 4 the 2300 ones. Only the support has an alias and transforms, while buckle, sew and bottom
 * return null. Every switch throws ApplicationException for any other m_type.
 */
using System;

using CyteRel.bCAD4;

namespace drarebex.sydevia.nonfood.objtypes.kaskad.stainless {
    public class Support06 : KaskadSection {

        public Support06() { }
        public Support06(int type) : base(type) { }

        public override String BuckleObjAlias {
            get {
                switch (m_type) {
                    case 1:
                    case 2:
                    case 3:
                    case 4:
                        return null;
                    default:
                        throw new ApplicationException("Unknown type");
                }
            }
        }

        /// <summary>
        /// Example: type 4 picks STAINLESS06_2300, the same alias as type 3, while types 1 and 2
        /// share STAINLESS06_1800.
        /// </summary>
        public override String SupportObjAlias {
            get {
                switch (m_type) {
                    case 1:
                        return STAINLESS06_1800;
                    case 2:
                        return STAINLESS06_1800;
                    case 3:
                        return STAINLESS06_2300;
                    case 4:
                        return STAINLESS06_2300;
                    default:
                        throw new ApplicationException("Unknown type");
                }
            }
        }

        public override String SewObjAlias {
            get {
                switch (m_type) {
                    case 1:
                    case 2:
                    case 3:
                    case 4:
                        return null;
                    default:
                        throw new ApplicationException("Unknown type");
                }
            }
        }

        public override String BottomObjAlias {
            get {
                switch (m_type) {
                    case 1:
                    case 2:
                    case 3:
                    case 4:
                        return null;
                    default:
                        throw new ApplicationException("Unknown type");
                }
            }
        }

        /// <summary>
        /// The left support uses the negative x offset and getRightSupportTform mirrors it with the
        /// positive one. For example, type 2 places the supports at -SUPPORT_DELTAX_900 and
        /// +SUPPORT_DELTAX_900 on x.
        /// </summary>
        public override Tform getLeftSupportTform() {
            switch (m_type) {
                case 1:
                    return getShiftTform(-SUPPORT_DELTAX_600, 0, 0);
                case 2:
                    return getShiftTform(-SUPPORT_DELTAX_900, 0, 0);
                case 3:
                    return getShiftTform(-SUPPORT_DELTAX_600, 0, 0);
                case 4:
                    return getShiftTform(-SUPPORT_DELTAX_900, 0, 0);
                default:
                    throw new ApplicationException("Unknown type");
            }
        }

        public override Tform getRightSupportTform() {
            switch (m_type) {
                case 1:
                    return getShiftTform(SUPPORT_DELTAX_600, 0, 0);
                case 2:
                    return getShiftTform(SUPPORT_DELTAX_900, 0, 0);
                case 3:
                    return getShiftTform(SUPPORT_DELTAX_600, 0, 0);
                case 4:
                    return getShiftTform(SUPPORT_DELTAX_900, 0, 0);
                default:
                    throw new ApplicationException("Unknown type");
            }
        }

        /// <summary>
        /// Valid types still go through the switch, so an unknown m_type throws here, as it does in
        /// the alias properties, instead of returning null.
        /// </summary>
        public override Tform getBuckleTform() {
            switch (m_type) {
                case 1:
                case 2:
                case 3:
                case 4:
                    return null;
                default:
                    throw new ApplicationException("Unknown type");
            }
        }

        public override Tform getBottomTform() {
            switch (m_type) {
                case 1:
                case 2:
                case 3:
                case 4:
                    return null;
                default:
                    throw new ApplicationException("Unknown type");
            }
        }

        public override Tform getSewTform() {
            switch (m_type) {
                case 1:
                case 2:
                case 3:
                case 4:
                    return null;
                default:
                    throw new ApplicationException("Unknown type");
            }
        }

        public override bool HaveDiffSupport {
            get { return false; }
        }

        /// <summary>
        /// Builds two rules for the current type. Example: type 3 selects the 600 buckle and
        /// section object GUIDs and len = LEN_2300 - INS_ENDDELTAY1, and both rules receive that
        /// same len.
        /// </summary>
        public override InsertRulesList getSectionInsRules() {
            InsertRulesList list = new InsertRulesList();
            ulong[] guidObj = null;
            ulong[] pipeGuid = null;
            double len;
            double[] pt0, pt1;

            switch (m_type) {
                case 1:
                    guidObj = RuleTypeEnum.KS_INS_BUCKLE_600;
                    pipeGuid = RuleTypeEnum.KS_INS_SEC_OBJ_600;
                    len = LEN_1800 - INS_ENDDELTAY1;
                    break;
                case 3:
                    guidObj = RuleTypeEnum.KS_INS_BUCKLE_600;
                    pipeGuid = RuleTypeEnum.KS_INS_SEC_OBJ_600;
                    len = LEN_2300 - INS_ENDDELTAY1;
                    break;
                case 2:
                    guidObj = RuleTypeEnum.KS_INS_BUCKLE_900;
                    pipeGuid = RuleTypeEnum.KS_INS_SEC_OBJ_900;
                    len = LEN_1800 - INS_ENDDELTAY1;
                    break;
                case 4:
                    guidObj = RuleTypeEnum.KS_INS_BUCKLE_900;
                    pipeGuid = RuleTypeEnum.KS_INS_SEC_OBJ_900;
                    len = LEN_2300 - INS_ENDDELTAY1;
                    break;
                default:
                    throw new ApplicationException("Unknown type");
            }
            // pt0 refers to the same array as normal, pointing along negative z, and is passed
            // with the first rule.
            double[] normal = { 0, 0, -1 };
            pt0 = normal;
            double[] poss = { INS_STARTY1, len };
            pt1 = poss;
            // The first rule uses pipeGuid with INS_STARTY2, len and INS_DELTAY, a zero value and
            // -INS_Z. The second uses guidObj with the two positions INS_STARTY1 and len.
            list.addRule(getSecInsertRule(INS_STARTY2, len, INS_DELTAY, (double)0, -INS_Z, pt0, pipeGuid));
            list.addRule(getSecInsertRule(pt1, (double)0, (double)0, guidObj));
            return list;
        }

        /// <summary>
        /// This class defines only section rules. The support, buckle, bottom and sew rule lists
        /// are null for every m_type, so callers must handle null here.
        /// </summary>
        public override InsertRulesList getSupportInsRules() {
            return null;
        }

        public override InsertRulesList getBuckleInsRules() {
            return null;
        }

        public override InsertRulesList getBottomInsRules() {
            return null;
        }

        public override InsertRulesList getSewInsRules() {
            return null;
        }
    }
}
