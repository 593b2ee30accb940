/*
 * Holds dimension tables for six nut families, plus the standard name and number shown with each
 * family, ready as soon as a Nut2Data is constructed. Each family is a set of private static float
 * rows, one row per size. An instance array wraps those rows in family-specific objects, in row
 * order. The constructor then calls loadNutData, which fills six name and number slots from
 * comma-separated resource strings and sets allOK. The static rows are shared by all instances,
 * while the wrapper arrays and the name slots are created anew for each instance.
 */
namespace CyteRel.Plugins.ESKD.Bolt 
{
	/// <summary>
	/// Data for nut plugins
	/// </summary>
	public class Nut2Data
	{
		#region BaseData
		/// <summary>
		/// Data loaded successfully
		/// </summary>
		protected internal bool allOK;
		#endregion BaseData

		#region groupGOST
		/// <summary>
		/// Sized for exactly the six indices 0 to 5 that setGOSTFromRes writes; a seventh fillGost
		/// call with index 6 would throw IndexOutOfRangeException.
		/// </summary>
		internal string [] name_ISO		= new string [6];
		/// <summary>
		/// Parallel to name_ISO: the same index holds the second token of the same resource string,
		/// so both arrays are read with one shared index.
		/// </summary>
		internal string [] number_ISO	= new string [6];
		#endregion groupGOST

		#region groupFlyNut
		/// <summary>
		/// Twelve wrappers over fN_0 to fN_11, in suffix order, so fN[i] is built from fN_i.
		/// Instance field initializers may use these static rows even though they are declared
		/// further down, because static fields are set when the type is initialized, before any
		/// instance initializer runs.
		/// </summary>
		internal FlyNut [] fN = 
			{
				new FlyNut(fN_0 ),
				new FlyNut(fN_1 ),
				new FlyNut(fN_2 ),
				new FlyNut(fN_3 ),
				new FlyNut(fN_4 ),
				new FlyNut(fN_5 ),
				new FlyNut(fN_6 ),
				new FlyNut(fN_7 ),
				new FlyNut(fN_8 ),
				new FlyNut(fN_9 ),
				new FlyNut(fN_10),
				new FlyNut(fN_11)
			};
		#endregion groupFlyNut

		#region groupBlindNut
		/// <summary>
		/// Thirteen wrappers over bN_0 to bN_12, in suffix order; these rows sit under the comment
		/// for the standard that is loaded into slot 1 of name_ISO and number_ISO.
		/// </summary>
		internal BlindNut [] bN =
			{
				new BlindNut(bN_0 ),
				new BlindNut(bN_1 ),
				new BlindNut(bN_2 ),
				new BlindNut(bN_3 ),
				new BlindNut(bN_4 ),
				new BlindNut(bN_5 ),
				new BlindNut(bN_6 ),
				new BlindNut(bN_7 ),
				new BlindNut(bN_8 ),
				new BlindNut(bN_9 ),
				new BlindNut(bN_10),
				new BlindNut(bN_11),
				new BlindNut(bN_12)
			};
		#endregion groupBlindNut

		#region groupRoundSetPinHoleNut
		/// <summary>
		/// Twenty-nine wrappers over rSPHN_0 to rSPHN_28, in suffix order; their standard is loaded
		/// into slot 2.
		/// </summary>
		internal RoundSetPinHoleNut [] rSPHN = 
			{
				new RoundSetPinHoleNut(rSPHN_0 ),
				new RoundSetPinHoleNut(rSPHN_1 ),
				new RoundSetPinHoleNut(rSPHN_2 ),
				new RoundSetPinHoleNut(rSPHN_3 ),
				new RoundSetPinHoleNut(rSPHN_4 ),
				new RoundSetPinHoleNut(rSPHN_5 ),
				new RoundSetPinHoleNut(rSPHN_6 ),
				new RoundSetPinHoleNut(rSPHN_7 ),
				new RoundSetPinHoleNut(rSPHN_8 ),
				new RoundSetPinHoleNut(rSPHN_9 ),
				new RoundSetPinHoleNut(rSPHN_10),
				new RoundSetPinHoleNut(rSPHN_11),
				new RoundSetPinHoleNut(rSPHN_12),
				new RoundSetPinHoleNut(rSPHN_13),
				new RoundSetPinHoleNut(rSPHN_14),
				new RoundSetPinHoleNut(rSPHN_15),
				new RoundSetPinHoleNut(rSPHN_16),
				new RoundSetPinHoleNut(rSPHN_17),
				new RoundSetPinHoleNut(rSPHN_18),
				new RoundSetPinHoleNut(rSPHN_19),
				new RoundSetPinHoleNut(rSPHN_20),
				new RoundSetPinHoleNut(rSPHN_21),
				new RoundSetPinHoleNut(rSPHN_22),
				new RoundSetPinHoleNut(rSPHN_23),
				new RoundSetPinHoleNut(rSPHN_24),
				new RoundSetPinHoleNut(rSPHN_25),
				new RoundSetPinHoleNut(rSPHN_26),
				new RoundSetPinHoleNut(rSPHN_27),
				new RoundSetPinHoleNut(rSPHN_28)
			};
		#endregion groupRoundSetPinHoleNut

