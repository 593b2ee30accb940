/*
 * Builds a labelled XML element from a Supplier, using the supplier's name and an empty code.
 */
using System;
using drarebex.xml;
using fo.material;

namespace xml.materials
{
    /// <summary>
    /// Класс, описывающий производителя.
	/// </summary>
	public class SupplierType:xml.base_Renamed.CommonLabelType
	{
		public SupplierType(System.String tag_name, Supplier sup):base(tag_name, sup.Name, "")
		{
		}
	}
}
