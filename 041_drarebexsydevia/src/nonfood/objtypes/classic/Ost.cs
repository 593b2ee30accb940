/*
 * Describes a family of sections identified by eighteen type codes. The type selects the support
 * object alias and the insertion rule for objects placed on the section. Buckle, sew and bottom
 * parts are absent, so their aliases, transforms and rule lists are null. getSectionInsRules
 * builds one rule from the column of heights returned by getInsYArray, using two opposite-facing
 * point series at z = 300 and z = -300. Every type-dependent member throws ApplicationException
 * for an unknown code.
 */
using System;
using CyteRel.bCAD4;


namespace drarebex.sydevia.nonfood.objtypes.classic
{
	public class Ost : Section
	{
		/// <summary>
		/// Codes 1–18 come in three groups of six, each with the same six name suffixes. The last
		/// number in a name (1400 or 1600) sets endY in getInsYArray, and the middle number selects
		/// the rule GUID in getSectionInsRules.
		/// </summary>
		public const int OST_NO_SHELF_600_600_1400		= 1;
		public const int OST_NO_SHELF_600_900_1400		= 2;
		public const int OST_NO_SHELF_600_1200_1400		= 3;
		
		public const int OST_NO_SHELF_600_600_1600		= 4;
		public const int OST_NO_SHELF_600_900_1600		= 5;
		public const int OST_NO_SHELF_600_1200_1600		= 6;
		
		public const int OST_SHELF_CL_600_600_1400		= 7;
		public const int OST_SHELF_CL_600_900_1400		= 8;
		public const int OST_SHELF_CL_600_1200_1400		= 9;
		
		public const int OST_SHELF_CL_600_600_1600		= 10;
		public const int OST_SHELF_CL_600_900_1600		= 11;
		public const int OST_SHELF_CL_600_1200_1600		= 12;

		public const int OST_SHELF_MT_600_600_1400		= 13;
		public const int OST_SHELF_MT_600_900_1400		= 14;
		public const int OST_SHELF_MT_600_1200_1400		= 15;
		
		public const int OST_SHELF_MT_600_600_1600		= 16;
		public const int OST_SHELF_MT_600_900_1600		= 17;
		public const int OST_SHELF_MT_600_1200_1600		= 18;

		public Ost() : base()
		{

		}
			
