/*
 * Describes twelve section variants by the type code m_type held in the base Section. Each
 * override maps that code to a support alias, left and right support shifts, insertion rules and
 * rule guids, and the table name is "ClassicBlock". getSecInsertRule, fed by getInsYArray, builds
 * the section insertion rules, and support rules reuse getInsYArray for INT types. Buckle, bottom
 * and sew members return null. An m_type outside the twelve constants makes every switching member
 * throw ApplicationException.
 */
using System;
using CyteRel.bCAD4;

namespace drarebex.sydevia.nonfood.objtypes.classic
{
	public class ClassicSection : Section
	{
		/// <summary>
		/// Each code combines one of 1800 or 2300, one of 600, 900 or 1200, and EXT or INT, giving
		/// codes 1 to 12.
		/// </summary>
		public const int SEC_1800_600_EXT = 1;
		public const int SEC_1800_900_EXT = 2;
		public const int SEC_1800_1200_EXT = 3;
		public const int SEC_2300_600_EXT = 4;
		public const int SEC_2300_900_EXT = 5;
		public const int SEC_2300_1200_EXT = 6;
		public const int SEC_1800_600_INT = 7;
		public const int SEC_1800_900_INT = 8;
		public const int SEC_1800_1200_INT = 9;
		public const int SEC_2300_600_INT = 10;
		public const int SEC_2300_900_INT = 11;
		public const int SEC_2300_1200_INT = 12;

		public ClassicSection() : base()	{}
		public ClassicSection(int type) : base(type) {}
		public override string BuckleObjAlias { get { return null; } }

		/// <summary>
		/// The alias depends only on the first number and on EXT or INT, so twelve types share four
		/// aliases.
		/// </summary>
		public override string SupportObjAlias
		{
			get
			{
				switch(m_type)
				{
					case SEC_1800_600_EXT :
					case SEC_1800_900_EXT :
					case SEC_1800_1200_EXT :
						return "classic_56180";
					case SEC_2300_600_EXT :
					case SEC_2300_900_EXT :
					case SEC_2300_1200_EXT :
						return "classic_63174";
					case SEC_1800_600_INT :
					case SEC_1800_900_INT :
					case SEC_1800_1200_INT :
						return "classic_54358";
					case SEC_2300_600_INT :
					case SEC_2300_900_INT :
					case SEC_2300_1200_INT :
						return "classic_54359";
				}

				throw new System.ApplicationException("Unknown type");
			}
		}

		public override string SewObjAlias { get { return null; } }
		public override string BottomObjAlias { get { return null; } }

		/// <summary>
		/// The shift is minus half the middle number of the type name. For example,
		/// SEC_2300_900_INT gives getShiftTform(-450, 0, 0).
		/// </summary>
		public override CyteRel.bCAD4.Tform getLeftSupportTform()
		{
			switch(m_type)
			{
				case SEC_1800_600_EXT :
				case SEC_2300_600_EXT :
				case SEC_1800_600_INT :
				case SEC_2300_600_INT :
					return getShiftTform(-300, 0, 0);
				case SEC_1800_900_EXT :
				case SEC_2300_900_EXT :
				case SEC_1800_900_INT :
				case SEC_2300_900_INT :
					return getShiftTform(-450, 0, 0);
				case SEC_1800_1200_EXT :
				case SEC_2300_1200_EXT :
				case SEC_1800_1200_INT :
				case SEC_2300_1200_INT :
					return getShiftTform(-600, 0, 0);
			}

			throw new System.ApplicationException("Unknown type");
		}

		/// <summary>
		/// Mirrors getLeftSupportTform, so the two supports sit symmetrically about x = 0, the
		/// middle number apart. For example, SEC_1800_600_EXT gives -300 and +300.
		/// </summary>
		public override CyteRel.bCAD4.Tform getRightSupportTform()
		{
			switch(m_type)
			{
				case SEC_1800_600_EXT :
				case SEC_2300_600_EXT :
				case SEC_1800_600_INT :
				case SEC_2300_600_INT :
					return getShiftTform(300, 0, 0);
				case SEC_1800_900_EXT :
				case SEC_2300_900_EXT :
				case SEC_1800_900_INT :
				case SEC_2300_900_INT :
					return getShiftTform(450, 0, 0);
				case SEC_1800_1200_EXT :
				case SEC_2300_1200_EXT :
				case SEC_1800_1200_INT :
				case SEC_2300_1200_INT :
					return getShiftTform(600, 0, 0);
			}

			throw new System.ApplicationException("Unknown type");
		}

