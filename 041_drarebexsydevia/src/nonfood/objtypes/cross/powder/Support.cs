using System;
using CyteRel.bCAD4;

namespace drarebex.sydevia.nonfood.objtypes.cross.powder
{
	/// <summary>
	/// Single-support section with twenty types that differ only in the support alias.
	/// </summary>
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

		public override String SupportObjAlias 
		{ 
			get	
			{

				// Types 1..20 each map to one alias, and any other value throws.
				switch( m_type ) 
				{
					case TYPE_1:
						return "64595";
					case TYPE_2:
						return "64586";
					case TYPE_3:
						return "64548";
					case TYPE_4:
						return "64591";
					case TYPE_5:
						return "64530";
					case TYPE_6:
						return "64642";
					case TYPE_7:
						return "64640";
					case TYPE_8:
						return "64629";
					case TYPE_9:
						return "64535";
					case TYPE_10:
						return "64538";
					case TYPE_11:
						return "64560";
					case TYPE_12:
						return "64612";
					case TYPE_13:
						return "64638";
					case TYPE_14:
						return "64621";
					case TYPE_15:
						return "64637";
					case TYPE_16:
						return "64602";
					case TYPE_17:
						return "64525";
					case TYPE_18:
						return "64540";
					case TYPE_19:
						return "64541";
					case TYPE_20:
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

		public override CyteRel.bCAD4.Tform getLeftSupportTform()
		{

			// The support sits at the identity transform, and no other parts are placed.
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