		#region groupRoundRadiallyHoleNut
		/// <summary>
		/// Eleven wrappers over rRHN_0 to rRHN_10; their standard is loaded into slot 3.
		/// </summary>
		internal RoundRadiallyHoleNut [] rRHN =
			{
				new RoundRadiallyHoleNut(rRHN_0 ),
				new RoundRadiallyHoleNut(rRHN_1 ),
				new RoundRadiallyHoleNut(rRHN_2 ),
				new RoundRadiallyHoleNut(rRHN_3 ),
				new RoundRadiallyHoleNut(rRHN_4 ),
				new RoundRadiallyHoleNut(rRHN_5 ),
				new RoundRadiallyHoleNut(rRHN_6 ),
				new RoundRadiallyHoleNut(rRHN_7 ),
				new RoundRadiallyHoleNut(rRHN_8 ),
				new RoundRadiallyHoleNut(rRHN_9 ),
				new RoundRadiallyHoleNut(rRHN_10)
			};
		#endregion groupRoundRadiallyHoleNut

		#region groupRoundSlotFaceNut
		/// <summary>
		/// Eighteen wrappers over rSFN_0 to rSFN_17. Their standard is loaded into slot 5, not 4,
		/// so the order in which the groups are declared does not follow the slot order.
		/// </summary>
		internal RoundSlotFaceNut[] rSFN =
			{
				new RoundSlotFaceNut(rSFN_0 ),
				new RoundSlotFaceNut(rSFN_1 ),
				new RoundSlotFaceNut(rSFN_2 ),
				new RoundSlotFaceNut(rSFN_3 ),
				new RoundSlotFaceNut(rSFN_4 ),
				new RoundSlotFaceNut(rSFN_5 ),
				new RoundSlotFaceNut(rSFN_6 ),
				new RoundSlotFaceNut(rSFN_7 ),
				new RoundSlotFaceNut(rSFN_8 ),
				new RoundSlotFaceNut(rSFN_9 ),
				new RoundSlotFaceNut(rSFN_10),
				new RoundSlotFaceNut(rSFN_11),
				new RoundSlotFaceNut(rSFN_12),
				new RoundSlotFaceNut(rSFN_13),
				new RoundSlotFaceNut(rSFN_14),
				new RoundSlotFaceNut(rSFN_15),
				new RoundSlotFaceNut(rSFN_16),
				new RoundSlotFaceNut(rSFN_17)
			};
		#endregion groupRoundSlotFaceNut

