/*
 * Powder support for Kaskad sections, with four type codes: SEC_1800_600, SEC_1800_900,
 * SEC_2300_600 and SEC_2300_900. The first number of a code pairs with the LEN_ and POWDER05_
 * constants and so selects the support alias and the end value endY. The second number pairs with
 * the SUPPORT_DELTAX_ and KP_ guid constants and so selects the support shift and the rule guids.
 * Buckle, bottom and sew parts are null, and any other type code makes the switching members throw
 * ApplicationException. getSectionInsRules returns two rules, one for the section object guid and
 * one for the buckle guid. The other rule getters return null.
 */
using System;


using Tform = CyteRel.bCAD4.Tform;


namespace drarebex.sydevia.nonfood.objtypes.kaskad.powder
{
	public class Support05:KaskadSection
	{
        public Support05():base(){}
        /// <summary>
        /// The type code should be one of the four SEC_ constants. Any other value makes the part
        /// members below throw ApplicationException.
        /// </summary>
        public Support05(int type) : base(type){}
        //---------------------------------------------------------------------
        public override String BuckleObjAlias
        {
            get
            {
                // Null for all four codes, like the sew and bottom aliases, and an unknown code
                // throws.
                switch (m_type)
                {
                    case SEC_1800_600:
                    case SEC_1800_900:
                    case SEC_2300_600:
                    case SEC_2300_900:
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
                    // The 1800 codes share POWDER05_1800 and the 2300 codes share POWDER05_2300,
                    // so the second number of the code has no effect here.
                    case SEC_1800_600 : return POWDER05_1800;
                    case SEC_1800_900 : return POWDER05_1800;
                    case SEC_2300_600 : return POWDER05_2300;
                    case SEC_2300_900 : return POWDER05_2300;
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
                    case SEC_1800_600:
                    case SEC_1800_900:
                    case SEC_2300_600:
                    case SEC_2300_900:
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
                    case SEC_1800_600:
                    case SEC_1800_900:
                    case SEC_2300_600:
                    case SEC_2300_900:
                        return null;
                    default:
                        throw new ApplicationException("Unknown type");
                }
            }
        }
        //---------------------------------------------------------------------
        public override Tform getLeftSupportTform()
        {
            // The 600 codes shift by -SUPPORT_DELTAX_600 and the 900 codes by -SUPPORT_DELTAX_900
            // along X, so the first number of the code has no effect here.
            switch (m_type)
            {
                case SEC_1800_600:
                    return getShiftTform(-SUPPORT_DELTAX_600, 0, 0);
                case SEC_1800_900:
                    return getShiftTform(-SUPPORT_DELTAX_900, 0, 0);
                case SEC_2300_600:
                    return getShiftTform(-SUPPORT_DELTAX_600, 0, 0);
                case SEC_2300_900:
                    return getShiftTform(-SUPPORT_DELTAX_900, 0, 0);
                default:
                    throw new ApplicationException("Unknown type");
            }
        }
        //---------------------------------------------------------------------
        public override Tform getRightSupportTform()
        {
            // Mirror of the left transform with positive shifts. For example, SEC_2300_900 gives
            // +SUPPORT_DELTAX_900.
            switch (m_type)
            {
                case SEC_1800_600:
                    return getShiftTform(SUPPORT_DELTAX_600, 0, 0);
                case SEC_1800_900:
                    return getShiftTform(SUPPORT_DELTAX_900, 0, 0);
                case SEC_2300_600:
                    return getShiftTform(SUPPORT_DELTAX_600, 0, 0);
                case SEC_2300_900:
                    return getShiftTform(SUPPORT_DELTAX_900, 0, 0);
                default:
                    throw new ApplicationException("Unknown type");
            }
        }
        //---------------------------------------------------------------------
        public override Tform getBuckleTform()
        {
            // Null for every valid code, as are the bottom and sew transforms.
            switch (m_type)
            {
                case SEC_1800_600:
                case SEC_1800_900:
                case SEC_2300_600:
                case SEC_2300_900:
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
                case SEC_1800_600:
                case SEC_1800_900:
                case SEC_2300_600:
                case SEC_2300_900:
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
                case SEC_1800_600:
                case SEC_1800_900:
                case SEC_2300_600:
                case SEC_2300_900:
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
                // Fixed false for all codes, without the type check the other members make.
                return false;
            }
        }
        //---------------------------------------------------------------------
        public override InsertRulesList getSectionInsRules()
        {
            InsertRulesList iRules = new InsertRulesList();
            // bID and obj_guid start null, but the switch assigns both on every path that returns,
            // since the default branch throws.
            ulong[] bID = null;
            ulong[] obj_guid = null;
            //
            double[] startSupP;
            //
            double endY;
            // For example, SEC_2300_600 gives bID KP_INS_BUCKLE_600, obj_guid KP_INS_SEC_OBJ_600
            // and endY = LEN_2300 - INS_ENDDELTAY1.
            switch (m_type)
            {
                case SEC_1800_600:
                    bID = RuleTypeEnum.KP_INS_BUCKLE_600;
                    obj_guid = RuleTypeEnum.KP_INS_SEC_OBJ_600;
                    endY = LEN_1800 - INS_ENDDELTAY1;
                    break;
                case SEC_2300_600:
                    bID = RuleTypeEnum.KP_INS_BUCKLE_600;
                    obj_guid = RuleTypeEnum.KP_INS_SEC_OBJ_600;
                    endY = LEN_2300 - INS_ENDDELTAY1;
                    break;
                case SEC_1800_900:
                    bID = RuleTypeEnum.KP_INS_BUCKLE_900;
                    obj_guid = RuleTypeEnum.KP_INS_SEC_OBJ_900;
                    endY = LEN_1800 - INS_ENDDELTAY1;
                    break;
                case SEC_2300_900:
                    bID = RuleTypeEnum.KP_INS_BUCKLE_900;
                    obj_guid = RuleTypeEnum.KP_INS_SEC_OBJ_900;
                    endY = LEN_2300 - INS_ENDDELTAY1;
                    break;
                default:
                    throw new ApplicationException("Unknown type");
            }
            // Direction vector (0, 0, 1) for the section rule.
            double[] vdir = new double[] { 0, 0, 1 };
            // The two values are INS_STARTY1 and the same endY that the section rule uses.
            startSupP = new double[2] {
                                INS_STARTY1,
                                endY
                              };
            // First rule, for the section object guid: built from INS_STARTY2, endY, INS_DELTAY,
            // 0, INS_Z and the (0, 0, 1) direction.
            iRules.addRule(getSecInsertRule(
                INS_STARTY2, 
                endY, 
                INS_DELTAY, 
                0, 
                INS_Z, 
                vdir, 
                obj_guid));
            // Second rule, for the buckle guid bID: uses the overload that takes the array of
            // values, with both remaining arguments set to 0.
            iRules.addRule(getSecInsertRule(
                startSupP, 
                0, 
                0, 
                bID));
            return iRules;
        }
        //---------------------------------------------------------------------
        public override InsertRulesList getSupportInsRules()
        {
            // No support, buckle, bottom or sew insertion rules: each of these getters returns
            // null.
            return null;
        }
        //---------------------------------------------------------------------
        public override InsertRulesList getBuckleInsRules()
        {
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