		/// <summary>
		/// Buckle, bottom and sew parts get no transform, alias or rules in this section, and
		/// HaveDiffSupport is false.
		/// </summary>
		public override CyteRel.bCAD4.Tform getBuckleTform() { return null; }
		public override CyteRel.bCAD4.Tform getBottomTform() { return null; }
		public override CyteRel.bCAD4.Tform getSewTform() { return null; }
		public override bool HaveDiffSupport { get { return false; } }

		/// <summary>
		/// Builds one series along dir with a point (x, y[i], z) for each y, so the rule holds
		/// y.Length points under the given guid. An empty y yields a series with no points.
		/// </summary>
		protected internal virtual InsertRule getSecInsertRule(double [] y, double x, double z, double [] dir, ulong [] guid)
		{
			InsPointPointsDir insPPDir = new InsPointPointsDir(new Tform());

			int seriesID = insPPDir.addNewSeries(dir);

			for(int i = 0; i < y.Length; i++)
				insPPDir.addPoint(seriesID, new double [] {x, y[i], z});

			return new InsertRule(guid, insPPDir);
		}

		public override InsertRulesList getSectionInsRules()
		{
			InsertRule rule = null;

			// The rule guid follows only the middle number. EXT types place points at z = 10 with
			// direction +z, and INT types place them at z = -10 with direction -z. The first
			// number only changes the y list taken from getInsYArray.
			switch(m_type)
			{
				/// 1800 EXT	
				case SEC_1800_600_EXT :
					rule = getSecInsertRule(getInsYArray(), 0, 10, new double [] {0, 0, 1}, RuleTypeEnum.INS_SEC_600_OBJ);
					break;
				case SEC_1800_900_EXT :
					rule = getSecInsertRule(getInsYArray(), 0, 10, new double [] {0, 0, 1}, RuleTypeEnum.INS_SEC_900_OBJ);
					break;
				case SEC_1800_1200_EXT :
					rule = getSecInsertRule(getInsYArray(), 0, 10, new double [] {0, 0, 1}, RuleTypeEnum.INS_SEC_1200_OBJ);
					break;
				/// 2300 EXT
				case SEC_2300_600_EXT :
					rule = getSecInsertRule(getInsYArray(), 0, 10, new double [] {0, 0, 1}, RuleTypeEnum.INS_SEC_600_OBJ);
					break;
				case SEC_2300_900_EXT :
					rule = getSecInsertRule(getInsYArray(), 0, 10, new double [] {0, 0, 1}, RuleTypeEnum.INS_SEC_900_OBJ);
					break;
				case SEC_2300_1200_EXT :
					rule = getSecInsertRule(getInsYArray(), 0, 10, new double [] {0, 0, 1}, RuleTypeEnum.INS_SEC_1200_OBJ);
					break;
				/// 1800 INT
				case SEC_1800_600_INT :
					rule = getSecInsertRule(getInsYArray(), 0, -10, new double [] {0, 0, -1}, RuleTypeEnum.INS_SEC_600_OBJ);
					break;
				case SEC_1800_900_INT :
					rule = getSecInsertRule(getInsYArray(), 0, -10, new double [] {0, 0, -1}, RuleTypeEnum.INS_SEC_900_OBJ);
					break;
				case SEC_1800_1200_INT :
					rule = getSecInsertRule(getInsYArray(), 0, -10, new double [] {0, 0, -1}, RuleTypeEnum.INS_SEC_1200_OBJ);
					break;
				/// 2300 INT
				case SEC_2300_600_INT :
					rule = getSecInsertRule(getInsYArray(), 0, -10, new double [] {0, 0, -1}, RuleTypeEnum.INS_SEC_600_OBJ);
					break;
				case SEC_2300_900_INT :
					rule = getSecInsertRule(getInsYArray(), 0, -10, new double [] {0, 0, -1}, RuleTypeEnum.INS_SEC_900_OBJ);
					break;
				case SEC_2300_1200_INT :
					rule = getSecInsertRule(getInsYArray(), 0, -10, new double [] {0, 0, -1}, RuleTypeEnum.INS_SEC_1200_OBJ);
					break;
				default :
					throw new System.ApplicationException("Unknown type");
			}

			InsertRulesList list = new InsertRulesList();
			list.addRule(rule);

			return list;
		}

