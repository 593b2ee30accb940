/*
 * Describes one family of sections by integer type code. For each type it chooses the block
 * aliases for support, buckle, sew and bottom parts, the transforms that place them, and the
 * insertion rules listing where sections, podiums, supports and holders attach. ForteSection fixes
 * the database table and the section GUID set for the whole family and adds a helper that turns
 * one Y range into one insertion rule. SectionLType2400 answers every per-type member with a
 * switch over m_type, and each switch throws ApplicationException for a code outside 1..18.
 */
using System;

using IDataObject = System.Windows.Forms.IDataObject;
using CyteRel.bCAD4;

using drarebex.sydevia.nonfood;

namespace drarebex.sydevia.nonfood.objtypes.forte
{
	/// <summary>
	/// Base for this family's sections. Its constructors only forward to Section, and subclasses
	/// supply all per-type data.
	/// </summary>
	public abstract class ForteSection : Section
	{
		#region Constructors

		protected internal ForteSection() : base() {}

		protected internal ForteSection(int type) : base(type) {}

		#endregion

		#region public

		/// <summary>
		/// Passes a one-element array {0} plus the range, step and z unchanged to
		/// getOneSideSectionInsPoint, then tags the resulting point with guid, so each call yields
		/// exactly one rule.
		/// </summary>
		protected internal virtual InsertRule getSectionAndSupportInsPoint(double startY, double endY, double deltaY, double z, ulong[] guid)
		{
			InsPoint res = getOneSideSectionInsPoint(new double[] {0}, startY, endY, deltaY, z);
			return new InsertRule(guid, res);
		}
		#endregion

		/// <summary>
		/// Shared by every section of this family; SectionLType2400 does not override it.
		/// </summary>
		public override string DataBaseTableName
		{
			get
			{
				return "ForteBlock";
			}
		}

		/// <summary>
		/// Returns the family-wide GUID set, not one chosen per type.
		/// </summary>
		public override ulong[] getSectionsInsGuid()
		{
			return drarebex.sydevia.nonfood.RuleTypeEnum.FORTE_SEC_TYPE;
		}
	}

	/// <summary>
	/// Type codes run 1..18: two corner codes, then 600/900/1200 variants of several kinds. The
	/// GLASS and PERFORATED kinds exist only at 600 and 900, so no switch below has a 1200 case for
	/// them.
	/// </summary>
	public class SectionLType2400 : ForteSection
	{
		#region Public vars

		public const int CORNER_INT =	1;
		public const int CORNER_EXT =	2;
		public const int LDSP_INT_600 =	3;
		public const int LDSP_INT_900 =	4;
		public const int LDSP_INT_1200 =5;
		public const int LDSP_EXT_600 =	6;
		public const int LDSP_EXT_900 =	7;
		public const int LDSP_EXT_1200 =8;
		public const int EC_600 =		9;
		public const int EC_900 =		10;
		public const int EC_1200 =		11;
		public const int GLASS_600 =	12;
		public const int GLASS_900 =	13;
		public const int PERFORATED_600 = 14;
		public const int PERFORATED_900 =	15;
		public const int NOSEW_600 =	16;
		public const int NOSEW_900 =	17;
		public const int NOSEW_1200 =	18;

		#endregion

		#region Constructors

		public SectionLType2400() : base() {}

		public SectionLType2400(int type) : base(type) {}

		#endregion

		#region public

