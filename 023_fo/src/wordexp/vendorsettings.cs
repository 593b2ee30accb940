/*
 * Holds one vendor's details in memory: organization, the chief's surname, name and patronymic,
 * contacts, tax and bank identifiers, and three template values. It also carries them to and from
 * the shared FurnitureSettings.Default object. The parameterless constructor snapshots the current
 * setting values, and fromRegistry is only a wrapper around it. toRegistry writes all nineteen
 * fields back and then saves. Edits made through the properties stay local to the instance until
 * toRegistry runs. WordVar is a separate name and value string pair.
 */
using CyteRel.Plugins.Furniture;

namespace wordexp
{
    /// <summary>
    /// Each instance is an independent snapshot, so two instances can hold different values.
    /// Whichever calls toRegistry last decides what the settings keep.
    /// </summary>
    public class VendorSettings
    {
        private string m_organization;
        private string m_chiefSurname;
        private string m_chiefName;
        private string m_chiefPatronymic;
        private string m_address;
        private string m_phone;
        private string m_email;
        private string m_INN;
        private string m_KPP;
        private string m_numRS;
        private string m_bankName;
        private string m_BIK;
        private string m_numKS;
        private string m_OKONH;
        private string m_OKPO;
        /// <summary>
        /// Backs the BankLocation property but is stored under the VendorLocation setting, so the
        /// property name and the setting name differ for the same value.
        /// </summary>
        private string m_location;
        private string m_accountTemplate;
        private string m_contractTemplate;
        private string m_invoiceTemplate;

        /// <summary>
        /// Reads every setting once, at construction time. Later changes to
        /// FurnitureSettings.Default are not seen by this instance, and its own edits do not reach
        /// the settings until toRegistry.
        /// </summary>
        public VendorSettings()
        {
            m_organization = FurnitureSettings.Default.VendorOrganization;
            m_chiefSurname = FurnitureSettings.Default.VendorChiefSurname;
            m_chiefName = FurnitureSettings.Default.VendorChiefName;
            m_chiefPatronymic = FurnitureSettings.Default.VendorChiefPatronymic;
            m_address = FurnitureSettings.Default.VendorAddress;
            m_phone = FurnitureSettings.Default.VendorPhone;
            m_email = FurnitureSettings.Default.VendorEmail;
            m_INN = FurnitureSettings.Default.VendorINN;
            m_KPP = FurnitureSettings.Default.VendorKPP;
            m_numRS = FurnitureSettings.Default.VendorNumRS;
            m_bankName = FurnitureSettings.Default.VendorBankName;
            m_BIK = FurnitureSettings.Default.VendorBIK;
            m_numKS = FurnitureSettings.Default.VendorNumKS;
            m_OKONH = FurnitureSettings.Default.VendorOKONH;
            m_OKPO = FurnitureSettings.Default.VendorOKPO;
            m_location = FurnitureSettings.Default.VendorLocation;
            m_accountTemplate = FurnitureSettings.Default.VendorAccountTemplate;
            m_contractTemplate = FurnitureSettings.Default.VendorContractTemplate;
            m_invoiceTemplate = FurnitureSettings.Default.VendorInvoiceTemplate;
        }

        /// <summary>
        /// Copies all nineteen values through the public properties rather than the fields. A null
        /// vendor throws NullReferenceException on the first read. Strings are immutable, so later
        /// edits to either object never show up in the other.
        /// </summary>
        public VendorSettings(VendorSettings vendor)
        {
            this.Organization = vendor.Organization;
            this.ChiefSurname = vendor.ChiefSurname;
            this.ChiefName = vendor.ChiefName;
            this.ChiefPatronymic = vendor.ChiefPatronymic;
            this.Address = vendor.Address;
            this.Phone = vendor.Phone;
            this.Email = vendor.Email;
            this.INN = vendor.INN;
            this.KPP = vendor.KPP;
            this.NumRS = vendor.NumRS;
            this.BankName = vendor.BankName;
            this.BIK = vendor.BIK;
            this.NumKS = vendor.NumKS;
            this.OKONH = vendor.OKONH;
            this.OKPO = vendor.OKPO;
            this.BankLocation = vendor.BankLocation;
            this.AccountTemplate = vendor.AccountTemplate;
            this.ContractTemplate = vendor.ContractTemplate;
            this.InvoiceTemplate = vendor.InvoiceTemplate;
        }

        #region methods
        /// <summary>
        /// Adds nothing beyond the parameterless constructor: the result reflects whatever
        /// FurnitureSettings.Default holds at the moment of the call, including unsaved assignments
        /// made elsewhere in the process.
        /// </summary>
        public static VendorSettings fromRegistry()
        {
            VendorSettings vendor = new VendorSettings();
            return vendor;
        }

