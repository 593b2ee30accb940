/*
 * Holds a currency's name, sign, cent label, main flag and exchange rate as a list entry. It
 * serializes the name, sign and cent to XML once and caches the result.
 */
using drarebex.xml;
using xml.base_Renamed;

namespace fo.material
{
    public class CurrencyProp : ListObject
    {
        public string indication;
        public string hundredth;
        public bool main;
        public double exchange;

        public CurrencyProp()
            : base("DEFAULT")
        {
            // The default entry uses a rate of 1.0, while named currencies start at 0.0 until a
            // rate is assigned.
            indication = "DEF";
            hundredth = "DEF";
            main = false;
            exchange = 1.0;
        }

        public CurrencyProp(string name, string indication, string hundredth)
            : base(name)
        {
            this.indication = indication;
            this.hundredth = hundredth;
            main = false;
            exchange = 0.0;
        }

        public CurrencyProp(CurrencyProp prop)
            : base(prop)
        {
            indication = prop.indication;
            hundredth = prop.hundredth;
            // A copy is never the main currency, even when the source is.
            this.main = false;
            exchange = prop.exchange;
        }

        public override void copyFrom(ListObject object_Renamed)
        {
            base.copyFrom(object_Renamed);
            // Only a CurrencyProp source supplies these fields, and the main flag is not copied.
            if (object_Renamed is CurrencyProp)
            {
                CurrencyProp p = (CurrencyProp)object_Renamed;
                this.indication = p.indication;
                this.hundredth = p.hundredth;
                this.exchange = p.exchange;
            }
        }

        public override string ToString()
        {
            return indication;
        }

        public override DataLinkType getLinkXML()
        {
            return base.getLinkXML("CurrencyID");
        }

        public override ElementXML toXML(string tag)
        {
            // The element is built on the first call only. Later calls return the cached element,
            // even if the fields have changed since then.
            if (xml == null)
            {
                ComplexType elm = new ComplexType(tag);
                elm.addObjID();
                elm.addElement("Name", Name, 1);
                elm.addElement("Sign", indication, 2);
                elm.addElement("Cent", hundredth, 3);
                xml = elm;
            }
            return xml;
        }
    }
}