		/// <summary>
		/// Null for the corner, glass and perforated types. The others share three aliases by
		/// width, so the INT, EXT, EC and NOSEW codes of one width map to the same name.
		/// </summary>
		public override string BuckleObjAlias
		{

			get
			{
                // Every switch in this class lists all 18 codes explicitly, so a new type needs a
                // case in each of them or it will throw there.
                switch (m_type)
                {
                    case CORNER_INT: return null;
                    case CORNER_EXT: return null;
                    case LDSP_INT_600: return "buckle_2400_573";
                    case LDSP_INT_900: return "buckle_2400_873";
                    case LDSP_INT_1200: return "buckle_2400_1173";
                    case LDSP_EXT_600: return "buckle_2400_573";
                    case LDSP_EXT_900: return "buckle_2400_873";
                    case LDSP_EXT_1200: return "buckle_2400_1173";
                    case EC_600: return "buckle_2400_573";
                    case EC_900: return "buckle_2400_873";
                    case EC_1200: return "buckle_2400_1173";
                    case GLASS_600: return null;
                    case GLASS_900: return null;
                    case PERFORATED_600: return null;
                    case PERFORATED_900: return null;
                    case NOSEW_600: return "buckle_2400_573";
                    case NOSEW_900: return "buckle_2400_873";
                    case NOSEW_1200: return "buckle_2400_1173";
                    default: throw new System.ApplicationException("Unknown type");
                }
			}
		}

		/// <summary>
		/// Only two aliases occur: glass and perforated types get the second and every other type
		/// the first. These are the same four types for which HaveDiffSupport is true.
		/// </summary>
		public override string SupportObjAlias
		{
			get
			{
                switch (m_type)
                {
                    case CORNER_INT: return "65479";
                    case CORNER_EXT: return "65479";
                    case LDSP_INT_600: return "65479";
                    case LDSP_INT_900: return "65479";
                    case LDSP_INT_1200: return "65479";
                    case LDSP_EXT_600: return "65479";
                    case LDSP_EXT_900: return "65479";
                    case LDSP_EXT_1200: return "65479";
                    case EC_600: return "65479";
                    case EC_900: return "65479";
                    case EC_1200: return "65479";
                    case GLASS_600: return "65480";
                    case GLASS_900: return "65480";
                    case PERFORATED_600: return "65480";
                    case PERFORATED_900: return "65480";
                    case NOSEW_600: return "65479";
                    case NOSEW_900: return "65479";
                    case NOSEW_1200: return "65479";
                    default: throw new System.ApplicationException("Unknown type");
                }
			}
		}

		/// <summary>
		/// Every type except NOSEW gets its own sew alias. The NOSEW types return null here and
		/// also get a null sew transform.
		/// </summary>
		public override string SewObjAlias
		{
			get
			{
                switch (m_type)
                {
                    case CORNER_INT: return "sew_int_corner";
                    case CORNER_EXT: return "sew_ext_corner";
                    case LDSP_INT_600: return "sew_int_2400_573";
                    case LDSP_INT_900: return "sew_int_2400_873";
                    case LDSP_INT_1200: return "sew_int_2400_1173";
                    case LDSP_EXT_600: return "sew_ext_2400_591";
                    case LDSP_EXT_900: return "sew_ext_2400_891";
                    case LDSP_EXT_1200: return "sew_ext_2400_1191";
                    case EC_600: return "sew_ec_2400_573";
                    case EC_900: return "sew_ec_2400_873";
                    case EC_1200: return "sew_ec_2400_1173";
                    case GLASS_600: return "50760";
                    case GLASS_900: return "50761";
                    case PERFORATED_600: return "50765";
                    case PERFORATED_900: return "50766";
                    case NOSEW_600: return null;
                    case NOSEW_900: return null;
                    case NOSEW_1200: return null;
                    default: throw new System.ApplicationException("Unknown type");
                }
			}
		}

		/// <summary>
		/// The corners share one bottom alias, and the rest are chosen by width. The NOSEW types
		/// return null here, matching their null bottom transform.
		/// </summary>
		public override string BottomObjAlias
		{
			get
			{
                switch (m_type)
                {
                    case CORNER_INT: return "bot_corner";
                    case CORNER_EXT: return "bot_corner";
                    case LDSP_INT_600: return "bot_573";
                    case LDSP_INT_900: return "bot_873";
                    case LDSP_INT_1200: return "bot_1173";
                    case LDSP_EXT_600: return "bot_573";
                    case LDSP_EXT_900: return "bot_873";
                    case LDSP_EXT_1200: return "bot_1173";
                    case EC_600: return "bot_573";
                    case EC_900: return "bot_873";
                    case EC_1200: return "bot_1173";
                    case GLASS_600: return "bot_573";
                    case GLASS_900: return "bot_873";
                    case PERFORATED_600: return "bot_573";
                    case PERFORATED_900: return "bot_873";
                    case NOSEW_600: return null;
                    case NOSEW_900: return null;
                    case NOSEW_1200: return null;
                    default: throw new System.ApplicationException("Unknown type");
                }
			}
		}

