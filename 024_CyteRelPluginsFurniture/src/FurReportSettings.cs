// Settings class of the furniture report (its generated file was not in the tree): the columns of each
// report table (shown or not, and their order), the report options, the table font, the window size,
// the chosen parameter set and the colour of parts with faults.
namespace CyteRel.Plugins.Furniture {

	internal sealed partial class FurReportSettings : global::System.Configuration.ApplicationSettingsBase {

		/// <summary>
		/// This is the one shared instance. The static initializer creates it once and passes it
		/// through Synchronized, so indexer reads and writes take a lock. The cast back works
		/// because Synchronized returns the same object it was given. Values load on the first
		/// property access, and only a call to Save on this object persists changes made through
		/// the setters below.
		/// </summary>
		private static FurReportSettings defaultInstance = ((FurReportSettings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new FurReportSettings())));

		/// <summary>
		/// Callers reach the settings through this property. Because every read or write hits the
		/// same object, a change made by one caller is visible to the others at once, even before
		/// Save.
		/// </summary>
		public static FurReportSettings Default {
			get {
				return defaultInstance;
			}
		}

		/// <summary>
		/// Each property below follows one pattern. The getter unboxes the value held under the
		/// string key, and the setter stores it in memory. The key must equal the property name
		/// exactly, because ApplicationSettingsBase registers settings by property name and an
		/// unknown key throws SettingsPropertyNotFoundException. UserScoped keeps a separate value
		/// per user. Until one is saved, the DefaultSettingValue text is converted to the property
		/// type, so "True" here becomes true.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool SaveKorp { get { return ((bool)(this["SaveKorp"])); } set { this["SaveKorp"] = value; } }

		/// <summary>
		/// This is the first of twenty Korp flags after SaveKorp. Each has an index setting with a
		/// related name further down; this one has KorpNameIndex, whose default is 0.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool KorpName { get { return ((bool)(this["KorpName"])); } set { this["KorpName"] = value; } }

		/// <summary>
		/// Its index counterpart, KorpCodeIndex, defaults to 1, right after the name's 0.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool KorpCode { get { return ((bool)(this["KorpCode"])); } set { this["KorpCode"] = value; } }

		/// <summary>
		/// Its counterpart is KorpDimIndexA, whose key puts the letter after Index rather than
		/// after Dim as this key does; each key must keep its own spelling.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool KorpDimA { get { return ((bool)(this["KorpDimA"])); } set { this["KorpDimA"] = value; } }

		/// <summary>
		/// Its counterpart, KorpDimIndexB, defaults to 3, following KorpDimIndexA at 2.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool KorpDimB { get { return ((bool)(this["KorpDimB"])); } set { this["KorpDimB"] = value; } }

		/// <summary>
		/// Its counterpart, KorpDimTIndex, follows the other naming pattern from KorpDimIndexA and
		/// KorpDimIndexB and defaults to 4.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool KorpDimT { get { return ((bool)(this["KorpDimT"])); } set { this["KorpDimT"] = value; } }

		/// <summary>
		/// This starts the core A/B pair, whose index defaults sit at 5 and 6 through
		/// KorpDimCoreIndexA and KorpDimCoreIndexB.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool KorpDimCoreA { get { return ((bool)(this["KorpDimCoreA"])); } set { this["KorpDimCoreA"] = value; } }

		/// <summary>
		/// Its counterpart, KorpDimCoreIndexB, defaults to 6, the last of the dimension slots 2 to
		/// 6.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool KorpDimCoreB { get { return ((bool)(this["KorpDimCoreB"])); } set { this["KorpDimCoreB"] = value; } }

		/// <summary>
		/// Its counterpart, KorpSquareIndex, defaults to 7.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool KorpSquare { get { return ((bool)(this["KorpSquare"])); } set { this["KorpSquare"] = value; } }

		/// <summary>
		/// This is the first of three Korp material flags; their index defaults of 8, 9 and 10
		/// follow the declared order of core, face and back.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool KorpMaterialCore { get { return ((bool)(this["KorpMaterialCore"])); } set { this["KorpMaterialCore"] = value; } }

		/// <summary>
		/// Its counterpart, KorpMaterialFaceIndex, defaults to 9.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool KorpMaterialFace { get { return ((bool)(this["KorpMaterialFace"])); } set { this["KorpMaterialFace"] = value; } }

		/// <summary>
		/// Its counterpart, KorpMaterialBackIndex, defaults to 10.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool KorpMaterialBack { get { return ((bool)(this["KorpMaterialBack"])); } set { this["KorpMaterialBack"] = value; } }

		/// <summary>
		/// Its counterpart, KorpEdgeIndex, defaults to 11. The separate Edge group further down has
		/// its own flags and index run.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool KorpEdge { get { return ((bool)(this["KorpEdge"])); } set { this["KorpEdge"] = value; } }

		/// <summary>
		/// Its counterpart, KorpTextureIndex, defaults to 12.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool KorpTexture { get { return ((bool)(this["KorpTexture"])); } set { this["KorpTexture"] = value; } }

		/// <summary>
		/// Its counterpart, KorpCountIndex, defaults to 13.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool KorpCount { get { return ((bool)(this["KorpCount"])); } set { this["KorpCount"] = value; } }

		/// <summary>
		/// Its counterpart, KorpWeightIndex, defaults to 14.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool KorpWeight { get { return ((bool)(this["KorpWeight"])); } set { this["KorpWeight"] = value; } }

