/*
 * ObjectXML forwards writing and tag access to a wrapped ComplexType. ListElementXML is an
 * ArrayList with getters that cast its entries to ElementXML.
 */
using System;
using System.Collections;

namespace drarebex.xml {
	public abstract class ObjectXML: IWriteElementXML {
		
		public ComplexType elemetXML;
		
		/// <summary>
		/// Writes nothing while elemetXML is null.
		/// </summary>
		virtual public void writeBody(System.String indent, SupportClass.DataStream stream) {
			if (elemetXML != null)
				elemetXML.writeBody(indent, stream);
		}

		virtual public void writeElement(System.String indent, SupportClass.DataStream stream) {
			if (elemetXML != null)
				elemetXML.writeElement(indent, stream);
		}

		/// <summary>
		/// Unlike the write methods, there is no null check here, so elemetXML must be set before
		/// tag access.
		/// </summary>
		virtual public System.String getTag() {
			return elemetXML.getTag();
		}

		virtual public void  setTag(System.String tag) {
			elemetXML.setTag(tag);
		}
	}

	public class ListElementXML : ArrayList {
		public ListElementXML() {
		}

		public ListElementXML(int capInit): base(capInit) {
		}

		public ListElementXML(int capInit, int capInc): base(capInit) {
		}

		public ListElementXML(ElementXML[] items): base(items) {
		}

		public ListElementXML(ElementXML[] items, int capInc): base(items) {
		}
		
		virtual public ElementXML getItemXML(int index) {
			return (ElementXML) this[index];
		}

		virtual public ElementXML[] getItemsXML(int src, int count) {
			ElementXML[] result = new ElementXML[count];
			return getItemsXML(src, count, result, 0);
		}

		virtual public ElementXML[] getItemsXML(int src, int count, ElementXML[] val) {
			return getItemsXML(src, count, val, 0);
		}

		/// <summary>
		/// Copies count entries starting at src into val starting at dst. An entry that is not an
		/// ElementXML throws on the cast, and ranges past either array's end throw.
		/// </summary>
		virtual public ElementXML[] getItemsXML(int src, int count, ElementXML[] val, int dst) {
			System.Object[] convert = ToArray();
			if (convert != null) {
				int i1 = src;
				int i2 = dst;
				for (int i = 0; i < count; i++) {
					val[i2] = (ElementXML) convert[i1++];
					i2++;
				}
			}
			return val;
		}
	}
}