		/// <summary>
		/// Corners are shifted by -380.129 on the first coordinate and combined with a rotation of
		/// Utils.value45AngleRad. The straight types are only shifted: -299 for 600 widths, -449
		/// for 900 and -599 for 1200.
		/// </summary>
		public override CyteRel.bCAD4.Tform getLeftSupportTform()
		{
            switch (m_type)
            {
                case CORNER_INT:
                case CORNER_EXT:
                    CyteRel.bCAD4.Tform tfRot = new CyteRel.bCAD4.Tform();
                    tfRot.rotate(new double[] {0, 0, 0}, 0, Utils.value45AngleRad, 0);
                    CyteRel.bCAD4.Tform tfShift = getShiftTform(-380.129, 0, 0);
                    tfShift.tformTform(tfShift, tfRot);
                    return tfShift;
                case LDSP_INT_600:
                case LDSP_EXT_600:
                case EC_600:
                case NOSEW_600:
                    return getShiftTform(-299, 0, 0);
                case LDSP_INT_900:
                case LDSP_EXT_900:
                case EC_900:
                case NOSEW_900:
                    return getShiftTform(-449, 0, 0);
                case LDSP_INT_1200:
                case LDSP_EXT_1200:
                case EC_1200:
                case NOSEW_1200:
                    return getShiftTform(-599, 0, 0);
                case GLASS_600:
                case PERFORATED_600:
                    return getShiftTform(-299, 0, 0);
                case GLASS_900:
                case PERFORATED_900:
                    return getShiftTform(-449, 0, 0);
                default: throw new System.ApplicationException("Unknown type");
            }
		}

		/// <summary>
		/// Right-hand counterpart of getLeftSupportTform, with every shift and the rotation angle
		/// negated. When a width changes, keep the pair in step; for example, 1200 types use 599
		/// here and -599 there.
		/// </summary>
		public override CyteRel.bCAD4.Tform getRightSupportTform()
		{
            switch (m_type)
            {
                case CORNER_INT:
                case CORNER_EXT:
                    CyteRel.bCAD4.Tform tfRot = new CyteRel.bCAD4.Tform();
                    tfRot.rotate(new double[] {0, 0, 0}, 0, -Utils.value45AngleRad, 0);
                    CyteRel.bCAD4.Tform tfShift = getShiftTform(380.129, 0, 0);
                    tfShift.tformTform(tfShift, tfRot);
                    return tfShift;
                case LDSP_INT_600:
                case LDSP_EXT_600:
                case EC_600:
                case NOSEW_600:
                    return getShiftTform(299, 0, 0);
                case LDSP_INT_900:
                case LDSP_EXT_900:
                case EC_900:
                case NOSEW_900:
                    return getShiftTform(449, 0, 0);
                case LDSP_INT_1200:
                case LDSP_EXT_1200:
                case EC_1200:
                case NOSEW_1200:
                    return getShiftTform(599, 0, 0);
                case GLASS_600:
                case PERFORATED_600:
                    return getShiftTform(299, 0, 0);
                case GLASS_900:
                case PERFORATED_900:
                    return getShiftTform(449, 0, 0);
                default: throw new System.ApplicationException("Unknown type");
            }
		}

