/*
 * A CrossSection whose only type-dependent member is SupportObjAlias. It maps twenty inherited
 * HALL_TREE codes to numeric alias strings, and any other code throws ApplicationException there.
 * The other aliases, every transform except the left support, and all insertion rule lists are
 * null.
 */
using System;
using CyteRel.bCAD4;

namespace drarebex.sydevia.nonfood.objtypes.cross.powder
{
	public class Support : CrossSection
	{
		public Support() : base()
		{
		}

		public Support( int type ) : base( type )
		{

		}

		public override String BuckleObjAlias 
		{ 
			get	
			{
				return null;
			}		
		}

		/// <summary>
		/// Each of the twenty codes has a different alias. The cases follow no numeric order, so
		/// find a code by its name.
		/// </summary>
		public override String SupportObjAlias 
		{ 
			get	
			{

				switch( m_type ) 
				{
					case HALL_TREE_10_58:
						return "64595";
					case HALL_TREE_10_55:
						return "64586";
					case HALL_TREE_10_52:
						return "64548";
					case HALL_TREE_10_57:
						return "64591";
					case HALL_TREE_11_56:
						return "64530";
					case HALL_TREE_11_56_58:
						return "64642";
					case HALL_TREE_11_54_56:
						return "64640";
					case HALL_TREE_11_54:
						return "64629";
					case HALL_TREE_12_56:
						return "64535";
					case HALL_TREE_12_58:
						return "64538";
					case HALL_TREE_1_57:
						return "64560";
					case HALL_TREE_2_56:
						return "64612";
					case HALL_TREE_12_56_58:
						return "64638";
					case HALL_TREE_2_54_56:
						return "64621";
					case HALL_TREE_2_54_58:
						return "64637";
					case HALL_TREE_2_54:
						return "64602";
					case HALL_TREE_3_56:
						return "64525";
					case HALL_TREE_3_58:
						return "64540";
					case HALL_TREE_3_51_53:
						return "64541";
					case HALL_TREE_4_58:
						return "64539";

					default:
						throw new System.ApplicationException( "Unknown type" );
				}
				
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
		/// The left support is a new Tform for any type; unlike SupportObjAlias, this never throws.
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

		/// <summary>
		/// False for every type, with no type check.
		/// </summary>
		public override bool HaveDiffSupport
		{
			get { return false; }
		}

		#region Section Inserting Rules

		/// <summary>
		/// All five rule getters in this class return null, whatever the type.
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


	}
}