		/// <summary>
		/// Its counterpart, KorpCommentIndex, defaults to 15. In this group the comment index
		/// follows the declaration order, unlike the Binding, Furniture and Edge groups.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool KorpComment { get { return ((bool)(this["KorpComment"])); } set { this["KorpComment"] = value; } }

		/// <summary>
		/// This is the first of the four flags LET, RET, TET and BET, which close the Korp group
		/// with index defaults 16 to 19.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool KorpLET { get { return ((bool)(this["KorpLET"])); } set { this["KorpLET"] = value; } }

		/// <summary>
		/// Its counterpart, KorpRETIndex, defaults to 17.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool KorpRET { get { return ((bool)(this["KorpRET"])); } set { this["KorpRET"] = value; } }

		/// <summary>
		/// Its counterpart, KorpTETIndex, defaults to 18.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool KorpTET { get { return ((bool)(this["KorpTET"])); } set { this["KorpTET"] = value; } }

		/// <summary>
		/// This is the last Korp flag; its counterpart, KorpBETIndex, holds the highest Korp
		/// default, 19.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool KorpBET { get { return ((bool)(this["KorpBET"])); } set { this["KorpBET"] = value; } }

		/// <summary>
		/// The Korp index defaults run from 0 to 19 with no gaps or repeats, one for each Korp
		/// flag, in the flags' declaration order. A value set later is stored as given; nothing
		/// here checks it for duplicates or for that range.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("0")]
		public int KorpNameIndex { get { return ((int)(this["KorpNameIndex"])); } set { this["KorpNameIndex"] = value; } }

		/// <summary>
		/// The text "1" becomes the int 1 through the setting's type conversion, placing code
		/// second after the name at 0.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("1")]
		public int KorpCodeIndex { get { return ((int)(this["KorpCodeIndex"])); } set { this["KorpCodeIndex"] = value; } }

		/// <summary>
		/// Its default of 2 is the third slot of the 0 to 19 run and starts the dimension slots.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("2")]
		public int KorpDimIndexA { get { return ((int)(this["KorpDimIndexA"])); } set { this["KorpDimIndexA"] = value; } }

		/// <summary>
		/// Its default of 3 comes directly after KorpDimIndexA at 2.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("3")]
		public int KorpDimIndexB { get { return ((int)(this["KorpDimIndexB"])); } set { this["KorpDimIndexB"] = value; } }

		/// <summary>
		/// Its default of 4 is reached only through the key KorpDimTIndex, which differs in pattern
		/// from the A and B keys above.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("4")]
		public int KorpDimTIndex { get { return ((int)(this["KorpDimTIndex"])); } set { this["KorpDimTIndex"] = value; } }

		/// <summary>
		/// Its default of 5 is the sixth of twenty Korp positions.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("5")]
		public int KorpDimCoreIndexA { get { return ((int)(this["KorpDimCoreIndexA"])); } set { this["KorpDimCoreIndexA"] = value; } }

		/// <summary>
		/// Its default of 6 pairs with KorpDimCoreIndexA at 5.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("6")]
		public int KorpDimCoreIndexB { get { return ((int)(this["KorpDimCoreIndexB"])); } set { this["KorpDimCoreIndexB"] = value; } }

		/// <summary>
		/// Its default of 7 follows the last dimension slot, 6.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("7")]
		public int KorpSquareIndex { get { return ((int)(this["KorpSquareIndex"])); } set { this["KorpSquareIndex"] = value; } }

		/// <summary>
		/// Its default of 8 starts the material slots 8 to 10.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("8")]
		public int KorpMaterialCoreIndex { get { return ((int)(this["KorpMaterialCoreIndex"])); } set { this["KorpMaterialCoreIndex"] = value; } }

		/// <summary>
		/// Its default of 9 lies between the core at 8 and the back at 10.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("9")]
		public int KorpMaterialFaceIndex { get { return ((int)(this["KorpMaterialFaceIndex"])); } set { this["KorpMaterialFaceIndex"] = value; } }

		/// <summary>
		/// Its default of 10 closes the three material slots.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("10")]
		public int KorpMaterialBackIndex { get { return ((int)(this["KorpMaterialBackIndex"])); } set { this["KorpMaterialBackIndex"] = value; } }

		/// <summary>
		/// Its default of 11 is the Korp edge slot, separate from the Edge group's own 0-based
		/// indexes.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("11")]
		public int KorpEdgeIndex { get { return ((int)(this["KorpEdgeIndex"])); } set { this["KorpEdgeIndex"] = value; } }

		/// <summary>
		/// Its default of 12 directly follows KorpEdgeIndex.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("12")]
		public int KorpTextureIndex { get { return ((int)(this["KorpTextureIndex"])); } set { this["KorpTextureIndex"] = value; } }

		/// <summary>
		/// Its default of 13 is the fourteenth Korp position.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("13")]
		public int KorpCountIndex { get { return ((int)(this["KorpCountIndex"])); } set { this["KorpCountIndex"] = value; } }

		/// <summary>
		/// Its default of 14 lies between the count at 13 and the comment at 15.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("14")]
		public int KorpWeightIndex { get { return ((int)(this["KorpWeightIndex"])); } set { this["KorpWeightIndex"] = value; } }

		/// <summary>
		/// Its default of 15 keeps the comment in declaration order for this group.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("15")]
		public int KorpCommentIndex { get { return ((int)(this["KorpCommentIndex"])); } set { this["KorpCommentIndex"] = value; } }

