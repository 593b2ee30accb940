/*
 * Wraps one price-list entry (an operation, a material or assortment tree node, a binding node, a
 * common binding, or a bare path/name record) and copies its display values into fields at
 * construction. getListItem builds one list row from getStrings and caches it. Each setter writes
 * the new value into the underlying object, patches the cached sort string and the row cell, and
 * switches the row image to the change image. getSortItem and the static getSortIndexes feed
 * TPItemSorter, which compares the nine columns starting with the chosen one. Items built without
 * a backing object can be shown and sorted but refuse price, overdraft, comment, provider and
 * currency edits.
 */
using System;
using drarebex.sys;
using drarebex.util;
using fo;
using fo.util;
using fo.material;
using fo.bnd;

namespace CyteRel.Plugins.Furniture.TablePrice
{
	public class TPItem
	{	public TPItem( OperationProp op)
		{	m_obj		= op;
			m_path		= "";
			m_name		= op.Name;
			m_code		= op.code;
			m_price		= op.price;
			_comment	= string.Empty;
			setCurrencyProp( op.currency);
			m_mesUnit	= op.measure;
			_provider	= string.Empty;
		}//end TPItem

		public TPItem( MatTreeNode mt)
		{	m_obj		= mt;
			// The path comes from the node's object path. Code, price, currency, unit and provider
			// come from initMatTreeNodeData, which throws ArgumentException unless the node data
			// is an Assortment or MaterialProp.
			m_path		= MaterialUtil.getMaterialFullName( "", MaterialUtil.getMaterialObjPath( mt), true, "");
			m_name		= mt.Data.Name;
			initMatTreeNodeData( mt);
		}//end TPItem

		public TPItem( BindingTreeNode bt)
		{	m_obj		= bt;
			UserBinding ub = bt.Data;
			m_path		= MaterialUtil.getMaterialFullName( "", BindingUtil.getBindingObjPath( bt), true, "");
			m_name		= ub.Name;
			m_code		= ub.Code;
			_comment	= ub.Comment;
			m_price		= ub.getPrice();
			setCurrencyProp( ub.CurencyProp);
			// Binding entries use the fixed unit code 4. getSortItem and createSortString turn it
			// into text and add a "100*" prefix only for CommonBinding.
			m_mesUnit	= 4;
			_provider	= string.Empty;
			if( ub.Producer != null)
				_provider = ub.Producer.Name;
			_overdraftKoef=0;
		}//end TPItem
		
		public TPItem( CommonBinding cb)
		{	m_obj		= cb;
			m_path		= "";
			m_name		= cb.Name;
			m_code		= cb.code;
			_comment	= cb.comment;
			m_price		= cb.price;
			setCurrencyProp( cb.currency);
			m_mesUnit	= 4;
			// Here produser is already a name string, unlike the Producer object of a UserBinding.
			_provider	= cb.produser;
			_overdraftKoef=0;
		}//end TPItem
		public TPItem( string path, string name, string code, string comment, double price, string ind)
		{	//ƒобавлен чтобы можно было оп≥сивать статьи цен ранее не существующих материалов или он≥х на которых нет пам€т≥
			// With no backing object the row gets the bad image and canSetPrice is false. An
			// m_mesUnit of -1 leaves the unit column empty, and ind is stored as currency text as
			// given.
			m_obj		= null;
			m_path		= path;
			m_name		= name;
			m_code		= code;
			_comment	= comment;
			m_price		= price;
			m_currency	= ind;
			m_mesUnit	= -1;
			_provider	= string.Empty;
			_overdraftKoef=0;
		}//end TPItem
		
		public virtual TPListItem getAssociateListItem()
		{	return (m_listItem);}
		
