/*
 * Cross-section support whose only per-type detail is the alias string of its support object,
 * selected by m_type from the HALL_TREE codes. All other aliases and every insertion rule list are
 * null. The left support transform is a new Tform, while the right, buckle, bottom and sew
 * transforms are null and HaveDiffSupport is false.
 */
using System;
using CyteRel.bCAD4;

namespace drarebex.sydevia.nonfood.objtypes.cross.stainless
{

	public class Support : CrossSection
	{
		/// <summary>
		/// Leaves m_type to the base constructor.
		/// </summary>
		public Support()
		{}

		public Support(int type) : base(type)
		{}

		public override string BuckleObjAlias
		{
			get {
				return null;
			}
		}

		public override string SupportObjAlias
		{
			get {
				// Each of the 20 HALL_TREE codes maps to its own alias; reading this property with
				// any other m_type throws ApplicationException.
				switch (m_type) {
					case HALL_TREE_10_58:
						// вешалка 10.58 --------------------------------------------
						return "65464";
					case HALL_TREE_10_55:
						// вешалка 10.55 --------------------------------------------
						return "65461";
					case HALL_TREE_10_52:
						// вешалка 10.52 --------------------------------------------
						return "65460";
					case HALL_TREE_10_57:
						// вешалка 10.57 --------------------------------------------
						return "65463";
					case HALL_TREE_11_56:
						// вешалка 11.56 --------------------------------------------
						return "65453";
					case HALL_TREE_11_56_58:
						// вешалка 11.56 + 11.58 ------------------------------------
						return "65472";
					case HALL_TREE_11_54_56:
						// вешалка 11.54 + одна 11.56 -------------------------------
						return "65471";
					case HALL_TREE_11_54:
						// вешалка 11.54 --------------------------------------------
						return "65467";
					case HALL_TREE_12_56:
						// вешалка 12.56 + крючок для сумки (Table 4) ---------------
						return "65454";
					case HALL_TREE_12_58:
						// вешалка 12.58 --------------------------------------------
						return "65455";
					case HALL_TREE_1_57:
						// вешалка 1.57 приставная ----------------------------------
						return "65459";
					case HALL_TREE_2_56:
						// вешалка 2.56 + 2.56 --------------------------------------
						return "65466";
					case HALL_TREE_12_56_58:
						// вешалка 12.56 + полка 12.58 ------------------------------
						return "65470";
					case HALL_TREE_2_54_56:
						// вешалка 2.54 + одна 2.56 ---------------------------------
						return "65468";
					case HALL_TREE_2_54_58:
						// вешалка 2.54 + полка 2.58 --------------------------------
						return "65469";
					case HALL_TREE_2_54:
						// вешалка 2.54 + вешалка 2.54 ------------------------------
						return "65465";
					case HALL_TREE_3_56:
						// вешалка 3.56 + крючок для сумки (Table 3) ----------------
						return "65452";
					case HALL_TREE_3_58:
						// вешалка 3.58 + зонт и полка ------------------------------
						return "65457";
					case HALL_TREE_3_51_53:
						// вешалка 3.51 + вешалка 3.53 ------------------------------
						return "65458";
					case HALL_TREE_4_58:
						// вешалка 4.58 + крючок для сумки (Table 2) ----------------
						return "65456";
					default:
						throw new System.ApplicationException("Unknown type");
				}
			}
		}

		public override string SewObjAlias
		{
			get {
				return null;
			}
		}

		public override string BottomObjAlias
		{
			get {
				return null;
			}
		}

		public override Tform getLeftSupportTform()
		{
			// A fresh Tform on each call, with no shift or rotation set here.
			return new Tform();
		}

		public override Tform getRightSupportTform()
		{
			// The right, buckle, bottom and sew transforms are null for every type, with no check
			// of m_type.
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
			get {
				// Returns false for every type, without checking m_type.
				return false;
			}
		}

		public override InsertRulesList getSectionInsRules()
		{
			// No insertion rules of any kind for this section; all five rule getters return null.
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
	}
}