		/// <summary>
		/// Its default of 16 starts the four slots 16 to 19.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("16")]
		public int KorpLETIndex { get { return ((int)(this["KorpLETIndex"])); } set { this["KorpLETIndex"] = value; } }

		/// <summary>
		/// Its default of 17 follows KorpLETIndex at 16.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("17")]
		public int KorpRETIndex { get { return ((int)(this["KorpRETIndex"])); } set { this["KorpRETIndex"] = value; } }

		/// <summary>
		/// Its default of 18 comes second to last in the Korp run.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("18")]
		public int KorpTETIndex { get { return ((int)(this["KorpTETIndex"])); } set { this["KorpTETIndex"] = value; } }

		/// <summary>
		/// Its default of 19 is the last of twenty Korp positions, since 0 to 19 gives twenty
		/// values.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("19")]
		public int KorpBETIndex { get { return ((int)(this["KorpBETIndex"])); } set { this["KorpBETIndex"] = value; } }

		/// <summary>
		/// In the material group, eight flags follow SaveMaterial. Their index defaults of 0 to 7
		/// are in the same order as the flags, so name, code, thick, square, comment, produser,
		/// weight and unit map to 0 through 7.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool SaveMaterial { get { return ((bool)(this["SaveMaterial"])); } set { this["SaveMaterial"] = value; } }

		/// <summary>
		/// Its counterpart, MatNameIndex, defaults to 0. Group indexes restart at 0 rather than
		/// continuing after the Korp group's 19.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool MatName { get { return ((bool)(this["MatName"])); } set { this["MatName"] = value; } }

		/// <summary>
		/// Its counterpart, MatCodeIndex, defaults to 1.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool MatCode { get { return ((bool)(this["MatCode"])); } set { this["MatCode"] = value; } }

		/// <summary>
		/// Its counterpart, MatThickIndex, defaults to 2.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool MatThick { get { return ((bool)(this["MatThick"])); } set { this["MatThick"] = value; } }

		/// <summary>
		/// Its counterpart, MatSquareIndex, defaults to 3.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool MatSquare { get { return ((bool)(this["MatSquare"])); } set { this["MatSquare"] = value; } }

		/// <summary>
		/// Its counterpart, MatCommentIndex, defaults to 4.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool MatComment { get { return ((bool)(this["MatComment"])); } set { this["MatComment"] = value; } }

		/// <summary>
		/// The key keeps the spelling Produser, as do the matching keys of the other groups;
		/// MatProduserIndex defaults to 5.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool MatProduser { get { return ((bool)(this["MatProduser"])); } set { this["MatProduser"] = value; } }

		/// <summary>
		/// Its counterpart, MatWeightIndex, defaults to 6.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool MatWeight { get { return ((bool)(this["MatWeight"])); } set { this["MatWeight"] = value; } }

		/// <summary>
		/// Its counterpart, MatUnitIndex, defaults to 7, the last material slot; no other group has
		/// a unit flag.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool MatUnit { get { return ((bool)(this["MatUnit"])); } set { this["MatUnit"] = value; } }

		/// <summary>
		/// The material index defaults run from 0 to 7, eight values for eight flags, with no
		/// repeats.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("0")]
		public int MatNameIndex { get { return ((int)(this["MatNameIndex"])); } set { this["MatNameIndex"] = value; } }

		/// <summary>
		/// Its default of 1 follows the name at 0.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("1")]
		public int MatCodeIndex { get { return ((int)(this["MatCodeIndex"])); } set { this["MatCodeIndex"] = value; } }

		/// <summary>
		/// Its default of 2 is the third material slot.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("2")]
		public int MatThickIndex { get { return ((int)(this["MatThickIndex"])); } set { this["MatThickIndex"] = value; } }

		/// <summary>
		/// Its default of 3 lies between thick at 2 and comment at 4.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("3")]
		public int MatSquareIndex { get { return ((int)(this["MatSquareIndex"])); } set { this["MatSquareIndex"] = value; } }

		/// <summary>
		/// Its default of 4 comes before the produser slot, matching the flag order.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("4")]
		public int MatCommentIndex { get { return ((int)(this["MatCommentIndex"])); } set { this["MatCommentIndex"] = value; } }

		/// <summary>
		/// Its default of 5 follows comment at 4.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("5")]
		public int MatProduserIndex { get { return ((int)(this["MatProduserIndex"])); } set { this["MatProduserIndex"] = value; } }

		/// <summary>
		/// Its default of 6 is second to last.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("6")]
		public int MatWeightIndex { get { return ((int)(this["MatWeightIndex"])); } set { this["MatWeightIndex"] = value; } }

		/// <summary>
		/// Its default of 7 is the highest material index.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("7")]
		public int MatUnitIndex { get { return ((int)(this["MatUnitIndex"])); } set { this["MatUnitIndex"] = value; } }

		/// <summary>
		/// In the plane group, eight flags follow SavePlane, but only seven of their index defaults
		/// fall within 0 to 6.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool SavePlane { get { return ((bool)(this["SavePlane"])); } set { this["SavePlane"] = value; } }

		/// <summary>
		/// Its counterpart, PlaneNameIndex, defaults to 0.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool PlaneName { get { return ((bool)(this["PlaneName"])); } set { this["PlaneName"] = value; } }

