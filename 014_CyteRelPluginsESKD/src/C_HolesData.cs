/*
 * Holds fixed reference tables of hole dimensions as rows of floats and wraps each row in a small
 * typed record. Each of the five record classes copies a float array into named fields strictly by
 * position, so the order of values in every row must match the order of assignments in its
 * constructor. C_HolesData builds one array of records per group from its static row arrays
 * whenever an instance is created. Its constructor also fills a nine-entry table of display names
 * from resource strings. The tables are exposed only as internal arrays, so rows are addressed by
 * index.
 */
namespace CyteRel.Plugins.ESKD
{
	#region TypeABT
	class TypeABT
	{
		internal float bD;
		internal float d;
		internal float d1;
		internal float d2;
		internal float d3;
		internal float l;
		internal float l1;
		internal float l2;
		internal float l3;

		/// <summary>
		/// Copies data[0..8] by position. An array shorter than nine throws
		/// IndexOutOfRangeException, and any extra elements are ignored. Example: tABT_02 yields
		/// bD=3, d=0.8, d1=1.7, d2=2.5, d3=0, l=1.1, l1=0.78, l2=1.02, l3=0. The floats are copied,
		/// so later edits to the fields leave the source array unchanged.
		/// </summary>
		public TypeABT( float [] data )
		{
			bD = data[0];
			d=data[1]; d1=data[2]; d2=data[3]; d3=data[4];
			l=data[5]; l1=data[6]; l2=data[7]; l3 = data[8];
		}
	}
	#endregion TypeABT

	#region TypeCE
	class TypeCE
	{
		internal float bD;
		internal float d;
		internal float d1;
		internal float d2;
		internal float l;
		internal float l1;
		internal float l2;

		/// <summary>
		/// Needs at least seven values: index 0 goes to bD, 1–3 to d, d1 and d2, and 4–6 to l, l1
		/// and l2. For example, tCE_0 gives bD=120, d=8, l=10 and l2=12.
		/// </summary>
		public TypeCE( float [] data )
		{
			bD = data[0];
			d=data[1]; d1=data[2]; d2=data[3];
			l=data[4]; l1=data[5]; l2=data[6];
		}
	}
	#endregion TypeCE

	#region TypeR
	class TypeR
	{
		internal float bD;
		internal float d;
		internal float d1;
		internal float l;
		internal float r;

		/// <summary>
		/// Needs at least five values. r comes last at index 4, after l at index 3, so tR_03 gives
		/// bD=4, d=1, d1=2.12, l=2.3 and r=2.5.
		/// </summary>
		public TypeR( float [] data )
		{
			bD = data[0];
			d=data[1]; d1=data[2]; l=data[3];
			r = data[4];
		}
	}
	#endregion TypeR

	#region TypeFH
	/// <summary>
	/// Unlike the other records, its row starts with two leading values, dF and dH, before the d
	/// and l groups, and it ends with alfa, p and a.
	/// </summary>
	class TypeFH
	{
		internal float dF;
		internal float dH;
		internal float d;
		internal float d1;
		internal float d2;
		internal float d3;
		internal float l;
		internal float l1;
		internal float l2;
		internal float l3;
		internal float alfa;
		internal float p;
		internal float a;

		/// <summary>
		/// Needs at least thirteen values. Indices 10–12 go to alfa, p and a, so tFH_00 gives
		/// alfa=60, p=0.5 and a=3, with dH=0.
		/// </summary>
		public TypeFH( float [] data )
		{
			dF = data[0];
			dH = data[1];
			d=data[2]; d1=data[3]; d2=data[4]; d3=data[5];
			l=data[6]; l1=data[7]; l2=data[8]; l3=data[9];
			alfa= data[10]; p=data[11]; a= data[12];
		}
	}
	#endregion TypeFH

	#region TypeP
	/// <summary>
	/// Has no bD field: its row starts with d, and bL sits at index 4, between the d group and the
	/// l group.
	/// </summary>
	class TypeP
	{
		internal float d;
		internal float d1;
		internal float d2;
		internal float d3;
		internal float bL;
		internal float l;
		internal float l1;
		internal float l2;
		internal float p;
		internal float a;