		#region groupRoundSlottedNut
		/// <summary>
		/// Forty-nine wrappers over rSN_0 to rSN_48, the largest table; its standard sits in slot
		/// 4.
		/// </summary>
		internal RoundSlottedNut [] rSN = 
			{
				new RoundSlottedNut(rSN_0 ),
				new RoundSlottedNut(rSN_1 ),
				new RoundSlottedNut(rSN_2 ),
				new RoundSlottedNut(rSN_3 ),
				new RoundSlottedNut(rSN_4 ),
				new RoundSlottedNut(rSN_5 ),
				new RoundSlottedNut(rSN_6 ),
				new RoundSlottedNut(rSN_7 ),
				new RoundSlottedNut(rSN_8 ),
				new RoundSlottedNut(rSN_9 ),
				new RoundSlottedNut(rSN_10),
				new RoundSlottedNut(rSN_11),
				new RoundSlottedNut(rSN_12),
				new RoundSlottedNut(rSN_13),
				new RoundSlottedNut(rSN_14),
				new RoundSlottedNut(rSN_15),
				new RoundSlottedNut(rSN_16),
				new RoundSlottedNut(rSN_17),
				new RoundSlottedNut(rSN_18),
				new RoundSlottedNut(rSN_19),
				new RoundSlottedNut(rSN_20),
				new RoundSlottedNut(rSN_21),
				new RoundSlottedNut(rSN_22),
				new RoundSlottedNut(rSN_23),
				new RoundSlottedNut(rSN_24),
				new RoundSlottedNut(rSN_25),
				new RoundSlottedNut(rSN_26),
				new RoundSlottedNut(rSN_27),
				new RoundSlottedNut(rSN_28),
				new RoundSlottedNut(rSN_29),
				new RoundSlottedNut(rSN_30),
				new RoundSlottedNut(rSN_31),
				new RoundSlottedNut(rSN_32),
				new RoundSlottedNut(rSN_33),
				new RoundSlottedNut(rSN_34),
				new RoundSlottedNut(rSN_35),
				new RoundSlottedNut(rSN_36),
				new RoundSlottedNut(rSN_37),
				new RoundSlottedNut(rSN_38),
				new RoundSlottedNut(rSN_39),
				new RoundSlottedNut(rSN_40),
				new RoundSlottedNut(rSN_41),
				new RoundSlottedNut(rSN_42),
				new RoundSlottedNut(rSN_43),
				new RoundSlottedNut(rSN_44),
				new RoundSlottedNut(rSN_45),
				new RoundSlottedNut(rSN_46),
				new RoundSlottedNut(rSN_47),
				new RoundSlottedNut(rSN_48)
			};
		#endregion groupRoundSlottedNut

		#region constructor
		/// <summary>
		/// Constructor loads data needed for this plugin.
		/// </summary>
		public Nut2Data()
		{
			// Runs after every field initializer, so all wrapper arrays already exist when the
			// standard strings are filled in. If a step inside throws, construction itself fails,
			// so allOK is never left false on an object that was created.
			allOK = loadNutData();
		}

		#endregion constructor

		#region fillGost

		/// <summary>
		/// Fills GOST string.
		/// </summary>
		/// <param name="str">string to be parsed</param>
		/// <param name="idx">index in array</param>
		private void fillGost(string str, int idx)
		{
			// Reads comma-delimited tokens in order: the part before the first comma becomes the
			// name, and the part after it becomes the number. For example, a resource value of the
			// form "A,B" puts A in name_ISO[idx] and B in number_ISO[idx].
			SupportClass.Tokenizer tokenizer=new SupportClass.Tokenizer(str,",");
			this.name_ISO[idx] = tokenizer.NextToken();
			// Only two tokens are taken, so any text after a second comma is left unread.
			this.number_ISO[idx] = tokenizer.NextToken();
		}
		/// <summary>
		/// Sets GOST number for type of nut.
		/// </summary>
		private void setGOSTFromRes()
		{
			// Each call writes a fixed slot, 0 to 5, in the order listed. The GOST10657 string
			// goes to slot 4 and the GOST11871 string to slot 5, the reverse of the order in which
			// their dimension groups are declared above.
			fillGost(Properties.Strings.ID_GOST3032_NAME, 0);
			fillGost(Properties.Strings.ID_GOST11860_NAME, 1);
			fillGost(Properties.Strings.ID_GOST6393_NAME, 2);
			fillGost(Properties.Strings.ID_GOST8381_NAME, 3);
			fillGost(Properties.Strings.ID_GOST10657_NAME, 4);
			fillGost(Properties.Strings.ID_GOST11871_NAME, 5);
		}
		#endregion fillGost

		#region loadNutData

		/// <summary>
		/// Loads data for nut.
		/// </summary>
		/// <returns>True if loaded successfully</returns>
		private bool loadNutData()
		{
			// Only the standard strings are loaded here; every dimension row is already in place
			// from the static and instance field initializers.
			setGOSTFromRes();
			// No step reports a failure, so the result is true whenever setGOSTFromRes returns.
			return true;
		}


		#endregion loadNutData

		#region FlyNut

		// flynut_GOST3032

