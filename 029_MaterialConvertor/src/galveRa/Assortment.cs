/*
 * Describes an assortment entry made of a type, a dimension type and a material name, plus code,
 * pricing, measures, density, accessory materials, operations, an overdraft coefficient, colour,
 * flexibility and visual properties. Setting any of the three name parts rebuilds the inherited
 * Name through getListObjectName. copyFrom copies the base state first and then each property.
 * Copy and the copy constructor both go through copyFrom. The list setters copy elements into the
 * instance's own lists instead of adopting the caller's list.
 */
using System;
using drarebex.util;
using System.Collections.Generic;

namespace galveRa
{
    public class Assortment : ListObject
    {

        private string m_typeName;
        private string m_dimentionType;
        private string m_materialName;
        private string m_code = string.Empty;
        private string m_comments = string.Empty;
        private ListObject m_producer;
        private double m_price;
        private CurrencyProp m_currency;
        private int m_measure;
        private double m_len;
        private int m_densityMeasure;
        private double m_density;
        private List<AccMaterialProp> m_accessoryMat = new List<AccMaterialProp>();
        private List<AccOperationProp> m_operation = new List<AccOperationProp>();
        private double m_overdraft_koef;
        private int m_color;
        private bool m_flexible;
        private VisualProp m_vp;

        /// <summary>
        /// Each name setter rebuilds Name in turn: "DEFAULT", then "DEFAULT DEFAULT", and finally
        /// "DEFAULT DEFAULT / DEFAULT".
        /// </summary>
        public Assortment()
        {
            TypeName = "DEFAULT";
            DimentionType = "DEFAULT";
            MaterialName = "DEFAULT";
            Code = "xxx xxx xx";
            Comments = "";
            Producer = null;
            Price = 0;
            Currency = null;
            Measure = 1;
            Len = 1500;
            DensityMeasure = 34;
            Density = 1;
            OverdraftKoef = 1;
            Color = 0;
            Flexible = false;
            visualProp = null;
        }

        /// <summary>
        /// The default constructor does not run here, so every value comes from copyFrom.
        /// </summary>
        public Assortment(Assortment a)
        {
            copyFrom(a);
        }

        private void initVectors()
        {
        }

        /// <summary>
        /// If the argument is not an Assortment, the as cast yields null and only the base part is
        /// copied. Producer and Currency stay shared references. Because the visualProp getter
        /// never returns null, copying from an assortment with no visual properties stores a new
        /// VisualProp here.
        /// </summary>
        public override void copyFrom(ListObject other)
        {
            base.copyFrom(other);
            Assortment a = other as Assortment;

            if (a != null)
            {
                TypeName = a.TypeName;
                DimentionType = a.DimentionType;
                MaterialName = a.MaterialName;
                Code = a.Code;
                Comments = a.Comments;
                Producer = a.Producer;
                Price = a.Price;
                Currency = a.Currency;
                Measure = a.Measure;
                Len = a.Len;
                DensityMeasure = a.DensityMeasure;
                Density = a.Density;
                AccessoryMat = a.AccessoryMat;
                Operation = a.Operation;
                OverdraftKoef = a.OverdraftKoef;
                Color = a.Color;
                Flexible = a.Flexible;
                visualProp = a.visualProp;
            }
        }

        public override ListObject Copy()
        {
            return new Assortment(this);
        }

        /// <summary>
        /// Builds the display name as "type dimension / material". For example, ("Panel", "18",
        /// "Oak") gives "Panel 18 / Oak". (null, "18", null) gives " 18", which Trim turns into
        /// "18". Only a material gives "Oak" with no slash.
        /// </summary>
        public static string getListObjectName(string typeName, string dimentionType, string materialName)
        {
            string fasadName = "";
            if (!string.IsNullOrEmpty(typeName))
            {
                fasadName = typeName;
            }
            if (dimentionType != null && dimentionType.Length > 0)
            {
                fasadName += ' ' + dimentionType;
            }
            if (materialName != null && materialName.Length > 0)
            {
                if (fasadName.Length > 0)
                {
                    fasadName += " / ";
                }
                fasadName += materialName;
            }
            return fasadName.Trim();
        }