		/// <summary>
		/// Its counterpart, PlaneCodeIndex, defaults to 1.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool PlaneCode { get { return ((bool)(this["PlaneCode"])); } set { this["PlaneCode"] = value; } }

		/// <summary>
		/// Its counterpart, PlaneThickIndex, defaults to 2.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool PlaneThick { get { return ((bool)(this["PlaneThick"])); } set { this["PlaneThick"] = value; } }

		/// <summary>
		/// Its counterpart, PlaneSquareIndex, defaults to 3.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool PlaneSquare { get { return ((bool)(this["PlaneSquare"])); } set { this["PlaneSquare"] = value; } }

		/// <summary>
		/// Its counterpart, PlaneCommentIndex, defaults to 4.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool PlaneComment { get { return ((bool)(this["PlaneComment"])); } set { this["PlaneComment"] = value; } }

		/// <summary>
		/// Its counterpart, PlaneProduserIndex, defaults to 5.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool PlaneProduser { get { return ((bool)(this["PlaneProduser"])); } set { this["PlaneProduser"] = value; } }

		/// <summary>
		/// Unlike the other plane flags, its counterpart PlanePriceIndex defaults to -1 rather than
		/// a slot in the run.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool PlanePrice { get { return ((bool)(this["PlanePrice"])); } set { this["PlanePrice"] = value; } }

		/// <summary>
		/// Its counterpart, PlaneWeightIndex, defaults to 6, although this flag is declared eighth.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool PlaneWeight { get { return ((bool)(this["PlaneWeight"])); } set { this["PlaneWeight"] = value; } }

		/// <summary>
		/// The plane index defaults are 0 to 6 plus one -1, so the eight settings do not fill eight
		/// consecutive slots.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("0")]
		public int PlaneNameIndex { get { return ((int)(this["PlaneNameIndex"])); } set { this["PlaneNameIndex"] = value; } }

		/// <summary>
		/// Its default of 1 follows the name at 0.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("1")]
		public int PlaneCodeIndex { get { return ((int)(this["PlaneCodeIndex"])); } set { this["PlaneCodeIndex"] = value; } }

		/// <summary>
		/// Its default of 2 is the third plane slot.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("2")]
		public int PlaneThickIndex { get { return ((int)(this["PlaneThickIndex"])); } set { this["PlaneThickIndex"] = value; } }

		/// <summary>
		/// Its default of 3 follows thick at 2.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("3")]
		public int PlaneSquareIndex { get { return ((int)(this["PlaneSquareIndex"])); } set { this["PlaneSquareIndex"] = value; } }

		/// <summary>
		/// Its default of 4 keeps the comment before the produser.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("4")]
		public int PlaneCommentIndex { get { return ((int)(this["PlaneCommentIndex"])); } set { this["PlaneCommentIndex"] = value; } }

		/// <summary>
		/// Its default of 5 sits directly before weight at 6.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("5")]
		public int PlaneProduserIndex { get { return ((int)(this["PlaneProduserIndex"])); } set { this["PlaneProduserIndex"] = value; } }

		/// <summary>
		/// The default of -1 lies outside the 0 to 6 run that the other seven plane indexes fill,
		/// which lets PlaneWeightIndex take 6 right after PlaneProduserIndex at 5. Anyone reading
		/// this value gets -1 until a user value is saved.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("-1")]
		public int PlanePriceIndex { get { return ((int)(this["PlanePriceIndex"])); } set { this["PlanePriceIndex"] = value; } }

		/// <summary>
		/// Its default of 6 is the highest plane index, even though this is the eighth plane index
		/// setting.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("6")]
		public int PlaneWeightIndex { get { return ((int)(this["PlaneWeightIndex"])); } set { this["PlaneWeightIndex"] = value; } }

		/// <summary>
		/// In the binding group, five flags follow SaveBinding, with index defaults 0 to 4.
		/// Produser takes 3 and comment takes 4, the reverse of the order in which those two flags
		/// are declared.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool SaveBinding { get { return ((bool)(this["SaveBinding"])); } set { this["SaveBinding"] = value; } }

		/// <summary>
		/// Its counterpart, BindingNameIndex, defaults to 0.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool BindingName { get { return ((bool)(this["BindingName"])); } set { this["BindingName"] = value; } }

		/// <summary>
		/// Its counterpart, BindingCodeIndex, defaults to 1.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool BindingCode { get { return ((bool)(this["BindingCode"])); } set { this["BindingCode"] = value; } }

		/// <summary>
		/// Its counterpart, BindingCountIndex, defaults to 2.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool BindingCount { get { return ((bool)(this["BindingCount"])); } set { this["BindingCount"] = value; } }

		/// <summary>
		/// Although declared before the produser flag, its counterpart BindingCommentIndex defaults
		/// to 4, the last slot.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool BindingComment { get { return ((bool)(this["BindingComment"])); } set { this["BindingComment"] = value; } }

		/// <summary>
		/// Its counterpart, BindingProduserIndex, defaults to 3, ahead of the comment.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool BindingProduser { get { return ((bool)(this["BindingProduser"])); } set { this["BindingProduser"] = value; } }

		/// <summary>
		/// The binding index defaults run from 0 to 4, one for each of the five binding flags.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("0")]
		public int BindingNameIndex { get { return ((int)(this["BindingNameIndex"])); } set { this["BindingNameIndex"] = value; } }

