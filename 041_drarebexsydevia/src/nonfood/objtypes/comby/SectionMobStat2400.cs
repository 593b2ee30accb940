/*
 * Section with no sub-parts. Its aliases, insertion-rule lists, most part transforms and the
 * sections-insert guid are all null, and only getLeftSupportTform returns an object, a newly
 * constructed Tform. No member reads the type code, so every code passed to the constructor
 * behaves the same. Catalogue data come from the CombyBlock table.
 */
using System;


using Tform = CyteRel.bCAD4.Tform;

namespace drarebex.sydevia.nonfood.objtypes.comby
{
	public class SectionMobStat2400 : Section
	{
        public SectionMobStat2400():base() {}
        /// <summary>
        /// The type code is only handed to the base class.
        /// </summary>
        public SectionMobStat2400(int type) : base(type){}
        //---------------------------------------------------------------------
        public override String BuckleObjAlias
        {
            get
            {
                // Null for every type code, as are the support, sew and bottom aliases below.
                return null;
            }
        }
        //---------------------------------------------------------------------
        public override String SupportObjAlias
        {
            get
            {
                return null;
            }
        }
        //---------------------------------------------------------------------
        public override String SewObjAlias
        {
            get
            {
                return null;
            }
        }
        //---------------------------------------------------------------------
        public override String BottomObjAlias
        {
            get
            {
                return null;
            }
        }
        //---------------------------------------------------------------------
        public override Tform getLeftSupportTform()
        {
            // Returns a fresh Tform on each call, so a caller may change it without affecting
            // later results. The right, buckle, bottom and sew transforms are null.
            return new Tform();
        }
        //---------------------------------------------------------------------
        public override Tform getRightSupportTform()
        {
            return null;
        }
        //---------------------------------------------------------------------
        public override Tform getBuckleTform()
        {
            return null;
        }
        //---------------------------------------------------------------------
        public override Tform getBottomTform()
        {
            return null;
        }
        //---------------------------------------------------------------------
        public override Tform getSewTform()
        {
            return null;
        }
        //---------------------------------------------------------------------
        public override bool HaveDiffSupport
        {
            // False, with no dependence on the type code.
            get { return false; }
        }
        //---------------------------------------------------------------------
        public override InsertRulesList getSectionInsRules()
        {
            // Null here and in the four rule getters below, so no insertion rules are offered for
            // this section or its parts.
            return null;
        }
        //---------------------------------------------------------------------
        public override InsertRulesList getSupportInsRules()
        {
            return null;
        }
        //---------------------------------------------------------------------
        public override InsertRulesList getBuckleInsRules()
        {
            return null;
        }
        //---------------------------------------------------------------------
        public override InsertRulesList getBottomInsRules()
        {
            return null;
        }
        //---------------------------------------------------------------------
        public override InsertRulesList getSewInsRules()
        {
            return null;
        }
        //---------------------------------------------------------------------
        public override String DataBaseTableName
        {
            get
            {
                // The table name is fixed and does not depend on the type code.
                return "CombyBlock";
            }
        }
        //---------------------------------------------------------------------
        public override ulong[] getSectionsInsGuid()
        {
            // Returns null rather than an empty array.
            return null;
        }
	}
}
