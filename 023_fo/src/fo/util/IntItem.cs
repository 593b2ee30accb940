/*
 * Wraps an int as a sort item that orders by plain numeric comparison and writes itself to the
 * database as an integer column through BaseMaker.
 */
using CyteRel.Plugins.Furniture;

namespace fo.util
{
    public class IntItem : SortItem
    {
        int _value;
        public IntItem(int newValue)
        {
            _value = newValue;
        }


        public override int compareTo(SortItem si)
        {
            // A si that is not an IntItem throws InvalidCastException here, and a null si fails on
            // the field read.
            IntItem ii = (IntItem)si;
            if (_value > ii._value)
                return 1;
            else if (_value < ii._value)
                return -1;
            else
                return 0;
        }


        protected internal override bool createDBaseColumn(string columnName)
        {
            return BaseMaker.DD_Integer(columnName);
        }


        protected internal override bool insertValueToDBase(string columnName)
        {
            return BaseMaker.DM_Integer(columnName, _value);
        }
    }
}