		/// <summary>
		/// Its default of 1 follows the name.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("1")]
		public int BindingCodeIndex { get { return ((int)(this["BindingCodeIndex"])); } set { this["BindingCodeIndex"] = value; } }

		/// <summary>
		/// Its default of 2 is the middle of the five binding slots.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("2")]
		public int BindingCountIndex { get { return ((int)(this["BindingCountIndex"])); } set { this["BindingCountIndex"] = value; } }

		/// <summary>
		/// Its default of 3 is declared here before the comment index, matching their values.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("3")]
		public int BindingProduserIndex { get { return ((int)(this["BindingProduserIndex"])); } set { this["BindingProduserIndex"] = value; } }

		/// <summary>
		/// Its default of 4 is the last binding slot.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("4")]
		public int BindingCommentIndex { get { return ((int)(this["BindingCommentIndex"])); } set { this["BindingCommentIndex"] = value; } }

		/// <summary>
		/// The furniture group mirrors the binding group: five flags and index defaults 0 to 4,
		/// with produser at 3 and comment at 4, against the flags' declared order.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool SaveFurniture { get { return ((bool)(this["SaveFurniture"])); } set { this["SaveFurniture"] = value; } }

		/// <summary>
		/// Its counterpart, FurnitureNameIndex, defaults to 0.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool FurnitureName { get { return ((bool)(this["FurnitureName"])); } set { this["FurnitureName"] = value; } }

		/// <summary>
		/// Its counterpart, FurnitureCodeIndex, defaults to 1.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool FurnitureCode { get { return ((bool)(this["FurnitureCode"])); } set { this["FurnitureCode"] = value; } }

		/// <summary>
		/// Its counterpart, FurnitureCountIndex, defaults to 2.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool FurnitureCount { get { return ((bool)(this["FurnitureCount"])); } set { this["FurnitureCount"] = value; } }

		/// <summary>
		/// Its counterpart, FurnitureCommentIndex, defaults to 4 despite this flag being declared
		/// fourth.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool FurnitureComment { get { return ((bool)(this["FurnitureComment"])); } set { this["FurnitureComment"] = value; } }

		/// <summary>
		/// Its counterpart, FurnitureProduserIndex, defaults to 3.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool FurnitureProduser { get { return ((bool)(this["FurnitureProduser"])); } set { this["FurnitureProduser"] = value; } }

		/// <summary>
		/// The furniture index defaults run from 0 to 4 with no repeats.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("0")]
		public int FurnitureNameIndex { get { return ((int)(this["FurnitureNameIndex"])); } set { this["FurnitureNameIndex"] = value; } }

		/// <summary>
		/// Its default of 1 follows the name.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("1")]
		public int FurnitureCodeIndex { get { return ((int)(this["FurnitureCodeIndex"])); } set { this["FurnitureCodeIndex"] = value; } }

		/// <summary>
		/// Its default of 2 is the third furniture slot.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("2")]
		public int FurnitureCountIndex { get { return ((int)(this["FurnitureCountIndex"])); } set { this["FurnitureCountIndex"] = value; } }

		/// <summary>
		/// Its default of 3 places produser before comment.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("3")]
		public int FurnitureProduserIndex { get { return ((int)(this["FurnitureProduserIndex"])); } set { this["FurnitureProduserIndex"] = value; } }

		/// <summary>
		/// Its default of 4 is the last furniture slot.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("4")]
		public int FurnitureCommentIndex { get { return ((int)(this["FurnitureCommentIndex"])); } set { this["FurnitureCommentIndex"] = value; } }

		/// <summary>
		/// In the edge group, seven flags follow SaveEdge, with index defaults 0 to 6; produser
		/// takes 5 and comment takes 6, the reverse of their declaration.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool SaveEdge { get { return ((bool)(this["SaveEdge"])); } set { this["SaveEdge"] = value; } }

		/// <summary>
		/// Its counterpart, EdgeNameIndex, defaults to 0.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool EdgeName { get { return ((bool)(this["EdgeName"])); } set { this["EdgeName"] = value; } }

		/// <summary>
		/// Its counterpart, EdgeCodeIndex, defaults to 1.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool EdgeCode { get { return ((bool)(this["EdgeCode"])); } set { this["EdgeCode"] = value; } }

		/// <summary>
		/// Its counterpart, EdgeWidthIndex, defaults to 2.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool EdgeWidth { get { return ((bool)(this["EdgeWidth"])); } set { this["EdgeWidth"] = value; } }

		/// <summary>
		/// Its counterpart, EdgeLengthIndex, defaults to 3.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool EdgeLength { get { return ((bool)(this["EdgeLength"])); } set { this["EdgeLength"] = value; } }

		/// <summary>
		/// Its counterpart, EdgeThicknessIndex, defaults to 4.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool EdgeThickness { get { return ((bool)(this["EdgeThickness"])); } set { this["EdgeThickness"] = value; } }

		/// <summary>
		/// Its counterpart, EdgeCommentIndex, defaults to 6, the last edge slot.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool EdgeComment { get { return ((bool)(this["EdgeComment"])); } set { this["EdgeComment"] = value; } }

		/// <summary>
		/// Its counterpart, EdgeProduserIndex, defaults to 5.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool EdgeProduser { get { return ((bool)(this["EdgeProduser"])); } set { this["EdgeProduser"] = value; } }

		/// <summary>
		/// The edge index defaults run from 0 to 6, seven values for seven flags.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("0")]
		public int EdgeNameIndex { get { return ((int)(this["EdgeNameIndex"])); } set { this["EdgeNameIndex"] = value; } }

