/*
 * Every member that switches on m_type throws ApplicationException for anything outside the four
 * SEC_ types, even where all valid cases return null. An invalid type is therefore caught by
 * whichever of these members is read first. Supports get the stainless alias by length and are
 * shifted symmetrically along X by the delta for their width. Section placement comes only from
 * getSectionInsRules; support, buckle, bottom and sew insertion rules are null.
 */
using CyteRel.bCAD4;

namespace drarebex.sydevia.nonfood.objtypes.kaskad.stainless
{
	/// <summary>
	/// Support-only variant: SEC_1800_600 and SEC_1800_900 are 1800 long, SEC_2300_600 and SEC_2300_900 are 2300; SEC_1800_600 and SEC_2300_600 use the 600
	/// offsets and rules, SEC_1800_900 and SEC_2300_900 the 900 ones. It has no buckle, sew or bottom part.
	/// </summary>
	public class Support07 : KaskadSection
	{
		public Support07()
		{
		}
		public Support07(int type):base(type)
		{
		}
		public override string BuckleObjAlias
		{
			get
			{
				switch(m_type)
				{
					case SEC_1800_600:
					case SEC_1800_900:
					case SEC_2300_600:
					case SEC_2300_900:
						return null;
					default:
						throw new System.ApplicationException("Unknown type");
				}
			}
		}
		/// <summary>
		/// The support alias depends only on length: both 1800 types use STAINLESS07_1800 and both
		/// 2300 types use STAINLESS07_2300.
		/// </summary>
		public override string SupportObjAlias
		{
			get
			{
				switch (m_type)
				{
					case SEC_1800_600:
						return STAINLESS07_1800;
					case SEC_1800_900:
						return STAINLESS07_1800;
					case SEC_2300_600:
						return STAINLESS07_2300;
					case SEC_2300_900:
						return STAINLESS07_2300;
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
					case SEC_1800_600:
					case SEC_1800_900:
					case SEC_2300_600:
					case SEC_2300_900:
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
					case SEC_1800_600:
					case SEC_1800_900:
					case SEC_2300_600:
					case SEC_2300_900:
						return null;
					default:
						throw new System.ApplicationException("Unknown type");
				}
			}
		}
		/// <summary>
		/// The left support moves by minus the delta for its width along X; for example,
		/// SEC_2300_900 uses -SUPPORT_DELTAX_900. Length does not change the shift.
		/// </summary>
		public override Tform getLeftSupportTform()
		{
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
					throw new System.ApplicationException("Unknown type");
			}
		}
		/// <summary>
		/// Mirror of the left support with a positive shift, keeping both supports symmetric about
		/// the origin.
		/// </summary>
		public override Tform getRightSupportTform()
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
					throw new System.ApplicationException("Unknown type");
			}
		}
		/// <summary>
		/// Null for every valid type, matching the null buckle alias; the switch only rejects
		/// unknown types.
		/// </summary>
		public override Tform getBuckleTform()
		{
			switch(m_type)
			{
				case SEC_1800_600:
				case SEC_1800_900:
				case SEC_2300_600:
				case SEC_2300_900:
					return null;
				default:
					throw new System.ApplicationException("Unknown type");
			}
		}
		public override Tform getBottomTform()
		{
			switch(m_type)
			{
				case SEC_1800_600:
				case SEC_1800_900:
				case SEC_2300_600:
				case SEC_2300_900:
					return null;
				default:
					throw new System.ApplicationException("Unknown type");
			}
		}
		public override Tform getSewTform()
		{
			switch(m_type)
			{
				case SEC_1800_600:
				case SEC_1800_900:
				case SEC_2300_600:
				case SEC_2300_900:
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
		/// Builds two rules: section objects stepped by INS_DELTAY from INS_STARTY2 to the length
		/// less INS_ENDDELTAY1, facing +Z, plus a buckle rule at INS_STARTY1 and that same end.
		/// </summary>
		public override InsertRulesList getSectionInsRules()
		{
		  InsertRulesList irList = new InsertRulesList();

		  ulong[] buckleGuid = null;
		  ulong[] secObjectGuid = null;
		  // maxY needs no initializer, because every case assigns it and the default throws, so
		  // the compiler sees it as assigned.
		  double maxY;
		  double[] minBuckPoint;

		  // Length sets maxY and width picks the buckle and section-object rule types; for
		  // example, SEC_2300_900 gives maxY = LEN_2300 - INS_ENDDELTAY1 with the 900 rule types.
		  switch(m_type)
		  {
			case SEC_1800_600:
			  buckleGuid = RuleTypeEnum.KS_INS_BUCKLE_600;
			  secObjectGuid = RuleTypeEnum.KS_INS_SEC_OBJ_600;
			  maxY = LEN_1800 - INS_ENDDELTAY1;
			  break;
			case SEC_2300_600:
			  buckleGuid = RuleTypeEnum.KS_INS_BUCKLE_600;
			  secObjectGuid = RuleTypeEnum.KS_INS_SEC_OBJ_600;
			  maxY = LEN_2300 - INS_ENDDELTAY1;
			  break;
			case SEC_1800_900:
			  buckleGuid = RuleTypeEnum.KS_INS_BUCKLE_900;
			  secObjectGuid = RuleTypeEnum.KS_INS_SEC_OBJ_900;
			  maxY = LEN_1800 - INS_ENDDELTAY1;
			  break;
			case SEC_2300_900:
			  buckleGuid = RuleTypeEnum.KS_INS_BUCKLE_900;
			  secObjectGuid = RuleTypeEnum.KS_INS_SEC_OBJ_900;
			  maxY = LEN_2300 - INS_ENDDELTAY1;
			  break;

			default:
			  throw new System.ApplicationException("Unknown type");
		  }

		  // Buckles go at the buckle start and at the end of the section-object range.
		  minBuckPoint = new double[] { INS_STARTY1, maxY };

		  // The 0 argument and the +Z direction are the same for every type; only the range end
		  // and the rule type change.
		  irList.addRule(getSecInsertRule(INS_STARTY2, maxY, INS_DELTAY, 0, INS_Z,
			 new double[] { 0, 0, 1 }, secObjectGuid));
		  // The buckle rule takes the two fixed Y positions from minBuckPoint, with both remaining
		  // arguments 0.
		  irList.addRule(getSecInsertRule(minBuckPoint,
			  0, 0, buckleGuid));
		  return irList;
		}
		/// <summary>
		/// Support, buckle, bottom and sew parts get no insertion rules; only the section rules
		/// above are built.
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
