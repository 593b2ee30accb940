/*
 * Minimal section kind: every part alias is null and only the left support has a transform, a new
 * default Tform. All other placements and insertion rule lists are null, and its data table is
 * CombyBlock.
 */
using System.Windows.Forms;
using CyteRel.bCAD4;


namespace drarebex.sydevia.nonfood.objtypes.comby
{
    /// <summary>
    /// Summary description for SectionTypeL.
    /// </summary>
    public class SectionTypeL : Section
    {
        public SectionTypeL()
        {
        }

        public SectionTypeL(int type)
            : base(type)
        {
        }

        public override string BuckleObjAlias
        {
            get { return null; }
        }
        public override string SupportObjAlias
        {
            get { return null; }
        }

        public override string SewObjAlias
        {
            get { return null; }
        }

        public override string BottomObjAlias
        {
            get { return null; }
        }

        public override Tform	getLeftSupportTform()	{return new Tform();}
        public override Tform	getRightSupportTform()	{return null;}
        public override Tform	getBuckleTform()		{return null;}
        public override Tform	getBottomTform()		{return null;}
        public override Tform	getSewTform()			{return null;}
        public override bool	HaveDiffSupport			{get {return false;}}

        public override InsertRulesList getSectionInsRules(){return null;}
        public override InsertRulesList getSupportInsRules(){return null;}
        public override InsertRulesList getBuckleInsRules(){return null;}
        public override InsertRulesList getBottomInsRules(){return null;}
        public override InsertRulesList getSewInsRules(){return null;}
        public override string DataBaseTableName {
            get{ return "CombyBlock";}
        }

        /// <summary>
        /// A null insertion GUID makes NonFoodShelving.setShelvingRules leave the shelving's rule
        /// list empty.
        /// </summary>
        public override ulong[] getSectionsInsGuid() 
        {
            return null;
        }
    }
}
