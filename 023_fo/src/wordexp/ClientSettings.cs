/*
 * Holds a snapshot of client details loaded from the FurnitureSettings.Default store: personal
 * fields, a delivery flag, recipient fields, and organization and bank fields. The parameterless
 * constructor, also reached through fromRegistry, reads every value from that store. The copy
 * constructor clones another instance through its properties, and toRegistry writes all fields
 * back and saves. Edits made through the properties stay in the object until toRegistry is called.
 * Only ClientType checks its input.
 */
namespace wordexp
{
    public class ClientSettings
    {
        private const string STR_CLIENTTYPE = "Сlient Type";
        private const string STR_SURNAME = "Сlient Surname";
        private const string STR_NAME = "Сlient Name";
        private const string STR_PATRONYMIC = "Сlient Patronymic";
        private const string STR_ADDRESS = "Сlient Address";
        private const string STR_PHONE = "Сlient Phone";
        private const string STR_EMAIL = "Сlient Email";
        private const string STR_DELIVERYTO = "Сlient Deliveryto";
        private const string STR_RECIPIENTNAME = "Сlient Recipientname";
        private const string STR_RECIPIENTADDRESS = "Сlient Recipientaddress";
        private const string STR_RECIPIENTPHONE = "Сlient Recipientphone";
        private const string STR_ORGANIZATION = "Сlient Organization";
        private const string STR_INN = "Сlient Inn";
        private const string STR_KPP = "Сlient Kpp";
        private const string STR_NUMRS = "Сlient Numrs";
        private const string STR_BANKNAME = "Сlient Bankname";
        private const string STR_BIK = "Сlient Bik";
        private const string STR_NUMKS = "Сlient Numks";
        private const string STR_OKONH = "Сlient Okonh";
        private const string STR_OKPO = "Сlient Okpo";
        private const string STR_LOCATION = "Сlient Location";

        //WEClientType
        int m_clientType;
        //fiz
        string m_surname;
        string m_name;
        string m_patronymic;
        string m_address;
        string m_phone;
        string m_email;
        //доставка?
        bool m_deliveryTo;
        //получатель
        string m_recipientName;
        string m_recipientAddress;
        string m_recipientPhone;
        //юр
        string m_organization;
        string m_INN;
        string m_KPP;
        string m_numRS;
        string m_bankName;
        string m_BIK;
        string m_numKS;
        string m_OKONH;
        string m_OKPO;
        /// <summary>
        /// Exposed as BankLocation, but read from and saved to ClientLocation in the settings
        /// store.
        /// </summary>
        string m_location;

        /// <summary>
        /// Loads each field straight from the settings store. Two instances built one after the
        /// other start with equal values, while later property edits on one leave the other and the
        /// store untouched.
        /// </summary>
        public ClientSettings()
        {
            // The same Default object is written back by toRegistry.
            CyteRel.Plugins.Furniture.FurnitureSettings settings = CyteRel.Plugins.Furniture.FurnitureSettings.Default;
            int t = settings.ClientType;
            // Normalizes the stored type: 1 stays 1 and any other number becomes 2, so a stored 0
            // or 7 loads as 2. The field is set directly, without the ClientType setter check, and
            // toRegistry will then save that 2.
            m_clientType = t == 1 ? 1 : 2;
            m_surname = settings.ClientSurname;
            m_name = settings.ClientName;
            m_patronymic = settings.ClientPatronymic;
            m_address = settings.ClientAddress;
            m_phone = settings.ClientPhone;
            m_email = settings.ClientEmail;
            m_deliveryTo = settings.ClientDeliveryTo;
            m_recipientName = settings.ClientRecipientName;
            m_recipientAddress = settings.ClientRecipientAddress;
            m_recipientPhone = settings.ClientRecipientPhone;
            m_organization = settings.ClientOrganization;
            m_INN = settings.ClientINN;
            m_KPP = settings.ClientKPP;
            m_numRS = settings.ClientNumRS;
            m_bankName = settings.ClientBankName;
            m_BIK = settings.ClientBankBIK;
            m_numKS = settings.ClientNumKS;
            m_OKONH = settings.ClientOKONH;
            m_OKPO = settings.ClientOKPO;
            m_location = settings.ClientLocation;
        }

