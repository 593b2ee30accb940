/*
 * Holds the rule-type keys for this namespace as static constants: each key appears as a
 * two-element UInt64 array and, under a related name, as a System.Guid. The Guids are parsed from
 * their strings by the static initializers when the type is initialized. Nothing in the class ties
 * an array to its Guid except the name, and the class keeps no instance state. The KP_ buckle and
 * section-object arrays carry the names Support06 passes to getSecInsertRule.
 */
using System;

namespace drarebex.sydevia.nonfood
{
	
	
	
	public class RuleTypeEnum
	{
		/// <summary>
		/// static readonly fixes only the array reference; both elements stay writable and are
		/// shared by every user of the constant, so a write would change the key everywhere it is
		/// read.
		/// </summary>
		public static readonly System.UInt64[] INS_SEC_600_OBJ = new System.UInt64[]{7251459362890991871L, 9706324137974667250L};
		public static readonly System.UInt64[] INS_SEC_900_OBJ = new System.UInt64[]{18422220806824609452L, 12691944804671347867L};
		public static readonly System.UInt64[] INS_SEC_1200_OBJ = new System.UInt64[]{14126695890324373672L, 10973621199888016128L};
		/// <summary>
		/// The three INS_SEC arrays come first and their Guids after them, so position does not
		/// pair an array with its Guid; match them by name. Guid parsing ignores hex case, so the
		/// mixed case in these strings does not affect the values.
		/// </summary>
		public static readonly System.Guid INS_SEC_600Guid = new System.Guid("64A25BDE-E44C-48ff-86B3-CA608EC797F2");
		public static readonly System.Guid INS_SEC_900Guid = new System.Guid("FFA8E037-FC97-46ac-B022-D88E174CDC9B");
		public static readonly System.Guid INS_SEC_1200Guid = new System.Guid("C40C1B10-D8C1-40a8-984A-22572F056300");
		/// <summary>
		/// INS_HOLDER_OBJ and INS_HOLDERGuid form one pair; the Guid name drops the _OBJ suffix, as
		/// the INS_SEC names above do.
		/// </summary>
		public static readonly System.UInt64[] INS_HOLDER_OBJ = new System.UInt64[]{1035066354445075511L, 11542772677732457043L};
		public static readonly System.Guid INS_HOLDERGuid = new System.Guid("0E5D4B5D-87A8-4437-A030-2A981B53DA53");
		/// <summary>
		/// The SEW_INT names vary in two numbers: 573, 873 and 1173 each appear with 2400 here and
		/// with 1370 below, giving six separate keys.
		/// </summary>
		public static readonly System.UInt64[] SEW_INT_573_2400 = new System.UInt64[]{2895741604507174143L, 13614499811021480358L};
		public static readonly System.Guid SEW_INT_573_2400Guid = new System.Guid("282FBDA5-A1F8-44ff-BCF0-6B72068EE1A6");
		public static readonly System.UInt64[] SEW_INT_873_2400 = new System.UInt64[]{11383602946570340546L, 11255530730086081001L};
		public static readonly System.Guid SEW_INT_873_2400Guid = new System.Guid("9DFAAE91-266A-48c2-9C33-AD908D4621E9");
		public static readonly System.UInt64[] SEW_INT_1173_2400 = new System.UInt64[]{18427393338850558004L, 10602451426159217540L};
		public static readonly System.Guid SEW_INT_1173_2400Guid = new System.Guid("FFBB409B-F296-4034-9323-7965DC8DCB84");
		/// <summary>
		/// Second SEW_INT set, ending in 1370; each pair has its own values, unrelated to the 2400
		/// set above.
		/// </summary>
		public static readonly System.UInt64[] SEW_INT_573_1370 = new System.UInt64[]{7265437431386161851L, 11584981576785082086L};
		public static readonly System.Guid SEW_INT_573_1370Guid = new System.Guid("64D404D9-9399-42bb-A0C6-1F5D3DB836E6");
		public static readonly System.UInt64[] SEW_INT_873_1370 = new System.UInt64[]{16787695959410426887L, 9310294168700491081L};
		public static readonly System.Guid SEW_INT_873_1370Guid = new System.Guid("E8F9E087-B1EB-4407-8134-CF37E7C89549");
		public static readonly System.UInt64[] SEW_INT_1173_1370 = new System.UInt64[]{3764536902322438669L, 13497759550606182800L};
		public static readonly System.Guid SEW_INT_1173_1370Guid = new System.Guid("343E525E-06C7-420d-BB51-ACCC0D848990");
		/// <summary>
		/// SEW_EXT pairs use 591, 891 and 1191 with 2400 only; no 1370 variant is declared for
		/// them.
		/// </summary>
		public static readonly System.UInt64[] SEW_EXT_591_2400 = new System.UInt64[]{11960645170313120030L, 10365104943828771528L};
		public static readonly System.Guid SEW_EXT_591_2400Guid = new System.Guid("A5FCBF69-8501-491e-8FD8-40079C8F22C8");
		public static readonly System.UInt64[] SEW_EXT_891_2400 = new System.UInt64[]{15999734102763652264L, 10373818172584065683L};
		public static readonly System.Guid SEW_EXT_891_2400Guid = new System.Guid("DE0A7965-6FEE-44a8-8FF7-34AA455D7A93");
		public static readonly System.UInt64[] SEW_EXT_1191_2400 = new System.UInt64[]{4804456230438586278L, 11795277719829322181L};
		public static readonly System.Guid SEW_EXT_1191_2400Guid = new System.Guid("42ACDB7C-8A34-47a6-A3B1-3E97958199C5");
		/// <summary>
		/// EC_PANEL and RIGID_INFILL name their Guids with an underscore before Guid, unlike the
		/// INS_SEC and SEW pairs.
		/// </summary>
		public static readonly System.UInt64[] EC_PANEL_OBJ = new System.UInt64[]{14792024398203931196L, 12330911550843004612L};
		public static readonly System.Guid EC_PANEL_Guid = new System.Guid("CD47D3D1-93DB-4a3c-AB20-32B938C226C4");
		public static readonly System.UInt64[] RIGID_INFILL_OBJ = new System.UInt64[]{52330433929167219L, 11017030118835390622L};
		public static readonly System.Guid RIGID_INFILL_Guid = new System.Guid("00B9EA40-9D4A-4173-98E4-5A85B8F6889E");
		/// <summary>
		/// Nine podium keys follow in three families: _ISLE, plain and _OBJ, each in 600, 900 and
		/// 1200. INS_PODIUM_600Guid (plain family) and INS_PODIUM_600_Guid (_OBJ family) differ
		/// only by an underscore yet hold different values, and the same holds for 900 and 1200.
		/// </summary>
		public static readonly System.UInt64[] INS_PODIUM_600_ISLE = new System.UInt64[]{15507300604352610694L, 12382889584071671093L};
		public static readonly System.Guid INS_PODIUM_600_ISLEGuid = new System.Guid("D734FFBD-0BA3-4186-ABD8-DC782779FD35");
		public static readonly System.UInt64[] INS_PODIUM_900_ISLE = new System.UInt64[]{12007467806664379237L, 10542182653055920361L};
		public static readonly System.Guid INS_PODIUM_900_ISLEGuid = new System.Guid("A6A3185A-142B-4b65-924D-5B44A0AEE8E9");
		public static readonly System.UInt64[] INS_PODIUM_1200_ISLE = new System.UInt64[]{6014990340100081872L, 11069595806495546495L};
		public static readonly System.Guid INS_PODIUM_1200_ISLEGuid = new System.Guid("537989D8-7512-48d0-999F-1ABC9D521C7F");
		/// <summary>
		/// Plain podium arrays; separate keys from the _OBJ arrays further down despite the shared
		/// stem.
		/// </summary>
		public static readonly System.UInt64[] INS_PODIUM_600 = new System.UInt64[]{256767736057711126L, 13833046448125394481L};
		public static readonly System.Guid INS_PODIUM_600Guid = new System.Guid("039038E5-4180-4a16-BFF8-DA7435FE3E31");
		public static readonly System.UInt64[] INS_PODIUM_900 = new System.UInt64[]{2394148327815528828L, 13720527922226632723L};
		public static readonly System.Guid INS_PODIUM_900Guid = new System.Guid("2139B938-2B0A-417c-BE69-1B7367259813");
		public static readonly System.UInt64[] INS_PODIUM_1200 = new System.UInt64[]{10751347948982125567L, 12851409877096303583L};
		public static readonly System.Guid INS_PODIUM_1200Guid = new System.Guid("953475FF-1BB4-43ff-B259-61318B458BDF");
		/// <summary>
		/// The _OBJ podium arrays pair with the Guids spelled with an underscore before Guid.
		/// </summary>
		public static readonly System.UInt64[] INS_PODIUM_600_OBJ = new System.UInt64[]{8663690769560653456L, 11047488214635912810L};
		public static readonly System.Guid INS_PODIUM_600_Guid = new System.Guid("783B9CDA-4B7E-4e90-9950-8FFFC5B01E6A");
		public static readonly System.UInt64[] INS_PODIUM_900_OBJ = new System.UInt64[]{6026281319042793995L, 13392823179023386537L};
		public static readonly System.Guid INS_PODIUM_900_Guid = new System.Guid("53A1A6EE-5A1E-420b-B9DC-DDB91D4E87A9");
		public static readonly System.UInt64[] INS_PODIUM_1200_OBJ = new System.UInt64[]{7035197725766011639L, 12131760201056911582L};
		public static readonly System.Guid INS_PODIUM_1200_Guid = new System.Guid("61A20B0E-B8EB-4af7-A85C-ABA0443800DE");
		/// <summary>
		/// INS_SUPPORT, the two INS_CORNER keys and INS_SUP_HOLDER all use the
		/// underscore-before-Guid spelling.
		/// </summary>
		public static readonly System.UInt64[] INS_SUPPORT_OBJ = new System.UInt64[]{14506858721596231108L, 11398970588693249087L};
		public static readonly System.Guid INS_SUPPORT_Guid = new System.Guid("C952B725-8B85-4dc4-9E31-475B282FBC3F");
		/// <summary>
		/// The INT and EXT corner keys are separate pairs with unrelated values.
		/// </summary>
		public static readonly System.UInt64[] INS_CORNER_INT_OBJ = new System.UInt64[]{7584808488260947758L, 9520559545811541487L};
		public static readonly System.Guid INS_CORNER_INT_Guid = new System.Guid("6942A722-5029-4f2e-841F-D276FF0D1DEF");
		public static readonly System.UInt64[] INS_CORNER_EXT_OBJ = new System.UInt64[]{13342831686121112124L, 12816098734274793392L};
		public static readonly System.Guid INS_CORNER_EXT_Guid = new System.Guid("B92B42B9-A513-423c-B1DB-EDE56EC84FB0");
		public static readonly System.UInt64[] INS_SUP_HOLDER_OBJ = new System.UInt64[]{12488355564081989060L, 12829003500266142878L};
		public static readonly System.Guid INS_SUP_HOLDER_Guid = new System.Guid("AD4F8D38-29E1-45c4-B209-C6B6679B3C9E");
		/// <summary>
		/// FORTE_SEC_TYPE carries no _OBJ suffix; its Guid is FORTE_SEC_TYPEGuid without an
		/// underscore.
		/// </summary>
		public static readonly System.UInt64[] FORTE_SEC_TYPE = new System.UInt64[]{5124145287655935125L, 11920471639698745551L};
		public static readonly System.Guid FORTE_SEC_TYPEGuid = new System.Guid("471C9EFD-8039-4c95-A56E-05CC875CA8CF");
		/// <summary>
		/// Two KASKAD_SEC keys, 1820 and 2300, with no third variant.
		/// </summary>
		public static readonly System.UInt64[] KASKAD_SEC_1820 = new System.UInt64[]{15956347347751880593L, 11986793055207762190L};
		public static readonly System.Guid KASKAD_SEC_1820Guid = new System.Guid("DD70555F-577F-4791-A659-A4C663C7290E");
		public static readonly System.UInt64[] KASKAD_SEC_2300 = new System.UInt64[]{9292290054148671341L, 11842951392592847605L};
		public static readonly System.Guid KASKAD_SEC_2300Guid = new System.Guid("80F4D892-536D-476d-A45A-9D8B7FB6E2F5");
		/// <summary>
		/// CROSS_SEC is a single pair with no numbered variants.
		/// </summary>
		public static readonly System.UInt64[] CROSS_SEC = new System.UInt64[]{10851143075987540968L, 12044169248110764785L};
		public static readonly System.Guid CROSS_SEC_Guid = new System.Guid("96970122-C32D-4be8-A725-7C1E505362F1");
		/// <summary>
		/// From here the KP_ and KS_ prefixes carry the same suffixes (BUCKLE, SEC_OBJ and
		/// CENTER_SHELF in 600 and 900, plus one HOLDER) with different values per prefix, so
		/// swapping KP_ for KS_ selects a different key.
		/// </summary>
		public static readonly System.UInt64[] KP_INS_BUCKLE_600 = new System.UInt64[]{310367795056495208L, 12203431891541420028L};
		public static readonly System.Guid KP_INS_BUCKLE_600Guid = new System.Guid("044EA5DD-7E10-4a68-A95B-4CA617FFE7FC");
		public static readonly System.UInt64[] KP_INS_BUCKLE_900 = new System.UInt64[]{4861164766190980252L, 12293261668219662129L};
		public static readonly System.Guid KP_INS_BUCKLE_900Guid = new System.Guid("43765399-6B75-4c9c-AA9A-705AD128AF31");
		/// <summary>
		/// Support06.getSectionInsRules names KP_INS_SEC_OBJ_600 for its types 1 and 3 and
		/// KP_INS_SEC_OBJ_900 for types 2 and 4.
		/// </summary>
		public static readonly System.UInt64[] KP_INS_SEC_OBJ_600 = new System.UInt64[]{4463574612083426520L, 12568995244545467142L};
		public static readonly System.Guid KP_INS_SEC_OBJ_600Guid = new System.Guid("3DF1CD75-EDAF-44d8-AE6E-0A94DEB4E306");
		public static readonly System.UInt64[] KP_INS_SEC_OBJ_900 = new System.UInt64[]{2249185642414886787L, 10221978741123017906L};
		public static readonly System.Guid KP_INS_SEC_OBJ_900Guid = new System.Guid("1F36B66C-D20C-4f83-8DDB-C381B63B6CB2");
		/// <summary>
		/// The HOLDER key has no 600/900 split, unlike the buckle and section-object keys around
		/// it.
		/// </summary>
		public static readonly System.UInt64[] KP_INS_HOLDER_OBJ = new System.UInt64[]{13005271027616008141L, 10081688280923658988L};
		public static readonly System.Guid KP_INS_HOLDER_Guid = new System.Guid("B47C0118-40BB-47cd-8BE9-5A1390AC5AEC");
		/// <summary>
		/// CENTER_SHELF keys exist in 600 and 900 only here, while the classic RuleTypeEnum also
		/// declares a 1200 one.
		/// </summary>
		public static readonly System.UInt64[] KP_INS_CENTER_SHELF_600 = new System.UInt64[]{15086577454040695897L, 12989715344275806017L};
		public static readonly System.Guid KP_INS_CENTER_SHELF_600Guid = new System.Guid("D15E4A43-2883-4459-B444-BD487D001741");
		public static readonly System.UInt64[] KP_INS_CENTER_SHELF_900 = new System.UInt64[]{16840800931603497987L, 9346902463061844931L};
		public static readonly System.Guid KP_INS_CENTER_SHELF_900Guid = new System.Guid("E9B68B38-8D4B-4403-81B6-DE44A50663C3");
		/// <summary>
		/// KS_ family, repeating the KP_ names above member for member but with its own values.
		/// </summary>
		public static readonly System.UInt64[] KS_INS_BUCKLE_600 = new System.UInt64[]{7044902707559024004L, 10501847248307928342L};
		public static readonly System.Guid KS_INS_BUCKLE_600Guid = new System.Guid("61C485AF-E13E-4584-91BE-0E6E60CEBD16");
		public static readonly System.UInt64[] KS_INS_BUCKLE_900 = new System.UInt64[]{13742198738381783276L, 11542687055237426911L};
		public static readonly System.Guid KS_INS_BUCKLE_900Guid = new System.Guid("BEB618F1-7A11-40ec-A02F-DCB890ED2EDF");
		public static readonly System.UInt64[] KS_INS_SEC_OBJ_600 = new System.UInt64[]{13939320883269748064L, 9373718237349498353L};
		public static readonly System.Guid KS_INS_SEC_OBJ_600Guid = new System.Guid("C1726A7D-597A-4560-8216-2312A1D14DF1");
		public static readonly System.UInt64[] KS_INS_SEC_OBJ_900 = new System.UInt64[]{14696642655783177716L, 13811726320774055829L};
		public static readonly System.Guid KS_INS_SEC_OBJ_900Guid = new System.Guid("CBF4F6A1-18CF-4df4-BFAD-1BE93CA68795");
		public static readonly System.UInt64[] KS_INS_HOLDER_OBJ = new System.UInt64[]{11570369220316384562L, 13040775347401887970L};
		public static readonly System.Guid KS_INS_HOLDER_Guid = new System.Guid("A0923580-E112-4d32-B4FA-2415E18F90E2");
		public static readonly System.UInt64[] KS_INS_CENTER_SHELF_600 = new System.UInt64[]{3682306502399051157L, 12949281489017922590L};
		public static readonly System.Guid KS_INS_CENTER_SHELF_600Guid = new System.Guid("331A2E41-159B-4595-B3B5-16E7F174641E");
		public static readonly System.UInt64[] KS_INS_CENTER_SHELF_900 = new System.UInt64[]{12166887481253514044L, 13662916154279944463L};
		public static readonly System.Guid KS_INS_CENTER_SHELF_900Guid = new System.Guid("A8D977B3-8643-4b3c-BD9C-6DDA63CD610F");
		
		/// <summary>
		/// An instance holds no fields; every key is reached through the type.
		/// </summary>
		public RuleTypeEnum()
		{
		}
	}
}
