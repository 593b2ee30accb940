/*
 * Builds an AccountingLabel XML element from supplier, measure, currency, price, overrun and extra
 * children. Each setter stores its child in a field and passes it to addElement with a fixed
 * number, 1 for SupplierID through 6 for Extra. The constructor sets Measure, so that child is
 * always present.
 */
using drarebex.xml;
using xml.materials;
using xml.base_Renamed;
using xml.render;

namespace xml.materials {
public class AccountingLabelType : ComplexType {
	public static string defTag = "AccountingLabel";
	internal DataLinkType supplierID;
	internal SimpleType measure;
	internal DataLinkType currency;
	internal SimpleType price;
	internal SimpleType overrun;
	internal SimpleType extra;

	public AccountingLabelType(int unitID)
		: this(defTag, unitID) { }

	public AccountingLabelType(string tag, int unitID)
		: base(tag) {
		setMeasure(unitID);
	}

	/// <summary>
	/// A null label only clears the field and makes no addElement call.
	/// </summary>
	public virtual void setSupplierID(CommonLabelType lbl) {
		if (lbl != null) {
			supplierID = new DataLinkType("SupplierID", lbl);
			addElement(supplierID, 1);
		} else {
			supplierID = null;
		}
	}
	/// <summary>
	/// Renames the given link's tag to SupplierID. addElement is called even when id is null,
	/// unlike the label overload.
	/// </summary>
	public virtual void setSupplierID(DataLinkType id) {
		supplierID = id;
		if (supplierID != null)
			supplierID.setTag("SupplierID");
		addElement(supplierID = id, 1);
	}
	public virtual void setMeasure(int unitID) {
		measure = new SimpleType("Measure", unitID);
		addElement(measure, 2);
	}
	/// <summary>
	/// Same pattern as setSupplierID(DataLinkType): retags to CurrencyID and always calls
	/// addElement, even with null.
	/// </summary>
	public virtual void setCurrencyID(DataLinkType currencyLnk) {
		currency = currencyLnk;
		if (currency != null)
			currency.setTag("CurrencyID");
		addElement(currency, 3);
	}
	public virtual void setCurrencyID(CommonLabelType lbl) {
		if (lbl != null) {
			currency = new DataLinkType("CurrencyID", lbl);
			addElement(currency, 3);
		} else {
			currency = null;
		}
	}
	/// <summary>
	/// Price, Overrun and Extra each create a new SimpleType on every call and pass it with their
	/// fixed number.
	/// </summary>
	public virtual void setPrice(double value) {
		price = new SimpleType("Price", value);
		addElement(price, 4);
	}
	public virtual void setOverrun(double value) {
		overrun = new SimpleType("Overrun", value);
		addElement(overrun, 5);
	}
	public virtual void setExtra(double value) {
		extra = new SimpleType("Extra", value);
		addElement(extra, 6);
	}
}
}
