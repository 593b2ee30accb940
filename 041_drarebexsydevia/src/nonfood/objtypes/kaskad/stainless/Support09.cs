/*
 * Stainless Kaskad section with four variants that combine a length (1800 or 2300) and a depth
 * (600 or 900). Members that switch on m_type throw ApplicationException for any other value. The
 * support alias depends only on length. The left and right support shifts depend only on depth and
 * mirror each other along X. Buckle, sew and bottom aliases and transforms are null for all four
 * variants. getSectionInsRules builds the only non-null rule list, taking rule IDs from the depth
 * and the run length from the length.
 */
using System;
using CyteRel.bCAD4;

namespace drarebex.sydevia.nonfood.objtypes.kaskad.stainless
{

	public class Support09 : KaskadSection
	{
		public Support09()
		{}

		/// <summary>
		/// The type must be one of SEC_1800_600..SEC_2300_900, or every member below throws.
		/// </summary>
		public Support09(int type) : base(type)
		{
		}

		public override string BuckleObjAlias
		{
			get {
				// All four variants yield null, so reading this property only checks m_type.
				switch (m_type) {
					case SEC_1800_600:
						return null;
					case SEC_1800_900:
						return null;
					case SEC_2300_600:
						return null;
					case SEC_2300_900:
						return null;
					default:
						throw new System.ApplicationException("Unknown type");
				}
			}
		}

		public override string SupportObjAlias
		{
			get {
				// SEC_1800_600 and SEC_1800_900 use the 1800 support, SEC_2300_600 and SEC_2300_900 the 2300 one.
				switch (m_type) {
					case SEC_1800_600:
						// Both 1800 variants share one support alias regardless of depth.
						return STAINLESS09_1800;
					case SEC_1800_900:
						return STAINLESS09_1800;
					case SEC_2300_600:
						return STAINLESS09_2300;
					case SEC_2300_900:
						return STAINLESS09_2300;
					default:
						throw new System.ApplicationException("Unknown type");
				}
			}
		}

		public override string SewObjAlias
		{
			get {
				switch (m_type) {
					case SEC_1800_600:
						return null;
					case SEC_1800_900:
						return null;
					case SEC_2300_600:
						return null;
					case SEC_2300_900:
						return null;
					default:
						throw new System.ApplicationException("Unknown type");
				}
			}
		}

		public override string BottomObjAlias
		{
			get {
				switch (m_type) {
					case SEC_1800_600:
						return null;
					case SEC_1800_900:
						return null;
					case SEC_2300_600:
						return null;
					case SEC_2300_900:
						return null;
					default:
						throw new System.ApplicationException("Unknown type");
				}
			}
		}

		public override Tform getLeftSupportTform()
		{
			switch (m_type) {
				case SEC_1800_600:
					// Left support is shifted along -X by the depth's delta: SUPPORT_DELTAX_600
					// for depth 600 and SUPPORT_DELTAX_900 for depth 900.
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

		public override Tform getRightSupportTform()
		{
			// Mirror of getLeftSupportTform: the same delta in +X, so the two supports sit
			// symmetrically about the section origin in X.
			switch (m_type) {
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

		public override Tform getBuckleTform()
		{
			// Null for every valid variant; the switch exists to reject unknown types.
			switch (m_type) {
				case SEC_1800_600:
					return null;
				case SEC_1800_900:
					return null;
				case SEC_2300_600:
					return null;
				case SEC_2300_900:
					return null;
				default:
					throw new System.ApplicationException("Unknown type");
			}
		}

		public override Tform getBottomTform()
		{
			switch (m_type) {
				case SEC_1800_600:
					return null;
				case SEC_1800_900:
					return null;
				case SEC_2300_600:
					return null;
				case SEC_2300_900:
					return null;
				default:
					throw new System.ApplicationException("Unknown type");
			}
		}

		public override Tform getSewTform()
		{
			switch (m_type) {
				case SEC_1800_600:
					return null;
				case SEC_1800_900:
					return null;
				case SEC_2300_600:
					return null;
				case SEC_2300_900:
					return null;
				default:
					throw new System.ApplicationException("Unknown type");
			}
		}
		
		/// <summary>
		/// Returns false without checking m_type, so this property does not throw for an unknown
		/// type.
		/// </summary>
		public override bool HaveDiffSupport
		{
			get {
				return false;
			}
		}

		public override InsertRulesList getSectionInsRules()
		{
			InsertRulesList rules = new InsertRulesList();
			// Initialized to null only for definite assignment, because every valid case
			// overwrites them and the default throws first.
			ulong[] id_table = null, id_sect = null;
			double len;
			double[] offset1, offset2;

			// Depth picks the _600 or _900 rule IDs, and length picks LEN_1800 or LEN_2300 less
			// INS_ENDDELTAY1; for example, SEC_2300_900 gives KS_INS_BUCKLE_900,
			// KS_INS_SEC_OBJ_900 and len = LEN_2300 - INS_ENDDELTAY1.
			switch (m_type) {
				case SEC_1800_600:
					id_table = RuleTypeEnum.KS_INS_BUCKLE_600;
					id_sect = RuleTypeEnum.KS_INS_SEC_OBJ_600;
					len = LEN_1800 - INS_ENDDELTAY1;
					break;
				case SEC_2300_600:
					id_table = RuleTypeEnum.KS_INS_BUCKLE_600;
					id_sect = RuleTypeEnum.KS_INS_SEC_OBJ_600;
					len = LEN_2300 - INS_ENDDELTAY1;
					break;
				case SEC_1800_900:
					id_table = RuleTypeEnum.KS_INS_BUCKLE_900;
					id_sect = RuleTypeEnum.KS_INS_SEC_OBJ_900;
					len = LEN_1800 - INS_ENDDELTAY1;
					break;
				case SEC_2300_900:
					id_table = RuleTypeEnum.KS_INS_BUCKLE_900;
					id_sect = RuleTypeEnum.KS_INS_SEC_OBJ_900;
					len = LEN_2300 - INS_ENDDELTAY1;
					break;
				default:
					throw new System.ApplicationException("Unknown type");
			}

			// offset1 pairs the start INS_STARTY1 with the computed len for the second rule;
			// offset2 is the (0, 0, 1) vector given to the first.
			offset1 = new double[]{INS_STARTY1, len};
			offset2 = new double[]{0, 0, 1};

			// Two rules, added in this order: one for the id_sect objects built from start, len,
			// INS_DELTAY and INS_Z, then one for the id_table object at offset1.
			rules.addRule(getSecInsertRule(INS_STARTY1, len, INS_DELTAY, 0, INS_Z, offset2, id_sect));
			rules.addRule(getSecInsertRule(offset1, 0, 0, id_table));
			return rules;
		}

		public override InsertRulesList getSupportInsRules()
		{
			// Only section rules exist; the support, buckle, bottom and sew lists are null.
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
