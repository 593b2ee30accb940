/*
 * Pairs an operation with a norm value that defaults to 1.0, and provides a comparer that orders
 * these pairs by operation name.
 */
using System;
using drarebex.util;
using System.Collections.Generic;

namespace fo.material
{
	public class AccOperationProp
	{
		public double normValue;
		public OperationProp operation;
		
		public AccOperationProp()
		{
			this.operation = null;
			normValue = 1.0;
		}
		
		public AccOperationProp(OperationProp op)
		{
			this.operation = op;
			normValue = 1.0;
		}
		
		public AccOperationProp(AccOperationProp ap)
		{
			// The copy shares the same OperationProp reference.
			this.operation = ap.operation;
			this.normValue = ap.normValue;
		}
	}
	
	public class AccOperationPropComparer : IComparer<AccOperationProp>
	{
		public AccOperationPropComparer()
		{
		}
		
		private string fullName(AccOperationProp ass)
		{
			string retVal = String.Empty;
			if(ass.operation == null)
			{
				return retVal;
			}
			return ass.operation.Name;
		}
		
		public virtual int Compare(AccOperationProp sp1, AccOperationProp sp2)
		{
			// Null items sort first. A null operation counts as an empty name, and names compare
			// ordinally by character code, so case matters.
			if((sp1==null) && (sp2==null)) return 0;
			if((sp1==null) && (sp2!=null)) return -1;
			if((sp1!=null) && (sp2==null)) return 1;
			
			string fn1 = fullName(sp1);
			string fn2 = fullName(sp2);
			return string.CompareOrdinal(fn1, fn2);
		}
	}
}