        /// <summary>
        /// Overwrites every vendor setting with this instance's values, including null or empty
        /// ones, with no merging. Settings changed since this instance was created are lost. It
        /// returns true whenever Save returns without throwing. An exception from Save reaches the
        /// caller after the assignments above have already changed the shared Default object.
        /// </summary>
        public virtual bool toRegistry()
        {
            FurnitureSettings.Default.VendorOrganization = m_organization;
            FurnitureSettings.Default.VendorChiefSurname = m_chiefSurname;
            FurnitureSettings.Default.VendorChiefName = m_chiefName;
            FurnitureSettings.Default.VendorChiefPatronymic = m_chiefPatronymic;
            FurnitureSettings.Default.VendorAddress = m_address;
            FurnitureSettings.Default.VendorPhone = m_phone;
            FurnitureSettings.Default.VendorEmail = m_email;
            FurnitureSettings.Default.VendorINN = m_INN;
            FurnitureSettings.Default.VendorKPP = m_KPP;
            FurnitureSettings.Default.VendorNumRS = m_numRS;
            FurnitureSettings.Default.VendorBankName = m_bankName;
            FurnitureSettings.Default.VendorBIK = m_BIK;
            FurnitureSettings.Default.VendorNumKS = m_numKS;
            FurnitureSettings.Default.VendorOKONH = m_OKONH;
            FurnitureSettings.Default.VendorOKPO = m_OKPO;
            FurnitureSettings.Default.VendorLocation = m_location;
            FurnitureSettings.Default.VendorAccountTemplate = m_accountTemplate;
            FurnitureSettings.Default.VendorContractTemplate = m_contractTemplate;
            FurnitureSettings.Default.VendorInvoiceTemplate = m_invoiceTemplate;
            // Without this call the assignments above only change the in-memory Default object,
            // which other code in the process reads immediately, but they would not be written to
            // storage.
            FurnitureSettings.Default.Save();
            return true;
        }
        #endregion

        #region properties
        /// <summary>
        /// None of the properties below validates its input. Null, empty or malformed identifiers
        /// are kept as given and are written out by toRegistry unchanged.
        /// </summary>
        public string Organization
        {
            get
            {
                return m_organization;
            }
            set
            {
                m_organization = value;
            }
        }

        public string ChiefSurname
        {
            get
            {
                return m_chiefSurname;
            }
            set
            {
                m_chiefSurname = value;
            }
        }

        public string ChiefName
        {
            get
            {
                return m_chiefName;
            }
            set
            {
                m_chiefName = value;
            }
        }

        public string ChiefPatronymic
        {
            get
            {
                return m_chiefPatronymic;
            }
            set
            {
                m_chiefPatronymic = value;
            }
        }

        public string Address
        {
            get
            {
                return m_address;
            }
            set
            {
                m_address = value;
            }
        }

        public string Phone
        {
            get
            {
                return m_phone;
            }
            set
            {
                m_phone = value;
            }
        }

        public string Email
        {
            get
            {
                return m_email;
            }
            set
            {
                m_email = value;
            }
        }

        public string INN
        {
            get
            {
                return m_INN;
            }
            set
            {
                m_INN = value;
            }
        }

        public string KPP
        {
            get
            {
                return m_KPP;
            }
            set
            {
                m_KPP = value;
            }
        }

        public string NumRS
        {
            get
            {
                return m_numRS;
            }
            set
            {
                m_numRS = value;
            }
        }

        public string BankName
        {
            get
            {
                return m_bankName;
            }
            set
            {
                m_bankName = value;
            }
        }

        public string BIK
        {
            get
            {
                return m_BIK;
            }
            set
            {
                m_BIK = value;
            }
        }

        public string NumKS
        {
            get
            {
                return m_numKS;
            }
            set
            {
                m_numKS = value;
            }
        }

        public string OKONH
        {
            get
            {
                return m_OKONH;
            }
            set
            {
                m_OKONH = value;
            }
        }

        public string OKPO
        {
            get
            {
                return m_OKPO;
            }
            set
            {
                m_OKPO = value;
            }
        }

        /// <summary>
        /// Reads and writes m_location, which toRegistry stores as VendorLocation and the
        /// parameterless constructor loads from the same setting.
        /// </summary>
        public string BankLocation
        {
            get
            {
                return m_location;
            }
            set
            {
                m_location = value;
            }
        }

        public string AccountTemplate
        {
            get
            {
                return m_accountTemplate;
            }
            set
            {
                m_accountTemplate = value;
            }
        }

        public string ContractTemplate
        {
            get
            {
                return m_contractTemplate;
            }
            set
            {
                m_contractTemplate = value;
            }
        }

        public string InvoiceTemplate
        {
            get
            {
                return m_invoiceTemplate;
            }
            set
            {
                m_invoiceTemplate = value;
            }
        }
        #endregion

    }

    /// <summary>
    /// A simple pair of strings with no link to the vendor settings. Both parts start as empty
    /// strings under the parameterless constructor, so neither is null unless a caller assigns
    /// null.
    /// </summary>
    public class WordVar
    {
        private string m_name;
        private string m_value;

        public WordVar()
        {
            m_name = string.Empty;
            m_value = string.Empty;
        }
        /// <summary>
        /// Assigns through the Name property rather than the field. Because Name is virtual, a
        /// derived class's override runs here, before that derived class's own constructor body has
        /// run.
        /// </summary>
        public WordVar(string name)
        {
            Name = name;
            Value = string.Empty;
        }
        /// <summary>
        /// Either argument may be null; the value is stored as given, with no replacement by an
        /// empty string.
        /// </summary>
        public WordVar(string name, string value)
        {
            Name = name;
            Value = value;
        }

        /// <summary>
        /// Virtual so derived types can change how the name is stored or checked. Value is not
        /// virtual, so derived types cannot intercept it the same way.
        /// </summary>
        public virtual string Name
        {
            get { return m_name; }
            set { m_name = value; }
        }
        public string Value
        {
            get { return m_value; }
            set { m_value = value; }
        }
    }
}