		/// <summary>
		/// Returns the multiples of 50 strictly between 0 and H. For 1800 the array has 1800 / 50 -
		/// 1 = 35 entries, 50 to 1750. For 2300 it has 45 entries, 50 to 2250.
		/// </summary>
		private double [] getInsYArray()
		{
			double H = 0;

			switch(m_type)
			{				
				/// 1800			
				case SEC_1800_600_EXT :
				case SEC_1800_900_EXT :
				case SEC_1800_1200_EXT :
				case SEC_1800_600_INT :
				case SEC_1800_900_INT :
				case SEC_1800_1200_INT :
					H = 1800;
					break;
				/// 2300
				case SEC_2300_600_EXT :
				case SEC_2300_900_EXT :
				case SEC_2300_1200_EXT :
				case SEC_2300_600_INT :
				case SEC_2300_900_INT :
				case SEC_2300_1200_INT :
					H = 2300;
					break;
				default :
					throw new System.ApplicationException("Unknown type");
			}

			// The -1 drops H itself, so no point lands on the end value. H is always a multiple of
			// 50 here, so the cast loses nothing.
			double [] arr = new double [(int)(H / 50) - 1];
			for(int i = 0; i < arr.Length; i++)
				arr[i] = 50 * (i + 1);

			return arr;
		}

		/// <summary>
		/// EXT types get two points, each 150 in from an end: 150 and 1650 for 1800, 150 and 2150
		/// for 2300. They use the INS_HOLDER_90_315_OBJ guid. INT types get every step from
		/// getInsYArray and use INS_HOLDER_315_400_OBJ.
		/// </summary>
		public override InsertRulesList getSupportInsRules()
		{
			InsPoint insPoint = null;
			ulong [] guid = null;

			switch(m_type)
			{
				case SEC_1800_600_EXT :
				case SEC_1800_900_EXT :
				case SEC_1800_1200_EXT :
					insPoint = getOneSideSectionInsPoint(0, new double [] {150, 1650}, 10);
					guid = RuleTypeEnum.INS_HOLDER_90_315_OBJ;
					break;
				/// 2300 EXT
				case SEC_2300_600_EXT :
				case SEC_2300_900_EXT :
				case SEC_2300_1200_EXT :
					insPoint = getOneSideSectionInsPoint(0, new double [] {150, 2150}, 10);
					guid = RuleTypeEnum.INS_HOLDER_90_315_OBJ;
					break;
				/// 1800, 2300 INT
				case SEC_1800_600_INT :
				case SEC_1800_900_INT :
				case SEC_1800_1200_INT :
				case SEC_2300_600_INT :
				case SEC_2300_900_INT :
				case SEC_2300_1200_INT :
					insPoint = getOneSideSectionInsPoint(0, getInsYArray(), 10);
					guid = RuleTypeEnum.INS_HOLDER_315_400_OBJ;
					break;
				default :
					throw new System.ApplicationException("Unknown type");
			}

			InsertRulesList list = new InsertRulesList();
			list.addRule(new InsertRule(guid, insPoint));
			return list;
		}

		public override InsertRulesList getBuckleInsRules()	{ return null; }
		public override InsertRulesList getBottomInsRules()	{ return null; }
		public override InsertRulesList getSewInsRules() { return null; }
		public override string DataBaseTableName { get { return "ClassicBlock"; } }

		/// <summary>
		/// Groups by the first number and by EXT or INT only, so the three middle-number variants
		/// of each group return the same array.
		/// </summary>
		public override ulong[] getSectionsInsGuid()
		{
			switch(m_type)
			{
				case SEC_1800_600_EXT :
				case SEC_1800_900_EXT :
				case SEC_1800_1200_EXT :
					return RuleTypeEnum.SEC_1800_EXT;
				case SEC_1800_600_INT :
				case SEC_1800_900_INT :
				case SEC_1800_1200_INT :
					return RuleTypeEnum.SEC_1800_INT;
				case SEC_2300_600_EXT :
				case SEC_2300_900_EXT :
				case SEC_2300_1200_EXT :
					return RuleTypeEnum.SEC_2300_EXT;
				case SEC_2300_600_INT :
				case SEC_2300_900_INT :
				case SEC_2300_1200_INT :
					return RuleTypeEnum.SEC_2300_INT;
			}

			throw new System.ApplicationException("Unknown type");
		}
	}	
}