		static float [] fN_0 = 
			{ 3f, 0.5f, 0.5f, 7f, 6f, 20f, 8f, 3f, 1.2f, 1.5f, 3f  , 1.5f };
		/// <summary>
		/// Each of the twelve rows in this group holds twelve values, and the first value rises
		/// with the suffix, from 3 in fN_0 to 24 in fN_11. The rows are private, so a new row is
		/// reachable only through a matching wrapper added to fN.
		/// </summary>
		static float [] fN_1 = 
			{ 4f, 0.7f, 0.7f, 8f, 7f, 24f, 10f, 4f, 1.5f, 2f, 4f  , 2f };
		static float [] fN_2 = 
			{ 5f, 0.8f, 0.8f, 10f, 8f, 28f, 12f, 5f, 2f, 2.5f, 4.5f , 2.5f };
		static float [] fN_3 = 
			{ 6f, 1f, 1f, 12f, 10f, 32f, 14f, 6f, 2.5f, 3f, 5f  , 3f };
		static float [] fN_4 = 
			{ 8f, 1.25f, 1f, 15f, 13f, 40f, 18f, 8f, 3f, 3.4f, 6f  , 4f };
		static float [] fN_5 = 
			{ 10f, 1.5f, 1.25f, 18f, 15f, 48f, 22f, 10f, 3.4f, 4f, 7f  , 4.5f };
		static float [] fN_6 = 
			{ 12f, 1.75f, 1.25f, 22f, 19f, 55f, 26f, 12f, 4f, 5f, 8.5f , 5f };
		static float [] fN_7 = 
			{ 14f, 2f, 1.5f, 26f, 22f, 60f, 30f, 14f, 5f, 6f, 9f  , 6f };
		static float [] fN_8 = 
			{ 16f, 2f, 1.5f, 30f, 26f, 70f, 32f, 14f, 6f, 7f, 10f , 7f };
		static float [] fN_9 = 
			{ 18f, 2.5f, 1.5f, 32f, 28f, 75f, 34f, 16f, 6f, 7f, 11f , 8f };
		static float [] fN_10 = 
			{ 20f, 2.5f, 1.5f, 34f, 30f, 85f, 38f, 16f, 7f, 8f, 11.5f , 9f };
		static float [] fN_11 = 
			{ 24f, 3f, 2f, 45f, 38f, 100f, 48f, 20f, 9f, 11f, 15f , 11f };

		#endregion FlyNut

		#region BlindNut

		// blindNut_GOST11860

		static float [] bN_0 = { 3f, 0.5f, 0.5f, 5.5f, 6f , 7.5f , 2.4f , 5f  , 5f   , 0f  , 0f };
		/// <summary>
		/// The row above ends in two zeros; from this row on, the last two positions hold non-zero
		/// values. Each row has eleven values, and the first value rises from 3 in bN_0 to 24 in
		/// bN_12.
		/// </summary>
		static float [] bN_1 = { 4f, 0.7f, 0.7f, 7f  , 7.7f, 8f   , 3.2f , 6.5f, 5.8f, 5.5f, 8f };
		static float [] bN_2 = { 5f, 0.8f, 0.8f, 8f  , 8.8f, 10f  , 4f   , 7.5f, 6.8f, 7f  , 10f };
		static float [] bN_3 = { 6f, 1f  , 1f  , 10f , 11.1f , 12f , 5f   , 9.5f, 8.3f, 9f  , 12f };
		static float [] bN_4 = { 8f, 1.25f , 1f  , 13f, 14.4f, 15f , 6.5f, 12.5f, 11.3f, 12f, 15f };
		static float [] bN_5 = { 10f, 1.5f , 1.25f , 16f, 17.8f, 18f , 8f, 15f, 14.3f, 14f , 20f };
		static float [] bN_6 = { 12f , 1.75f , 1.25f , 18f , 20f , 22f , 10f , 17f , 16.2f , 16f , 25f };
		static float [] bN_7 = { 14f , 2f , 1.5f , 21f , 23.4f , 25f , 11f , 20f , 18.2f , 18f , 28f};
		static float [] bN_8 = { 16f , 2f , 1.5f , 24f , 26.7f , 28f , 13f , 23f , 22.2f , 20f , 30f};
		static float [] bN_9 = { 18f , 2.5f , 1.5f , 27f , 30.1f , 32f , 15f , 26f , 25.3f , 22f , 32f};
		static float [] bN_10 = { 20f , 2.5f , 1.5f , 30f , 33.5f , 34f , 16f , 28f , 28.2f , 25f , 35f};
		static float [] bN_11 = { 22f , 2.5f , 1.5f , 34f , 37.7f , 39f , 18f , 33f , 31.4f , 28f , 35f};
		static float [] bN_12 = { 24f , 3f , 2f , 36f , 40f , 42f , 19f , 34f , 33.2f , 30f , 40f};

		#endregion BlindNut

