/*
 * Forte straight plated section with three width types, 1 to 3, whose only parts are the two
 * supports. For every known type the buckle, sew and bottom aliases and Tforms are null, so
 * SectionHelper loads none of them and getSectionFantom leaves them out of the preview. Any other
 * m_type makes each switch throw ApplicationException. The supports sit symmetrically on the X
 * axis, and the section and support insert rules use one shared set of numeric arguments.
 */
using System;
using CyteRel.bCAD4;
namespace drarebex.sydevia.nonfood.objtypes.forte
{
	
	public class SectionStraightPlated1820:ForteSection
	{
		/// <summary>
		/// Allowed values of m_type for the type constructor; every getter below switches on them.
		/// </summary>
		public const int WIDTH_600 = 1;
		
		public const int WIDTH_900 = 2;
		
		public const int WIDTH_1200 = 3;
		
		public SectionStraightPlated1820():base()
		{
		}
		
		public SectionStraightPlated1820(int type):base(type)
		{
		}

		override public System.String BuckleObjAlias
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
						System.ApplicationException e = new System.ApplicationException("Unknown type");
						throw e;
					
				}
			}
			
		}
		
		/// <summary>Returns support object alias</summary>
		/// <returns>support object alias
		/// </returns>
		override public System.String SupportObjAlias
		{
			// All three widths use the same support alias, and only the support positions differ
			// by width.
			get
			{
				switch (m_type)
				{
					
					case WIDTH_600: 
						return "57554";
					
					case WIDTH_900: 
						return "57554";
					
					case WIDTH_1200: 
						return "57554";
					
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
					
					case WIDTH_600: 
					case WIDTH_900: 
					case WIDTH_1200: 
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
					
					case WIDTH_600: 
					case WIDTH_900: 
					case WIDTH_1200: 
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
			// Uses the negative of the offset in getRightSupportTform. For WIDTH_900 the supports
			// sit at -449 and +449 on X, 898 apart.
			switch (m_type)
			{
				
				case WIDTH_600: 
					return getShiftTform(- 299, 0, 0);
				
				case WIDTH_900: 
					return getShiftTform(- 449, 0, 0);
				
				case WIDTH_1200: 
					return getShiftTform(- 599, 0, 0);
				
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
				
				case WIDTH_600: 
					return getShiftTform(299, 0, 0);
				
				case WIDTH_900: 
					return getShiftTform(449, 0, 0);
				
				case WIDTH_1200: 
					return getShiftTform(599, 0, 0);
				
				default: 
					System.ApplicationException e = new System.ApplicationException("Unknown type");
					throw e;
				
			}
		}
		
		override public Tform getBuckleTform()
		{
			switch (m_type)
			{
				
				case WIDTH_600: 
				case WIDTH_900: 
				case WIDTH_1200: 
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

                case WIDTH_600:
                case WIDTH_900:
                case WIDTH_1200:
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

                case WIDTH_600:
                case WIDTH_900:
                case WIDTH_1200:
                    return null;


                default:
                    System.ApplicationException e = new System.ApplicationException("Unknown type");
                    throw e;

            }
        }
        /// <summary>
        /// False for every type, so requireChangeSupport never returns true for this section.
        /// SectionHelper also never builds a neighbour's support from this section's alias.
        /// </summary>
        override public bool HaveDiffSupport
        {
            get { return false; }

        }

        /// <summary>
        /// Only the rule type depends on the width, and the four numeric arguments equal those in
        /// getSupportInsRules. An unknown type throws before any rule is added.
        /// </summary>
        override public InsertRulesList getSectionInsRules()
        {
            InsertRulesList ret = new InsertRulesList();

            ulong[] rule = null;
            switch (m_type)
            {

                case WIDTH_600:
                    rule = RuleTypeEnum.INS_SEC_600_OBJ;
                    break;


                case WIDTH_900:
                    rule = RuleTypeEnum.INS_SEC_900_OBJ;
                    break;

                case WIDTH_1200:
                    rule = RuleTypeEnum.INS_SEC_1200_OBJ;
                    break;

                default:
                    System.ApplicationException e = new System.ApplicationException("Unknown type");
                    throw e;

            }


            ret.addRule(getSectionAndSupportInsPoint(225,1765,50,25, rule));


            return ret;
        }

        /// <summary>
        /// Does not read m_type, so it never throws. SectionHelper attaches this list to each
        /// support it builds for the section.
        /// </summary>
        override public InsertRulesList getSupportInsRules()
        {
            InsertRulesList ret = new InsertRulesList();

            ret.addRule(getSectionAndSupportInsPoint(225, 1765, 50, 25, RuleTypeEnum.INS_SUPPORT_OBJ));

            return ret;
        }

        /// <summary>
        /// Null rule lists correspond to the parts this section does not have.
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
