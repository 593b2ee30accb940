/*
 * Kaskad powder section with four types: SEC_1800_600, SEC_1800_900, SEC_2300_600 and
 * SEC_2300_900. The first number in the name picks the support alias and the length constant, and
 * the second picks the support offset and the rule types. Only the two supports are parts: the
 * buckle, sew and bottom aliases and Tforms are null for every known type, and any other m_type
 * throws ApplicationException. The section's insert rules add a section rule and a buckle rule
 * ending at the same Y, while the support, buckle, bottom and sew rule lists are null.
 */
using System;
using CyteRel.bCAD4;

namespace drarebex.sydevia.nonfood.objtypes.kaskad.powder
{
	
	public class Support08:KaskadSection
	{
		public Support08():base()
		{
		}
		
		public Support08(int type):base(type)
		{
		}
		
		override public System.String BuckleObjAlias
		{
			get
			{
				switch (m_type)
				{
					
					// Null for every known type, so SectionHelper.createSecObject loads no buckle
					// for this section.
					case SEC_1800_600: 
					case SEC_1800_900: 
					case SEC_2300_600: 
					case SEC_2300_900: 
						return null;
					
					default: 
						System.ApplicationException e = new System.ApplicationException("Unknown type");
						throw e;
					
				}
			}
			
		}
		/// <summary>
		/// The 1800 types share POWDER08_1800 and the 2300 types share POWDER08_2300, so the width
		/// does not change the alias.
		/// </summary>
		override public System.String SupportObjAlias
		{
			get
			{
				switch (m_type)
				{
					
					case SEC_1800_600: 
						return POWDER08_1800;
					
					case SEC_1800_900: 
						return POWDER08_1800;
					
					case SEC_2300_600: 
						return POWDER08_2300;
					
					case SEC_2300_900: 
						return POWDER08_2300;
					
					default: 
						System.ApplicationException e = new System.ApplicationException("Unknown type");
						throw e;
					
				}
			}
			
		}
		