		public virtual TPListItem getListItem( bool withPath, int changeImage, int badImage)
		{	//проверим может ексемпл€р в таблице - тогда зачем подготавливать ет₣Ѕ заново
			// Once built, the row is reused, so later calls ignore withPath and both image
			// arguments; the flags stored below keep the values from the first call.
			if( m_listItem != null) return (m_listItem);
			TPListItem li	= new TPListItem();
			li.Text			= "";
			if( m_obj == null)
			{	li.ImageIndex = badImage;}
			
			string[] ss = getStrings();
			// Without a path the first string is skipped, so every later cell moves one sub-item
			// left. The setters mirror this with their (m_withPath)? k+1 : k index.
			int start = (withPath)? 0:1;
			for( int i = start; i < ss.Length; i ++)
			{	if( ss[i] == null) li.SubItems.Add("");
				else li.SubItems.Add( ss[i]);
			}
			// Data links the row back to this item. m_changeImage is the image the setters put on
			// the row after an edit.
			li.Data = this;
			m_listItem = li;
			m_withPath = withPath;
			m_changeImage = changeImage;
			return( li);
		}//end getListItem
		//*****************************************************************************
		public virtual bool canSetPrice()
		{	if( m_obj == null) return( false);
			return( true);
		}//end canSetPrice
		
		public virtual bool setPrice( double val)
		{	if( m_obj == null) throw new ArgumentException();
			// Rounds half up to cents: 3.456 gives 345.6 + 0.5 = 346.1, floored to 346, then 3.46.
			// The equality test uses the rounded value, so an edit that rounds to the current
			// price returns false.
			val = Math.Floor( (val*100)+0.5)/100;
			if( m_price == val) return( false);
			m_price = val;
			try
			{	_sortString[3] = Round.round( m_price, 2, Round.delimeter(), false);
				m_listItem.SubItems[( (m_withPath)? 4:3)].Text = _sortString[3];
				m_listItem.ImageIndex = m_changeImage;
			}
			catch( Exception) {}
			// MatTreeNode data other than MaterialProp or Assortment is left untouched, yet true
			// is still returned.
			if( m_obj is MatTreeNode)
			{	MatTreeNode mt = (MatTreeNode)m_obj;
				ListObject lo = mt.Data;
				if( lo is MaterialProp)
					((MaterialProp)lo).price = m_price;
				else if( lo is Assortment)
					((Assortment)lo).Price = m_price;
			}
			else if( m_obj is BindingTreeNode)
				((BindingTreeNode)m_obj).Data.Price = m_price;
			else if( m_obj is CommonBinding)
				((CommonBinding)m_obj).price = m_price;
			else if( m_obj is OperationProp)
				((OperationProp)m_obj).price = m_price;

			return( true);
		}//end setPrice

		public virtual bool setNewOverdraft( double overdraft)
		{	if( m_obj == null) throw new ArgumentException();
			// Only material nodes carry an overdraft coefficient; other items return false before
			// anything changes. The model is written before the comparison, which only decides
			// whether the row is refreshed and true returned.
			double old_oodraft= 1;
			if( m_obj is MatTreeNode)
			{	MatTreeNode mt = (MatTreeNode)m_obj;
				ListObject lo = mt.Data;
				if( lo is MaterialProp)
				{	old_oodraft = ((MaterialProp)lo).overdraft_koef;
					((MaterialProp)lo).overdraft_koef = overdraft;
				}
				else if( lo is Assortment)
				{	old_oodraft = ((Assortment)lo).OverdraftKoef;
					((Assortment)lo).OverdraftKoef = overdraft;
				}
			}else return( false);
			if( old_oodraft == overdraft) return( false);
			try
			{	_sortString[8] = Round.round( overdraft, 2, Round.delimeter(), false);
				int idx = (m_withPath)? 9:8;
				m_listItem.SubItems[idx].Text = _sortString[8];
				m_listItem.ImageIndex = m_changeImage;
			}
			catch( Exception exc) {baseDir.traceErrorMessage( GetType().FullName+"::", exc);}

			return( true);
		}//end setNewOverdraft

		public virtual string getComment()
		{	if( m_obj == null) return( string.Empty);
			if( m_obj is MatTreeNode)
			{	MatTreeNode mt = (MatTreeNode)m_obj;
				ListObject lo = mt.Data;
				if( lo is MaterialProp)
				{	return( ((MaterialProp)lo).comments);
				}
				else if( lo is Assortment)
				{	return( ((Assortment)lo).Comments);
				}
			}else if( m_obj is BindingTreeNode)
			{	return( ((BindingTreeNode)m_obj).Data.Comment);
			}else if( m_obj is CommonBinding)
			{	return( ((CommonBinding)m_obj).comment);
			}
			return( string.Empty);
		}//end getComment
		
