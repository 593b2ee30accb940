/*
 * Material supplier whose data link uses the SupplierID tag and whose XML form is a single element
 * holding its name, built on the first toXML call and reused afterwards.
 */
using xml;
using xml.base_Renamed;

namespace fo.material
{
	/// <summary>
	/// Поставщик материалов.
	/// </summary>
	public class Supplier : ListObject
	{
		public override DataLinkType getLinkXML()
		{
			return base.getLinkXML("SupplierID");
		}

		public override drarebex.xml.ElementXML toXML()
		{
			if (this.Name == null || this.Name.Length < 1) {
				new CommonLabelType("Item", this.Name, "");
			}
			if (xml == null) {
				xml = new drarebex.xml.SimpleType(defTag, Name);
			}
			return xml;
		}
	}
}
