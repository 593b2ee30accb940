// The fastener dialogs' user settings (the part's generated settings class was not in the tree):
// the last fastener kind, sizes, view, scale, angles, line widths and colours of each dialog.
namespace CyteRel.Plugins.ESKD.Bolt {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed partial class BoltSettings : global::System.Configuration.ApplicationSettingsBase {
        
        private static BoltSettings defaultInstance = ((BoltSettings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new BoltSettings())));
        
        public static BoltSettings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BoltcLengthNumber {
            get {
                return ((int)(this["BoltcLengthNumber"]));
            }
            set {
                this["BoltcLengthNumber"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BoltcStepNumber {
            get {
                return ((int)(this["BoltcStepNumber"]));
            }
            set {
                this["BoltcStepNumber"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BoltDiameterNumber {
            get {
                return ((int)(this["BoltDiameterNumber"]));
            }
            set {
                this["BoltDiameterNumber"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BoltLengthNumber {
            get {
                return ((int)(this["BoltLengthNumber"]));
            }
            set {
                this["BoltLengthNumber"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool BoltNameBlock {
            get {
                return ((bool)(this["BoltNameBlock"]));
            }
            set {
                this["BoltNameBlock"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1100")]
        public int BoltState {
            get {
                return ((int)(this["BoltState"]));
            }
            set {
                this["BoltState"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int cLengthNumber {
            get {
                return ((int)(this["cLengthNumber"]));
            }
            set {
                this["cLengthNumber"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int cStepNumber {
            get {
                return ((int)(this["cStepNumber"]));
            }
            set {
                this["cStepNumber"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int diameterNumber {
            get {
                return ((int)(this["diameterNumber"]));
            }
            set {
                this["diameterNumber"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool drawAxes {
            get {
                return ((bool)(this["drawAxes"]));
            }
            set {
                this["drawAxes"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int IniState {
            get {
                return ((int)(this["IniState"]));
            }
            set {
                this["IniState"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int lengthNumber {
            get {
                return ((int)(this["lengthNumber"]));
            }
            set {
                this["lengthNumber"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool nameBlock {
            get {
                return ((bool)(this["nameBlock"]));
            }
            set {
                this["nameBlock"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int Nut1CStepNumber {
            get {
                return ((int)(this["Nut1CStepNumber"]));
            }
            set {
                this["Nut1CStepNumber"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int Nut1DiameterNumber {
            get {
                return ((int)(this["Nut1DiameterNumber"]));
            }
            set {
                this["Nut1DiameterNumber"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool Nut1NameBlock {
            get {
                return ((bool)(this["Nut1NameBlock"]));
            }
            set {
                this["Nut1NameBlock"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        public int Nut1State {
            get {
                return ((int)(this["Nut1State"]));
            }
            set {
                this["Nut1State"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int Nut2cLengthNumber {
            get {
                return ((int)(this["Nut2cLengthNumber"]));
            }
            set {
                this["Nut2cLengthNumber"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int Nut2cStepNumber {
            get {
                return ((int)(this["Nut2cStepNumber"]));
            }
            set {
                this["Nut2cStepNumber"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int Nut2DiameterNumber {
            get {
                return ((int)(this["Nut2DiameterNumber"]));
            }
            set {
                this["Nut2DiameterNumber"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int Nut2LengthNumber {
            get {
                return ((int)(this["Nut2LengthNumber"]));
            }
            set {
                this["Nut2LengthNumber"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool Nut2NameBlock {
            get {
                return ((bool)(this["Nut2NameBlock"]));
            }
            set {
                this["Nut2NameBlock"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int Nut2State {
            get {
                return ((int)(this["Nut2State"]));
            }
            set {
                this["Nut2State"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double NutsAngle {
            get {
                return ((double)(this["NutsAngle"]));
            }
            set {
                this["NutsAngle"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool NutsAutoDetail {
            get {
                return ((bool)(this["NutsAutoDetail"]));
            }
            set {
                this["NutsAutoDetail"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool NutsAutoWidth {
            get {
                return ((bool)(this["NutsAutoWidth"]));
            }
            set {
                this["NutsAutoWidth"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int NutsAxesColor {
            get {
                return ((int)(this["NutsAxesColor"]));
            }
            set {
                this["NutsAxesColor"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("6.3")]
        public double NutsDashdotLineDetail {
            get {
                return ((double)(this["NutsDashdotLineDetail"]));
            }
            set {
                this["NutsDashdotLineDetail"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2.5")]
        public double NutsDashedLineDetail {
            get {
                return ((double)(this["NutsDashedLineDetail"]));
            }
            set {
                this["NutsDashedLineDetail"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool NutsDrawAxes {
            get {
                return ((bool)(this["NutsDrawAxes"]));
            }
            set {
                this["NutsDrawAxes"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool NutsDrawInvisibleLine {
            get {
                return ((bool)(this["NutsDrawInvisibleLine"]));
            }
            set {
                this["NutsDrawInvisibleLine"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.25")]
        public double NutsInvisibleLineWidth {
            get {
                return ((double)(this["NutsInvisibleLineWidth"]));
            }
            set {
                this["NutsInvisibleLineWidth"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.5")]
        public double NutsLineWidth {
            get {
                return ((double)(this["NutsLineWidth"]));
            }
            set {
                this["NutsLineWidth"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int NutsRepresentation {
            get {
                return ((int)(this["NutsRepresentation"]));
            }
            set {
                this["NutsRepresentation"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("12")]
        public int NutsScale {
            get {
                return ((int)(this["NutsScale"]));
            }
            set {
                this["NutsScale"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int NutsScrewColor {
            get {
                return ((int)(this["NutsScrewColor"]));
            }
            set {
                this["NutsScrewColor"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("90")]
        public double NutsStepAngle {
            get {
                return ((double)(this["NutsStepAngle"]));
            }
            set {
                this["NutsStepAngle"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double RivetAngle {
            get {
                return ((double)(this["RivetAngle"]));
            }
            set {
                this["RivetAngle"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool RivetAutoDetail {
            get {
                return ((bool)(this["RivetAutoDetail"]));
            }
            set {
                this["RivetAutoDetail"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool RivetAutoWidth {
            get {
                return ((bool)(this["RivetAutoWidth"]));
            }
            set {
                this["RivetAutoWidth"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int RivetAxesColor {
            get {
                return ((int)(this["RivetAxesColor"]));
            }
            set {
                this["RivetAxesColor"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int RivetcLengthNumber {
            get {
                return ((int)(this["RivetcLengthNumber"]));
            }
            set {
                this["RivetcLengthNumber"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int RivetcStepNumber {
            get {
                return ((int)(this["RivetcStepNumber"]));
            }
            set {
                this["RivetcStepNumber"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("6.3")]
        public double RivetDashdotLineDetail {
            get {
                return ((double)(this["RivetDashdotLineDetail"]));
            }
            set {
                this["RivetDashdotLineDetail"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2.5")]
        public double RivetDashedLineDetail {
            get {
                return ((double)(this["RivetDashedLineDetail"]));
            }
            set {
                this["RivetDashedLineDetail"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int RivetDiameterNumber {
            get {
                return ((int)(this["RivetDiameterNumber"]));
            }
            set {
                this["RivetDiameterNumber"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool RivetDrawAxes {
            get {
                return ((bool)(this["RivetDrawAxes"]));
            }
            set {
                this["RivetDrawAxes"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool RivetDrawInvisibleLine {
            get {
                return ((bool)(this["RivetDrawInvisibleLine"]));
            }
            set {
                this["RivetDrawInvisibleLine"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.25")]
        public double RivetInvisibleLineWidth {
            get {
                return ((double)(this["RivetInvisibleLineWidth"]));
            }
            set {
                this["RivetInvisibleLineWidth"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int RivetLengthNumber {
            get {
                return ((int)(this["RivetLengthNumber"]));
            }
            set {
                this["RivetLengthNumber"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.5")]
        public double RivetLineWidth {
            get {
                return ((double)(this["RivetLineWidth"]));
            }
            set {
                this["RivetLineWidth"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool RivetNameBlock {
            get {
                return ((bool)(this["RivetNameBlock"]));
            }
            set {
                this["RivetNameBlock"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int RivetRepresentation {
            get {
                return ((int)(this["RivetRepresentation"]));
            }
            set {
                this["RivetRepresentation"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("12")]
        public int RivetScale {
            get {
                return ((int)(this["RivetScale"]));
            }
            set {
                this["RivetScale"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int RivetScrewColor {
            get {
                return ((int)(this["RivetScrewColor"]));
            }
            set {
                this["RivetScrewColor"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10")]
        public int RivetState {
            get {
                return ((int)(this["RivetState"]));
            }
            set {
                this["RivetState"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("90")]
        public double RivetStepAngle {
            get {
                return ((double)(this["RivetStepAngle"]));
            }
            set {
                this["RivetStepAngle"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int S3_cLengthNumber {
            get {
                return ((int)(this["S3_cLengthNumber"]));
            }
            set {
                this["S3_cLengthNumber"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int S3_cStepNumber {
            get {
                return ((int)(this["S3_cStepNumber"]));
            }
            set {
                this["S3_cStepNumber"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int S3_diameterNumber {
            get {
                return ((int)(this["S3_diameterNumber"]));
            }
            set {
                this["S3_diameterNumber"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int S3_lengthNumber {
            get {
                return ((int)(this["S3_lengthNumber"]));
            }
            set {
                this["S3_lengthNumber"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool S3_nameBlock {
            get {
                return ((bool)(this["S3_nameBlock"]));
            }
            set {
                this["S3_nameBlock"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("110")]
        public int S3_State {
            get {
                return ((int)(this["S3_State"]));
            }
            set {
                this["S3_State"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int S4_cLengthNumber {
            get {
                return ((int)(this["S4_cLengthNumber"]));
            }
            set {
                this["S4_cLengthNumber"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int S4_cStepNumber {
            get {
                return ((int)(this["S4_cStepNumber"]));
            }
            set {
                this["S4_cStepNumber"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int S4_diameterNumber {
            get {
                return ((int)(this["S4_diameterNumber"]));
            }
            set {
                this["S4_diameterNumber"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int S4_lengthNumber {
            get {
                return ((int)(this["S4_lengthNumber"]));
            }
            set {
                this["S4_lengthNumber"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool S4_nameBlock {
            get {
                return ((bool)(this["S4_nameBlock"]));
            }
            set {
                this["S4_nameBlock"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("11")]
        public int S4_State {
            get {
                return ((int)(this["S4_State"]));
            }
            set {
                this["S4_State"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int S5_cLengthNumber {
            get {
                return ((int)(this["S5_cLengthNumber"]));
            }
            set {
                this["S5_cLengthNumber"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int S5_cStepNumber {
            get {
                return ((int)(this["S5_cStepNumber"]));
            }
            set {
                this["S5_cStepNumber"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int S5_diameterNumber {
            get {
                return ((int)(this["S5_diameterNumber"]));
            }
            set {
                this["S5_diameterNumber"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int S5_lengthNumber {
            get {
                return ((int)(this["S5_lengthNumber"]));
            }
            set {
                this["S5_lengthNumber"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool S5_nameBlock {
            get {
                return ((bool)(this["S5_nameBlock"]));
            }
            set {
                this["S5_nameBlock"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int S5_State {
            get {
                return ((int)(this["S5_State"]));
            }
            set {
                this["S5_State"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double S_B_angle {
            get {
                return ((double)(this["S_B_angle"]));
            }
            set {
                this["S_B_angle"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool S_B_autoDetail {
            get {
                return ((bool)(this["S_B_autoDetail"]));
            }
            set {
                this["S_B_autoDetail"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool S_B_autoWidth {
            get {
                return ((bool)(this["S_B_autoWidth"]));
            }
            set {
                this["S_B_autoWidth"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int S_B_axesColor {
            get {
                return ((int)(this["S_B_axesColor"]));
            }
            set {
                this["S_B_axesColor"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("6.3")]
        public double S_B_dashdotLineDetail {
            get {
                return ((double)(this["S_B_dashdotLineDetail"]));
            }
            set {
                this["S_B_dashdotLineDetail"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2.5")]
        public double S_B_dashedLineDetail {
            get {
                return ((double)(this["S_B_dashedLineDetail"]));
            }
            set {
                this["S_B_dashedLineDetail"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool S_B_drawInvisibleLine {
            get {
                return ((bool)(this["S_B_drawInvisibleLine"]));
            }
            set {
                this["S_B_drawInvisibleLine"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.25")]
        public double S_B_invisibleLineWidth {
            get {
                return ((double)(this["S_B_invisibleLineWidth"]));
            }
            set {
                this["S_B_invisibleLineWidth"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.5")]
        public double S_B_lineWidth {
            get {
                return ((double)(this["S_B_lineWidth"]));
            }
            set {
                this["S_B_lineWidth"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int S_B_representation {
            get {
                return ((int)(this["S_B_representation"]));
            }
            set {
                this["S_B_representation"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("12")]
        public int S_B_scale {
            get {
                return ((int)(this["S_B_scale"]));
            }
            set {
                this["S_B_scale"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int S_B_screwColor {
            get {
                return ((int)(this["S_B_screwColor"]));
            }
            set {
                this["S_B_screwColor"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("90")]
        public double S_B_stepAngle {
            get {
                return ((double)(this["S_B_stepAngle"]));
            }
            set {
                this["S_B_stepAngle"] = value;
            }
        }
    }
}