		public Ost( int type ) : base( type )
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
		/// Maps each of the eighteen codes to its own support alias; this is the only alias this
		/// class supplies.
		/// </summary>
		public override String SupportObjAlias 
		{ 
			get	
			{

				switch( m_type ) 
				{
					case OST_NO_SHELF_600_600_1400:
						return "classic_64460";

					case OST_NO_SHELF_600_900_1400:
						return "classic_64461";

					case OST_NO_SHELF_600_1200_1400:
						return "classic_64462";
				

					case OST_NO_SHELF_600_600_1600:
						return "classic_64463";

					case OST_NO_SHELF_600_900_1600:
						return "classic_64464";

					case OST_NO_SHELF_600_1200_1600:
						return "classic_64465";

					case OST_SHELF_CL_600_600_1400:
						return "classic_64435";
					
					case OST_SHELF_CL_600_900_1400:
						return "classic_64436";

					case OST_SHELF_CL_600_1200_1400:
						return "classic_64437";


					case OST_SHELF_CL_600_600_1600:
						return "classic_64438";

					case OST_SHELF_CL_600_900_1600:
						return "classic_64439";

					case OST_SHELF_CL_600_1200_1600:
						return "classic_64440";


					case OST_SHELF_MT_600_600_1400:
						return "classic_64441";
					
					case OST_SHELF_MT_600_900_1400:
						return "classic_64442";

					case OST_SHELF_MT_600_1200_1400:
						return "classic_64443";

					case OST_SHELF_MT_600_600_1600:
						return "classic_64444";

					case OST_SHELF_MT_600_900_1600:
						return "classic_64445";

					case OST_SHELF_MT_600_1200_1600:
						return "classic_64446";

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
		/// Only the left support has a transform, a new Tform; the right one is null and
		/// HaveDiffSupport is false.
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

		/// <summary>
		/// Returns heights every 50 units from 50 up to endY - 50, leaving out both 0 and endY. For
		/// 1400 the length is 1400 / 50 - 1 = 27 (50…1350); for 1600 it is 31 (50…1550).
		/// </summary>
		private double[] getInsYArray()
		{
			double endY = 0;

			switch( m_type ) 
			{
				case OST_NO_SHELF_600_600_1400:
				case OST_NO_SHELF_600_900_1400:
				case OST_NO_SHELF_600_1200_1400:
				case OST_SHELF_CL_600_600_1400:
				case OST_SHELF_CL_600_900_1400:
				case OST_SHELF_CL_600_1200_1400:
				case OST_SHELF_MT_600_600_1400:
				case OST_SHELF_MT_600_900_1400:
				case OST_SHELF_MT_600_1200_1400:
					endY = 1400;
					break;

				case OST_NO_SHELF_600_600_1600:
				case OST_NO_SHELF_600_900_1600:
				case OST_NO_SHELF_600_1200_1600:
				case OST_SHELF_CL_600_600_1600:
				case OST_SHELF_CL_600_900_1600:
				case OST_SHELF_CL_600_1200_1600:
				case OST_SHELF_MT_600_600_1600:
				case OST_SHELF_MT_600_900_1600:
				case OST_SHELF_MT_600_1200_1600:
					endY = 1600;
					break;

				default:
					throw new System.ApplicationException( "Unknown type" );

			}

			// The cast truncates, but both endY values divide by 50 exactly.
			double[] y = new double[ ( (int)( endY / 50 ) ) - 1 ];
			
			for( int i = 0; i < y.Length; i++ ) 
			{
				y[ i ] = 50 * ( i + 1 );
			}

			return y;
		}

		/// <summary>
		/// Builds one rule from two point series with directions dir0 and dir1. For each height
		/// y[i] it adds (x, y[i], z0) to the first series and (x, y[i], z1) to the second, so 27
		/// heights give 54 points. Virtual, so a subclass can change the layout.
		/// </summary>
		protected internal virtual InsertRule getSecInsertRule( double[] y, double x, double z0, double z1, double[] dir0, double[] dir1, ulong[] guid ) 
		{
			InsPointPointsDir insp = new InsPointPointsDir( new Tform() );		
			int idir0 = insp.addNewSeries( dir0 );
			int idir1 = insp.addNewSeries( dir1 );

			for( int i = 0; i < y.Length; i++ ) 
			{
				insp.addPoint( idir0, new double[] {x, y[ i ], z0 } );
				insp.addPoint( idir1, new double[] {x, y[ i ], z1 } );			
			}

			return new InsertRule( guid, insp );
			
		}

		#region Section Inserting Rules

		/// <summary>
		/// The 1400 and 1600 variants of each group share one GUID chosen by the middle number and
		/// differ only in their height array. For example, codes 1, 7, 13, 4, 10 and 16 all use
		/// INS_SEC_600_OBJ. Points face +Z at z = 300 and -Z at z = -300, all at x = 0.
		/// </summary>
		public override InsertRulesList getSectionInsRules()
		{
			InsertRule rule = null;
			
			double[] dir0 = {0,0,1};
			double[] dir1 = {0,0,-1};
			
			switch( m_type ) 
			{
				case OST_NO_SHELF_600_600_1400:
					
				case OST_SHELF_CL_600_600_1400:
					
				case OST_SHELF_MT_600_600_1400:
					rule = getSecInsertRule( getInsYArray(), 0, 300, -300, dir0, dir1, RuleTypeEnum.INS_SEC_600_OBJ );
					break;
					
				case OST_NO_SHELF_600_900_1400:
					
				case OST_SHELF_CL_600_900_1400:
					
				case OST_SHELF_MT_600_900_1400:
					rule = getSecInsertRule( getInsYArray(), 0, 300, -300, dir0, dir1, RuleTypeEnum.INS_SEC_900_OBJ );
					break;
					
				case OST_NO_SHELF_600_1200_1400:
					
				case OST_SHELF_CL_600_1200_1400:
					
				case OST_SHELF_MT_600_1200_1400:
					rule = getSecInsertRule( getInsYArray(), 0, 300, -300, dir0, dir1, RuleTypeEnum.INS_SEC_1200_OBJ );
					break;
					

				case OST_NO_SHELF_600_600_1600:
					
				case OST_SHELF_CL_600_600_1600:
					
				case OST_SHELF_MT_600_600_1600:
					rule = getSecInsertRule( getInsYArray(), 0, 300, -300, dir0, dir1, RuleTypeEnum.INS_SEC_600_OBJ );
					break;
					
				case OST_NO_SHELF_600_900_1600:
					
				case OST_SHELF_CL_600_900_1600:
					
				case OST_SHELF_MT_600_900_1600:
					rule = getSecInsertRule( getInsYArray(), 0, 300, -300, dir0, dir1, RuleTypeEnum.INS_SEC_900_OBJ );
					break;
					
				case OST_NO_SHELF_600_1200_1600:
					
				case OST_SHELF_CL_600_1200_1600:
									
				case OST_SHELF_MT_600_1200_1600:
					rule = getSecInsertRule( getInsYArray(), 0, 300, -300, dir0, dir1, RuleTypeEnum.INS_SEC_1200_OBJ );
					break;

				default:
					throw new System.ApplicationException( "Unknown type" );					
			}		
	
			// Every code that does not throw adds exactly one rule to the list.
			InsertRulesList irl = new InsertRulesList();
			irl.addRule( rule );

			return irl;

		}

		#endregion

		/// <summary>
		/// No support, buckle, bottom or sew insertion rules are defined for any type.
		/// </summary>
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
		/// Shared by all eighteen types; getSectionsInsGuid below returns null.
		/// </summary>
		public override String DataBaseTableName  
		{
			get	{ return "ClassicBlock"; }
		}

		public override ulong[] getSectionsInsGuid() 
		{
			return null;
		}

		#endregion
	}
}