		public virtual bool setNewComment( string comment)
		{	if( m_obj == null) throw new ArgumentException();
			if( m_obj is MatTreeNode)
			{	MatTreeNode mt = (MatTreeNode)m_obj;
				ListObject lo = mt.Data;
				if( lo is MaterialProp)
				{	((MaterialProp)lo).comments = comment;
				}
				else if( lo is Assortment)
				{	((Assortment)lo).Comments = comment;
				}
			}else if( m_obj is BindingTreeNode)
			{	((BindingTreeNode)m_obj).Data.Comment = comment;
			}else if( m_obj is CommonBinding)
			{	((CommonBinding)m_obj).comment = comment;
			}else return( false);
			// _comment feeds the Comment property and getSortItem, so sorting sees the new text.
			_comment = comment;
			try
			{	_sortString[7] = comment;
				int idx = (m_withPath)? 8:7;
				m_listItem.SubItems[idx].Text = comment;
				m_listItem.ImageIndex = m_changeImage;
			}
			catch( Exception exc) {baseDir.traceErrorMessage( GetType().FullName+"::", exc);}
			return( true);
		}//end setNewComment

		public virtual bool setNewProvider( ListObject provider)
		{	if( m_obj == null) throw new ArgumentException();
			// The old producer name is read before the new one is stored. provider must be
			// non-null, because its Name is read for the comparison and the display. A
			// CommonBinding keeps only the name string.
			string old_prov = string.Empty;
			if( m_obj is MatTreeNode)
			{	MatTreeNode mt = (MatTreeNode)m_obj;
				ListObject lo = mt.Data;
				if( lo is MaterialProp)
				{	if( ((MaterialProp)lo).producer != null)
						old_prov = ((MaterialProp)lo).producer.Name;
					((MaterialProp)lo).producer = provider;
				}
				else if( lo is Assortment)
				{	if( ((Assortment)lo).Producer != null)
						old_prov = ((Assortment)lo).Producer.Name;
					((Assortment)lo).Producer = provider;
				}
			}else if( m_obj is BindingTreeNode)
			{	UserBinding ud = ((BindingTreeNode)m_obj).Data;
				if( ud != null && ud.Producer != null)
					old_prov = ((BindingTreeNode)m_obj).Data.Producer.Name;
				((BindingTreeNode)m_obj).Data.Producer = provider;
			}else if( m_obj is CommonBinding)
			{	old_prov = ((CommonBinding)m_obj).produser;
				((CommonBinding)m_obj).produser = provider.Name;
			}else return( false);
			// The comparison is by name, so a different provider with the same name is written to
			// the model but returns false and leaves usedCount unchanged.
			if( old_prov == provider.Name) return( false);
			_provider = provider.Name;
			try
			{	_sortString[6] = provider.Name;
				int idx = (m_withPath)? 7:6;
				m_listItem.SubItems[idx].Text = _sortString[6];
				m_listItem.ImageIndex = m_changeImage;
			}
			catch( Exception exc) {baseDir.traceErrorMessage( GetType().FullName+"::", exc);}

			provider.usedCount++;
			return( true);
		}//end setNewProvider