		/// <summary>
		/// Needs at least ten values. For example, tP_0 gives d=6, bL=16, l=3.5, l2=0, p=1 and a=6.
		/// </summary>
		public TypeP( float [] data )
		{
			d=data[0]; d1=data[1]; d2=data[2]; d3=data[3]; bL=data[4];
			l=data[5]; l1=data[6]; l2=data[7]; p=data[8];
			a = data[9];
		}
	}
	#endregion TypeP

	/// <summary>
	/// Creates fresh record objects for each instance, so changing a field of one instance's row
	/// affects neither other instances nor the static float arrays.
	/// </summary>
	public class C_HolesData
	{
		/// <summary>
		/// Entries stay null until the constructor body runs. The length of nine matches the nine
		/// assignments made there.
		/// </summary>
		internal string[] name_Hole = new string[9];

		/// <summary>
		/// These instance initializers can read the static row arrays declared further down,
		/// because static fields are initialized before any instance is constructed. The table has
		/// 18 rows, with bD ascending from 2 to 360.
		/// </summary>
		internal TypeABT[] tABT = new TypeABT[]
		{
			new TypeABT(tABT_00),
			new TypeABT(tABT_01),
			new TypeABT(tABT_02),
			new TypeABT(tABT_03),
			new TypeABT(tABT_04),
			new TypeABT(tABT_05),
			new TypeABT(tABT_06),
			new TypeABT(tABT_07),
			new TypeABT(tABT_08),
			new TypeABT(tABT_09),
			new TypeABT(tABT_10),
			new TypeABT(tABT_11),
			new TypeABT(tABT_12),
			new TypeABT(tABT_13),
			new TypeABT(tABT_14),
			new TypeABT(tABT_15),
			new TypeABT(tABT_16),
			new TypeABT(tABT_17)
		};

		/// <summary>
		/// Seven rows, with bD ascending from 120 to 1200.
		/// </summary>
		internal TypeCE[] tCE = new TypeCE[]
		{
			new TypeCE(tCE_0),
			new TypeCE(tCE_1),
			new TypeCE(tCE_2),
			new TypeCE(tCE_3),
			new TypeCE(tCE_4),
			new TypeCE(tCE_5),
			new TypeCE(tCE_6)
		};

		/// <summary>
		/// Fourteen rows, with bD ascending from 2 to 100.
		/// </summary>
		internal TypeR[] tR = new TypeR[]
		{
			new TypeR(tR_00),
			new TypeR(tR_01),
			new TypeR(tR_02),
			new TypeR(tR_03),
			new TypeR(tR_04),
			new TypeR(tR_05),
			new TypeR(tR_06),
			new TypeR(tR_07),
			new TypeR(tR_08),
			new TypeR(tR_09),
			new TypeR(tR_10),
			new TypeR(tR_11),
			new TypeR(tR_12),
			new TypeR(tR_13)
		};

		/// <summary>
		/// Nineteen rows. dF never decreases, and rows 15–18 all have dF=dH=1200, so they differ
		/// only from d onward.
		/// </summary>
		internal TypeFH[] tFH = new TypeFH[]
		{
			new TypeFH(tFH_00),
			new TypeFH(tFH_01),
			new TypeFH(tFH_02),
			new TypeFH(tFH_03),
			new TypeFH(tFH_04),
			new TypeFH(tFH_05),
			new TypeFH(tFH_06),
			new TypeFH(tFH_07),
			new TypeFH(tFH_08),
			new TypeFH(tFH_09),
			new TypeFH(tFH_10),
			new TypeFH(tFH_11),
			new TypeFH(tFH_12),
			new TypeFH(tFH_13),
			new TypeFH(tFH_14),
			new TypeFH(tFH_15),
			new TypeFH(tFH_16),
			new TypeFH(tFH_17),
			new TypeFH(tFH_18)
		};

		/// <summary>
		/// Nine rows, with d ascending from 6 to 48.
		/// </summary>
		internal TypeP[] tP = new TypeP[]
		{
			new TypeP(tP_0),
			new TypeP(tP_1),
			new TypeP(tP_2),
			new TypeP(tP_3),
			new TypeP(tP_4),
			new TypeP(tP_5),
			new TypeP(tP_6),
			new TypeP(tP_7),
			new TypeP(tP_8)
		};

