/*
 * Holds one material assortment record. Its parts are naming (type, dimension type, material),
 * accounting values (code, price, currency, measure, overrun factor), physical values (length,
 * density, flexibility, colour), an optional section contour with its tree path, visual
 * properties, and lists of accessory materials and operations. Setting TypeName, DimentionType or
 * MaterialName rebuilds the inherited Name through getListObjectName. copyFrom, used by the copy
 * constructor and Copy, copies every part through the property setters. toXML builds an XML bank
 * record once and caches it in the inherited xml field.
 */
namespace fo.material
{
    using System;
    using System.Collections.Generic;

    public class Assortment : ListObject
    {
        /// <summary>
        /// The AccessoryMat setter refills this list rather than replacing it, so a list taken from
        /// the getter stays the one this object uses.
        /// </summary>
        private List<AccMaterialProp> m_accessoryMat = new List<AccMaterialProp>();
        private int m_color;
        private string m_code = string.Empty;
        private string m_comments = string.Empty;
        private CurrencyProp m_currency;
        private string m_dimentionType = string.Empty;
        private double m_density;
        private int m_densityMeasure;
        private bool m_flexible;
        private double m_len;
        private string m_materialName = string.Empty;
        private int m_measure;
        private double m_overdraft_koef;
        /// <summary>
        /// Kept the same way as m_accessoryMat: the Operation setter clears and refills it.
        /// </summary>
        private List<AccOperationProp> m_operation = new List<AccOperationProp>();
        private double m_price;
        private ListObject m_producer;
        private ContBase.Contour m_section;
        /// <summary>
        /// setContour stores the path through FurUtil.getStrings, and SectionPath reads it back
        /// through the same call.
        /// </summary>
        private string[] m_secObjTreePath;
        /// <summary>
        /// May be null; the visualProp getter then returns a new VisualProp on each call.
        /// </summary>
        private VisualProp m_vp;
        private string m_typeName = string.Empty;

        /// <summary>
        /// Setting the three name parts in turn leaves Name as "DEFAULT DEFAULT / DEFAULT".
        /// </summary>
        public Assortment()
        {
            this.TypeName = "DEFAULT";
            this.DimentionType = "DEFAULT";
            this.MaterialName = "DEFAULT";
            this.Code = "xxx xxx xx";
            this.Comments = "";
            this.Producer = null;
            this.Price = 0.0;
            this.Currency = null;
            this.Measure = 1;
            this.Len = 1500.0;
            this.DensityMeasure = 0x22;
            this.Density = 1.0;
            this.OverdraftKoef = 1.0;
            this.setContour(null, null);
            this.Color = 0;
            this.Flexible = false;
            this.visualProp = null;
        }

        /// <summary>
        /// Field initializers run first, so both lists exist before copyFrom refills them.
        /// </summary>
        public Assortment(Assortment a)
        {
            this.copyFrom(a);
        }

        public virtual void addAccessoryMat(AccMaterialProp val)
        {
            if (val != null)
            {
                this.m_accessoryMat.Add(val);
            }
        }

        public virtual void addOperation(AccOperationProp val)
        {
            if (val != null)
            {
                this.m_operation.Add(val);
            }
        }

        /// <summary>
        /// When other is not an Assortment, only the base part is copied. The lists get new
        /// contents that hold the same element objects, while producer, currency and contour are
        /// shared references. Reading visualProp from a source that has none yields a new
        /// VisualProp, so the copy ends with a non-null one.
        /// </summary>
        public override void copyFrom(ListObject other)
        {
            base.copyFrom(other);
            if (other is Assortment)
            {
                Assortment assortment = (Assortment) other;
                this.TypeName = assortment.TypeName;
                this.DimentionType = assortment.DimentionType;
                this.MaterialName = assortment.MaterialName;
                this.Code = assortment.Code;
                this.Comments = assortment.Comments;
                this.Producer = assortment.Producer;
                this.Price = assortment.Price;
                this.Currency = assortment.Currency;
                this.Measure = assortment.Measure;
                this.Len = assortment.Len;
                this.DensityMeasure = assortment.DensityMeasure;
                this.Density = assortment.Density;
                this.AccessoryMat = assortment.AccessoryMat;
                this.Operation = assortment.Operation;
                this.OverdraftKoef = assortment.OverdraftKoef;
                this.setContour(assortment.SectionContour, assortment.SectionPath);
                this.Color = assortment.Color;
                this.Flexible = assortment.Flexible;
                this.visualProp = assortment.visualProp;
            }
        }

        public override ListObject Copy()
        {
            return new Assortment(this);
        }

        /// <summary>
        /// Joins the parts as "type dimension / material" and leaves out null or empty parts; the
        /// final Trim removes the leading space left when the type is empty. Example: ("", "20x40",
        /// "Steel") builds " 20x40", then " 20x40 / Steel", and returns "20x40 / Steel". All null
        /// gives an empty string.
        /// </summary>
        public static string getListObjectName(string typeName, string dimentionType, string materialName)
        {
            string str = "";
            if (!string.IsNullOrEmpty(typeName))
            {
                str = typeName;
            }
            if ((dimentionType != null) && (dimentionType.Length > 0))
            {
                str = str + ' ' + dimentionType;
            }
            if ((materialName != null) && (materialName.Length > 0))
            {
                if (str.Length > 0)
                {
                    str = str + " / ";
                }
                str = str + materialName;
            }
            return str.Trim();
        }