		#region roundSetPinHoleNut

		// roundSetPinHoleNut_GOST6393

		static float [] rSPHN_0 = { 8f , 1f , 18f , 3f , 6f , 3.5f , 0.6f , 0.4f , 13f };
		/// <summary>
		/// Each row has nine values, and the first value rises with the suffix, from 8 in rSPHN_0
		/// to 100 in rSPHN_28.
		/// </summary>
		static float [] rSPHN_1 = { 10f , 1.25f , 22f , 3f , 8f , 5f , 0.6f , 0.4f , 15f };
		static float [] rSPHN_2 = { 12f , 1.25f , 26f , 3f , 8f , 5f , 0.6f , 0.4f , 18f };
		static float [] rSPHN_3 = { 14f , 1.5f , 28f , 3f , 8f , 5f , 0.6f , 0.4f , 20f };
		static float [] rSPHN_4 = { 16f , 1.5f , 30f , 3.5f , 8f , 5f , 1f , 0.4f , 22f };
		static float [] rSPHN_5 = { 18f , 1.5f , 32f , 3.5f , 8f , 5f , 1f , 0.4f , 24f };
		static float [] rSPHN_6 = { 20f , 1.5f , 34f , 3.5f , 8f , 5f , 1f , 0.4f , 27f };
		static float [] rSPHN_7 = { 22f , 1.5f , 38f , 3.5f , 8f , 5f , 1f , 0.4f , 30f };
		static float [] rSPHN_8 = { 24f , 1.5f , 42f , 4f , 10f , 5f , 1f , 0.4f , 34f };
		static float [] rSPHN_9 = { 27f , 1.5f , 45f , 4f , 10f , 5f , 1f , 0.4f , 34f };
		static float [] rSPHN_10 = { 30f , 1.5f , 48f , 4.5f , 10f , 7f , 1f , 0.6f , 38f };
		static float [] rSPHN_11 = { 33f , 1.5f , 52f , 4.5f , 10f , 7f , 1f , 0.6f , 42f };
		static float [] rSPHN_12 = { 36f , 1.5f , 55f , 4.5f , 10f , 7f , 1f , 0.6f , 48f };
		static float [] rSPHN_13 = { 39f , 1.5f , 60f , 4.5f , 10f , 7f , 1f , 0.6f , 48f };
		static float [] rSPHN_14 = { 42f , 1.5f , 65f , 6f ,10f , 7f  , 1f , 0.6f , 56f };
		static float [] rSPHN_15 = { 45f , 1.5f , 70f , 6f ,10f , 7f  , 1f , 0.6f , 56f };
		static float [] rSPHN_16 = { 48f , 1.5f , 75f , 6f ,12f , 7f  , 1f , 0.6f , 64f };
		static float [] rSPHN_17 = { 52f , 1.5f , 80f , 6f ,12f , 7f  , 1f , 0.6f , 64f };
		static float [] rSPHN_18 = { 56f , 2f , 85f , 8f ,12f , 7f  , 1.6f , 1f , 72f };
		static float [] rSPHN_19 = { 60f , 2f , 90f , 8f ,12f , 8f  , 1.6f , 1f , 72f };
		static float [] rSPHN_20 = { 64f , 2f , 95f , 8f ,12f , 8f  , 1.6f , 1f , 80f };
		static float [] rSPHN_21 = { 68f , 2f , 100f , 8f ,15f , 8f  , 1.6f , 1f , 80f };
		static float [] rSPHN_22 = { 72f , 2f , 105f , 9f ,15f , 11f  , 1.6f , 1f , 90f };
		static float [] rSPHN_23 = { 76f , 2f , 110f , 9f ,15f , 11f  , 1.6f , 1f , 90f };
		static float [] rSPHN_24 = { 80f , 2f , 115f , 9f ,15f , 11f  , 1.6f , 1f , 100f };
		static float [] rSPHN_25 = { 85f , 2f , 120f , 9f ,15f , 11f  , 1.6f , 1f , 100f };
		static float [] rSPHN_26 = { 90f , 2f , 125f , 9f ,18f , 11f  , 1.6f , 1f , 110f };
		static float [] rSPHN_27 = { 95f , 2f , 130f , 9f ,18f , 11f  , 1.6f , 1f , 110f };
		static float [] rSPHN_28 = { 100f , 2f , 135f , 9f ,18f , 11f  , 1.6f , 1f , 120f };

		#endregion roundSetPinHoleNut