		/// <summary>
		/// Fills slots 0–8 in the letter order A, B, T, C, E, R, F, H, P, the same order in which
		/// those letters appear in the group names tABT, tCE, tR, tFH and tP. The resource strings
		/// are read again on every construction.
		/// </summary>
		public C_HolesData()
		{
			name_Hole[0] = C_Holes.C_HolesResource.ID_FULL_FORM_A;
			name_Hole[1] = C_Holes.C_HolesResource.ID_FULL_FORM_B;
			name_Hole[2] = C_Holes.C_HolesResource.ID_FULL_FORM_T;
			name_Hole[3] = C_Holes.C_HolesResource.ID_FULL_FORM_C;
			name_Hole[4] = C_Holes.C_HolesResource.ID_FULL_FORM_E;
			name_Hole[5] = C_Holes.C_HolesResource.ID_FULL_FORM_R;
			name_Hole[6] = C_Holes.C_HolesResource.ID_FULL_FORM_F;
			name_Hole[7] = C_Holes.C_HolesResource.ID_FULL_FORM_H;
			name_Hole[8] = C_Holes.C_HolesResource.ID_FULL_FORM_P;
		}


		/// <summary>
		/// Column order must follow the TypeABT constructor. Rows 00–05 and 14–17 hold 0 for d3 and
		/// l3 (indices 4 and 8), and rows 00–01 also hold 0 for d2 and l2. Only rows 06–13 fill all
		/// nine values.
		/// </summary>
		static float[] tABT_00 = new float[] {2f, 0.5f, 1.06f, 0f, 0f, 0.8f, 0.48f, 0f, 0f};
		static float[] tABT_01 = new float[] {2.5f, 0.63f, 1.32f, 0f, 0f, 0.9f, 0.6f, 0f, 0f};
		static float[] tABT_02 = new float[] {3f, 0.8f, 1.7f, 2.5f, 0f, 1.1f, 0.78f, 1.02f, 0f};
		static float[] tABT_03 = new float[] {4f, 1f, 2.12f, 3.15f, 0f, 1.3f, 0.97f, 1.27f, 0f};
		static float[] tABT_04 = new float[] {5f, 1.25f, 2.65f, 4f, 0f, 1.6f, 1.21f, 1.6f, 0f};
		static float[] tABT_05 = new float[] {6f, 1.6f, 3.35f, 5f, 0f, 2f, 1.52f, 1.99f, 0f};
		static float[] tABT_06 = new float[] {10f, 2f, 4.25f, 6.3f, 7f, 2.5f, 1.95f, 2.54f, 0.6f};
		static float[] tABT_07 = new float[] {14f, 2.5f, 5.3f, 8f, 9f, 3.1f, 2.42f, 3.2f, 0.8f};
		static float[] tABT_08 = new float[] {20f, 3.15f, 6.7f, 10f, 12f, 3.9f, 3.07f, 4.03f, 0.9f};
		static float[] tABT_09 = new float[] {30f, 4f, 8.5f, 12.5f, 16f, 5f, 3.9f, 5.06f, 1.2f};
		static float[] tABT_10 = new float[] {40f, 5f, 10.6f, 16f, 20f, 6.3f, 4.85f, 6.41f, 1.6f};
		static float[] tABT_11 = new float[] {60f, 6.3f, 13.2f, 18f, 25f, 8f, 5.98f, 7.36f, 1.8f};
		static float[] tABT_12 = new float[] {80f, 8f, 17f, 22.4f, 32f, 10.1f, 7.79f, 9.35f, 2f};
		static float[] tABT_13 = new float[] {100f, 10f, 21.2f, 28f, 36f, 12.8f, 9.7f, 11.66f, 2.5f};
		static float[] tABT_14 = new float[] {120f, 12f, 25.4f, 33f, 0f, 14.6f, 11.6f, 13.8f, 0f};
		static float[] tABT_15 = new float[] {160f, 16f, 33.9f, 42.5f, 0f, 19.2f, 15.5f, 18f, 0f};
		static float[] tABT_16 = new float[] {240f, 20f, 42.4f, 51.6f, 0f, 25f, 19.4f, 22f, 0f};
		static float[] tABT_17 = new float[] {360f, 25f, 53f, 63.3f, 0f, 32f, 24f, 27f, 0f};

