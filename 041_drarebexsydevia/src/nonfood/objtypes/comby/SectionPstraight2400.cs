/*
 * Supplies a Section subtype whose overrides return null for every alias, transform except the
 * left support, insertion rule list and guid array. The left support gets a newly constructed
 * Tform, and the table name is "CombyBlock".
 */
namespace drarebex.sydevia.nonfood.objtypes.comby
{
	public class SectionPstraight2400 : Section
	{
		public SectionPstraight2400() : base() {}
		public SectionPstraight2400(int type) : base(type) {}
		#region Override Abstract methods
		public override string BuckleObjAlias { get { return null; } }
		public override string SupportObjAlias { get { return null; } }
		public override string SewObjAlias { get { return null; } }
		public override string BottomObjAlias { get { return null; } }

		/// <summary>
		/// The left support gets a new Tform while the right gets null, so only one support
		/// transform is ever returned.
		/// </summary>
		public override CyteRel.bCAD4.Tform getLeftSupportTform() { return new CyteRel.bCAD4.Tform(); }
		public override CyteRel.bCAD4.Tform getRightSupportTform() { return null; }
		public override CyteRel.bCAD4.Tform getBuckleTform() { return null; }
		public override CyteRel.bCAD4.Tform getBottomTform() { return null; }
		public override CyteRel.bCAD4.Tform getSewTform() { return null; }
		public override bool HaveDiffSupport { get { return false; } }
		/// <summary>
		/// Every rule query here returns null, not an empty InsertRulesList, so a caller gets null
		/// from each of them.
		/// </summary>
		public override InsertRulesList getSectionInsRules() { return null; }				
		public override InsertRulesList getSupportInsRules() { return null;	}
		public override InsertRulesList getBuckleInsRules() { return null; }
		public override InsertRulesList getBottomInsRules() { return null; }
		public override InsertRulesList getSewInsRules() { return null; }
		public override string DataBaseTableName { get { return "CombyBlock"; } }

		public override ulong[] getSectionsInsGuid() { return null; }
		#endregion
	}
}