		#region roundRadiallyHoleNut

		// roundRadiallyHoleNut_GOST8381

		static float [] rRHN_0 = { 2f , 0.4f , 0.4f , 5.5f, 2f , 1f , 1.2f , 0.3f , 0.1f , 0.6f };
		/// <summary>
		/// Each row has ten values. The first value rises from 2 to 20 but not in even steps: it
		/// goes 12 in rRHN_8, 16 in rRHN_9 and 20 in rRHN_10, so a suffix is a position, not a
		/// size.
		/// </summary>
		static float [] rRHN_1 = { 2.5f , 0.45f , 0.45f , 7f , 2.2f , 1.2f , 1.5f , 0.3f , 0.1f , 0.6f };
		static float [] rRHN_2 = { 3f , 0.5f , 0.5f , 8f  , 2.5f , 1.5f , 1.7f , 0.3f , 0.1f , 0.6f };
		static float [] rRHN_3 = { 4f , 0.7f , 0.7f , 10f  , 3.4f , 1.5f , 2f , 0.3f , 0.1f , 0.6f };
		static float [] rRHN_4 = { 5f , 0.8f , 0.8f , 12f , 4.2f , 2f , 2.3f , 0.5f , 0.2f , 0.8f };
		static float [] rRHN_5 = { 6f , 1f , 1f , 16f  , 5f , 3f , 3.5f , 0.5f , 0.2f , 0.8f };
		static float [] rRHN_6 = { 8f , 1.25f , 1f , 20f  , 5f , 3f , 4.5f , 0.8f , 0.4f , 1f };
		static float [] rRHN_7 = { 10f , 1.5f , 1.25f , 25f  , 6f , 3.5f , 4.5f , 0.8f , 0.4f , 1f };
		static float [] rRHN_8 = { 12f , 1.75f , 1.25f , 28f  , 6f , 3.5f , 5f , 0.8f , 0.4f , 1f };
		static float [] rRHN_9 = { 16f , 2f , 1.5f , 32f  , 7f , 4f , 6f , 1.2f , 0.6f , 1f };
		static float [] rRHN_10 = { 20f , 2.5f , 1.5f , 36f  , 8f , 4f , 6f , 1.2f , 0.6f , 1f };

		#endregion roundRadiallyHoleNut

		#region roundSlotFaceNut

		// roundSlotFaceNut_GOST11871

		static float [] rSFN_0 = { 1f , 0.25f , 0.25f , 2.5f , 1f , 0.3f , 0.5f };
		/// <summary>
		/// Each row has seven values, and the first value rises with the suffix, from 1 in rSFN_0
		/// to 20 in rSFN_17.
		/// </summary>
		static float [] rSFN_1 = { 1.2f , 0.25f , 0.25f , 3f , 1.2f  , 0.5f , 0.6f };
		static float [] rSFN_2 = { 1.4f , 0.3f , 0.3f , 3f , 1.4f , 0.5f , 0.7f };
		static float [] rSFN_3 = { 1.6f , 0.35f , 0.35f , 3.5f , 1.6f , 0.5f , 0.8f };
		static float [] rSFN_4 = { 2f , 0.4f , 0.4f , 4.5f , 2f , 1f , 1f };
		static float [] rSFN_5 = { 2.5f , 0.45f , 0.45f , 5.5f , 2.2f , 1.2f , 1.1f };
		static float [] rSFN_6 = { 3f , 0.5f , 0.5f , 6f , 2.5f , 1.2f , 1.2f };
		static float [] rSFN_7 = { 3.5f , 0.6f , 0.6f , 7f , 3f , 1.4f , 1.4f };
		static float [] rSFN_8 = { 4f , 0.7f , 0.7f , 8f , 3.5f , 1.4f , 1.6f };
		static float [] rSFN_9 = { 5f , 0.8f , 0.8f , 9f , 4.2f , 2f , 1.9f };
		static float [] rSFN_10 = { 6f , 1f , 1f , 11f , 5f , 2.5f , 2.4f };
		static float [] rSFN_11 = { 8f , 1.25f , 1f , 14f , 6.5f , 3f , 3f };
		static float [] rSFN_12 = { 10f , 1.5f , 1.25f , 18f , 8f , 3.5f , 3.7f };
		static float [] rSFN_13 = { 12f , 1.75f , 1.5f , 21f , 10f , 4f , 4.3f };
		static float [] rSFN_14 = { 14f , 2f , 1.5f , 24f , 11f , 4f , 4.3f };
		static float [] rSFN_15 = { 16f , 2f , 1.5f , 26f , 12f , 4f , 4.3f };
		static float [] rSFN_16 = { 18f , 2.5f , 1.5f , 29f , 13f , 4f , 5.5f };
		static float [] rSFN_17 = { 20f , 2.5f , 1.5f , 32f , 14f , 5f , 5.5f };


