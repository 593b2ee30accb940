/*
 * Sortable price-table columns, numbered 1 to 9; TPItem.getColumnIdx maps them to 0 to 8.
 */
using System.Windows.Forms;
namespace CyteRel.Plugins.Furniture.TablePrice
{
	public enum TPSortColumn : int{
		PATH				= 1
		,NAME
		,CODE
		,PRICE
		,CURRENCY
		,MES_UNIT
		,PROVIDER
		,COMMENT
		,OVERDRAFT
	};//end SortColumns

}
