/*
 * A Forte section with a single size code, SIZE_1471_900_900 = 1. Every type-dependent member
 * switches on m_type and throws ApplicationException for any other value, so a section built with
 * another type fails on its first such access. For type 1 only the support alias "57555" and a
 * fresh left support Tform are given; the other parts are null. The insert GUIDs and rule lists
 * are null for every type.
 */
namespace drarebex.sydevia.nonfood.objtypes.forte
{
	using System;
	using CyteRel.bCAD4;

	public class SectionIsleCross : ForteSection
    {
		/// <summary>
		/// The only m_type value that the switches below accept.
		/// </summary>
		public const int SIZE_1471_900_900 = 1;

		public SectionIsleCross() : base()
		{
		}

		public SectionIsleCross(int type) : base(type)
		{
		}

		public override string BuckleObjAlias
		{
			get
			{
				switch(m_type)
				{
					case 1:
						return null;
					default: 
						throw new System.ApplicationException("Unknown type");
				}
			}
		}

		public override string SupportObjAlias
		{
			get
			{
				switch(m_type)
				{
					case 1:
						return "57555";
					default: 
						throw new System.ApplicationException("Unknown type");
				}
			}
		}

		public override string SewObjAlias
		{
			get
			{
				switch(m_type)
				{
					case 1:
						return null;
					default: 
						throw new System.ApplicationException("Unknown type");
				}
			}
		}

		public override string BottomObjAlias
		{
			get
			{
				switch(m_type)
				{
					case 1:
						return null;
					default: 
						throw new System.ApplicationException("Unknown type");
				}
			}
		}

		public override Tform getLeftSupportTform()
		{
			switch(m_type)
			{
				case 1:
					// Only a left support is placed; the right support transform is null.
					return new Tform();
				default: 
					throw new System.ApplicationException("Unknown type");
			}
		}

		public override Tform getRightSupportTform()
		{
			switch(m_type)
			{
				case 1:
					return null;
				default: 
					throw new System.ApplicationException("Unknown type");
			}
		}

		public override Tform getBuckleTform()
		{
			switch(m_type)
			{
				case 1:
					return null;
				default: 
					throw new System.ApplicationException("Unknown type");
			}
		}

		public override Tform getBottomTform()
		{
			switch(m_type)
			{
				case 1:
					return null;
				default: 
					throw new System.ApplicationException("Unknown type");
			}
		}

		public override Tform getSewTform()
		{
			switch(m_type)
			{
				case 1:
					return null;
				default: 
					throw new System.ApplicationException("Unknown type");
			}
		}

		public override bool HaveDiffSupport
		{
			get
			{
				switch(m_type)
				{
					case 1:
						return false;
					default: 
						throw new System.ApplicationException("Unknown type");
				}
			}
		}

		/// <summary>
		/// Not switched on m_type, so this and the rule getters return null for any type without
		/// throwing.
		/// </summary>
		public override ulong[] getSectionsInsGuid()
		{
			return null;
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
    }
}
