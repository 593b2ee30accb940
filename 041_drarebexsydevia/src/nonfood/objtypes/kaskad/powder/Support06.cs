/*
 * Describes one KaskadSection variant whose behaviour is chosen by m_type, which must be 1 to 4;
 * every switch here throws ApplicationException for any other value. Types 1 and 3 use the 600
 * constants and types 2 and 4 the 900 ones, while types 1 and 2 use the 1800 alias and length and
 * 3 and 4 the 2300 ones. Only the support alias, the left and right support transforms and the
 * section insertion rules yield values; buckle, sew and bottom aliases and transforms return null
 * for valid types, and the other rule lists return null outright.
 */
using System;
using Tform = CyteRel.bCAD4.Tform;

namespace drarebex.sydevia.nonfood.objtypes.kaskad.powder
{
	
	
	
	public class Support06:KaskadSection
	{
		/// <summary>
		/// Null for each valid type rather than an alias string, but a type outside 1..4 still
		/// throws instead of returning null.
		/// </summary>
		override public string BuckleObjAlias
		{
			get
			{
				switch (m_type)
				{
					
					case 1: 
						return null;
					
					case 2: 
						return null;
					
					case 3: 
						return null;
					
					case 4: 
						return null;
					
					default: 
						throw new System.ApplicationException("Unknown type");
					
				}
			}
			
		}
		/// <summary>
		/// Types 1 and 2 share POWDER06_1800 and types 3 and 4 share POWDER06_2300, so the support
		/// object depends only on the 1800/2300 split, not on 600/900.
		/// </summary>
		override public string SupportObjAlias
		{
			get
			{
				switch (m_type)
				{
					
					case 1: 
						return POWDER06_1800;
					
					case 2: 
						return POWDER06_1800;
					
					case 3: 
						return POWDER06_2300;
					
					case 4: 
						return POWDER06_2300;
					
					default: 
						throw new System.ApplicationException("Unknown type");
					
				}
			}
			
		}
		override public string SewObjAlias
		{
			get
			{
				switch (m_type)
				{
					
					case 1: 
						return null;
					
					case 2: 
						return null;
					
					case 3: 
						return null;
					
					case 4: 
						return null;
					
					default: 
						throw new System.ApplicationException("Unknown type");
					
				}
			}
			
		}
		override public string BottomObjAlias
		{
			get
			{
				switch (m_type)
				{
					
					case 1: 
						return null;
					
					case 2: 
						return null;
					
					case 3: 
						return null;
					
					case 4: 
						return null;
					
					default: 
						throw new System.ApplicationException("Unknown type");
					
				}
			}
			
		}
		
		/// <summary>
		/// base() leaves m_type to KaskadSection; unless it holds 1..4, every type-dependent member
		/// here throws.
		/// </summary>
		public Support06():base()
		{
		}
		
		public Support06(int type):base(type)
		{
		}
		
		/// <summary>
		/// Left and right pass the same constant with opposite sign as the first argument of
		/// getShiftTform: type 2 gives -SUPPORT_DELTAX_900 here and +SUPPORT_DELTAX_900 in
		/// getRightSupportTform, while the other two arguments stay 0.
		/// </summary>
		public override Tform getLeftSupportTform()
		{
			switch (m_type)
			{
				
				case 1: 
					return getShiftTform(- SUPPORT_DELTAX_600, 0, 0);
				
				case 2: 
					return getShiftTform(- SUPPORT_DELTAX_900, 0, 0);
				
				case 3: 
					return getShiftTform(- SUPPORT_DELTAX_600, 0, 0);
				
				case 4: 
					return getShiftTform(- SUPPORT_DELTAX_900, 0, 0);
				
				default: 
					throw new System.ApplicationException("Unknown type");
				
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
				
				default: 
					throw new System.ApplicationException("Unknown type");
				
			}
		}
		