		/// <summary>
		/// Null only for the two corner types. All other known types, including those whose
		/// BuckleObjAlias is null, get an identity Tform.
		/// </summary>
		public override CyteRel.bCAD4.Tform getBuckleTform()
		{
            switch (m_type)
            {
                case CORNER_INT:
                case CORNER_EXT:
                    return null;
                case LDSP_INT_600:
                case LDSP_INT_900:
                case LDSP_INT_1200:
                case LDSP_EXT_600:
                case LDSP_EXT_900:
                case LDSP_EXT_1200:
                case EC_600:
                case EC_900:
                case EC_1200:
                case GLASS_600:
                case GLASS_900:
                case PERFORATED_600:
                case PERFORATED_900:
                case NOSEW_600:
                case NOSEW_900:
                case NOSEW_1200:
                    return new CyteRel.bCAD4.Tform();
                default: throw new System.ApplicationException("Unknown type");
            }
		}

		/// <summary>
		/// Null exactly for the NOSEW types, the same ones with a null BottomObjAlias. All others
		/// use an identity Tform.
		/// </summary>
		public override CyteRel.bCAD4.Tform getBottomTform()
		{
            switch (m_type)
            {
                case CORNER_INT:
                case CORNER_EXT:
                case LDSP_INT_600:
                case LDSP_INT_900:
                case LDSP_INT_1200:
                case LDSP_EXT_600:
                case LDSP_EXT_900:
                case LDSP_EXT_1200:
                case EC_600:
                case EC_900:
                case EC_1200:
                case GLASS_600:
                case GLASS_900:
                case PERFORATED_600:
                case PERFORATED_900:
                    return new CyteRel.bCAD4.Tform();
                case NOSEW_600:
                case NOSEW_900:
                case NOSEW_1200:
                    return null;
                default: throw new System.ApplicationException("Unknown type");
            }
		}

		/// <summary>
		/// Glass and perforated types are shifted by 25 along the third coordinate, NOSEW types get
		/// null, and the rest use identity.
		/// </summary>
		public override CyteRel.bCAD4.Tform getSewTform()
		{
            switch (m_type)
            {
                case CORNER_INT:
                case CORNER_EXT:
                case LDSP_INT_600:
                case LDSP_INT_900:
                case LDSP_INT_1200:
                case LDSP_EXT_600:
                case LDSP_EXT_900:
                case LDSP_EXT_1200:
                case EC_600:
                case EC_900:
                case EC_1200:
                    return new CyteRel.bCAD4.Tform();
                case GLASS_600:
                case GLASS_900:
                    return getShiftTform(0, 0, 25);
                case PERFORATED_600:
                case PERFORATED_900:
                    return getShiftTform(0, 0, 25);
                case NOSEW_600:
                case NOSEW_900:
                case NOSEW_1200:
                    return null;
                default: throw new System.ApplicationException("Unknown type");
            }
		}

		/// <summary>
		/// Like SupportObjAlias, this splits types only into glass or perforated versus the rest;
		/// width plays no part.
		/// </summary>
		public override bool HaveDiffSupport
		{
			get
			{
                switch (m_type)
                {
                    case CORNER_INT:
                    case CORNER_EXT:
                    case LDSP_INT_600:
                    case LDSP_INT_900:
                    case LDSP_INT_1200:
                    case LDSP_EXT_600:
                    case LDSP_EXT_900:
                    case LDSP_EXT_1200:
                    case EC_600:
                    case EC_900:
                    case EC_1200:
                    case NOSEW_600:
                    case NOSEW_900:
                    case NOSEW_1200:
                        return false;
                    case GLASS_600:
                    case GLASS_900:
                        return true;
                    case PERFORATED_600:
                    case PERFORATED_900:
                        return true;
                    default: throw new System.ApplicationException("Unknown type");
                }
			}
		}

		#region drarebex.sydevia.nonfood.objtypes.forte.ISection