        private void setName()
        {
            Name = getListObjectName(m_typeName, m_dimentionType, m_materialName);
        }

        public string TypeName
        {
            get { return m_typeName; }
            set
            {
                // A null value is stored as is, otherwise a copy of the string is stored, and Name
                // is rebuilt from all three parts either way.
                if (value == null)
                {
                    m_typeName = value;
                }
                else
                {
                    m_typeName = string.Copy(value);
                }
                setName();
            }
        }

        public string DimentionType
        {
            get { return m_dimentionType; }
            set
            {
                if (value == null)
                {
                    m_dimentionType = value;
                }
                else
                {
                    m_dimentionType = string.Copy(value);
                }
                setName();
            }
        }

        public string MaterialName
        {
            get { return m_materialName; }
            set
            {
                if (value == null)
                {
                    m_materialName = value;
                }
                else
                {
                    m_materialName = string.Copy(value);
                }
                setName();
            }
        }

        public string Code
        {
            get { return m_code; }
            set
            {
                if (value == null)
                {
                    m_code = value;
                }
                else
                {
                    m_code = string.Copy(value);
                }
            }
        }
        public string Comments
        {
            get { return m_comments; }
            set
            {
                if (value == null)
                {
                    m_comments = value;
                }
                else
                {
                    m_comments = string.Copy(value);
                }
            }
        }
        public ListObject Producer
        {
            get { return m_producer; }
            set { m_producer = value; }
        }
        public double Price
        {
            get { return m_price; }
            set { m_price = value; }
        }

        public CurrencyProp Currency
        {
            get { return m_currency; }
            set { m_currency = value; }
        }

        public int Measure
        {
            get { return m_measure; }
            set { m_measure = value; }
        }
        public double Len
        {
            get { return m_len; }
            set { m_len = value; }
        }
        public int DensityMeasure
        {
            get { return m_densityMeasure; }
            set { m_densityMeasure = value; }
        }
        public double Density
        {
            get { return m_density; }
            set { m_density = value; }
        }
        /// <summary>
        /// The getter returns the same list instance every time. The setter replaces that list's
        /// contents, and a null value leaves it empty.
        /// </summary>
        public List<AccMaterialProp> AccessoryMat
        {
            get { return m_accessoryMat; }
            set
            {
                m_accessoryMat.Clear();
                if (value != null)
                {
                    m_accessoryMat.AddRange(value);
                }
            }
        }
        /// <summary>
        /// Null entries are skipped, so the list holds no nulls added through this method.
        /// </summary>
        public virtual void addAccessoryMat(AccMaterialProp val)
        {
            if (val != null)
            {
                m_accessoryMat.Add(val);
            }
        }
        public virtual List<AccOperationProp> Operation
        {
            get { return m_operation; }
            set
            {
                m_operation.Clear();
                if (value != null)
                {
                    m_operation.AddRange(value);
                }
            }
        }
        /// <summary>
        /// Null entries are skipped, just as in addAccessoryMat.
        /// </summary>
        public virtual void addOperation(AccOperationProp val)
        {
            if (val != null)
            {
                m_operation.Add(val);
            }
        }   
        public double OverdraftKoef
        {
            get { return m_overdraft_koef; }
            set { m_overdraft_koef = value; }
        }
        public int Color
        {
            get
            {
                return m_color;
            }
            set
            {
                m_color = value;
            }
        }
        public bool Flexible
        {
            get { return m_flexible; }
            set { m_flexible = value; }
        }

        /// <summary>
        /// When nothing is set, each get returns a new VisualProp that is not stored. Changes made
        /// to it are lost unless it is assigned back.
        /// </summary>
        public VisualProp visualProp
        {
            get
            {
                if (m_vp != null)
                {
                    return m_vp;
                }
                return new VisualProp();
            }
            set { m_vp = value; }
        }
    }
}