		/// <summary>
		/// Its default of 1 follows the name.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("1")]
		public int EdgeCodeIndex { get { return ((int)(this["EdgeCodeIndex"])); } set { this["EdgeCodeIndex"] = value; } }

		/// <summary>
		/// Its default of 2 starts the three size slots: width, length and thickness.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("2")]
		public int EdgeWidthIndex { get { return ((int)(this["EdgeWidthIndex"])); } set { this["EdgeWidthIndex"] = value; } }

		/// <summary>
		/// Its default of 3 is the middle of the size slots 2 to 4.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("3")]
		public int EdgeLengthIndex { get { return ((int)(this["EdgeLengthIndex"])); } set { this["EdgeLengthIndex"] = value; } }

		/// <summary>
		/// Its default of 4 closes the size slots.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("4")]
		public int EdgeThicknessIndex { get { return ((int)(this["EdgeThicknessIndex"])); } set { this["EdgeThicknessIndex"] = value; } }

		/// <summary>
		/// Its default of 5 comes before the comment.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("5")]
		public int EdgeProduserIndex { get { return ((int)(this["EdgeProduserIndex"])); } set { this["EdgeProduserIndex"] = value; } }

		/// <summary>
		/// Its default of 6 is the highest edge index.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("6")]
		public int EdgeCommentIndex { get { return ((int)(this["EdgeCommentIndex"])); } set { this["EdgeCommentIndex"] = value; } }

		/// <summary>
		/// In the profile group, fifteen flags follow SaveProfile, with index defaults 0 to 14.
		/// Their index order differs from the flag order: length, count and type move ahead of the
		/// template and the angle pair.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool SaveProfile { get { return ((bool)(this["SaveProfile"])); } set { this["SaveProfile"] = value; } }

		/// <summary>
		/// Its counterpart, ProfNameIndex, defaults to 0.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool ProfName { get { return ((bool)(this["ProfName"])); } set { this["ProfName"] = value; } }

		/// <summary>
		/// Its counterpart, ProfCodeIndex, defaults to 1.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool ProfCode { get { return ((bool)(this["ProfCode"])); } set { this["ProfCode"] = value; } }

		/// <summary>
		/// Its counterpart, ProfSectionIndex, defaults to 2.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool ProfSection { get { return ((bool)(this["ProfSection"])); } set { this["ProfSection"] = value; } }

		/// <summary>
		/// Its counterpart, ProfPathIndex, defaults to 3.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool ProfPath { get { return ((bool)(this["ProfPath"])); } set { this["ProfPath"] = value; } }

		/// <summary>
		/// Although declared fifth, its counterpart ProfAnglesIndexA defaults to 8.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool ProfAnglesA { get { return ((bool)(this["ProfAnglesA"])); } set { this["ProfAnglesA"] = value; } }

		/// <summary>
		/// Its counterpart, ProfAnglesIndexB, defaults to 9, right after the A angle.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool ProfAnglesB { get { return ((bool)(this["ProfAnglesB"])); } set { this["ProfAnglesB"] = value; } }

		/// <summary>
		/// Although declared seventh, its counterpart ProfLenIndex defaults to 4.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool ProfLen { get { return ((bool)(this["ProfLen"])); } set { this["ProfLen"] = value; } }

		/// <summary>
		/// Its counterpart, ProfTypeIndex, defaults to 6.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool ProfType { get { return ((bool)(this["ProfType"])); } set { this["ProfType"] = value; } }

		/// <summary>
		/// Its counterpart key is ProfTempateIndex, spelled without the l. That key matches its own
		/// property, so renaming only one of the two would break the lookup.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool ProfTemplate { get { return ((bool)(this["ProfTemplate"])); } set { this["ProfTemplate"] = value; } }

		/// <summary>
		/// Its counterpart, ProfAssortmentIndex, defaults to 10.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool ProfAssortment { get { return ((bool)(this["ProfAssortment"])); } set { this["ProfAssortment"] = value; } }

		/// <summary>
		/// Its counterpart, ProfMaterialIndex, defaults to 11.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool ProfMaterial { get { return ((bool)(this["ProfMaterial"])); } set { this["ProfMaterial"] = value; } }

		/// <summary>
		/// Its counterpart, ProfMatCoverIndex, defaults to 12.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool ProfMatCover { get { return ((bool)(this["ProfMatCover"])); } set { this["ProfMatCover"] = value; } }

		/// <summary>
		/// Although declared thirteenth, its counterpart ProfCountIndex defaults to 5.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool ProfCount { get { return ((bool)(this["ProfCount"])); } set { this["ProfCount"] = value; } }

		/// <summary>
		/// Its counterpart, ProfWeightIndex, defaults to 13.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool ProfWeight { get { return ((bool)(this["ProfWeight"])); } set { this["ProfWeight"] = value; } }

		/// <summary>
		/// Its counterpart, ProfCommentIndex, defaults to 14, the last profile slot.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool ProfComment { get { return ((bool)(this["ProfComment"])); } set { this["ProfComment"] = value; } }

		/// <summary>
		/// The profile index defaults run from 0 to 14, fifteen values, one for each profile flag.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("0")]
		public int ProfNameIndex { get { return ((int)(this["ProfNameIndex"])); } set { this["ProfNameIndex"] = value; } }

