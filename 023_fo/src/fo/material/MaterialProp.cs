/*
 * Describes one catalogue material: its kind (_type), supplier, price, currency, dimensions,
 * density, code, comment, three visual sides, linked accessory materials and operations, and a
 * stock percentage. copyFrom does the field-by-field transfer, and both the copy constructor and
 * Copy go through it. Equals compares only the identifying fields. toXML builds the XML record
 * once, stores it in the inherited xml field and returns that stored element from then on.
 */
using System;
using System.Collections.Generic;
using drarebex.xml;
using static SupportClass;

namespace fo.material
{
    /// <summary>
    /// _type == 0 - SHEET														
    /// _type == 1 - EDGE												
    /// _type == 2 - TUBE												
    /// _type == 3 - PROFILE_UNIT										
    /// _type == 4 - PROFILE												
    /// _type == 5 - ACCESSORYMAT										
    /// _type == 6 - SALON												
    /// </summary>
    public class MaterialProp : ListObject
    {
        /// <summary>
        /// тип материала
        /// _type == 0 - SHEET														
        /// _type == 1 - EDGE												
        /// _type == 2 - TUBE												
        /// _type == 3 - PROFILE_UNIT										
        /// _type == 4 - PROFILE												
        /// _type == 5 - ACCESSORYMAT										
        /// _type == 6 - SALON												
        ///        _type == 7 - FURNITURETUBE										
        /// </summary>
        public int _type;
        /// <summary>
        /// поставщик
        /// </summary>
        public ListObject producer;
        /// <summary>
        /// Written to the XML accounting record along with the currency link.
        /// </summary>
        public double price;
        /// <summary>
        /// валюта
        /// </summary>
        public CurrencyProp currency;
        /// <summary>
        /// Passed unchanged to the XML accounting record; 2 is the value a new material starts
        /// with.
        /// </summary>
        public int measure = 2;

        /// <summary>
        /// Both lists start empty, so copyFrom can call Clear and AddRange on them without a null
        /// check on a fresh object.
        /// </summary>
        public System.Collections.Generic.List<AccMaterialProp> accessoryMat = new System.Collections.Generic.List<AccMaterialProp>();
        public System.Collections.Generic.List<AccOperationProp> operation = new System.Collections.Generic.List<AccOperationProp>();

        //for sheet material
        /// <summary>
        /// ширина
        /// </summary>
        public double _a = 100;
        /// <summary>
        /// длина
        /// </summary>
        public double _b = 100;
        /// <summary>
        /// толщина
        /// </summary>
        public double _t = 16;
        /// <summary>
        /// Written into the XML for every material kind that toXML handles.
        /// </summary>
        public double density = 1;
        public string code = "xxx xxx xx";
        public bool texture_enabled = true;
        /// <summary>
        /// дополнительная информация
        /// </summary>
        public string comments = String.Empty;
        /// <summary>
        /// Visual sides: toXML links all three for sheets (_type 0), only face for the other kinds,
        /// and leaves back and edge out for those.
        /// </summary>
        public VisualProp face;
        public VisualProp back;
        public VisualProp edge;

        /// <summary>
        /// Exported as the overrun value of the accounting record.
        /// </summary>
        public double overdraft_koef = 1.0;//Процент запаса
        /// <summary>
        /// Starts with the name "DEFAULT" and three fresh visual objects, so toXML can call
        /// getLinkXML on face, back and edge without null checks.
        /// </summary>
        public MaterialProp()
            : base("DEFAULT")
        {
            face = new VisualProp();
            back = new VisualProp();
            edge = new VisualProp();
        }
        /// <summary>
        /// The object is filled only by copyFrom, so its name and base data come from mp through
        /// base.copyFrom.
        /// </summary>
        public MaterialProp(MaterialProp mp)
        {
            copyFrom(mp);
        }

