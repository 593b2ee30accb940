/*
 * A Kaskad powder support section with four types. Types 1 and 2 use the 1800 alias and length,
 * and 3 and 4 the 2300 ones. Types 1 and 3 use the 600 X delta and insert GUIDs, and 2 and 4 the
 * 900 ones. Only the supports and the section insert rules are produced; the buckle, bottom and
 * sew parts are null. Any other m_type throws ApplicationException from the switched members.
 */
namespace drarebex.sydevia.nonfood.objtypes.kaskad.powder
{
	using System;
	using CyteRel.bCAD4;

	public class Support09 : KaskadSection
    {
		public Support09() : base()
		{
		}

		public Support09(int type) : base(type)
		{
		}

		public override string BuckleObjAlias
		{
			get
			{
				switch(m_type)
				{
					case 1:
					case 2:
					case 3:
					case 4:
						return null;
					default: 
						throw new System.ApplicationException("Unknown type");
				}
			}
		}

		public override string SupportObjAlias
		{
			get
			{
				switch(m_type)
				{
					case 1:
						// Types 1 and 2 share POWDER09_1800, and types 3 and 4 share
						// POWDER09_2300.
						return POWDER09_1800;
					case 2:
						return POWDER09_1800;
					case 3:
						return POWDER09_2300;
					case 4:
						return POWDER09_2300;
					default: 
						throw new System.ApplicationException("Unknown type");
				}
			}
		}

		public override string SewObjAlias
		{
			get
			{
				switch(m_type)
				{
					case 1:
					case 2:
					case 3:
					case 4:
						return null;
					default: 
						throw new System.ApplicationException("Unknown type");
				}
			}
		}

		public override string BottomObjAlias
		{
			get
			{
				switch(m_type)
				{
					case 1:
					case 2:
					case 3:
					case 4:
						return null;
					default: 
						throw new System.ApplicationException("Unknown type");
				}
			}
		}

		public override Tform getLeftSupportTform()
		{
			switch(m_type)
			{
				case 1:
					// Left and right supports are mirror shifts along X; type 2, for example, puts
					// them at -SUPPORT_DELTAX_900 and +SUPPORT_DELTAX_900.
					return getShiftTform(-SUPPORT_DELTAX_600, 0, 0);
				case 2:
					return getShiftTform(-SUPPORT_DELTAX_900, 0, 0);
				case 3:
					return getShiftTform(-SUPPORT_DELTAX_600, 0, 0);
				case 4:
					return getShiftTform(-SUPPORT_DELTAX_900, 0, 0);
				default: 
					throw new System.ApplicationException("Unknown type");
			}
		}

		public override Tform getRightSupportTform()
		{
			switch(m_type)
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

		public override Tform getBuckleTform()
		{
			switch(m_type)
			{
				case 1:
				case 2:   
				case 3:
				case 4:
					return null;
				default: 
					throw new System.ApplicationException("Unknown type");
			}
		}

		public override Tform getBottomTform()
		{
			switch(m_type)
			{
				case 1:
				case 2:   
				case 3:
				case 4:
					return null;
				default: 
					throw new System.ApplicationException("Unknown type");
			}
		}

		public override Tform getSewTform()
		{
			switch(m_type)
			{
				case 1:
				case 2:   
				case 3:
				case 4:
					return null;
				default: 
					throw new System.ApplicationException("Unknown type");
			}
		}

		public override bool HaveDiffSupport
		{
			get
			{
				// Not switched on m_type, so this returns false even for unknown types.
				return false;
			}
		}

		public override InsertRulesList getSectionInsRules()
		{
			InsertRulesList resRulesList = new InsertRulesList();

			ulong[] buclGuid = null;
			ulong[] ownGuid = null;
			double endY;

			// The cases are ordered 1, 3, 2, 4: GUIDs follow the 600/900 pairing (1 and 3 against
			// 2 and 4), while endY follows the length, LEN_1800 for 1 and 2 and LEN_2300 for 3 and
			// 4, each minus INS_ENDDELTAY1.
			switch(m_type)
			{
				case 1:
					buclGuid = RuleTypeEnum.KP_INS_BUCKLE_600;
					ownGuid = RuleTypeEnum.KP_INS_SEC_OBJ_600;
					endY = LEN_1800 - INS_ENDDELTAY1;
					break;
				case 3:
					buclGuid = RuleTypeEnum.KP_INS_BUCKLE_600;
					ownGuid = RuleTypeEnum.KP_INS_SEC_OBJ_600;
					endY = LEN_2300 - INS_ENDDELTAY1;
					break;
				case 2:
					buclGuid = RuleTypeEnum.KP_INS_BUCKLE_900;
					ownGuid = RuleTypeEnum.KP_INS_SEC_OBJ_900;
					endY = LEN_1800 - INS_ENDDELTAY1;
					break;
				case 4:
					buclGuid = RuleTypeEnum.KP_INS_BUCKLE_900;
					ownGuid = RuleTypeEnum.KP_INS_SEC_OBJ_900;
					endY = LEN_2300 - INS_ENDDELTAY1;
					break;
				default: 
					throw new System.ApplicationException("Unknown type");
			}

			// The buckle rule's point pairs the start INS_STARTY1 with the computed endY.
			double[] endBucklePt = new double[] {INS_STARTY1, endY};

			// The first rule covers section objects from INS_STARTY1 to endY in steps of
			// INS_DELTAY at height INS_Z with direction {0, 0, 1}; the second places buckles at
			// endBucklePt.
			resRulesList.addRule(getSecInsertRule(INS_STARTY1, endY, INS_DELTAY
				, 0, INS_Z
				, new double[]{0, 0, 1}
				, ownGuid));

			resRulesList.addRule(getSecInsertRule(endBucklePt, 0, 0
				, buclGuid));
			return resRulesList;
		}

		/// <summary>
		/// Only section insert rules exist for this type; the support, buckle, bottom and sew rule
		/// lists are null.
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
