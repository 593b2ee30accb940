/*
 * Describes 20 section types that differ only in the support block alias they use. Every other
 * per-type member returns a constant, and the section GUIDs and all insertion rules are null. The
 * support alias comes from a switch on m_type that throws ApplicationException for any code
 * outside 1..20.
 */
using System;
using CyteRel.bCAD4;
using drarebex.sydevia.nonfood;


namespace drarebex.sydevia.nonfood.objtypes.kaskad.stainless
{
	public class Ost : Section
	{
      /// <summary>
      /// Codes are consecutive from 1 to 20 and do not follow the digits in the names; for example,
      /// OCT12 is 10 and OCT22 is 20.
      /// </summary>
      public const int OCT01_CLEAR    = 1;
      public const int OCT01_MATT     = 2;
      public const int OCT04_CLEAR    = 3;
      public const int OCT04_MATT     = 4;
      public const int OCT06_CLEAR    = 5;
      public const int OCT06_MATT     = 6;
      public const int OCT07_CLEAR    = 7;
      public const int OCT07_MATT     = 8;
      public const int OCT09          = 9;
      public const int OCT12          = 10;
      public const int OCT13_CLEAR    = 11;
      public const int OCT13_MATT     = 12;
      public const int OCT15_CLEAR    = 13;
      public const int OCT15_MATT     = 14;
      public const int OCT15_LDSP     = 15;
      public const int OCT16_CLEAR    = 16;
      public const int OCT16_MATT     = 17;
      public const int OCT17_CLEAR    = 18;
      public const int OCT17_MATT     = 19;
      public const int OCT22 = 20;

		public Ost() : base()
		{
		}
		public Ost(int type) : base(type)
		{
		}

		public override string BuckleObjAlias
		{
			get
			{
				return null;
			}
		}

		public override string SupportObjAlias
		{
			get
			{
                // Each type maps to its own alias and none is shared, so changing one line affects
                // exactly one type.
                switch (m_type)
                {
                    case OCT01_CLEAR: return "52204";
                    case OCT01_MATT: return "52206";
                    case OCT04_CLEAR: return "52207";
                    case OCT04_MATT: return "52208";
                    case OCT06_CLEAR: return "52209";
                    case OCT06_MATT: return "52210";
                    case OCT07_CLEAR: return "52213";
                    case OCT07_MATT: return "52214";
                    case OCT09: return "52215";
                    case OCT12: return "52216";
                    case OCT13_CLEAR: return "52217";
                    case OCT13_MATT: return "52218";
                    case OCT15_CLEAR: return "52219";
                    case OCT15_MATT: return "52220";
                    case OCT15_LDSP: return "52221";
                    case OCT16_CLEAR: return "52222";
                    case OCT16_MATT: return "52224";
                    case OCT17_CLEAR: return "52225";
                    case OCT17_MATT: return "52226";
                    case OCT22: return "52227";
                    default: throw new System.ApplicationException("Unknown type");
                }
			}
		}

		public override string SewObjAlias
		{
			get
			{
				return null;
			}
		}

		public override string BottomObjAlias
		{
			get
			{
				return null;
			}
		}

		/// <summary>
		/// The left support gets an identity Tform while the right side returns null, so only one
		/// support transform is defined for these sections.
		/// </summary>
		public override CyteRel.bCAD4.Tform getLeftSupportTform()
		{
			return new CyteRel.bCAD4.Tform();
		}

		public override CyteRel.bCAD4.Tform getRightSupportTform()
		{
			return null;
		}

		public override CyteRel.bCAD4.Tform getBuckleTform()
		{
			return null;
		}

		public override CyteRel.bCAD4.Tform getBottomTform()
		{
			return null;
		}

		public override CyteRel.bCAD4.Tform getSewTform()
		{
			return null;
		}

		public override bool HaveDiffSupport
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Null here and in every insertion-rule getter below, unlike the Forte family, which
		/// builds rule lists. Callers receive null rather than an empty InsertRulesList.
		/// </summary>
		public override ulong[] getSectionsInsGuid()
		{
			return null;
		}

		public override InsertRulesList getSectionInsRules()
		{
			return null;
		}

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

		/// <summary>
		/// A different table from the Forte sections, which use ForteBlock.
		/// </summary>
		public override string DataBaseTableName
		{
			get
			{
				return "KaskadBlock";
			}
		}
	}
}
