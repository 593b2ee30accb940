/*
 * XML currency label with Sign and Cent child elements. The value constructors chain to the
 * default one, which starts from the Currency tag and the DEFAULT name, then set name, sign, cent
 * and optionally the tag.
 */
using drarebex.xml;
using xml.base_Renamed;

namespace xml.materials
{
	public class CurrencyType : CommonLabelType
	{
		public	SimpleType	sign;
		public	SimpleType	cent;
      
		public CurrencyType() : base("Currency", "DEFAULT", "")
		{
		}

		public CurrencyType(string name, string sign, string cent) : this()
		{
			this.setName(name);
			this.setSign(sign);
			this.setCent(cent);
		}

		public CurrencyType(string tag, string name, string sign, string cent) : this()
		{
			setTag(tag);
			this.setName(name);
			this.setSign(sign);
			this.setCent(cent);
		}

		/// <summary>
		/// Reuses the source's sign and cent references instead of calling setSign and setCent
		/// again.
		/// </summary>
		public CurrencyType(CurrencyType src): base((CommonLabelType) src)
		{
			this.sign	= src.sign;
			this.cent	= src.cent;
		}

		private void setSign(string sign)
		{
			this.sign = new SimpleType("Sign", sign);
			this.addElement(this.sign);
		}

		private void setCent(string cent)
		{
			this.cent= new SimpleType("Cent", cent);
			this.addElement(this.cent);
		}
	}
}
