/*
 * Holds one estimate output row as five strings, all null until assigned, and copies them into a
 * caller's array.
 */
namespace CyteRel.Plugins.Furniture.Estimate
{
	//============= итемы для вывода сметы. данные понятны для генератора слов и экселя ==============
	public class EstimateWordItem
	{
		//-------------------------- поля --------------------------
		public string	name;
		public string	meassure;
		public string	count;
		public string	pricePerItem;
		public string	priceTotal;
		//-------------------------- конструктор --------------------------
		public EstimateWordItem()
		{
			name	= null;
			meassure= null;
			count	= null;
			pricePerItem	= null;
			priceTotal	= null;
		}
		//-------------------------- методы --------------------------
		public virtual void fillStrings(string[] data)
		{
			// The array must hold at least five slots; slots 0 to 4 receive name, meassure, count,
			// pricePerItem and priceTotal.
			data[0]	= name;
			data[1]	= meassure;
			data[2]	= count;
			data[3]	= pricePerItem;
			data[4]	= priceTotal;
		}
	}	
}