		public virtual bool setNewCurrency(CurrencyProp val, bool recalc)
		{	if( m_obj == null) throw new ArgumentException();
			CurrencyProp old_cur = null;
			if( m_obj is MatTreeNode)
			{	MatTreeNode mt = (MatTreeNode)m_obj;
				ListObject lo = mt.Data;
				if( lo is MaterialProp)
				{	old_cur = ((MaterialProp)lo).currency;
					((MaterialProp)lo).currency = val;
				}
				else if( lo is Assortment)
				{	old_cur = ((Assortment)lo).Currency;
					((Assortment)lo).Currency = val;
				}
			}else if( m_obj is BindingTreeNode)
			{	old_cur = ((BindingTreeNode)m_obj).Data.CurencyProp;
				((BindingTreeNode)m_obj).Data.CurencyProp = val;
			}else if( m_obj is CommonBinding)
			{	old_cur = ((CommonBinding)m_obj).currency;
				((CommonBinding)m_obj).currency = val;
			}else if( m_obj is OperationProp)
			{	old_cur = ((OperationProp)m_obj).currency;
				((OperationProp)m_obj).currency = val;
			}else return( false);
			// Currencies compare by reference. Usage counts move from the old currency to the new
			// one only on a real change.
			if( old_cur == val) return( false);
			
			if( old_cur != null) 
			{	old_cur.usedCount--;
				// Conversion keeps the value in the new currency: a price of 100 with old exchange
				// 2 and new exchange 3 gives 100/2*3 = 150, which setPrice rounds and writes back
				// to the same object. Without an old currency there is no conversion and the price
				// stays.
				if( recalc)
					setPrice( (double)m_price/old_cur.exchange*val.exchange);     
			}
			try
			{	_sortString[4] = val.indication;
				int idx = (m_withPath)? 5:4;
				m_listItem.SubItems[idx].Text = _sortString[4];
				m_listItem.ImageIndex = m_changeImage;
			}
			catch( Exception exc) {baseDir.traceErrorMessage( GetType().FullName+"::", exc);}
			val.usedCount++;
			return( true);
		}//end setNewCurrency		
		
		/// <summary>
		/// code must be non-null for Equals. Unlike the other setters, this one also works for
		/// items without a backing object and then updates only the local code and row.
		/// </summary>
		public virtual bool setNewCode( string code)
		{	if( code.Equals( m_code))
				return( false);
			m_code = code;
			try
			{	_sortString[2] = m_code;
				m_listItem.SubItems[( (m_withPath)? 3:2)].Text = _sortString[2];
				m_listItem.ImageIndex = m_changeImage;
			}
			catch( Exception) {}
			if( m_obj is MatTreeNode)
			{	MatTreeNode mt = (MatTreeNode)m_obj;
				ListObject lo = mt.Data;
				if( lo is MaterialProp)
					((MaterialProp)lo).code = code;
				else if( lo is Assortment)
					((Assortment)lo).Code = code;
			}
			else if( m_obj is BindingTreeNode)
				((BindingTreeNode)m_obj).Data.Code = code;
			else if( m_obj is CommonBinding)
				((CommonBinding)m_obj).code = code;
			else if( m_obj is OperationProp)
				((OperationProp)m_obj).code = code;
			return( true);
		}//end setNewCode
		//********************************************************
		public virtual string Path{ get{return( m_path);}	}
		public virtual string Name{ get{return( m_name);}	}
		public virtual string Code{ get{return( m_code);}	}
		public virtual string Comment{ get{return( _comment);}	}
		public virtual string Provider{ get{return( _provider);}	}
		//------------------------------------------------------------------------------
		//									PRIVATE,INTERNAL SECTION
		//------------------------------------------------------------------------------
		private TPListItem	m_listItem;
		private int			m_changeImage;
		/// <summary>
		/// Defaults to true, so the setters' cell index assumes a path column until getListItem
		/// records the real choice.
		/// </summary>
		private bool		m_withPath = true;
							
		/// <summary>
		/// Holds nine display strings in column order, built lazily by createSortString. The
		/// setters patch entries so the row text and these strings stay in step.
		/// </summary>
		private string[]	_sortString;	//самый простой способ кажетс€... - хранить строки дл€ сортировки
		/// <summary>
		/// Holds an OperationProp, MatTreeNode, BindingTreeNode, CommonBinding, or null; the
		/// setters branch on its runtime type.
		/// </summary>
		private object m_obj;

		private string m_path;
		private string m_name;
		private string m_code;
		private double m_price;
		private string _comment;
		private string m_currency;
		/// <summary>
		/// Unit code; -1 means the unit column shows no text.
		/// </summary>
		private int	   m_mesUnit;
		private string _provider;
		private double _overdraftKoef;