        public override drarebex.xml.ElementXML toXML(string tag)
        {
            // The record is built only while base.xml is null; later calls return the cached
            // element even if properties have changed since.
            if (base.xml == null)
            {
                // m_section, m_producer and m_currency may be null, as the default constructor
                // leaves them; the visual prop is read through its defaulting getter.
                global::xml.materials.ShapedMaterialType type = new global::xml.materials.ShapedMaterialType(this.m_len, this.m_density, this.m_flexible, this.visualProp.getLinkXML(), this.m_densityMeasure, new global::xml.base_Renamed.DataLinkType("SectionID", (this.m_section != null) ? this.m_section.Name : null), new global::xml.base_Renamed.DataLinkType("CoreMaterial", this.m_materialName));
                global::xml.materials.AccountingLabelType type2 = new global::xml.materials.AccountingLabelType(this.m_measure);
                // Supplier and currency links are written only when set, while price and overrun
                // are always written.
                if (this.m_producer != null)
                {
                    type2.setSupplierID(this.m_producer.getLinkXML("SupplierID"));
                }
                if (this.m_currency != null)
                {
                    type2.setCurrencyID(this.m_currency.getLinkXML());
                }
                type2.setPrice(this.m_price);
                type2.setOverrun(this.m_overdraft_koef);
                global::xml.materials.BankRecordType type3 = new global::xml.materials.BankRecordType(tag, base.getPath(), this.Name, this.m_code);
                type3.setComment(this.m_comments);
                type3.setAccounting(type2);
                type3.addElement(type);
                base.xml = type3;
            }
            return base.xml;
        }

        /// <summary>
        /// The default constructor passes null for both the contour and the path.
        /// </summary>
        public virtual void setContour(ContBase.Contour val, string[] path)
        {
            this.m_section = val;
            this.m_secObjTreePath = FurUtil.getStrings(path);
        }

        public int Color
        {
            get
            {
                return this.m_color;
            }
            set
            {
                this.m_color = value;
            }
        }

        public string Code
        {
            get
            {
                return this.m_code;
            }
            set
            {
                // Code and Comments are trimmed on the way in; null stays null rather than
                // becoming empty.
                this.m_code = (value == null) ? value : string.Copy(value.Trim());
            }
        }

        public string Comments
        {
            get
            {
                return this.m_comments;
            }
            set
            {
                this.m_comments = (value == null) ? value : string.Copy(value.Trim());
            }
        }

        public CurrencyProp Currency
        {
            get
            {
                return this.m_currency;
            }
            set
            {
                this.m_currency = value;
            }
        }

        public string DimentionType
        {
            get
            {
                return this.m_dimentionType;
            }
            set
            {
                // Each name part is stored untrimmed, and then Name is rebuilt from all three
                // parts.
                this.m_dimentionType = (value == null) ? value : string.Copy(value);
                this.setName();
            }
        }

        public double Density
        {
            get
            {
                return this.m_density;
            }
            set
            {
                this.m_density = value;
            }
        }

        public int DensityMeasure
        {
            get
            {
                return this.m_densityMeasure;
            }
            set
            {
                this.m_densityMeasure = value;
            }
        }

        public bool Flexible
        {
            get
            {
                return this.m_flexible;
            }
            set
            {
                this.m_flexible = value;
            }
        }

        public double Len
        {
            get
            {
                return this.m_len;
            }
            set
            {
                this.m_len = value;
            }
        }

        public string MaterialName
        {
            get
            {
                return this.m_materialName;
            }
            set
            {
                this.m_materialName = (value == null) ? value : string.Copy(value);
                this.setName();
            }
        }

        public int Measure
        {
            get
            {
                return this.m_measure;
            }
            set
            {
                this.m_measure = value;
            }
        }

        public double OverdraftKoef
        {
            get
            {
                return this.m_overdraft_koef;
            }
            set
            {
                this.m_overdraft_koef = value;
            }
        }

        public double Price
        {
            get
            {
                return this.m_price;
            }
            set
            {
                this.m_price = value;
            }
        }

        public ListObject Producer
        {
            get
            {
                return this.m_producer;
            }
            set
            {
                this.m_producer = value;
            }
        }

        public virtual ContBase.Contour SectionContour
        {
            get
            {
                return this.m_section;
            }
        }

        public virtual string[] SectionPath
        {
            get
            {
                return FurUtil.getStrings(this.m_secObjTreePath);
            }
        }

        /// <summary>
        /// The getter exposes the live list, which callers can change directly. The setter clears
        /// and refills the list, and null just empties it.
        /// </summary>
        public List<AccMaterialProp> AccessoryMat
        {
            get
            {
                return this.m_accessoryMat;
            }
            set
            {
                this.m_accessoryMat.Clear();
                if (value != null)
                {
                    this.m_accessoryMat.AddRange(value);
                }
            }
        }

        public virtual List<AccOperationProp> Operation
        {
            get
            {
                return this.m_operation;
            }
            set
            {
                this.m_operation.Clear();
                if (value != null)
                {
                    this.m_operation.AddRange(value);
                }
            }
        }

        /// <summary>
        /// Writes the joined name into the inherited Name.
        /// </summary>
        private void setName()
        {
            base.Name = getListObjectName(this.m_typeName, this.m_dimentionType, this.m_materialName);
        }

        public string TypeName
        {
            get
            {
                return this.m_typeName;
            }
            set
            {
                this.m_typeName = (value == null) ? value : string.Copy(value);
                this.setName();
            }
        }

        public VisualProp visualProp
        {
            get
            {
                // The default VisualProp is returned without being stored, so changes made to it
                // are not kept.
                return ((this.m_vp != null) ? this.m_vp : new VisualProp());
            }
            set
            {
                this.m_vp = value;
            }
        }
    }
}
