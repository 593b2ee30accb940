/*
 * Support-only section with seven types, each with its own support alias. Every other part alias,
 * tform and insertion rule is null, and the left support sits at an identity Tform.
 */
using CyteRel.bCAD4;

namespace drarebex.sydevia.nonfood.objtypes.kaskad.powder
{
	public class St : Section
	{
		public const int CT02_LDSP = 1;
		public const int CT03_CLEAR = 2;
		public const int CT03_MATT = 3;
		public const int CT07_CLEAR = 4;
		public const int CT07_MATT = 5;
		public const int CT09_CLEAR = 6;
		public const int CT09_MATT = 7;
		public St()
		{
		}
		public St(int type):base(type)
		{
		}
		/// <summary>
		/// Buckle, sew and bottom aliases are null for any m_type, without the type check that
		/// SupportObjAlias makes.
		/// </summary>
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
				// The only member here that checks m_type: an unknown type throws
				// ApplicationException.
				switch (m_type)
				{
					case CT02_LDSP:
						return "78680";
					case CT03_CLEAR:
						return "78676";
					case CT03_MATT:
						return "78677";
					case CT07_CLEAR:
						return "78678";
					case CT07_MATT:
						return "78679";
					case CT09_CLEAR:
						return "78681";
					case CT09_MATT:
						return "78682";
					default:
						throw new System.ApplicationException("Unknown type");
				}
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
		/// <summary>
		/// Only the left support has a placement; the right support tform is null.
		/// </summary>
		public override Tform getLeftSupportTform()
		{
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


		/// <summary>
		/// Names the KaskadBlock table for this section type.
		/// </summary>
		public override string DataBaseTableName
		{
		  get
		  {
			return "KaskadBlock";
		  }
		}

	  /// <summary>
	  /// No section insertion GUID for any type.
	  /// </summary>
	  public override ulong[] getSectionsInsGuid()
	  {
		return null;
	  }

	}
}
