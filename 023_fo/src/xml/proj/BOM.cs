/*
 * Builds a BOM XML element from a material bank. initDataBase adds the supplier, currency unit,
 * texture, appearance and operation lists as elements 3 to 7, then reIndex flattens the bank's
 * material tree into one list added as element 8. Both constructors run these in that order, and
 * the second one leaves model null.
 */
using drarebex.xml;

using fo;
using fo.material;
using fo.util;
namespace xml.proj
{
	public class BOM :
		ComplexType
	{
		public const string tag = "BOM";
		public const string itemTag = "Item";

    internal MatBankData bank;
		internal ObjectCreator model;

		internal ListIndex suppliers;
		internal ListIndex currensy_units;
		internal ListIndex textures;
		internal ListIndex appearences;
		internal ListIndex operations;

    internal BOM(MatBankData dataBank, ObjectCreator oc)
      : base(tag)
    {
      model = oc;
      bank = dataBank;
      initDataBase();
      reIndex();
    }

		internal BOM(MatBankData dataBank)
			: base(tag)
		{
			model = null;
			bank = dataBank;
			initDataBase();
			reIndex();
		}

		public virtual void initDataBase()
		{
			addElement(suppliers = bank.producerList.toXML("Suppliers", itemTag), 3);
			addElement(currensy_units = bank.currencyList.toXML("CurrencyUnits", itemTag), 4);
			addElement(textures = bank.textureList.toXML("TextureFiles", itemTag), 5);
			addElement(appearences = bank.visualPropList.toXML("Appearences", itemTag), 6);
			addElement(operations = bank.operationList.toXML("Operations", itemTag), 7);
		}

		public virtual void reIndex()
		{
			ListMat mats=new ListMat();

			// mats is filled in place by matTreeToList before it is converted to XML.
			bank.matTreeToList(bank.materialTree,mats);
			addElement(mats.toXML("ListMat",BOM.itemTag),8);
		}
    
	}
}
