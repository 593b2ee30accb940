/*
 * Stainless support section with four types. Types 1 and 2 use the shorter support alias and
 * length constant, and 3 and 4 the longer ones. Types 1 and 3 share the 600 set of spacing and
 * rule constants, and 2 and 4 the 900 set. Two supports are placed symmetrically along x, there
 * are no buckle, sew or bottom parts, and only getSectionInsRules returns rules. Every
 * type-dependent member throws ApplicationException for an m_type outside 1 to 4.
 */
using objtypes = drarebex.sydevia.nonfood.objtypes;
using CyteRel.bCAD4;

namespace drarebex.sydevia.nonfood.objtypes.kaskad.stainless
{
    public class Support08 : KaskadSection
    {
        public Support08() : base()
        {

        }

        public Support08(int type) : base(type)
        {

        }

        public override string BuckleObjAlias
        {
            get
            {
                // Cases 1 to 4 are listed only to tell known types, which get null, from unknown
                // ones, which throw.
                switch (m_type)
                {
                    case 1:
                    case 2:
                    case 3:
                    case 4:
                        return null;
                    default: throw new System.ApplicationException("Unknown type");
                }
            }
        }

        public override string SupportObjAlias
        {
            get
            {
                // The alias follows the length: types 1 and 2 give STAINLESS08_1800, and types 3
                // and 4 give STAINLESS08_2300.
                switch (m_type)
                {
                    case 1:
                        return STAINLESS08_1800;
                    case 2:
                        return STAINLESS08_1800;
                    case 3:
                        return STAINLESS08_2300;
                    case 4:
                        return STAINLESS08_2300;
                    default: throw new System.ApplicationException("Unknown type");
                }
            }
        }

        public override string SewObjAlias
        {
            get
            {
                switch (m_type)
                {
                    case 1:
                    case 2:
                    case 3:
                    case 4:
                        return null;
                    default: throw new System.ApplicationException("Unknown type");
                }
            }
        }

        public override string BottomObjAlias
        {
            get
            {
                switch (m_type)
                {
                    case 1:
                    case 2:
                    case 3:
                    case 4:
                        return null;
                    default: throw new System.ApplicationException("Unknown type");
                }
            }
        }

        public override Tform getLeftSupportTform()
        {
            // Shifts along x by the negated constant, and getRightSupportTform uses the same
            // constant with a positive sign. For example, type 2 places supports at
            // -SUPPORT_DELTAX_900 and +SUPPORT_DELTAX_900 with no y or z offset.
            switch (m_type)
            {
                case 1:
                    return getShiftTform(-SUPPORT_DELTAX_600, 0, 0);
                case 2:
                    return getShiftTform(-SUPPORT_DELTAX_900, 0, 0);
                case 3:
                    return getShiftTform(-SUPPORT_DELTAX_600, 0, 0);
                case 4:
                    return getShiftTform(-SUPPORT_DELTAX_900, 0, 0);
                default: throw new System.ApplicationException("Unknown type");
            }
        }

        public override Tform getRightSupportTform()
        {
            switch (m_type)
            {
                case 1:
                    return getShiftTform(SUPPORT_DELTAX_600, 0, 0);
                case 2:
                    return getShiftTform(SUPPORT_DELTAX_900, 0, 0);
                case 3:
                    return getShiftTform(SUPPORT_DELTAX_600, 0, 0);
                case 4:
                    return getShiftTform(SUPPORT_DELTAX_900, 0, 0);
                default: throw new System.ApplicationException("Unknown type");
            }
        }

        public override Tform getBuckleTform()
        {
            switch (m_type)
            {
                case 1:
                case 2:
                case 3:
                case 4:
                    return null;
                default: throw new System.ApplicationException("Unknown type");
            }
        }

        public override Tform getBottomTform()
        {
            switch (m_type)
            {
                case 1:
                case 2:
                case 3:
                case 4:
                    return null;
                default: throw new System.ApplicationException("Unknown type");
            }
        }

        public override Tform getSewTform()
        {
            switch (m_type)
            {
                case 1:
                case 2:
                case 3:
                case 4:
                    return null;
                default: throw new System.ApplicationException("Unknown type");
            }
        }

        public override bool HaveDiffSupport
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Two rules: objects placed downward (vector 0,0,-1) from INS_STARTY2 to the section
        /// length less INS_ENDDELTAY1 in INS_DELTAY steps at depth -INS_Z, and buckles at
        /// INS_STARTY1 and at the end of that range.
        /// </summary>
        public override InsertRulesList getSectionInsRules()
        {
            InsertRulesList rules = new InsertRulesList();
            double[] dl;
            ulong[] bucketRule = null;
            ulong[] secRule = null;
            double finishDist;
            double[] vect = { 0, 0, -1 };
            // The type picks both rule identifiers (the 600 set for 1 and 3, the 900 set for 2 and
            // 4) and the end of the insert range, which stops INS_ENDDELTAY1 short of the section
            // length. For example, type 3 gives KS_INS_BUCKLE_600, KS_INS_SEC_OBJ_600 and
            // finishDist = LEN_2300 - INS_ENDDELTAY1.
            switch (m_type)
            {
                case 1:
                    bucketRule = RuleTypeEnum.KS_INS_BUCKLE_600;
                    secRule = RuleTypeEnum.KS_INS_SEC_OBJ_600;
                    finishDist = LEN_1800 - INS_ENDDELTAY1;
                    break;
                case 3:
                    bucketRule = RuleTypeEnum.KS_INS_BUCKLE_600;
                    secRule = RuleTypeEnum.KS_INS_SEC_OBJ_600;
                    finishDist = LEN_2300 - INS_ENDDELTAY1;
                    break;
                case 2:
                    bucketRule = RuleTypeEnum.KS_INS_BUCKLE_900;
                    secRule = RuleTypeEnum.KS_INS_SEC_OBJ_900;
                    finishDist = LEN_1800 - INS_ENDDELTAY1;
                    break;
                case 4:
                    bucketRule = RuleTypeEnum.KS_INS_BUCKLE_900;
                    secRule = RuleTypeEnum.KS_INS_SEC_OBJ_900;
                    finishDist = LEN_2300 - INS_ENDDELTAY1;
                    break;
                default: throw new System.ApplicationException("Unknown type");
            }
            // Buckle positions are just these two y values, with no stepping between them.
            dl = new double[] { INS_STARTY1, finishDist };
            // Both rules share finishDist as their end limit, so the object range and the last
            // buckle stop at the same place along the section.
            rules.addRule(getSecInsertRule(INS_STARTY2, finishDist, INS_DELTAY, 0.0, -INS_Z, vect, secRule));
            rules.addRule(getSecInsertRule(dl, 0.0, 0.0, bucketRule));
            return rules;
        }

        public override InsertRulesList getSupportInsRules()
        {
            // Supports, buckles, bottom and sew parts carry no insert rules of their own for any
            // type.
            return null;
        }

        public override InsertRulesList getBuckleInsRules()
        {
            return null;
        }

        public override InsertRulesList getBottomInsRules()
        {
            return null;
        }

        public override InsertRulesList getSewInsRules()
        {
            return null;
        }
    }
}