		#endregion roundSlotFaceNut

		#region roundSlottedNut

		// roundSlottedNut_GOST10657

		static float [] rSN_0 = { 6f , 0.5f , 16f , 5f , 16f , 4f , 11.5f , 4f , 1.5f , 0.6f , 4f};
		/// <summary>
		/// Each row has eleven values, and the first value rises from 6 in rSN_0 to 200 in rSN_48.
		/// </summary>
		static float [] rSN_1 = { 8f , 1f , 22f , 6f , 18f , 5f , 13.5f , 4f , 1.5f , 0.6f , 4f};
		static float [] rSN_2 = { 10f , 1.25f , 24f , 8f , 20f , 5f , 15.5f , 4f , 1.5f , 0.6f , 4f};
		static float [] rSN_3 = { 12f , 1.25f , 26f , 8f , 22f , 6f , 17.5f , 6f , 1.5f , 0.6f , 4f};
		static float [] rSN_4 = { 14f , 1.5f , 28f , 8f , 24f , 6f , 18.5f , 6f , 2f , 0.6f , 4f};
		static float [] rSN_5 = { 16f , 1.5f , 30f , 8f , 28f , 6f , 22f , 6f , 2f , 0.6f , 4f};
		static float [] rSN_6 = { 18f , 1.5f , 32f , 8f , 30f , 6f , 24f , 6f , 2f , 1f , 4f};
		static float [] rSN_7 = { 20f , 1.5f , 34f , 8f , 32f , 6f , 26f , 6f , 2f , 1f , 4f};
		static float [] rSN_8 = { 22f , 1.5f , 38f , 10f , 36f , 7f , 29f , 6f , 2.5f , 1f , 4f};
		static float [] rSN_9 = { 24f , 1.5f , 42f , 10f , 38f , 7f , 31f , 6f , 2.5f , 1f , 4f};
		static float [] rSN_10 = { 27f , 1.5f , 45f , 10f , 42f , 7f , 35f , 6f , 2.5f , 1f , 4f};
		static float [] rSN_11 = { 30f , 1.5f , 48f , 10f , 45f , 7f , 38f , 6f , 2.5f , 1f , 4f};
		static float [] rSN_12 = { 33f , 1.5f , 52f , 10f , 48f , 8f , 40f , 8f , 3f , 1f , 4f};
		static float [] rSN_13 = { 36f , 1.5f , 55f , 10f , 50f , 8f , 42f , 8f , 3f , 1f , 4f};
		static float [] rSN_14 = { 39f , 1.5f , 60f , 10f , 56f , 8f , 48f , 8f , 3f , 1f , 4f};
		static float [] rSN_15 = { 42f , 1.5f , 65f , 10f , 60f , 8f , 52f , 8f , 3f , 1f , 4f};
		static float [] rSN_16 = { 45f , 1.5f , 70f , 10f , 63f , 8f , 55f , 8f , 3f , 1f , 4f};
		static float [] rSN_17 = { 48f , 1.5f , 75f , 12f , 67f , 8f , 58f , 8f , 3.5f , 1f , 6f};
		static float [] rSN_18 = { 50f , 1.5f , 78f , 12f , 70f , 8f , 61f , 8f , 3.5f , 1f , 6f};
		static float [] rSN_19 = { 52f , 1.5f , 80f , 12f , 70f , 8f , 61f , 10f , 3.5f , 1f , 6f};
		static float [] rSN_20 = { 56f , 2f , 85f , 12f , 75f , 8f , 65f , 10f , 4f , 1.6f , 6f};
		/// <summary>
		/// The integer literal 90 converts implicitly to float, so this row stores the same value
		/// as 90f. The same holds for the bare integers in rSN_23, rSN_24, rSN_27 and rSN_37.
		/// </summary>
		static float [] rSN_21 = { 58f , 2f , 90 , 12f , 80f , 8f , 70f , 10f , 4f , 1.6f , 6f};
		/// <summary>
		/// This row and rSN_21 differ only in their first value (58 against 60). The same is true
		/// of the pairs rSN_23 and rSN_24, and rSN_25 and rSN_26.
		/// </summary>
		static float [] rSN_22 = { 60f , 2f , 90f , 12f , 80f , 8f , 70f , 10f , 4f , 1.6f , 6f};
		static float [] rSN_23 = { 62f , 2f , 95f , 12f , 85f , 8 , 75f , 10f , 4f , 1.6f , 6f};
		static float [] rSN_24 = { 64 , 2f , 95f , 12f , 85f , 8f , 75f , 10f , 4f , 1.6f , 6f};
		static float [] rSN_25 = { 68f , 2f , 100f , 15f , 90f , 8f , 80f , 10f , 4f , 1.6f , 6f};
		static float [] rSN_26 = { 70f , 2f , 100f , 15f , 90f , 8f , 80f , 10f , 4f , 1.6f , 6f};
		static float [] rSN_27 = { 72f , 2f , 105f , 15 , 95f , 10f , 85f , 10f , 4f , 1.6f , 6f};
		static float [] rSN_28 = { 76f , 2f , 110f , 15f , 95f , 10f , 85f , 10f , 4f , 1.6f , 6f};
		static float [] rSN_29 = { 80f , 2f , 115f , 15f , 100f , 10f , 90f , 10f , 4f , 1.6f , 6f};
		static float [] rSN_30 = { 85f , 2f , 120f , 15f , 108f , 10f , 98f , 10f , 4f , 1.6f , 6f};
		static float [] rSN_31 = { 90f , 2f , 125f , 18f , 112f , 10f , 102f , 12f , 4f , 1.6f , 6f};
		static float [] rSN_32 = { 95f , 2f , 130f , 18f , 118f , 10f , 108f , 12f , 4f , 1.6f , 6f};
		static float [] rSN_33 = { 100f , 2f , 135f , 18f , 125f , 10f , 115f , 12f , 4f , 1.6f , 6f};
		static float [] rSN_34 = { 105f , 2f , 140f , 18f , 130f , 10f , 120f , 12f , 4f , 1.6f , 6f};
		static float [] rSN_35 = { 110f , 2f , 150f , 22f , 138f , 12f , 125f , 14f , 5.5f , 1.6f , 6f};
		static float [] rSN_36 = { 115f , 2f , 155f , 22f , 145f , 12f , 132f , 14f , 5.5f , 1.6f , 6f};
		static float [] rSN_37 = { 120 , 2f , 160f , 22f , 150f , 12f , 137f , 14f , 5.5f , 1.6f , 6f};
		static float [] rSN_38 = { 125f , 2f , 165f , 22f , 155f , 12f , 142f , 14f , 5.5f , 1.6f , 6f};
		static float [] rSN_39 = { 130f , 2f , 170f , 22f , 160f , 12f , 147f , 14f , 5.5f , 1.6f , 8f};
		static float [] rSN_40 = { 135f , 2f , 175f , 26f , 165f , 12f , 152f , 14f , 5.5f , 1.6f , 8f};
		static float [] rSN_41 = { 140f , 2f , 180f , 26f , 170f , 12f , 157f , 14f , 5.5f , 1.6f , 8f};
		static float [] rSN_42 = { 145f , 2f , 190f , 26f , 175f , 12f , 162f , 14f , 5.5f , 2.5f , 8f};
		static float [] rSN_43 = { 150f , 2f , 200f , 26f , 180f , 12f , 167f , 16f , 5.5f , 2.5f , 8f};
		/// <summary>
		/// From this row to rSN_48, the second value is 3 instead of 2.
		/// </summary>
		static float [] rSN_44 = { 160f , 3f , 210f , 26f , 190f , 12f , 177f , 16f , 5.5f , 2.5f , 8f};
		static float [] rSN_45 = { 170f , 3f , 220f , 30f , 202f , 12f , 189f , 16f , 5.5f , 2.5f , 8f};
		static float [] rSN_46 = { 180f , 3f , 230f , 30f , 215f , 14f , 202f , 16f , 7.5f , 2.5f , 8f};
		static float [] rSN_47 = { 190f , 3f , 240f , 30f , 230f , 14f , 213f , 16f , 7.5f , 2.5f , 8f};
		static float [] rSN_48 = { 200f , 3f , 250f , 30f , 240f , 14f , 223f , 16f , 7.5f , 2.5f , 8f};


		#endregion roundSlottedNut
	}
}