		override public System.String SewObjAlias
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
						System.ApplicationException e = new System.ApplicationException("Unknown type");
						throw e;
					
				}
			}
			
		}
		
		override public System.String BottomObjAlias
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
						System.ApplicationException e = new System.ApplicationException("Unknown type");
						throw e;
					
				}
			}
			
		}
		
		
		/// <summary> Calculates <code>CyteRel.bCAD4.Tform</code> for left support
		/// 
		/// </summary>
		/// <returns><code>CyteRel.bCAD4.Tform</code> for left support
		/// </returns>
		/// <seealso cref="getRightSupportTform()">
		/// </seealso>
		override public Tform getLeftSupportTform()
		{
			// The offset depends only on the width part of the type: SUPPORT_DELTAX_600 or
			// SUPPORT_DELTAX_900. It is negated here and positive in getRightSupportTform, so the
			// supports stand symmetric about the section's X origin.
			switch (m_type)
			{
				
				case SEC_1800_600: 
					return getShiftTform(- SUPPORT_DELTAX_600, 0, 0);
				
				case SEC_1800_900: 
					return getShiftTform(- SUPPORT_DELTAX_900, 0, 0);
				
				case SEC_2300_600: 
					return getShiftTform(- SUPPORT_DELTAX_600, 0, 0);
				
				case SEC_2300_900: 
					return getShiftTform(- SUPPORT_DELTAX_900, 0, 0);
				
				default: 
					System.ApplicationException e = new System.ApplicationException("Unknown type");
					throw e;
				
			}
		}
		
		/// <summary> Calculates <code>CyteRel.bCAD4.Tform</code> for right support
		/// 
		/// </summary>
		/// <returns><code>CyteRel.bCAD4.Tform</code> for right support
		/// </returns>
		/// <seealso cref="getLeftSupportTform()">
		/// </seealso>
		override public Tform getRightSupportTform()
		{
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
					System.ApplicationException e = new System.ApplicationException("Unknown type");
					throw e;
				
			}
		}
		
		override public Tform getBuckleTform()
		{
			switch (m_type)
			{
				
				case SEC_1800_600: 
				case SEC_1800_900: 
				case SEC_2300_600: 
				case SEC_2300_900: 
					return null;
				
				default: 
					System.ApplicationException e = new System.ApplicationException("Unknown type");
					throw e;
				
			}
		}
		
		/// <summary> Calculates <code>CyteRel.bCAD4.Tform</code> for bottom
		/// 
		/// </summary>
		/// <returns><code>CyteRel.bCAD4.Tform</code> for bottom
		/// </returns>
        override public Tform getBottomTform()
        {
            switch (m_type)
            {

                case SEC_1800_600:
                case SEC_1800_900:
                case SEC_2300_600:
                case SEC_2300_900:
                    return null;


                default:
                    System.ApplicationException e = new System.ApplicationException("Unknown type");
                    throw e;

            }
        }

        override public Tform getSewTform()
        {
            switch (m_type)
            {

                case SEC_1800_600:
                case SEC_1800_900:
                case SEC_2300_600:
                case SEC_2300_900:
                    return null;


                default:
                    System.ApplicationException e = new System.ApplicationException("Unknown type");
                    throw e;

            }
        }
        /// <summary>
        /// False for every type, so SectionHelper never rebuilds a support on the ground that this
        /// section's support kind differs from a neighbour's.
        /// </summary>
        override public bool HaveDiffSupport
        {
            get { return false; }

        }

        override public InsertRulesList getSectionInsRules()
        {
            InsertRulesList ret = new InsertRulesList();

            ulong[] buckleRule = null;
            ulong[] secRule = null;
            double absY;
            // Normal passed with the section rule, pointing along negative Z.
            double[] norm = { 0, 0, -1 };
            double[] p;

            // The width part selects both rule types and the length part selects absY. For
            // example, SEC_2300_900 gives KP_INS_BUCKLE_900, KP_INS_SEC_OBJ_900 and absY =
            // LEN_2300 - INS_ENDDELTAY1. Every case that does not throw assigns absY, which C#
            // requires before it is read below.
            switch (m_type)
            {

                case SEC_1800_600:
                    buckleRule = RuleTypeEnum.KP_INS_BUCKLE_600;
                    secRule = RuleTypeEnum.KP_INS_SEC_OBJ_600;
                    absY = LEN_1800 - INS_ENDDELTAY1;
                    break;


                case SEC_2300_600:
                    buckleRule = RuleTypeEnum.KP_INS_BUCKLE_600;
                    secRule = RuleTypeEnum.KP_INS_SEC_OBJ_600;
                    absY = LEN_2300 - INS_ENDDELTAY1;
                    break;

                case SEC_1800_900:
                    buckleRule = RuleTypeEnum.KP_INS_BUCKLE_900;
                    secRule = RuleTypeEnum.KP_INS_SEC_OBJ_900;
                    absY = LEN_1800 - INS_ENDDELTAY1;
                    break;

                case SEC_2300_900:
                    buckleRule = RuleTypeEnum.KP_INS_BUCKLE_900;
                    secRule = RuleTypeEnum.KP_INS_SEC_OBJ_900;
                    absY = LEN_2300 - INS_ENDDELTAY1;
                    break;

                default:
                    System.ApplicationException e = new System.ApplicationException("Unknown type");
                    throw e;

            }

            // The buckle insert points: the buckle start and the same end Y as the section rule.
            p = new double[] { INS_STARTY1, absY };

            // The section rule receives INS_STARTY2 and absY with INS_DELTAY, 0, -INS_Z and the
            // downward norm. The buckle rule uses the other overload with p and two zeros, and
            // both rules are added for every known type.
            ret.addRule(getSecInsertRule(INS_STARTY2, absY, INS_DELTAY, 0, -INS_Z, norm, secRule));
            ret.addRule(getSecInsertRule(p, 0, 0, buckleRule));


            return ret;
        }

        /// <summary>
        /// Null, so SectionHelper.createSupportObj leaves this section's supports without an insert
        /// rules list.
        /// </summary>
        override public InsertRulesList getSupportInsRules()
        {
            return null;
        }

        /// <summary>
        /// Null rule lists for parts this section does not have.
        /// </summary>
        override public InsertRulesList getBuckleInsRules()
        {
            return null;
        }
        override public InsertRulesList getBottomInsRules()
        {
            return null;
        }


        override public InsertRulesList getSewInsRules()
        {

            return null;
        }

	}
}
