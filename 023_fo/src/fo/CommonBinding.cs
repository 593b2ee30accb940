using System;

using fo.util;
using fo.material;

namespace fo
{
	
	/// <summary>
	/// base class
	/// commom features for binding
	/// </summary>
	
	public class CommonBinding : ListObject, System.Collections.IComparer
	{
		/// <summary>
		/// element
		/// </summary>
		public FurnitureObject creator;
		
		/// <summary>
		/// identifier
		/// </summary>
		public System.Collections.Generic.List<int> _objID;
		
		/// <summary>
		/// path in drawing
		/// </summary>
		public string[] _path;
		
		/// <summary>
		/// type of binding
		/// </summary>
		public int type;
		
		/// <summary>
		/// code value
		/// </summary>
		public string code = string.Empty;
		
		/// <summary>
		/// producer value
		/// </summary>
		public string produser = string.Empty;
		
		/// <summary>
		/// comment value
		/// </summary>
		public string comment = string.Empty;
		
		/// <summary>
		/// diameter
		/// </summary>
		public double d;
		
		/// <summary>
		/// length
		/// </summary>
		public double bL;
		
		/// <summary>
		/// price
		/// </summary>
		public double price;
		
		/// <summary>
		/// extra
		/// </summary>
		public double extra;
		
		/// <summary>
		/// currency
		/// </summary>
		public CurrencyProp currency;
		
		/// <summary>
		/// material operacje powierzchniowe
		/// </summary>
		private System.Collections.Generic.List<AccOperationProp> m_operation;
		
		/// <summary>
		/// draw axis flag
		/// </summary>
		public bool drawAxis;
		
		/// <summary>
		/// exists in bank flag
		/// </summary>
		public bool existInBank;

		/// <summary>
		/// constructor
		/// </summary>
		
		public CommonBinding() : base(string.Empty)
        {
			
			// The lists are created here so that copyFrom and StoreID can add to them at once.
			m_operation = new System.Collections.Generic.List<AccOperationProp>();
			_objID = new System.Collections.Generic.List<int>();
            drawAxis = false;
            existInBank = false;
        }
		
		/// <summary>
		/// constructor
		/// </summary>
		
		public CommonBinding(CommonBinding cb) : this()
		{
			// copyFrom takes the creator, so StoreID records the source's creator id in this copy.
			copyFrom(cb);
			StoreID();
		}
		
		public virtual void  StoreID()
		{
			if (null != creator)
			{
				int id = creator.ObjID;
				// Each creator id is stored once; a null creator adds nothing.
				if (!_objID.Contains(id))
				{
					_objID.Add(id);
				}
			}
		}
		
		/// <summary>
		/// copy operation
		/// </summary>
		
		public virtual void  copyFrom(CommonBinding cb)
		{
			// call base
			base.copyFrom(cb);
			
			// copy data
			d = cb.d;
			bL = cb.bL;
			price = cb.price;
			currency = cb.currency;
			extra = cb.extra;
			
			code = copyStr(cb.code);
			produser = copyStr(cb.produser);
			comment = copyStr(cb.comment);
			
			// An empty path is stored as null, which equalsByType treats as different from a
			// non-empty path.
			if (cb._path == null || cb._path.Length == 0)
			{
				_path = null;
			}
			else
			{
				_path = new string[cb._path.Length];
                for (int i = 0; i < _path.Length; ++i)
                {
					_path[i] = copyStr(cb._path[i]);
				}
			}
			
			// operations
			for (int i = 0, c = cb.m_operation.Count; i < c; i++)
			{
				this.m_operation.Add(cb.m_operation[i]);
			}
			
			// flags
			drawAxis = cb.drawAxis;
			creator = cb.creator;
			existInBank = cb.existInBank;
		}
		
		private string copyStr(string str)
		{   
            // Null strings become empty, so the CompareTo calls in equalsByType do not fail on
            // copied text.
            if (str != null) return String.Copy(str);
            else return string.Empty;    
		}
		
		// operations
		
		public virtual void  addOperation(AccOperationProp prop)
		{
			m_operation.Add(prop);
		}
		
		/// <summary>
		/// the number of operations
		/// </summary>
		
		public int  OperationCount
		{
			get
			{
				return m_operation.Count;
			}
			
		}
		
		public virtual AccOperationProp getOperation(int index)
		{
			// no such an item
			if (index < 0 || index >= m_operation.Count)
			{
				return null;
			}
			
			return (AccOperationProp) m_operation[index];
		}
		
		public virtual void removeOperation(int index)
		{
			// no such an item
			if (index < 0 || index >= m_operation.Count)
			{
				return ;
			}
			
			m_operation.RemoveAt(index);
			return ;
		}
		
		public virtual System.Collections.Generic.List<AccOperationProp> getOperations()
		{
			// Returns the live list, so changes made by a caller also change this binding.
			return m_operation;
		}
		
		public AccOperationProp[] toArray()
		{
			return m_operation.ToArray();
		}
		
		/// <summary>
		/// check only by name, type
		/// </summary>
		
		public virtual bool  equalsByType(CommonBinding cb)
		{
			// The producer, diameter, length and price are left out, so two bindings that differ
			// only in these count as equal.
			if (type != cb.type)
			{
				return false;
			}
			
			// name
			if (cb._name.CompareTo(Name) != 0)
			{
				return false;
			}
			
			// path
			if (_path != null && cb._path != null)
			{
				if (_path.Length != cb._path.Length)
				{
					return false; // length
				}
				
				for (int i = 0; i < _path.Length; ++i)
				{
					if (_path[i].CompareTo(cb._path[i]) != 0)
					{
						return false; // name
					}
				}
			}
			else if (_path == null && cb._path != null || cb._path == null && _path != null)
			{
				return false;
			}
			
			// code
			if (code.CompareTo(cb.code) != 0)
			{
				return false;
			}
			
			// comment
			if (comment.CompareTo(cb.comment) != 0)
			{
				return false;
			}
			
			return true;
		}
		
		public virtual bool  compareTo(CommonBinding cb)
		{
			// Diameter and length must match exactly; only extra is compared within tolerance.
			return FurUtil.compareObjects(_name, cb._name) && FurUtil.compareObjects(code, cb.code) && d == cb.d && bL == cb.bL && (System.Math.Abs(extra - cb.extra) < FurnitureObject.tolerance);
		}

		public virtual int Compare(System.Object o1, System.Object o2)
		{
			CommonBinding fasteningO1 = o1 as CommonBinding;
			CommonBinding fasteningO2 = o2 as CommonBinding;
			
			// A non-binding argument compares as equal to anything, so a sort stays stable rather
			// than throwing.
			if (fasteningO1 == null || fasteningO2 == null)
			{
				return 0;
			}
			
			// The sort order is type first, then name, then code, all ordinal.
			if (fasteningO1.type > fasteningO2.type)
			{
				return 1;
			}
			else if (fasteningO1.type < fasteningO2.type)
			{
				return  - 1;
			}

			// string compare
			int res;
			try
			{
				res = System.String.CompareOrdinal(fasteningO1._name, fasteningO2._name);
			}
			catch (System.Exception e)
			{
				drarebex.sys.baseDir.traceErrorMessage(e);
				res = 0;
			}
			
			if (res != 0)
			{
				return res;
			}
			
			try
			{
				res = System.String.CompareOrdinal(fasteningO1.code, fasteningO2.code);
			}
			catch (System.Exception e)
			{
				drarebex.sys.baseDir.traceErrorMessage(e);
				res = 0;
			}
            
			return res;
		}
	}
}