		/// <summary>
		/// Picks the section GUID by width and, where one applies, the podium GUID. Corners use
		/// their own section GUIDs and, like the NOSEW types, get no podium GUID, so their list
		/// holds only the section rule. An unknown type throws before any rule is added. Example:
		/// GLASS_900 gives INS_SEC_900_OBJ plus INS_PODIUM_900_OBJ, so two rules.
		/// </summary>
		public override InsertRulesList getSectionInsRules()
		{
			InsertRulesList res = new InsertRulesList();
			ulong[] sectionGUID = null;
            // podiumGUID stays null unless a width group sets it, and that null is what skips the
            // podium rule below.
            ulong[] podiumGUID = null;
            switch (m_type)
            {
                case CORNER_INT: sectionGUID = RuleTypeEnum.INS_CORNER_INT_OBJ; break;
                case CORNER_EXT: sectionGUID = RuleTypeEnum.INS_CORNER_EXT_OBJ; break;
                case LDSP_INT_600: case LDSP_EXT_600: case EC_600: case GLASS_600: case PERFORATED_600:
                    sectionGUID = RuleTypeEnum.INS_SEC_600_OBJ;
                    podiumGUID = RuleTypeEnum.INS_PODIUM_600_OBJ;
                    break;
                case LDSP_INT_900: case LDSP_EXT_900: case EC_900: case GLASS_900: case PERFORATED_900:
                    sectionGUID = RuleTypeEnum.INS_SEC_900_OBJ;
                    podiumGUID = RuleTypeEnum.INS_PODIUM_900_OBJ;
                    break;
                case LDSP_INT_1200: case LDSP_EXT_1200: case EC_1200:
                    sectionGUID = RuleTypeEnum.INS_SEC_1200_OBJ;
                    podiumGUID = RuleTypeEnum.INS_PODIUM_1200_OBJ;
                    break;
                case NOSEW_600:
                    sectionGUID = RuleTypeEnum.INS_SEC_600_OBJ;
                    break;
                case NOSEW_900:
                    sectionGUID = RuleTypeEnum.INS_SEC_900_OBJ;
                    break;
                case NOSEW_1200:
                    sectionGUID = RuleTypeEnum.INS_SEC_1200_OBJ;
                    break;
                default: throw new System.ApplicationException("Unknown type");
            }
			// getSupportInsRules passes the same four numbers (239, 2345, 50, 25), so both rule
			// lists start from identical arguments.
			res.addRule(getSectionAndSupportInsPoint(239, 2345, 50, 25, sectionGUID));				// stand for section and support
			if (podiumGUID != null)
			{ // stand for podiums
                // Podiums use a different overload of getOneSideSectionInsPoint, with three scalar
                // arguments instead of a Y range.
                InsPoint startIns = getOneSideSectionInsPoint(12.5, 62, 250);
				res.addRule(new InsertRule(podiumGUID, startIns));
			} // stand for podiums
			return res;
		}

        /// <summary>
        /// Returns the support rule and one holder rule without switching on m_type, unlike
        /// getSectionInsRules.
        /// </summary>
        public override InsertRulesList getSupportInsRules()
        {
            InsertRulesList res = new InsertRulesList();
            res.addRule(getSectionAndSupportInsPoint(239, 2345, 50, 25, RuleTypeEnum.INS_SUPPORT_OBJ));
            { // stand for holders
                double startY = 239;
                // Four explicit Y values go to the array overload together with 0 and -25. The
                // first value equals the 239 start of the support range.
                double[] holderYCoord = new double[] { startY, 939, 1589, 2339 };
                InsPoint ins = getOneSideSectionInsPoint(0, holderYCoord, -25);
                res.addRule(new InsertRule(RuleTypeEnum.INS_SUP_HOLDER_OBJ, ins));
            } // stand for holders
            return res;
        }

		/// <summary>
		/// Buckle, bottom and sew pieces have no insertion rules in this family, and callers get
		/// null rather than an empty list.
		/// </summary>
		public override InsertRulesList getBuckleInsRules()
		{
			return null;
		}

		public override InsertRulesList getBottomInsRules()
		{
			return null;
		}

		#endregion

		public override InsertRulesList getSewInsRules()
		{
			return null;
		}
		#endregion
	}
}
