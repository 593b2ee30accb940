/*
 * A section type whose only part placement is the left support, returned as a fresh Tform. Every
 * alias, the other part transforms, the insert GUIDs and all insert rule lists are null, and
 * HaveDiffSupport is false. Parts are looked up in the "CombyBlock" table. Both constructors only
 * forward to Section.
 */
namespace drarebex.sydevia.nonfood.objtypes.comby
{
	using CyteRel.bCAD4;

	public class SectionMobRoll2400 : Section
    {
		public SectionMobRoll2400() : base()
		{
		}

		public SectionMobRoll2400(int type) : base(type)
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
				return null;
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

		public override Tform getLeftSupportTform()
		{
			// The only part transform this type returns; right support, buckle, bottom and sew
			// give null.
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

		public override string DataBaseTableName
		{
			get
			{
				// ShelvingHelper.addShelvingObject passes this table name to createSecObject when
				// loading objects for the section.
				return "CombyBlock";
			}
		}

		public override ulong[] getSectionsInsGuid()
		{
			return null;
		}
    }
}