		/// <summary>
		/// Its default of 1 follows the name.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("1")]
		public int ProfCodeIndex { get { return ((int)(this["ProfCodeIndex"])); } set { this["ProfCodeIndex"] = value; } }

		/// <summary>
		/// Its default of 2 is the third profile slot.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("2")]
		public int ProfSectionIndex { get { return ((int)(this["ProfSectionIndex"])); } set { this["ProfSectionIndex"] = value; } }

		/// <summary>
		/// Its default of 3 comes directly after the section.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("3")]
		public int ProfPathIndex { get { return ((int)(this["ProfPathIndex"])); } set { this["ProfPathIndex"] = value; } }

		/// <summary>
		/// Its default of 4 places length fifth, ahead of the angle pair.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("4")]
		public int ProfLenIndex { get { return ((int)(this["ProfLenIndex"])); } set { this["ProfLenIndex"] = value; } }

		/// <summary>
		/// Its default of 5 puts count right after length.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("5")]
		public int ProfCountIndex { get { return ((int)(this["ProfCountIndex"])); } set { this["ProfCountIndex"] = value; } }

		/// <summary>
		/// Its default of 6 comes before the template at 7.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("6")]
		public int ProfTypeIndex { get { return ((int)(this["ProfTypeIndex"])); } set { this["ProfTypeIndex"] = value; } }

		/// <summary>
		/// The key and the property both use the spelling Tempate; its default is 7.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("7")]
		public int ProfTempateIndex { get { return ((int)(this["ProfTempateIndex"])); } set { this["ProfTempateIndex"] = value; } }

		/// <summary>
		/// Its default of 8 starts the angle pair at 8 and 9.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("8")]
		public int ProfAnglesIndexA { get { return ((int)(this["ProfAnglesIndexA"])); } set { this["ProfAnglesIndexA"] = value; } }

		/// <summary>
		/// Its default of 9 closes the angle pair.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("9")]
		public int ProfAnglesIndexB { get { return ((int)(this["ProfAnglesIndexB"])); } set { this["ProfAnglesIndexB"] = value; } }

		/// <summary>
		/// Its default of 10 follows the angles.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("10")]
		public int ProfAssortmentIndex { get { return ((int)(this["ProfAssortmentIndex"])); } set { this["ProfAssortmentIndex"] = value; } }

		/// <summary>
		/// Its default of 11 lies between assortment at 10 and cover at 12.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("11")]
		public int ProfMaterialIndex { get { return ((int)(this["ProfMaterialIndex"])); } set { this["ProfMaterialIndex"] = value; } }

		/// <summary>
		/// Its default of 12 is the last of the material-related profile slots.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("12")]
		public int ProfMatCoverIndex { get { return ((int)(this["ProfMatCoverIndex"])); } set { this["ProfMatCoverIndex"] = value; } }

		/// <summary>
		/// Its default of 13 is second to last.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("13")]
		public int ProfWeightIndex { get { return ((int)(this["ProfWeightIndex"])); } set { this["ProfWeightIndex"] = value; } }

		/// <summary>
		/// Its default of 14 is the highest profile index.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("14")]
		public int ProfCommentIndex { get { return ((int)(this["ProfCommentIndex"])); } set { this["ProfCommentIndex"] = value; } }

		/// <summary>
		/// In the profile material group, seven flags follow SaveProfileMat, with index defaults 0
		/// to 6; produser takes 3 and comment takes 4, the reverse of their declaration.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool SaveProfileMat { get { return ((bool)(this["SaveProfileMat"])); } set { this["SaveProfileMat"] = value; } }

		/// <summary>
		/// Its counterpart, ProfileMatNameIndex, defaults to 0.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool ProfileMatName { get { return ((bool)(this["ProfileMatName"])); } set { this["ProfileMatName"] = value; } }

		/// <summary>
		/// Its counterpart, ProfileMatCodeIndex, defaults to 1.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool ProfileMatCode { get { return ((bool)(this["ProfileMatCode"])); } set { this["ProfileMatCode"] = value; } }

		/// <summary>
		/// Its counterpart, ProfileMatLenIndex, defaults to 2.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool ProfileMatLen { get { return ((bool)(this["ProfileMatLen"])); } set { this["ProfileMatLen"] = value; } }

		/// <summary>
		/// Its counterpart, ProfileMatCommentIndex, defaults to 4.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool ProfileMatComment { get { return ((bool)(this["ProfileMatComment"])); } set { this["ProfileMatComment"] = value; } }

		/// <summary>
		/// Its counterpart, ProfileMatProduserIndex, defaults to 3.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool ProfileMatProduser { get { return ((bool)(this["ProfileMatProduser"])); } set { this["ProfileMatProduser"] = value; } }

		/// <summary>
		/// Its counterpart, ProfileMatWeightIndex, defaults to 5.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool ProfileMatWeight { get { return ((bool)(this["ProfileMatWeight"])); } set { this["ProfileMatWeight"] = value; } }

		/// <summary>
		/// Its counterpart, ProfileMatContourIndex, defaults to 6; no other group has a contour
		/// flag.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool ProfileMatContour { get { return ((bool)(this["ProfileMatContour"])); } set { this["ProfileMatContour"] = value; } }

		/// <summary>
		/// The profile material index defaults run from 0 to 6 with no repeats.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("0")]
		public int ProfileMatNameIndex { get { return ((int)(this["ProfileMatNameIndex"])); } set { this["ProfileMatNameIndex"] = value; } }

