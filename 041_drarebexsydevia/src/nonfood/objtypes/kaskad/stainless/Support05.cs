/*
 * A KaskadSection valid for the four codes SEC_1800_600, SEC_1800_900, SEC_2300_600 and
 * SEC_2300_900. The first number in a code selects the support alias and the end of the insertion
 * range. The second number selects the support offset and the rule GUIDs. Buckle, sew and bottom
 * parts are absent, yet their getters still reject unknown codes. getSectionInsRules returns two
 * rules: section objects first, then buckles.
 */
using System;

namespace drarebex.sydevia.nonfood.objtypes.kaskad.stainless
{
	/// <summary>
	/// Summary description for Support_05.
	/// </summary>
	public class Support05 : KaskadSection
	{
		public Support05() : base()
		{
		}

		public Support05( int type ) : base( type )
		{
		}

		public override String BuckleObjAlias 
		{ 
			get	
			{

				// Every member throws for any m_type outside SEC_1800_600..SEC_2300_900.
				switch( m_type ) 
				{
					case SEC_1800_600:
					case SEC_1800_900:
					case SEC_2300_600:
					case SEC_2300_900:
						return null;

					default:
						throw new System.ApplicationException( "Unknown type" );
				}
				
			}		
		}

		/// <summary>
		/// Depends only on the first number: both 1800 codes share STAINLESS05_1800, and both 2300
		/// codes share STAINLESS05_2300.
		/// </summary>
		public override String SupportObjAlias 
		{ 
			get	
			{

				switch( m_type ) 
				{
					case SEC_1800_600:
						return STAINLESS05_1800;
					case SEC_1800_900:
						return STAINLESS05_1800;
					case SEC_2300_600:
						return STAINLESS05_2300;
					case SEC_2300_900:
						return STAINLESS05_2300;
					default:
						throw new System.ApplicationException( "Unknown type" );
				}
				
			}		
		}

		public override String SewObjAlias 
		{ 
			get	
			{

				switch( m_type ) 
				{
					case SEC_1800_600:
					case SEC_1800_900:
					case SEC_2300_600:
					case SEC_2300_900:
						return null;

					default:
						throw new System.ApplicationException( "Unknown type" );
				}
				
			}		
		}

		public override String BottomObjAlias 
		{ 
			get	
			{

				switch( m_type ) 
				{
					case SEC_1800_600:
					case SEC_1800_900:
					case SEC_2300_600:
					case SEC_2300_900:
						return null;

					default:
						throw new System.ApplicationException( "Unknown type" );
				}
				
			}		
		}

		/// <summary>
		/// Left and right supports are mirrored shifts along X. The left uses -SUPPORT_DELTAX_600
		/// or -SUPPORT_DELTAX_900, chosen by the second number; the length plays no part.
		/// </summary>
		public override CyteRel.bCAD4.Tform getLeftSupportTform()
		{
			switch( m_type ) 
			{
				case SEC_1800_600:
					return getShiftTform( -SUPPORT_DELTAX_600, 0, 0 );

				case SEC_1800_900:
					return getShiftTform( -SUPPORT_DELTAX_900, 0, 0 );

				case SEC_2300_600:
					return getShiftTform( -SUPPORT_DELTAX_600, 0, 0 );

				case SEC_2300_900:
					return getShiftTform( -SUPPORT_DELTAX_900, 0, 0 );

				default:
					throw new System.ApplicationException( "Unknown type" );
			}
		}
		
		/// <summary>
		/// Mirror of getLeftSupportTform with the positive offset.
		/// </summary>
		public override CyteRel.bCAD4.Tform getRightSupportTform()
		{
			switch( m_type ) 
			{
				case SEC_1800_600:
					return getShiftTform( SUPPORT_DELTAX_600, 0, 0 );

				case SEC_1800_900:
					return getShiftTform( SUPPORT_DELTAX_900, 0, 0 );

				case SEC_2300_600:
					return getShiftTform( SUPPORT_DELTAX_600, 0, 0 );

				case SEC_2300_900:
					return getShiftTform( SUPPORT_DELTAX_900, 0, 0 );

				default:
					throw new System.ApplicationException( "Unknown type" );
			}
		}
		
		/// <summary>
		/// Returns null for every valid code; the switch only rejects unknown ones.
		/// </summary>
		public override CyteRel.bCAD4.Tform getBuckleTform()
		{
			switch( m_type ) 
			{
				case SEC_1800_600:
				case SEC_1800_900:
				case SEC_2300_600:
				case SEC_2300_900:
					return null;


				default:
					throw new System.ApplicationException( "Unknown type" );
			}
		}
		
		public override CyteRel.bCAD4.Tform getBottomTform()
		{
			switch( m_type ) 
			{
				case SEC_1800_600:
				case SEC_1800_900:
				case SEC_2300_600:
				case SEC_2300_900:
					return null;


				default:
					throw new System.ApplicationException( "Unknown type" );
			}
		}
		
		public override CyteRel.bCAD4.Tform getSewTform()
		{
			switch( m_type ) 
			{
				case SEC_1800_600:
				case SEC_1800_900:
				case SEC_2300_600:
				case SEC_2300_900:
					return null;


				default:
					throw new System.ApplicationException( "Unknown type" );
			}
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
		/// The second number selects the 600 or 900 GUID pair. The first selects endy, which is
		/// LEN_1800 or LEN_2300 minus INS_ENDDELTAY1. Every case that does not throw assigns all
		/// three locals, so endy is definitely assigned below.
		/// </summary>
		public override InsertRulesList getSectionInsRules()
		{
			InsertRulesList irl = new InsertRulesList();

			ulong[] buckleGuid = null;
			ulong[] secGuid = null;
			double endy;

			switch( m_type ) 
			{
				case SEC_1800_600:
					buckleGuid = RuleTypeEnum.KS_INS_BUCKLE_600;
					secGuid = RuleTypeEnum.KS_INS_SEC_OBJ_600;
					endy = LEN_1800 - INS_ENDDELTAY1;
					break;

				
				case SEC_2300_600:
					buckleGuid = RuleTypeEnum.KS_INS_BUCKLE_600;
					secGuid = RuleTypeEnum.KS_INS_SEC_OBJ_600;
					endy = LEN_2300 - INS_ENDDELTAY1;
					break;

				case SEC_1800_900:
					buckleGuid = RuleTypeEnum.KS_INS_BUCKLE_900;
					secGuid = RuleTypeEnum.KS_INS_SEC_OBJ_900;
					endy = LEN_1800 - INS_ENDDELTAY1;
					break;

				case SEC_2300_900:
					buckleGuid = RuleTypeEnum.KS_INS_BUCKLE_900;
					secGuid = RuleTypeEnum.KS_INS_SEC_OBJ_900;
					endy = LEN_2300 - INS_ENDDELTAY1;
					break;

				default:
					throw new System.ApplicationException( "Unknown type" );
			}

			double[] dir0 = {0,0,1};
			// The buckle rule gets exactly two heights: INS_STARTY1 and the same endy that ends
			// the section rule.
			double[] buckleY = { INS_STARTY1,  endy };

			// Added before the buckle rule, so the list order is section objects, then buckles.
			// Only one direction, dir0 (+Z), is passed.
			irl.addRule( getSecInsertRule( INS_STARTY2, endy, INS_DELTAY, 0, INS_Z, dir0, secGuid ) );

			irl.addRule( getSecInsertRule( buckleY, 0, 0, buckleGuid ) );
				
			return irl;
		}
		
		/// <summary>
		/// All four part rule lists are null, and these getters do not validate the type.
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

		#endregion

	}
}