		/// <summary>
		/// Column order follows the TypeCE constructor: bD, then three d values, then three l
		/// values.
		/// </summary>
		static float[] tCE_0 = new float[] { 120f, 8f, 23.3f, 30.2f, 10f, 10f, 12f };
		static float[] tCE_1 = new float[] { 180f, 12f, 36.6f, 45.4f, 15f, 16f, 18.5f };
		static float[] tCE_2 = new float[] { 260f, 20f, 60f, 70.3f, 22f, 26f, 29f };
		static float[] tCE_3 = new float[] { 360f, 30f, 91.4f, 105f, 32f, 40f, 44f };
		static float[] tCE_4 = new float[] { 500f, 40f, 120f, 137f, 43f, 52f, 57f };
		static float[] tCE_5 = new float[] { 800f, 50f, 150f, 170.5f, 52f, 65f, 71f };
		static float[] tCE_6 = new float[] { 1200f, 63f, 186f, 213.7f, 65f, 80f, 88f };

		/// <summary>
		/// Column order follows the TypeR constructor: bD, d, d1, l, r.
		/// </summary>
		static float[] tR_00 = new float[] {2f, 0.5f, 1.3f, 1.3f, 1.3f};
		static float[] tR_01 = new float[] {2.5f, 0.63f, 1.5f, 1.5f, 1.6f};
		static float[] tR_02 = new float[] {3f, 0.8f, 1.7f, 1.9f, 2f};
		static float[] tR_03 = new float[] {4f, 1f, 2.12f, 2.3f, 2.5f};
		static float[] tR_04 = new float[] {5f, 1.25f, 2.65f, 2.8f, 3.15f};
		static float[] tR_05 = new float[] {6f, 1.6f, 3.35f, 3.5f, 4f};
		static float[] tR_06 = new float[] {10f, 2f, 4.25f, 4.4f, 5f};
		static float[] tR_07 = new float[] {14f, 2.5f, 5.3f, 5.5f, 6.3f};
		static float[] tR_08 = new float[] {20f, 3.15f, 6.7f, 7f, 8f};
		static float[] tR_09 = new float[] {30f, 4f, 8.5f, 8.9f, 10f};
		static float[] tR_10 = new float[] {40f, 5f, 10.6f, 11.2f, 12.5f};
		static float[] tR_11 = new float[] {60f, 6.3f, 13.2f, 14f, 16f};
		static float[] tR_12 = new float[] {80f, 8f, 17f, 17.9f, 20f};
		static float[] tR_13 = new float[] {100f, 10f, 21.2f, 22.5f, 25f};

