/*
 * Section variant whose only part is a support block. The type code picks the block alias and the
 * left support sits at an identity transform. Every other alias, transform and insert rule set is
 * null, and its records come from the KaskadBlock table.
 */
using System;
using CyteRel.bCAD4;

namespace drarebex.sydevia.nonfood.objtypes.kaskad.powder
{
    public class Ost : Section
    {
		/// <summary>
		/// Codes run from 1 to 20 in order and do not match the digits in the names: OCT09 is 9,
		/// but OCT12 is 10 and OCT22 is 20.
		/// </summary>
		public const int OCT01_CLEAR = 1;
		public const int OCT01_MATT = 2;
		public const int OCT04_CLEAR = 3;
		public const int OCT04_MATT = 4;
		public const int OCT06_CLEAR = 5;
		public const int OCT06_MATT = 6;
		public const int OCT07_CLEAR = 7;
		public const int OCT07_MATT = 8;
		public const int OCT09 = 9;
		public const int OCT12 = 10;
		public const int OCT13_CLEAR = 11;
		public const int OCT13_MATT = 12;
		public const int OCT15_CLEAR = 13;
		public const int OCT15_MATT = 14;
		public const int OCT15_LDSP = 15;
		public const int OCT16_CLEAR = 16;
		public const int OCT16_MATT = 17;
		public const int OCT17_CLEAR = 18;
		public const int OCT17_MATT = 19;
		public const int OCT22 = 20;

        public Ost() 
        {}

        public Ost(int type) : base(type)
        {}

        public override string BuckleObjAlias
        {
            get { return null; }
        }

        public override string SupportObjAlias
        {
            get 
			{
				// Maps each code to its block alias; for example, 15 (OCT15_LDSP) gives 78669, and
				// any other code throws ApplicationException.
				switch (m_type)
				{
					case OCT01_CLEAR: return "78570";
					case OCT01_MATT: return "78571";
					case OCT04_CLEAR: return "78657";
					case OCT04_MATT: return "78658";
					case OCT06_CLEAR: return "78572";
					case OCT06_MATT: return "78573";
					case OCT07_CLEAR: return "78660";
					case OCT07_MATT: return "78662";
					case OCT09: return "78575";
					case OCT12: return "78615";
					case OCT13_CLEAR: return "78618";
					case OCT13_MATT: return "78623";
					case OCT15_CLEAR: return "78666";
					case OCT15_MATT: return "78668";
					case OCT15_LDSP: return "78669";
					case OCT16_CLEAR: return "78625";
					case OCT16_MATT: return "78628";
					case OCT17_CLEAR: return "78631";
					case OCT17_MATT: return "78636";
					case OCT22: return "78675";
					default: throw new ApplicationException("Unknown type");
				}
			}
        }

        public override string SewObjAlias
        {
            get { return null; }
        }

        public override string BottomObjAlias
        {
            get { return null; }
        }

        public override Tform getLeftSupportTform()
        {
          // An identity transform leaves the support in the section's own coordinates.
          return new Tform(); 
        }

        /// <summary>
        /// Only the left support has a transform; callers get null for the right support and for
        /// the buckle, bottom and sew parts.
        /// </summary>
        public override Tform getRightSupportTform()
        {
            return null;
        }

        public override Tform getBuckleTform()
        {
            return null;
        }

        public override Tform getBottomTform()
        {
            return null;
        }

        public override Tform getSewTform()
        {
            return null;
        }

        public override bool HaveDiffSupport
        {
            get { return false; }
        }

        /// <summary>
        /// This section provides no insert rules of any kind.
        /// </summary>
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
        /// Table name used when this section's data is looked up in the database.
        /// </summary>
        public override string DataBaseTableName
        {
            get { return "KaskadBlock"; }
        }

        /// <summary>
        /// No section insertion GUIDs are provided either.
        /// </summary>
        public override ulong[] getSectionsInsGuid()
        {
            return null;
        }
    }
}
