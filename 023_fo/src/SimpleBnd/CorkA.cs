/*
 * Binding that adds a single double, l1, to fo.CommonBinding; copying and comparing delegate to
 * the base first, then handle l1.
 */
namespace SimpleBnd
{
	public class CorkA : fo.CommonBinding
	{
		public double l1;
		public CorkA()
		{
			this.l1 = 0.0;
		}

		public CorkA(CorkA cork): base (cork)
		{
			this.l1 = cork.l1;
		}

		public override void copyFrom(fo.CommonBinding cb)
		{
			base.copyFrom (cb);
			// Only a CorkA source supplies l1; other binding types leave the current l1 unchanged.
			if (cb is CorkA) 
				this.l1 = ((CorkA)cb).l1;
		}

		public virtual bool compareTo(CorkA cork)
		{
			bool	res;

			if (res = base.compareTo(cork)) 
				res = l1 == cork.l1;
			return res;
		}
	}
}
