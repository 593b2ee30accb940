/*
 * Section subtype with nine type constants that differ only in the support alias. A single support
 * is placed, while the buckle, sew and bottom parts, the right support, all insert rules and the
 * section insert identifiers are null for every type. Its records come from the ClassicBlock
 * table.
 */
using System;

using objtypes = drarebex.sydevia.nonfood.objtypes;
using CyteRel.bCAD4;

using bCAD = CyteRel.bCAD4.bCAD;

namespace drarebex.sydevia.nonfood.objtypes.classic
{
    public class St : Section
    {
        public const int ST_600_600_400 = 1;
        public const int ST_900_600_650 = 2;
        public const int ST_1200_600_900 = 3;

        public const int ST_600_600_400_GC = 4;
        public const int ST_900_600_650_GC = 5;
        public const int ST_1200_600_900_GC = 6;

        public const int ST_600_600_400_GM = 7;
        public const int ST_900_600_650_GM = 8;
        public const int ST_1200_600_900_GM = 9;

        public St() : base()
        {

        }

        public St(int type)
            : base(type)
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
                // Each type from 1 to 9 has its own support alias. Any other m_type throws
                // ApplicationException when the alias is requested, unlike the other members,
                // which do not check the type.
                switch (m_type)
                {
                    case 1:
                        return "classic_64466";
                    case 2:
                        return "classic_64467";
                    case 3:
                        return "classic_64468";
                    case 4:
                        return "classic_64448";
                    case 5:
                        return "classic_64449";
                    case 6:
                        return "classic_64450";
                    case 7:
                        return "classic_64453";
                    case 8:
                        return "classic_64452";
                    case 9:
                        return "classic_64451";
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

        public override String BottomObjAlias
        {
            get
            {
                return null;
            }
        }

        public override Tform getLeftSupportTform()
        {
            // Returns a default-constructed Tform while getRightSupportTform returns null, so only
            // one support position is defined.
            return new Tform();
        }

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
            get
            {
                // Fixed false for every type.
                return false;
            }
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

        public override String DataBaseTableName
        {
            get
            {
                return "ClassicBlock";
            }
        }

        public override ulong[] getSectionsInsGuid()
        {
            return null;
        }
    }
}
