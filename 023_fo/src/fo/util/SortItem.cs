/*
 * An abstract sortable value that can also create its database column and write itself through
 * BaseMaker. DoubleItem rounds its value to a fixed count of decimals at construction and compares
 * by that rounded value.
 */
using System;

namespace fo.util {
    public abstract class SortItem {
        public abstract int compareTo(SortItem si);
        internal protected abstract bool createDBaseColumn(string columnName);
        internal protected abstract bool insertValueToDBase(string columnName);
    }

    public class DoubleItem : SortItem {
        private double _value;
        public DoubleItem(double newValue, int precision) {
            _value = newValue;
            adjustPrecision(precision);
        }

        private void adjustPrecision(int val) {
            // E.g. 2.345 with precision 2: 234.5 + 0.5 = 235, truncated to 235, divided by 100
            // gives 2.35. For -2.345, -234.5 + 0.5 = -234 gives -2.34, since the int cast
            // truncates toward zero.
            double mul = Math.Pow(10, val);
            _value = ((int)(_value * mul + 0.5) / mul);
        }

        public override int compareTo(SortItem si) {
            // Comparing with another SortItem subtype throws InvalidCastException.
            DoubleItem doubleItem = (DoubleItem)si;
            if (_value > doubleItem._value)
                return 1;
            if (_value < doubleItem._value)
                return -1;
            return 0;
        }

        internal protected override bool createDBaseColumn(string columnName) {
            return BaseMaker.DD_Double(columnName);
        }

        internal protected override bool insertValueToDBase(string columnName) {
            return BaseMaker.DM_Double(columnName, _value);
        }

    }
}
