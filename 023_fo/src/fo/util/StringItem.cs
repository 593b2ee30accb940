/*
 * Sort item holding one string, passed through FurUtil.getString when constructed, that orders by
 * ordinal character codes and writes itself to a database string column.
 */
using System;

namespace fo.util
{
	public class StringItem: SortItem
	{
		private string _value;
		
        public StringItem(string stringValue)
        {
            _value = FurUtil.getString(stringValue);
		}

        public override int compareTo(SortItem si)
        {
			// Another SortItem subtype here throws InvalidCastException.
			StringItem sitem = (StringItem)si;

			return String.CompareOrdinal(_value, sitem._value);
		}

        protected internal override bool createDBaseColumn(string columnName)
        {
			return BaseMaker.DD_String(columnName);
		}

        protected internal override bool insertValueToDBase(string columnName)
        {
			return BaseMaker.DM_String(columnName, _value);
		}
	}
}
