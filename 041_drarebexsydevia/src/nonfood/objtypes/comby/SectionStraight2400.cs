/*
 * A Section that does not vary with its type. The constructor hands the type to the base, and no
 * member here switches on it. Every alias, every insertion rule list and every transform except
 * the left support's are null.
 */
using System;
using CyteRel.bCAD4;

namespace drarebex.sydevia.nonfood.objtypes.comby
{
	public class SectionStraight2400 : Section
	{
		public SectionStraight2400() : base()
		{
		}

		public SectionStraight2400( int type ) : base( type )
		{
		}

		public override String BuckleObjAlias 
		{ 
			get	
			{
				return null;

			}		
		}

		public override String SupportObjAlias 
		{ 
			get	
			{
				return null;
			}		
		}

		public override String SewObjAlias 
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

		/// <summary>
		/// The left support gets a new Tform, while the right one is null and HaveDiffSupport is
		/// false.
		/// </summary>
		public override CyteRel.bCAD4.Tform getLeftSupportTform()
		{
			
			return new Tform();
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
			get { return false; }
		}

		#region Section Inserting Rules

		/// <summary>
		/// No section insertion rules and no part rules are defined.
		/// </summary>
		public override InsertRulesList getSectionInsRules()
		{
			return null;
		}

		#endregion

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

		#region Load/Save

		/// <summary>
		/// Returns CombyBlock for every instance; getSectionsInsGuid below returns null.
		/// </summary>
		public override String DataBaseTableName  
		{
			get	{ return "CombyBlock"; }
		}

		public override ulong[] getSectionsInsGuid() 
		{
			return null;
		}

		#endregion

	}
}
