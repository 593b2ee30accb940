using System;

namespace fo.material
{
    /// <summary>
    /// An operation of the bank (cutting, edging, drilling...): its price for one unit of its
    /// measure, currency, code and comment.
    /// </summary>
    public class OperationProp : ListObject
    {
        public double price;
        public CurrencyProp currency;
        public int measure = 2;
        public string code = string.Empty;
        public string comments = string.Empty;

        public OperationProp() : base("DEFAULT")
        {
        }

        public OperationProp(OperationProp op) : this()
        {
            copyFrom(op);
        }

        public override void copyFrom(ListObject other)
        {
            base.copyFrom(other);
            OperationProp o = other as OperationProp;
            if (o == null) return;
            usedCount = o.usedCount;
            price = o.price;
            currency = o.currency;
            measure = o.measure;
            code = o.code != null ? String.Copy(o.code) : string.Empty;
            comments = o.comments != null ? String.Copy(o.comments) : string.Empty;
        }

        public override ListObject Copy()
        {
            return new OperationProp(this);
        }

        /// <summary>
        /// Same operation: same name, code, measure, price and currency.
        /// </summary>
        public virtual bool isEqual(OperationProp op)
        {
            if (op == null) return false;
            if (ReferenceEquals(this, op)) return true;
            return FurUtil.compareObjects(Name, op.Name) && FurUtil.compareObjects(code, op.code)
                && measure == op.measure && price == op.price
                && FurUtil.compareObjects(currency != null ? currency.Name : null, op.currency != null ? op.currency.Name : null);
        }
    }
}
