/*
 * Supplies a powder section's geometry for one of four section types held in m_type, with each
 * override switching on that type and throwing ApplicationException for any other value. Only the
 * support has a block: the two types with the 1800 prefix share one support alias and the two with
 * 2300 share another. The left and right support copies are mirrored X shifts sized by the 600 or
 * 900 suffix. Buckle, sew and bottom have no block or transform. Only section insertion yields
 * rules; every other rule getter returns null.
 */
using System;
using CyteRel.bCAD4;
using drarebex.sydevia.nonfood.objtypes.kaskad;

namespace drarebex.sydevia.nonfood.objtypes.kaskad.powder
{
	public class Support10 : KaskadSection
	{
		public Support10() : base()
		{
		}
		public Support10(int type) : base(type)
		{
		}

		/// <summary>
		/// Null for each of the four known types, so no buckle object is placed; this keeps the
		/// same throw-on-unknown check as the other members.
		/// </summary>
		public override string BuckleObjAlias
		{
			get
			{
				switch ( m_type )
				{
					case SEC_1800_600:
					case SEC_1800_900:
					case SEC_2300_600:
					case SEC_2300_900: 
						return null;
					default: throw new ApplicationException("Unknown type");
				}
			}
		}

		/// <summary>
		/// The alias depends only on the length prefix: SEC_1800_600 and SEC_1800_900 both give
		/// POWDER10_1800.
		/// </summary>
		public override string SupportObjAlias
		{
			get
			{
				switch ( m_type )
				{
					case SEC_1800_600: return POWDER10_1800;
					case SEC_1800_900: return POWDER10_1800;
					case SEC_2300_600: return POWDER10_2300;
					case SEC_2300_900: return POWDER10_2300;
					default: throw new ApplicationException("Unknown type");
				}
				
			}
		}
		public override string SewObjAlias
		{
			get
			{
				switch ( m_type )
				{
					case SEC_1800_600:
					case SEC_1800_900:
					case SEC_2300_600:
					case SEC_2300_900:
						return null;
					default: throw new ApplicationException("Unknown type");
				}
			}
		}
		public override string BottomObjAlias
		{
			get
			{
				switch ( m_type )
				{
					case SEC_1800_600:
					case SEC_1800_900:
					case SEC_2300_600:
					case SEC_2300_900: 
						return null;
					default: throw new ApplicationException("Unknown type");
				}
			}
		}

		/// <summary>
		/// The shift depends only on the width suffix, so SEC_1800_900 and SEC_2300_900 both move
		/// by -SUPPORT_DELTAX_900 along X; getRightSupportTform uses the same magnitude with the
		/// opposite sign.
		/// </summary>
		public override Tform getLeftSupportTform()
		{
			switch ( m_type )
			{
				case SEC_1800_600: return getShiftTform( -SUPPORT_DELTAX_600, 0, 0 );
				case SEC_1800_900: return getShiftTform( -SUPPORT_DELTAX_900, 0, 0 );
				case SEC_2300_600: return getShiftTform( -SUPPORT_DELTAX_600, 0, 0 );
				case SEC_2300_900: return getShiftTform( -SUPPORT_DELTAX_900, 0, 0 );
				default: throw new ApplicationException("Unknown type");
			}
		}
		public override Tform getRightSupportTform()
		{
			switch ( m_type )
			{
				case SEC_1800_600: return getShiftTform( SUPPORT_DELTAX_600, 0, 0 );
				case SEC_1800_900: return getShiftTform( SUPPORT_DELTAX_900, 0, 0 );
				case SEC_2300_600: return getShiftTform( SUPPORT_DELTAX_600, 0, 0 );
				case SEC_2300_900: return getShiftTform( SUPPORT_DELTAX_900, 0, 0 );
				default: throw new ApplicationException("Unknown type");
			}
		}
		/// <summary>
		/// Null transforms go with the null buckle, bottom and sew aliases for the same four types.
		/// </summary>
		public override Tform getBuckleTform()
		{
			switch ( m_type )
			{
				case SEC_1800_600:
				case SEC_1800_900:
				case SEC_2300_600:
				case SEC_2300_900:
					return null;
				default: throw new ApplicationException("Unknown type");
			}
		}
		public override Tform getBottomTform()
		{
			switch ( m_type )
			{
				case SEC_1800_600:
				case SEC_1800_900:
				case SEC_2300_600:
				case SEC_2300_900: 
					return null;
				default: throw new ApplicationException("Unknown type");
			}
		}
		public override Tform getSewTform()
		{
			switch ( m_type )
			{
				case SEC_1800_600:
				case SEC_1800_900:
				case SEC_2300_600:
				case SEC_2300_900:
					return null;
				default: throw new ApplicationException("Unknown type");
			}
		}
		/// <summary>
		/// False for every type, since the left and right support use the same alias and differ
		/// only by their shift.
		/// </summary>
		public override bool HaveDiffSupport
		{
			get { return false; }
		}

		/// <summary>
		/// Builds two rules from a guid pair chosen by width and an end value chosen by length.
		/// </summary>
		public override InsertRulesList getSectionInsRules()
		{
			InsertRulesList insertRules = new InsertRulesList();
			ulong[] buckleGuid = null;
			ulong[] sectionGuid = null;
			double end;

			switch ( m_type )
			{
				case SEC_1800_600:
					buckleGuid = RuleTypeEnum.KP_INS_BUCKLE_600;
					sectionGuid = RuleTypeEnum.KP_INS_SEC_OBJ_600;
					// For SEC_1800_600 the end is LEN_1800 - INS_ENDDELTAY1; the 900 variant of
					// the same length gets the same end and differs only in its guids.
					end = LEN_1800-INS_ENDDELTAY1;
					break;
				case SEC_2300_600:
					buckleGuid = RuleTypeEnum.KP_INS_BUCKLE_600;
					sectionGuid = RuleTypeEnum.KP_INS_SEC_OBJ_600;
					end = LEN_2300-INS_ENDDELTAY1;
					break;
				case SEC_1800_900:
					buckleGuid = RuleTypeEnum.KP_INS_BUCKLE_900;
					sectionGuid = RuleTypeEnum.KP_INS_SEC_OBJ_900;
					end = LEN_1800-INS_ENDDELTAY1;
					break;
				case SEC_2300_900:
					buckleGuid = RuleTypeEnum.KP_INS_BUCKLE_900;
					sectionGuid = RuleTypeEnum.KP_INS_SEC_OBJ_900;
					end = LEN_2300-INS_ENDDELTAY1;
					break;
				default: throw new ApplicationException("Unknown type");
			}

			// Passed as the mask for the repeated section rule, together with a Z offset of
			// -INS_Z.
			double[] bottomMask = {0, 0, -1};
			double[] endPoint = {INS_STARTY1, end};
			// The first rule spans INS_STARTY1 to end with INS_DELTAY, placing the section
			// objects.
			insertRules.addRule( getSecInsertRule(INS_STARTY1, end, INS_DELTAY,
				0, -INS_Z, bottomMask, sectionGuid ) );
			// The second rule receives only the two endpoints and zero offsets, placing the buckle
			// objects at those positions.
			insertRules.addRule( getSecInsertRule(endPoint, 0, 0, buckleGuid ) );

			return insertRules;
		}

		/// <summary>
		/// No separate rules are given for supports, buckles, bottoms or sew objects.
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