		protected internal virtual string[] getStrings()
		{	if( _sortString == null) createSortString();
			return( _sortString);
		}
		protected internal virtual fo.util.SortItem[] getSortItem()
		{	fo.util.SortItem[] res;
			// Uses the same nine-column order as _sortString and getColumnIdx, with price and
			// overdraft compared as numbers. Index 5 is filled below because its text depends on
			// the unit code and the owner type.
			res = new SortItem[]{
				 new StringItem	( m_path)
				,new StringItem	( m_name)
				,new StringItem	( m_code)
				,new DoubleItem	( m_price, 2)
				,new StringItem	( m_currency)
				,null	//будет дальше
				,new StringItem	( _provider)
				,new StringItem	( _comment)
				,new DoubleItem	( _overdraftKoef, 2)
			};
			if( m_mesUnit == -1) res[5] = new StringItem("");
			else if( m_obj is CommonBinding)
			{	res[5] = new StringItem("100*" + MeasureUnits.getMeasureUnitsText(m_mesUnit));
			}
			else res[5] = new StringItem( MeasureUnits.getMeasureUnitsText(m_mesUnit));
			return( res);
		}//end getSortItem
		
		protected internal static int[] getSortIndexes( TPSortColumn mainCol)
		{	int[] res;
			// Puts the main column first and the other eight after it in natural order: PRICE
			// gives mc = 3 and the result 3, 0, 1, 2, 4, 5, 6, 7, 8.
			int mc = getColumnIdx(mainCol);
			int i = 1;

			res = new int[9];
			res[0] = mc;
			for( int j = 0; j < res.Length; j++)
				if( j != mc) res[i++] = j;
			return( res);
		}//end getSortIndexes
		/// <summary>
		/// The enum starts at 1, so the mapping to 0-based indexes is explicit rather than a cast.
		/// An undefined value throws InvalidEnumArgumentException.
		/// </summary>
		private static int getColumnIdx( TPSortColumn mainCol)
		{	switch( mainCol)
			{	case TPSortColumn.PATH:		return(0);
				case TPSortColumn.NAME:		return(1);
				case TPSortColumn.CODE:		return(2);
				case TPSortColumn.PRICE:	return(3);
				case TPSortColumn.CURRENCY: return(4);
				case TPSortColumn.MES_UNIT: return(5);
				case TPSortColumn.PROVIDER: return(6);
				case TPSortColumn.COMMENT:	return(7);
				case TPSortColumn.OVERDRAFT:return(8);
			}
			throw new System.ComponentModel.InvalidEnumArgumentException
				("mainCol", (int)mainCol, typeof(TPSortColumn));
		}
		
		private void createSortString()
		{	string pr = Round.round(m_price, 2, Round.delimeter(), false);
			string of = Round.round(_overdraftKoef, 2, Round.delimeter(), false);
			this._sortString = new string[] {
				 m_path, m_name, m_code, pr
				, m_currency, "", _provider, _comment, of
			};
			if( m_mesUnit != -1)
			{	_sortString[5] = MeasureUnits.getMeasureUnitsText(m_mesUnit);
				if( m_obj is CommonBinding) _sortString[5] = "100*"+_sortString[5];
			}
		}//end createSortString

		private void initMatTreeNodeData( MatTreeNode node)
		{	ListObject lo = node.Data;
			// Assortment is tested first. Any other data type throws, which aborts the
			// constructor.
			if( lo is Assortment)
			{	Assortment am = (Assortment)lo;
				m_code	= am.Code;
				_comment= am.Comments;
				_overdraftKoef= am.OverdraftKoef;
				m_price	= am.Price;
				setCurrencyProp( am.Currency);
				m_mesUnit= am.Measure;
				_provider= string.Empty;
				if( am.Producer != null) _provider = am.Producer.Name;
			}else if( lo is MaterialProp)
			{	MaterialProp mp = (MaterialProp)lo;
				m_code	= mp.code;
				_comment= mp.comments;
				m_price	= mp.price;
				_overdraftKoef	= mp.overdraft_koef;
				setCurrencyProp( mp.currency);
				m_mesUnit	= mp.measure;
				_provider	= string.Empty;
				if( mp.producer != null) _provider = mp.producer.Name;
			}else
				throw new ArgumentException( "Node must be Assortment or MaterialProp type");
		}//end initMatTreeNodeData

		private void setCurrencyProp( CurrencyProp cp)
		{	if( cp == null)
			{	m_currency = "";
				return;
			}
			m_currency = cp.indication;
		}//setCurrencyProp

	}//end TPItem
}
