/*
 * XML record of the information bank: a labelled element extended with an accounting child and an
 * additioning link. The copy constructor copies both references from the source after the base
 * label copy.
 */
using drarebex.xml;
using xml.base_Renamed;

namespace xml.materials
{
	/// <summary>
	/// Запись банка информации
	/// </summary>
	public class BankRecordType : CommonLabelType
	{
		internal	AccountingLabelType	accounting;
		internal	SimpleType			additioningLink;

		internal BankRecordType():base()
		{
		}

		public BankRecordType(string tag, string[] path, string name, string code):base(tag, path, name, code)
		{
		}

		public BankRecordType(string tag, string[] path, string name, string code, AccountingLabelType acc) : base(tag, path, name, code)
		{
			setAccounting(acc);
		}

		public BankRecordType(CommonLabelType lbl) : base(lbl)
		{
		}

		public BankRecordType(BankRecordType src) : base((CommonLabelType) src)
		{
			this.accounting = src.accounting;
			this.additioningLink = src.additioningLink;
		}

		/// <summary>
		/// Stores the reference for direct access and also passes acc to addElement, so it becomes
		/// one of the element's children.
		/// </summary>
		public virtual void setAccounting(AccountingLabelType acc)
		{
			this.accounting = acc;
			this.addElement(acc);
		}
	}
}
