/*
 * A Section for thirteen type codes whose only type-dependent member is SupportObjAlias. Other
 * aliases, the right support, buckle, bottom and sew transforms, and all insertion rule lists are
 * null. The left support is a new Tform.
 */
using System;
using CyteRel.bCAD4;

namespace drarebex.sydevia.nonfood.objtypes.kaskad.stainless
{
	public class St : Section
	{
		public St() : base()
		{
		}

		public St( int type ) : base( type )
		{
		}

		/// <summary>
		/// Codes 1–13: one LDSP code, then CLEAR/MATT pairs that SupportObjAlias maps to separate
		/// aliases.
		/// </summary>
		public const int CT02_LDSP = 1;
	
		public const int CT03_CLEAR = 2;
		public const int CT03_MATT = 3;

		public const int CT07_CLEAR = 4;
		public const int CT07_MATT = 5;
	
		public const int CT09_CLEAR = 6;
		public const int CT09_MATT = 7;
	
		public const int CT10_400_600_600_CLEAR = 8;
		public const int CT10_400_600_600_MATT = 9;

		public const int CT10_650_900_600_CLEAR = 10;
		public const int CT10_650_900_600_MATT = 11;

		public const int CT10_900_1200_600_CLEAR = 12;
		public const int CT10_900_1200_600_MATT = 13;
	

		public override String BuckleObjAlias 
		{ 
			get	
			{
				return null;
			}		
		}

		/// <summary>
		/// Each code has its own alias. The CT10 codes use a different numeric range from the
		/// CT02–CT09 ones, e.g. CT10_400_600_600_CLEAR → 64358 against CT03_CLEAR → 52229. An
		/// unknown code throws ApplicationException.
		/// </summary>
		public override String SupportObjAlias 
		{ 
			get	
			{

				switch( m_type ) 
				{
					case CT02_LDSP:
						return "52228";
					case CT03_CLEAR:
						return "52229";

					case CT03_MATT:
						return "52231";
					
					case CT07_CLEAR:
						return "52235";
					case CT07_MATT:
						return "52236";
					
					case CT09_CLEAR:
						return "52232";
					case CT09_MATT:
						return "52233";
					
					case CT10_400_600_600_CLEAR:
						return "64358";
					case CT10_400_600_600_MATT:
						return  "64310";
					
					case CT10_650_900_600_CLEAR:
						return "64362";
					case CT10_650_900_600_MATT:
						return  "64311";
					
					case CT10_900_1200_600_CLEAR:
						return "64365";
					case CT10_900_1200_600_MATT:
						return  "64312";
				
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
		/// A new Tform for any type, with no type check, unlike SupportObjAlias.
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
		/// No section or part insertion rules are defined for any code.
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
		/// Returns KaskadBlock for every code; getSectionsInsGuid below returns null.
		/// </summary>
		public override String DataBaseTableName  
		{
			get	{ return "KaskadBlock"; }
		}

		public override ulong[] getSectionsInsGuid() 
		{
			return null;
		}

		#endregion
	}
}
