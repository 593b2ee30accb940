// Settings of the furniture library: vendor, client and order details for the Word order, window sizes and sums rounding (the generated settings class was not in the tree).
namespace CyteRel.Plugins.Furniture {
    
    
    public sealed class FurnitureSettings : global::System.Configuration.ApplicationSettingsBase {
        
        private static FurnitureSettings defaultInstance = ((FurnitureSettings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new FurnitureSettings())));
        
        public static FurnitureSettings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool RoundSumm {
            get {
                return ((bool)(this["RoundSumm"]));
            }
            set {
                this["RoundSumm"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("*.bmp")]
        public string ImageFileExtension {
            get {
                return ((string)(this["ImageFileExtension"]));
            }
            set {
                this["ImageFileExtension"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("500")]
        public int MaterialWinHeight {
            get {
                return ((int)(this["MaterialWinHeight"]));
            }
            set {
                this["MaterialWinHeight"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("700")]
        public int MaterialWinWidth {
            get {
                return ((int)(this["MaterialWinWidth"]));
            }
            set {
                this["MaterialWinWidth"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool MaterialPreviewMaterialON {
            get {
                return ((bool)(this["MaterialPreviewMaterialON"]));
            }
            set {
                this["MaterialPreviewMaterialON"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool OrderDiscountPercent {
            get {
                return ((bool)(this["OrderDiscountPercent"]));
            }
            set {
                this["OrderDiscountPercent"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool OrderAdvancePercent {
            get {
                return ((bool)(this["OrderAdvancePercent"]));
            }
            set {
                this["OrderAdvancePercent"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string OrderDescriptor {
            get {
                return ((string)(this["OrderDescriptor"]));
            }
            set {
                this["OrderDescriptor"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool OrderCreateAccount {
            get {
                return ((bool)(this["OrderCreateAccount"]));
            }
            set {
                this["OrderCreateAccount"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool OrderCreateContract {
            get {
                return ((bool)(this["OrderCreateContract"]));
            }
            set {
                this["OrderCreateContract"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool OrderCreateInvoice {
            get {
                return ((bool)(this["OrderCreateInvoice"]));
            }
            set {
                this["OrderCreateInvoice"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        public int ClientType {
            get {
                return ((int)(this["ClientType"]));
            }
            set {
                this["ClientType"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ClientDeliveryTo {
            get {
                return ((bool)(this["ClientDeliveryTo"]));
            }
            set {
                this["ClientDeliveryTo"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ClientSurname {
            get {
                return ((string)(this["ClientSurname"]));
            }
            set {
                this["ClientSurname"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ClientName {
            get {
                return ((string)(this["ClientName"]));
            }
            set {
                this["ClientName"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ClientPatronymic {
            get {
                return ((string)(this["ClientPatronymic"]));
            }
            set {
                this["ClientPatronymic"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ClientAddress {
            get {
                return ((string)(this["ClientAddress"]));
            }
            set {
                this["ClientAddress"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ClientPhone {
            get {
                return ((string)(this["ClientPhone"]));
            }
            set {
                this["ClientPhone"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ClientEmail {
            get {
                return ((string)(this["ClientEmail"]));
            }
            set {
                this["ClientEmail"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ClientRecipientName {
            get {
                return ((string)(this["ClientRecipientName"]));
            }
            set {
                this["ClientRecipientName"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ClientRecipientAddress {
            get {
                return ((string)(this["ClientRecipientAddress"]));
            }
            set {
                this["ClientRecipientAddress"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ClientRecipientPhone {
            get {
                return ((string)(this["ClientRecipientPhone"]));
            }
            set {
                this["ClientRecipientPhone"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ClientOrganization {
            get {
                return ((string)(this["ClientOrganization"]));
            }
            set {
                this["ClientOrganization"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ClientINN {
            get {
                return ((string)(this["ClientINN"]));
            }
            set {
                this["ClientINN"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ClientKPP {
            get {
                return ((string)(this["ClientKPP"]));
            }
            set {
                this["ClientKPP"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ClientNumRS {
            get {
                return ((string)(this["ClientNumRS"]));
            }
            set {
                this["ClientNumRS"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ClientBankName {
            get {
                return ((string)(this["ClientBankName"]));
            }
            set {
                this["ClientBankName"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ClientBankBIK {
            get {
                return ((string)(this["ClientBankBIK"]));
            }
            set {
                this["ClientBankBIK"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ClientNumKS {
            get {
                return ((string)(this["ClientNumKS"]));
            }
            set {
                this["ClientNumKS"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ClientOKONH {
            get {
                return ((string)(this["ClientOKONH"]));
            }
            set {
                this["ClientOKONH"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ClientOKPO {
            get {
                return ((string)(this["ClientOKPO"]));
            }
            set {
                this["ClientOKPO"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ClientLocation {
            get {
                return ((string)(this["ClientLocation"]));
            }
            set {
                this["ClientLocation"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string VendorAccountTemplate {
            get {
                return ((string)(this["VendorAccountTemplate"]));
            }
            set {
                this["VendorAccountTemplate"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string VendorAddress {
            get {
                return ((string)(this["VendorAddress"]));
            }
            set {
                this["VendorAddress"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string VendorBIK {
            get {
                return ((string)(this["VendorBIK"]));
            }
            set {
                this["VendorBIK"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string VendorBankName {
            get {
                return ((string)(this["VendorBankName"]));
            }
            set {
                this["VendorBankName"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string VendorChiefName {
            get {
                return ((string)(this["VendorChiefName"]));
            }
            set {
                this["VendorChiefName"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string VendorChiefPatronymic {
            get {
                return ((string)(this["VendorChiefPatronymic"]));
            }
            set {
                this["VendorChiefPatronymic"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string VendorChiefSurname {
            get {
                return ((string)(this["VendorChiefSurname"]));
            }
            set {
                this["VendorChiefSurname"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string VendorContractTemplate {
            get {
                return ((string)(this["VendorContractTemplate"]));
            }
            set {
                this["VendorContractTemplate"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string VendorEmail {
            get {
                return ((string)(this["VendorEmail"]));
            }
            set {
                this["VendorEmail"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string VendorINN {
            get {
                return ((string)(this["VendorINN"]));
            }
            set {
                this["VendorINN"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string VendorInvoiceTemplate {
            get {
                return ((string)(this["VendorInvoiceTemplate"]));
            }
            set {
                this["VendorInvoiceTemplate"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string VendorKPP {
            get {
                return ((string)(this["VendorKPP"]));
            }
            set {
                this["VendorKPP"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string VendorLocation {
            get {
                return ((string)(this["VendorLocation"]));
            }
            set {
                this["VendorLocation"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string VendorNumKS {
            get {
                return ((string)(this["VendorNumKS"]));
            }
            set {
                this["VendorNumKS"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string VendorNumRS {
            get {
                return ((string)(this["VendorNumRS"]));
            }
            set {
                this["VendorNumRS"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string VendorOKONH {
            get {
                return ((string)(this["VendorOKONH"]));
            }
            set {
                this["VendorOKONH"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string VendorOKPO {
            get {
                return ((string)(this["VendorOKPO"]));
            }
            set {
                this["VendorOKPO"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string VendorOrganization {
            get {
                return ((string)(this["VendorOrganization"]));
            }
            set {
                this["VendorOrganization"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string VendorPhone {
            get {
                return ((string)(this["VendorPhone"]));
            }
            set {
                this["VendorPhone"] = value;
            }
        }
    }
}