		/// <summary>
		/// Its default of 1 follows the name.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("1")]
		public int ProfileMatCodeIndex { get { return ((int)(this["ProfileMatCodeIndex"])); } set { this["ProfileMatCodeIndex"] = value; } }

		/// <summary>
		/// Its default of 2 is the third slot.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("2")]
		public int ProfileMatLenIndex { get { return ((int)(this["ProfileMatLenIndex"])); } set { this["ProfileMatLenIndex"] = value; } }

		/// <summary>
		/// Its default of 3 places produser before comment.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("3")]
		public int ProfileMatProduserIndex { get { return ((int)(this["ProfileMatProduserIndex"])); } set { this["ProfileMatProduserIndex"] = value; } }

		/// <summary>
		/// Its default of 4 follows produser.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("4")]
		public int ProfileMatCommentIndex { get { return ((int)(this["ProfileMatCommentIndex"])); } set { this["ProfileMatCommentIndex"] = value; } }

		/// <summary>
		/// Its default of 5 is second to last.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("5")]
		public int ProfileMatWeightIndex { get { return ((int)(this["ProfileMatWeightIndex"])); } set { this["ProfileMatWeightIndex"] = value; } }

		/// <summary>
		/// Its default of 6 is the highest index in this group.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("6")]
		public int ProfileMatContourIndex { get { return ((int)(this["ProfileMatContourIndex"])); } set { this["ProfileMatContourIndex"] = value; } }

		/// <summary>
		/// This is a plain int option outside the table groups; the text "1" converts to 1.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("1")]
		public int SizePos { get { return ((int)(this["SizePos"])); } set { this["SizePos"] = value; } }

		/// <summary>
		/// This is another int option with a default of 1.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("1")]
		public int RadiusType { get { return ((int)(this["RadiusType"])); } set { this["RadiusType"] = value; } }

		/// <summary>
		/// This is the first of four display flags, each defaulting to true until a user value is
		/// saved.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool ShowMatPath { get { return ((bool)(this["ShowMatPath"])); } set { this["ShowMatPath"] = value; } }

		/// <summary>
		/// This display flag defaults to true.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool ShowProfilePath { get { return ((bool)(this["ShowProfilePath"])); } set { this["ShowProfilePath"] = value; } }

		/// <summary>
		/// This display flag defaults to true.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool ShowBindingPath { get { return ((bool)(this["ShowBindingPath"])); } set { this["ShowBindingPath"] = value; } }

		/// <summary>
		/// This is the last of the four display flags and also defaults to true.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool ShowAnother { get { return ((bool)(this["ShowAnother"])); } set { this["ShowAnother"] = value; } }

		/// <summary>
		/// This is a table-wide flag, separate from the per-group column flags.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool NumberInTables { get { return ((bool)(this["NumberInTables"])); } set { this["NumberInTables"] = value; } }

		/// <summary>
		/// The default text "DEFAULT" is stored as is. Its case differs from EmbeddedName's
		/// "Default", so each must be matched exactly as written.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("DEFAULT")]
		public string FontName { get { return ((string)(this["FontName"])); } set { this["FontName"] = value; } }

		/// <summary>
		/// The text "10" converts to the double 10.0.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("10")]
		public double FontHeight { get { return ((double)(this["FontHeight"])); } set { this["FontHeight"] = value; } }

		/// <summary>
		/// This defaults to 10.0, equal to the height.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("10")]
		public double FontWidth { get { return ((double)(this["FontWidth"])); } set { this["FontWidth"] = value; } }

		/// <summary>
		/// This is a double, so a saved value can be fractional; its default is 0.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("0")]
		public double FontItalic { get { return ((double)(this["FontItalic"])); } set { this["FontItalic"] = value; } }

		/// <summary>
		/// The text "0.5" converts to the double 0.5, half the value 1.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("0.5")]
		public double FontLineWidth { get { return ((double)(this["FontLineWidth"])); } set { this["FontLineWidth"] = value; } }

		/// <summary>
		/// This is a double rotation value with a default of 0.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("0")]
		public double FontRotate { get { return ((double)(this["FontRotate"])); } set { this["FontRotate"] = value; } }

		/// <summary>
		/// The default string is "Default", which differs in case from FontName's "DEFAULT".
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("Default")]
		public string EmbeddedName { get { return ((string)(this["EmbeddedName"])); } set { this["EmbeddedName"] = value; } }

		/// <summary>
		/// This is an int selection with a default of 0, the first position.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("0")]
		public int SelectedSet { get { return ((int)(this["SelectedSet"])); } set { this["SelectedSet"] = value; } }

		/// <summary>
		/// The default window is 800 by 600, a 4:3 ratio.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("800")]
		public int WinWidth { get { return ((int)(this["WinWidth"])); } set { this["WinWidth"] = value; } }

		/// <summary>
		/// This pairs with WinWidth; its default is 600.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("600")]
		public int WinHeight { get { return ((int)(this["WinHeight"])); } set { this["WinHeight"] = value; } }

		/// <summary>
		/// The text "Red" converts to a System.Drawing.Color through that type's converter, giving
		/// the named colour Red until a user value is saved.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("Red")]
		public global::System.Drawing.Color IncorrectDetailsColor { get { return ((global::System.Drawing.Color)(this["IncorrectDetailsColor"])); } set { this["IncorrectDetailsColor"] = value; } }
	}
}