        /// <summary>
        /// Copies through the public properties rather than the fields, so the source's ClientType
        /// passes the WEClientType.valid check again and a rejected value would throw here. The
        /// BankLocation property carries the m_location value across.
        /// </summary>
        public ClientSettings(ClientSettings val)
        {
            ClientType = val.ClientType;
            Surname = val.Surname;
            Name = val.Name;
            Patronymic = val.Patronymic;
            Address = val.Address;
            Phone = val.Phone;
            Email = val.Email;

            DeliveryTo = val.DeliveryTo;

            RecipientName = val.RecipientName;
            RecipientAddress = val.RecipientAddress;
            RecipientPhone = val.RecipientPhone;

            Organization = val.Organization;
            INN = val.INN;
            KPP = val.KPP;
            NumRS = val.NumRS;
            BankName = val.BankName;
            BIK = val.BIK;
            NumKS = val.NumKS;
            OKONH = val.OKONH;
            OKPO = val.OKPO;
            BankLocation = val.BankLocation;
        }
        public int ClientType//WEClientType
        {
            get { return m_clientType; }
            set
            {
                // An accepted value replaces the field. A rejected one leaves the previous type in
                // place and throws InvalidEnumArgumentException naming the argument "value", the
                // rejected number and the WEClientType type.
                if (WEClientType.valid(value)) m_clientType = value;
                else
                    throw new System.ComponentModel.InvalidEnumArgumentException("value", value, typeof(WEClientType));
            }
        }
        //fiz
        public string Surname
        {
            // Like every text property below, the setter stores any string as given, null or empty
            // included, with no trimming or validation.
            get { return m_surname; }
            set { m_surname = value; }
        }
        public string Name
        {
            get { return m_name; }
            set { m_name = value; }
        }
        public string Patronymic
        {
            get { return m_patronymic; }
            set { m_patronymic = value; }
        }
        public string Address
        {
            get { return m_address; }
            set { m_address = value; }
        }
        public string Phone
        {
            get { return m_phone; }
            set { m_phone = value; }
        }
        public string Email
        {
            get { return m_email; }
            set { m_email = value; }
        }
        //доставка?
        public bool DeliveryTo
        {
            get { return m_deliveryTo; }
            set { m_deliveryTo = value; }
        }
        //получатель
        public string RecipientName
        {
            get { return m_recipientName; }
            set { m_recipientName = value; }
        }
        public string RecipientAddress
        {
            get { return m_recipientAddress; }
            set { m_recipientAddress = value; }
        }
        public string RecipientPhone
        {
            get { return m_recipientPhone; }
            set { m_recipientPhone = value; }
        }
        //юр
        public string Organization
        {
            get { return m_organization; }
            set { m_organization = value; }
        }
        public string INN
        {
            get { return m_INN; }
            set { m_INN = value; }
        }
        public string KPP
        {
            get { return m_KPP; }
            set { m_KPP = value; }
        }
        public string NumRS
        {
            get { return m_numRS; }
            set { m_numRS = value; }
        }
        public string BankName
        {
            get { return m_bankName; }
            set { m_bankName = value; }
        }
        public string BIK
        {
            get { return m_BIK; }
            set { m_BIK = value; }
        }
        public string NumKS
        {
            get { return m_numKS; }
            set { m_numKS = value; }
        }
        public string OKONH
        {
            get { return m_OKONH; }
            set { m_OKONH = value; }
        }
        public string OKPO
        {
            get { return m_OKPO; }
            set { m_OKPO = value; }
        }
        /// <summary>
        /// Backed by m_location, which both the constructor and toRegistry pair with the
        /// ClientLocation setting.
        /// </summary>
        public string BankLocation
        {
            get { return m_location; }
            set { m_location = value; }
        }

        /// <summary>
        /// Same as calling the parameterless constructor: each call returns a new, independent
        /// snapshot of the current settings.
        /// </summary>
        public static ClientSettings
        fromRegistry()
        {
            return new ClientSettings();
        }


        /// <summary>
        /// Writes every field into FurnitureSettings.Default before a single Save, so all values
        /// are persisted together. The result is always true, and any exception thrown by the
        /// setters or by Save reaches the caller instead of becoming false.
        /// </summary>
        public virtual bool toRegistry()
        {
            CyteRel.Plugins.Furniture.FurnitureSettings settings = CyteRel.Plugins.Furniture.FurnitureSettings.Default;
            // Saves whatever type this object carries: 1 or 2 if it was loaded and never set, or
            // any value the ClientType setter accepted. A store that held some other number is
            // overwritten with it.
            settings.ClientType = m_clientType;
            settings.ClientSurname = m_surname;
            settings.ClientName = m_name;
            settings.ClientPatronymic = m_patronymic;
            settings.ClientAddress = m_address;
            settings.ClientPhone = m_phone;
            settings.ClientEmail = m_email;
            settings.ClientDeliveryTo = m_deliveryTo;
            settings.ClientRecipientName = m_recipientName;
            settings.ClientRecipientAddress = m_recipientAddress;
            settings.ClientRecipientPhone = m_recipientPhone;
            settings.ClientOrganization = m_organization;
            settings.ClientINN = m_INN;
            settings.ClientKPP = m_KPP;
            settings.ClientNumRS = m_numRS;
            settings.ClientBankName = m_bankName;
            settings.ClientBankBIK = m_BIK;
            settings.ClientNumKS = m_numKS;
            settings.ClientOKONH = m_OKONH;
            settings.ClientOKPO = m_OKPO;
            settings.ClientLocation = m_location;
            settings.Save();
            return true;
        }
    }

}
