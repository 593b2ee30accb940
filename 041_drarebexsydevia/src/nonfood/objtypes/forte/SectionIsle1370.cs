/*
 * Describes one island section whose parts depend on m_type, which is one of the eight codes
 * below: widths 600, 900 and 1200 for LDSP and NOSEW, and 600 and 900 for EC. Every switch here
 * throws ApplicationException for any other value. NOSEW types have no sew or bottom part, so
 * their aliases and tforms are null. The other types place those parts with an identity Tform.
 */
using CyteRel.bCAD4;

namespace drarebex.sydevia.nonfood.objtypes.forte
{
	public class SectionIsle1370 : ForteSection
	{
		/// <summary>
		/// Type codes stored in m_type; the width in each name picks the buckle, sew and bottom
		/// sizes and the support shift.
		/// </summary>
		public const int LDSP_600 = 1;
		public const int LDSP_900 = 2;
		public const int LDSP_1200 = 3;
		public const int EC_600 = 4;
		public const int EC_900 = 5;
		public const int NOSEW_600 = 6;
		public const int NOSEW_900 = 7;
		public const int NOSEW_1200 = 8;

		public SectionIsle1370()
		{
		}
		public SectionIsle1370(int type):base(type)
		{
		}



		/// <summary>
		/// EC_900 uses the 843 buckle, like LDSP_900 and NOSEW_900.
		/// </summary>
		public override string BuckleObjAlias
		{
			get
			{
				switch(m_type)
				{
					case LDSP_600:
						return "buckle_1370_573";
					case LDSP_900:
						return "buckle_1370_843";
					case LDSP_1200:
						return "buckle_1370_1173";
					case EC_600:
						return "buckle_1370_573";
					case EC_900:
						return "buckle_1370_843";
					case NOSEW_600:
						return "buckle_1370_573";
					case NOSEW_900:
						return "buckle_1370_843";
					case NOSEW_1200:
						return "buckle_1370_1173";

					default:
						throw new System.ApplicationException("Unknown type");
				}
			}
		}
		/// <summary>
		/// Every type gets the same support alias, but the switch still throws for an unknown type.
		/// </summary>
		public override string SupportObjAlias
		{
			get
			{
				switch (m_type)
				{
					case LDSP_600:
						return "65481";
					case LDSP_900:
						return "65481";
					case LDSP_1200:
						return "65481";
					case EC_600:
						return "65481";
					case EC_900:
						return "65481";
					case NOSEW_600:
						return "65481";
					case NOSEW_900:
						return "65481";
					case NOSEW_1200:
						return "65481";
					default:
						throw new System.ApplicationException("Unknown type");
				}
			}
		}
		/// <summary>
		/// LDSP types use the 1370 inner sew parts and EC types the 2400 ones, each sized 573 or
		/// 873; NOSEW types return null, matching their null sew tform.
		/// </summary>
		public override string SewObjAlias
		{
			get
			{
				switch (m_type)
				{
					case LDSP_600:
						return "sew_int_1370_573";
					case LDSP_900:
						return "sew_int_1370_873";
					case LDSP_1200:
						return "sew_int_1370_1173";
					case EC_600:
						return "sew_ec_2400_573";
					case EC_900:
						return "sew_ec_2400_873";
					case NOSEW_600:
						return null;
					case NOSEW_900:
						return null;
					case NOSEW_1200:
						return null;
					default:
						throw new System.ApplicationException("Unknown type");
				}
			}
		}
		/// <summary>
		/// LDSP and EC share one bottom alias per width; NOSEW types get null, matching
		/// getBottomTform.
		/// </summary>
		public override string BottomObjAlias
		{
			get
			{
				switch (m_type)
				{
					case LDSP_600:
						return "bot_isle_573";
					case LDSP_900:
						return "bot_isle_873";
					case LDSP_1200:
						return "bot_isle_1173";
					case EC_600:
						return "bot_isle_573";
					case EC_900:
						return "bot_isle_873";
					case NOSEW_600:
						return null;
					case NOSEW_900:
						return null;
					case NOSEW_1200:
						return null;
					default:
						throw new System.ApplicationException("Unknown type");
				}
			}
		}
		/// <summary>
		/// Shifts the left support along X by a per-width amount: 299 for the 600 types, 449 for
		/// 900 and 599 for 1200, so LDSP_900 gets a shift of -449, 0, 0.
		/// </summary>
		public override Tform getLeftSupportTform()
		{
			switch (m_type)
			{
				case LDSP_600:
					return getShiftTform(-299, 0, 0);
				case LDSP_900:
					return getShiftTform(-449, 0, 0);
				case LDSP_1200:
					return getShiftTform(-599, 0, 0);
				case EC_600:
					return getShiftTform(-299, 0, 0);
				case EC_900:
					return getShiftTform(-449, 0, 0);
				case NOSEW_600:
					return getShiftTform(-299, 0, 0);
				case NOSEW_900:
					return getShiftTform(-449, 0, 0);
				case NOSEW_1200:
					return getShiftTform(-599, 0, 0);
				default:
					throw new System.ApplicationException("Unknown type");
			}
		}
		/// <summary>
		/// Mirror of getLeftSupportTform with positive X, so the two supports sit symmetric about
		/// the section origin, for example at -599 and +599 for the 1200 types.
		/// </summary>
		public override Tform getRightSupportTform()
		{
			switch (m_type)
			{
				case LDSP_600:
					return getShiftTform(299, 0, 0);
				case LDSP_900:
					return getShiftTform(449, 0, 0);
				case LDSP_1200:
					return getShiftTform(599, 0, 0);
				case EC_600:
					return getShiftTform(299, 0, 0);
				case EC_900:
					return getShiftTform(449, 0, 0);
				case NOSEW_600:
					return getShiftTform(299, 0, 0);
				case NOSEW_900:
					return getShiftTform(449, 0, 0);
				case NOSEW_1200:
					return getShiftTform(599, 0, 0);
				default:
					throw new System.ApplicationException("Unknown type");
			}
		}
		/// <summary>
		/// Every type places its buckle with an identity Tform; only the alias differs.
		/// </summary>
		public override Tform getBuckleTform()
		{
			switch (m_type)
			{
				case LDSP_600:
					return new Tform(); 
				case LDSP_900:
					return  new Tform(); 
				case LDSP_1200:
					return new Tform(); 
				case EC_600:
					return new Tform(); 
				case EC_900:
					return new Tform(); 
				case NOSEW_600:
					return new Tform(); 
				case NOSEW_900:
					return new Tform(); 
				case NOSEW_1200:
					return new Tform(); 
				default:
					throw new System.ApplicationException("Unknown type");
			}
		}
		/// <summary>
		/// Null exactly for the NOSEW types, as are getSewTform and the sew and bottom aliases.
		/// </summary>
		public override Tform getBottomTform()
		{
			switch (m_type)
			{
				case LDSP_600:
					return new Tform();
				case LDSP_900:
					return new Tform();
				case LDSP_1200:
					return new Tform();
				case EC_600:
					return new Tform();
				case EC_900:
					return new Tform();
				case NOSEW_600:
					return null;
				case NOSEW_900:
					return null;
				case NOSEW_1200:
					return null;
				default:
					throw new System.ApplicationException("Unknown type");
			}
		}
		public override Tform getSewTform()
		{
			switch (m_type)
			{
				case LDSP_600:
					return new Tform();
				case LDSP_900:
					return new Tform();
				case LDSP_1200:
					return new Tform();
				case EC_600:
					return new Tform();
				case EC_900:
					return new Tform();
				case NOSEW_600:
					return null;
				case NOSEW_900:
					return null;
				case NOSEW_1200:
					return null;
				default:
					throw new System.ApplicationException("Unknown type");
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
		/// Builds one rule whose rule type depends only on width, shared across LDSP, EC and NOSEW.
		/// EC has no 1200 case, so the cases cover exactly the eight type codes.
		/// </summary>
		public override InsertRulesList getSectionInsRules()
		{
		  InsertRulesList irList = new InsertRulesList();

		  ulong[] insType = null;

		  switch(m_type)
		  {
			case LDSP_600:
			case EC_600:
			case NOSEW_600:
			  insType = RuleTypeEnum.INS_SEC_600_OBJ;
			  break;
			case LDSP_900:
			case EC_900:
			case NOSEW_900:
			  insType = RuleTypeEnum.INS_SEC_900_OBJ;
			  break;

			case LDSP_1200:
			case NOSEW_1200:
			  insType = RuleTypeEnum.INS_SEC_1200_OBJ;
			  break;

			default:
			  throw new System.ApplicationException("Unknown type");
		  }

		  // The insertion point is the same for every type: a two-sided point at the origin with
		  // opposite +Z and -Z directions.
		  InsPoint ip = getTwoSideSectionInsPoint(new double[]{0,0,0},
			  312, 1315, 50, 25, -25,
			  new double[] {0,0,1 }, new double[] {0, 0, -1});

		  irList.addRule(new InsertRule(insType, ip));

		  return irList;
		}
		/// <summary>
		/// Uses the same two-sided insertion point as getSectionInsRules with the support rule
		/// type, and never reads m_type, so an unknown type does not throw here.
		/// </summary>
		public override InsertRulesList getSupportInsRules()
		{
		  InsertRulesList irList = new InsertRulesList();
		  InsPoint ip = getTwoSideSectionInsPoint(new double[]{0,0,0},
			  312, 1315, 50, 25, -25,
			  new double[] {0,0,1 }, new double[] {0, 0, -1});

		  irList.addRule(new InsertRule(RuleTypeEnum.INS_SUPPORT_OBJ, ip));

		  return irList;
		}
		/// <summary>
		/// No buckle, bottom or sew insertion rules for any type; callers get null rather than an
		/// empty list.
		/// </summary>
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