        #region ListObject override
        /// <summary>
        /// Returns early if other is null. If other is not a MaterialProp, only the base part is
        /// copied.
        /// </summary>
        public override void copyFrom(ListObject other)
        {
            if (other == null) return;
            base.copyFrom(other);
            MaterialProp o = (other as MaterialProp);
            if (o == null) return;
            _type = o._type;
            // A null code or comment in the source becomes an empty string here, not null.
            if (o.code != null) code = String.Copy(o.code);
            else code = String.Empty;
            producer = o.producer;
            price = o.price;
            currency = o.currency;
            measure = o.measure;
            _a = o._a;
            _b = o._b;
            _t = o._t;
            density = o.density;
            texture_enabled = o.texture_enabled;
            if (o.comments != null) comments = String.Copy(o.comments);
            else comments = String.Empty;
            // These fields are assigned directly from the source, not rebuilt through copyFrom.
            face = o.face;
            back = o.back;
            edge = o.edge;
            // This list is refilled from the source's items instead of taking the source's list
            // object, so adding or removing items later on one material leaves the other's list as
            // it was. When the source list is empty, a new empty list replaces this one.
            if (accessoryMat != null) accessoryMat.Clear();
            if (o.accessoryMat != null && o.accessoryMat.Count > 0)
                accessoryMat.AddRange(o.accessoryMat);
            else
                accessoryMat = new List<AccMaterialProp>();            
            if (operation != null) operation.Clear();
            if (o.operation != null && o.operation.Count > 0)
                operation.AddRange(o.operation);
            else
                operation = new List<AccOperationProp>();
            overdraft_koef = o.overdraft_koef;
        }

        public override ListObject Copy()
        {
            return new MaterialProp(this);
        }
        /// <summary>
        /// Two materials are equal when name, code, thickness, width and length match. Price,
        /// supplier, type, visuals and accessory lists do not count.
        /// </summary>
        public override bool Equals(System.Object item)
        {
            MaterialProp t = (item as MaterialProp);
            if (t == null) return false;
            if (t._name != this._name) return false;
            if (t.code != this.code) return false;
            if (t._t != this._t) return false;
            if (t._a != this._a) return false;
            if (t._b != this._b) return false;
            return true;
        }
        #endregion

        #region XMLable
        /// <summary>
        /// The element is built only while xml is null. After that the stored element is returned
        /// as it is, so field changes made later do not appear in it until xml is cleared.
        /// </summary>
        public override ElementXML toXML(string tag)
        {
            if (xml == null)
            {
                global::xml.materials.BankRecordType root = new global::xml.materials.BankRecordType(tag, getPath(), Name, code);
                
                root.setComment(this.comments);
                global::xml.materials.AccountingLabelType accounting = new global::xml.materials.AccountingLabelType(measure);
                accounting.setSupplierID(producer.getLinkXML("SupplierID"));
                accounting.setCurrencyID(currency.getLinkXML());
                accounting.setPrice(price);
                accounting.setOverrun(overdraft_koef);
                root.setAccounting(accounting);
                ComplexType material = null;
                // Edge, tube, furniture tube and profile (types 1, 2, 7 and 4) use the sheet
                // layout with face only. Accessory material, salon and profile unit (types 5, 6
                // and 3) use the profile layout, which carries only _a as length.
                if (_type == 0)//SHEET
                {
                    material = new global::xml.materials.SheetMaterialType(
                        new global::xml.materials.SheetPropertyType(_a, _b, _t, density, texture_enabled),
                        face.getLinkXML(), back.getLinkXML(), edge.getLinkXML());
                }
                else if (_type == 1 || _type == 2 || _type == 7)//EDGE, TUBE, FURNITURETUBE
                {
                    material = new global::xml.materials.SheetMaterialType(
                        new global::xml.materials.SheetPropertyType(_a, _b, _t, density, texture_enabled),
                        face.getLinkXML(), null, null);
                }
                else if (_type == 5 || _type == 6)//ACCESSORYMAT, SALON
                {
                    material = new global::xml.materials.ProfileMaterialType(_a, density, texture_enabled,
                        face.getLinkXML());
                }
                else if (_type == 3)//PROFILE_UNIT
                {
                    material = new global::xml.materials.ProfileMaterialType(_a, density, texture_enabled,
                        face.getLinkXML());
                }
                else if (_type == 4)//PROFILE
                {
                    material = new global::xml.materials.SheetMaterialType(
                        new global::xml.materials.SheetPropertyType(_a, _b, _t, density, texture_enabled),
                        face.getLinkXML(), null, null);
                }
                root.addElement(material);
                this.xml = root;
            }
            return xml;
        }
        #endregion
    }
}
