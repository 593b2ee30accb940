/*
 * Forte section in three widths, with type codes WIDTH_600, WIDTH_900 and WIDTH_1200 (1, 2 and 3).
 * Besides the section itself, its only parts are two supports with alias 57550. Each alias and
 * transform member switches on m_type and throws ApplicationException for any other code, so the
 * type must be one of the three before those members are used. The supports are placed by equal
 * and opposite X shifts of half the width minus one (299, 449, 599). The section and support
 * insertion rules share the same point parameters and differ only in their target guid.
 */
using System;


using Tform = CyteRel.bCAD4.Tform;


namespace drarebex.sydevia.nonfood.objtypes.forte
{
    /// <summary>
    /// Этажерка комбинированная форте.
    /// </summary>
	public class SectionStraightPlated2400 : ForteSection
	{
        // coded types
        public const int WIDTH_600 = 1, WIDTH_900 = 2, WIDTH_1200 = 3;
        //---------------------------------------------------------------------
        public SectionStraightPlated2400() : base(){}
        /// <summary>
        /// The type code is not checked here, so an invalid value only surfaces when a switching
        /// member is called.
        /// </summary>
        public SectionStraightPlated2400(int type) : base(type){}
        //---------------------------------------------------------------------
        public override String BuckleObjAlias
        {
            get
            {
                // Null for all three widths, and an unknown code throws instead.
                switch (m_type)
                {
                    case WIDTH_600:
                    case WIDTH_900:
                    case WIDTH_1200:
                        return null;
                    default:
                        throw new ApplicationException("Unknown type");
                }
            }
        }
        //---------------------------------------------------------------------
        public override String SupportObjAlias
        {
            get
            {
                switch (m_type)
                {
                    case WIDTH_600:
                    case WIDTH_900:
                    case WIDTH_1200:
                        // The same support alias, 57550, for every width.
                        return "57550";
                    default:
                        throw new ApplicationException("Unknown type");
                }
            }
        }
        //---------------------------------------------------------------------
        public override String SewObjAlias
        {
            get
            {
                switch (m_type)
                {
                    case WIDTH_600:
                    case WIDTH_900:
                    case WIDTH_1200:
                        return null;
                    default:
                        throw new ApplicationException("Unknown type");
                }
            }
        }
        //---------------------------------------------------------------------
        public override String BottomObjAlias
        {
            get
            {
                switch (m_type)
                {
                    case WIDTH_600:
                    case WIDTH_900:
                    case WIDTH_1200:
                        return null;
                    default:
                        throw new ApplicationException("Unknown type");
                }
            }
        }
        //---------------------------------------------------------------------
        public override Tform getLeftSupportTform()
        {
            // Shifts along X by minus half the width plus one. For example, width 900 gives -(450
            // - 1) = -449.
            switch (m_type)
            {
                case WIDTH_600:
                    return getShiftTform(-299, 0, 0);
                case WIDTH_900:
                    return getShiftTform(-449, 0, 0);
                case WIDTH_1200:
                    return getShiftTform(-599, 0, 0);
                default:
                    throw new ApplicationException("Unknown type");
            }
        }
        //---------------------------------------------------------------------
        public override Tform getRightSupportTform()
        {
            // The same distances as getLeftSupportTform with positive X, so the two support shifts
            // are equal and opposite.
            switch (m_type)
            {
                case WIDTH_600:
                    return getShiftTform(299, 0, 0);
                case WIDTH_900:
                    return getShiftTform(449, 0, 0);
                case WIDTH_1200:
                    return getShiftTform(599, 0, 0);
                default:
                    throw new ApplicationException("Unknown type");
            }
        }
        //---------------------------------------------------------------------
        public override Tform getBuckleTform()
        {
            // Buckle, bottom and sew transforms are null for every valid width, matching their
            // null aliases, and unknown codes throw.
            switch (m_type)
            {
                case WIDTH_600:
                case WIDTH_900:
                case WIDTH_1200:
                    return null;
                default:
                    throw new ApplicationException("Unknown type");
            }
        }
        //---------------------------------------------------------------------
        public override Tform getBottomTform()
        {
            switch (m_type)
            {
                case WIDTH_600:
                case WIDTH_900:
                case WIDTH_1200:
                    return null;
                default:
                    throw new ApplicationException("Unknown type");
            }
        }
        //---------------------------------------------------------------------
        public override Tform getSewTform()
        {
            switch (m_type)
            {
                case WIDTH_600:
                case WIDTH_900:
                case WIDTH_1200:
                    return null;
                default:
                    throw new ApplicationException("Unknown type");
            }
        }
        //---------------------------------------------------------------------
        public override bool HaveDiffSupport
        {
            get
            {
                // Fixed false for every type code, without the type check the other members make.
                return false;
            }
        }
        //---------------------------------------------------------------------
        public override InsertRulesList getSectionInsRules()
        {
            // Builds one rule. The width picks the section object guid (INS_SEC_600_OBJ,
            // INS_SEC_900_OBJ or INS_SEC_1200_OBJ), while the four values passed to
            // getSectionAndSupportInsPoint are the same for all widths.
            InsertRulesList iRules = new InsertRulesList();
            ulong[] obj_guid = null;
            switch (m_type)
            {
                case WIDTH_600:
                    obj_guid = RuleTypeEnum.INS_SEC_600_OBJ;
                    break;
                case WIDTH_900:
                    obj_guid = RuleTypeEnum.INS_SEC_900_OBJ;
                    break;
                case WIDTH_1200:
                    obj_guid = RuleTypeEnum.INS_SEC_1200_OBJ;
                    break;
                default:
                    throw new ApplicationException("Unknown type");
            }
            iRules.addRule(getSectionAndSupportInsPoint(
                225,
                2345,  
                50,
                25,
                obj_guid));
            return iRules;
        }
        //---------------------------------------------------------------------
        public override InsertRulesList getSupportInsRules()
        {
            // Uses the same four values as getSectionInsRules with INS_SUPPORT_OBJ as the target.
            // It has no type check, so it returns a rule for any type code.
            InsertRulesList iRules = new InsertRulesList();
            iRules.addRule(getSectionAndSupportInsPoint(
                225, 
                2345,  
                50,
                25,
                RuleTypeEnum.INS_SUPPORT_OBJ
                ));
            return iRules;
        }
        //---------------------------------------------------------------------
        public override InsertRulesList getBuckleInsRules()
        {
            // Null for buckle, bottom and sew rules, whatever the type code.
            return null;
        }
        //---------------------------------------------------------------------
        public override InsertRulesList getBottomInsRules()
        {
            return null;
        }
        //---------------------------------------------------------------------
        public override InsertRulesList getSewInsRules()
        {
            return null;
        }
	}
}