		/// <summary>
		/// Column order follows the TypeFH constructor. This first row is the only one with dH=0,
		/// and it also has d3, l2 and l3 equal to 0.
		/// </summary>
		static float[] tFH_00 = new float[] {8f, 0f, 3f, 3.2f, 5f, 0f, 2.8f, 1.56f, 0f, 0f, 60f, 0.5f, 3f};
		static float[] tFH_01 = new float[] {10f, 16f, 4f, 4.3f, 6.5f, 8.2f, 3.5f, 1.9f, 4f, 2.4f, 60f, 0.7f, 3.5f};
		static float[] tFH_02 = new float[] {12.5f, 20f, 5f, 5.3f, 8f, 11.4f, 4.5f, 2.3f, 5.5f, 3.3f, 60f, 0.8f, 4f};
		static float[] tFH_03 = new float[] {16f, 25f, 6f, 6.4f, 10f, 13.3f, 5.5f, 3f, 6.5f, 4f, 60f, 1f, 6f};
		static float[] tFH_04 = new float[] {20f, 32f, 8f, 8.4f, 12.5f, 16f, 7f, 3.5f, 8f, 4.5f, 60f, 1.25f, 8f};
		static float[] tFH_05 = new float[] {25f, 40f, 10f, 11f, 15.6f, 19.8f, 9f, 4f, 10.2f, 5.2f, 60f, 1.5f, 9f};
		static float[] tFH_06 = new float[] {32f, 50f, 12f, 13f, 18f, 22f, 10f, 4.3f, 11.2f, 5.5f, 60f, 1.75f, 11f};
		static float[] tFH_07 = new float[] {40f, 63f, 16f, 17f, 22.8f, 28.7f, 11f, 5f, 12.5f, 6.5f, 60f, 2f, 11f};
		static float[] tFH_08 = new float[] {63f, 80f, 20f, 21f, 28f, 33f, 12.5f, 6f, 14f, 7.5f, 60f, 2.5f, 12f};
		static float[] tFH_09 = new float[] {100f, 100f, 24f, 25f, 36f, 43f, 14f, 9.5f, 16f, 11.5f, 60f, 3f, 15f};
		static float[] tFH_10 = new float[] {160f, 160f, 30f, 31f, 44.8f, 51.8f, 18f, 12f, 20f, 14f, 60f, 3.5f, 17f};
		static float[] tFH_11 = new float[] {250f, 250f, 36f, 37.5f, 53f, 60f, 20f, 13.5f, 22f, 15.5f, 60f, 4f, 19f};
		static float[] tFH_12 = new float[] {400f, 400f, 42f, 43.5f, 59.7f, 70.5f, 22f, 14f, 25f, 17f, 60f, 4.5f, 23f};
		/// <summary>
		/// alfa changes from 60 to 75 at this row and stays 75 through the last row.
		/// </summary>
		static float[] tFH_13 = new float[] {630f, 630f, 48f, 49.5f, 74f, 88f, 24f, 16f, 28f, 20f, 75f, 5f, 26f};
		static float[] tFH_14 = new float[] {900f, 900f, 56f, 58f, 85.6f, 99.5f, 27f, 18f, 31f, 22f, 75f, 5.5f, 28f};
		static float[] tFH_15 = new float[] {1200f, 1200f, 64f, 66f, 95f, 112.5f, 29f, 19f, 34f, 24f, 75f, 6f, 28f};
		static float[] tFH_16 = new float[] {1200f, 1200f, 72f, 74f, 104.7f, 122f, 31f, 20f, 36f, 25f, 75f, 6f, 28f};
		static float[] tFH_17 = new float[] {1200f, 1200f, 80f, 82f, 115.7f, 133f, 34f, 22f, 39f, 27f, 75f, 6f, 28f};
		static float[] tFH_18 = new float[] {1200f, 1200f, 100f, 102f, 140f, 160f, 36f, 24f, 42f, 30f, 75f, 6f, 28f};

		/// <summary>
		/// Column order follows the TypeP constructor. l2 (index 7) is 0 in rows 0, 1 and 3 and
		/// nonzero in the others.
		/// </summary>
		static float[] tP_0 = new float[] {6f, 6.4f, 8f, 8.5f, 16f, 3.5f, 1.53f, 0f, 1f, 6f};
		static float[] tP_1 = new float[] {10f, 10.5f, 12.5f, 13.2f, 24f, 4.5f, 1.9f, 0f, 1.5f, 9f};
		static float[] tP_2 = new float[] {12f, 13f, 15f, 17f, 28f, 6f, 2.3f, 0.6f, 1.75f, 11f};
		static float[] tP_3 = new float[] {16f, 17f, 20f, 22f, 32f, 8f, 3.2f, 0f, 2f, 11f};
		static float[] tP_4 = new float[] {20f, 21f, 26f, 30f, 40f, 10f, 5.5f, 1.1f, 2.5f, 12f};
		static float[] tP_5 = new float[] {24f, 25f, 31f, 36f, 50f, 11f, 6.6f, 1.4f, 3f, 15f};
		static float[] tP_6 = new float[] {30f, 31f, 38f, 45f, 65f, 14f, 8f, 2f, 3.5f, 17f};
		static float[] tP_7 = new float[] {36f, 37f, 45f, 52f, 80f, 15f, 9f, 2f, 4f, 19f};
		static float[] tP_8 = new float[] {48f, 50f, 60f, 68f, 100f, 18f, 11f, 2.3f, 5f, 26f};
	}
}