		/// <summary>
		/// Like the aliases, the buckle, bottom and sew transforms return null for valid types but
		/// still check m_type by throwing on anything else.
		/// </summary>
		public override Tform getBuckleTform()
		{
			switch (m_type)
			{
				
				case 1: 
					return null;
				
				case 2: 
					return null;
				
				case 3: 
					return null;
				
				case 4: 
					return null;
				
				default: 
					throw new System.ApplicationException("Unknown type");
				
			}
		}
		
		public override Tform getBottomTform()
		{
			switch (m_type)
			{
				
				case 1: 
					return null;
				
				case 2: 
					return null;
				
				case 3: 
					return null;
				
				case 4: 
					return null;
				
				default: 
					throw new System.ApplicationException("Unknown type");
				
			}
		}
		
		public override Tform getSewTform()
		{
			switch (m_type)
			{
				
				case 1: 
					return null;
				
				case 2: 
					return null;
				
				case 3: 
					return null;
				
				case 4: 
					return null;
				
				default: 
					throw new System.ApplicationException("Unknown type");
				
			}
		}
		
		/// <summary>
		/// False for every object, including ones whose m_type the switches would reject, since
		/// this getter never reads m_type.
		/// </summary>
		public override bool HaveDiffSupport
		{
			get
			{
				return false;
			}
			
		}
		
		/// <summary>
		/// Builds a list of two rules. Example for type 4: buckleRule = KP_INS_BUCKLE_900, secRule
		/// = KP_INS_SEC_OBJ_900, endPos = LEN_2300 - INS_ENDDELTAY1. Both rules end at endPos but
		/// start from different constants: the section-object rule from INS_STARTY2, the buckle
		/// rule's range from INS_STARTY1.
		/// </summary>
		public override InsertRulesList getSectionInsRules()
		{
			InsertRulesList retVal = new InsertRulesList();
			System.UInt64[] buckleRule = null;
			System.UInt64[] secRule = null;
			double endPos;
			double[] delta, range;
			
			// Cases are listed 1, 3, 2, 4, grouped by rule family; the order has no effect since
			// each case ends in break or throw.
			switch (m_type)
			{
				
				case 1: 
					buckleRule = RuleTypeEnum.KP_INS_BUCKLE_600;
					secRule = RuleTypeEnum.KP_INS_SEC_OBJ_600;
					endPos = LEN_1800 - INS_ENDDELTAY1;
					break;
				
				case 3: 
					buckleRule = RuleTypeEnum.KP_INS_BUCKLE_600;
					secRule = RuleTypeEnum.KP_INS_SEC_OBJ_600;
					endPos = LEN_2300 - INS_ENDDELTAY1;
					break;
				
				case 2: 
					buckleRule = RuleTypeEnum.KP_INS_BUCKLE_900;
					secRule = RuleTypeEnum.KP_INS_SEC_OBJ_900;
					endPos = LEN_1800 - INS_ENDDELTAY1;
					break;
				
				case 4: 
					buckleRule = RuleTypeEnum.KP_INS_BUCKLE_900;
					secRule = RuleTypeEnum.KP_INS_SEC_OBJ_900;
					endPos = LEN_2300 - INS_ENDDELTAY1;
					break;
				
				default: 
					throw new System.ApplicationException("Unknown type");
				
			}
			
			// delta goes only to the section-object rule; the buckle rule uses the range overload
			// with zeros in its two numeric arguments.
			delta = new double[]{0, 0, -1};
			range = new double[]{INS_STARTY1, endPos};
			
			// The section-object rule is added before the buckle rule, which fixes their order in
			// the returned list.
			retVal.addRule(getSecInsertRule(INS_STARTY2, endPos, INS_DELTAY, 0, - INS_Z, delta, secRule));
			retVal.addRule(getSecInsertRule(range, 0, 0, buckleRule));
			return retVal;
		}
		
		/// <summary>
		/// Support, buckle, bottom and sew rule lists are null, not empty, and are returned without
		/// checking m_type.
		/// </summary>
		public override InsertRulesList getSupportInsRules()
		{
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
