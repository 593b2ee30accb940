namespace Geometry
{
	public class CVector
	{
		private double [] vect;
		private static int dimension = 3;
		
		/// <summary>
		/// Dimension can be changed only once, from the default 3 to at most 3. Vectors created
		/// before the change keep their older array length.
		/// </summary>
		static public bool SetDimention(int dim)
		{
			if(dimension == 3 && dim <= 3)
			{
				dimension = dim;
				return true;
			}
			return false;
		}

		internal CVector():base()
		{			
			vect = new double[dimension];
			for(int i =0; i < dimension; i++)
				vect[i]=0;
		}

		internal CVector(CVector Vect):base()
		{			
			vect = new double[dimension];
			for(int i=0; i< dimension; i++)
				vect[i] = Vect.Value(i);
		}

		public virtual void ReInit(int i, double value)
		{			
			vect[i] = value;
		}

		public virtual double Value(int i)
		{			
			return vect[i];
		}

		public virtual void SetZero()
		{			
			for(int i = 0; i<dimension; i++)
				vect[i] = 0;
		}


		public virtual void Add(CVector pv)
		{			
			for(int i = 0; i<dimension; i++)
				vect[i] += pv.Value(i);		
		}

		public virtual void Add(int i, double value)
		{
			vect[i] += value;
		}

		public virtual void Subtract(CVector pv)
		{			
			for(int i = 0; i<dimension; i++)
				vect[i] -= pv.Value(i);
		}
		
		
		public virtual void Mult(double Lambda)
		{			
			for(int i = 0; i < dimension; i++)
				vect[i] *= Lambda; 
		}

		/// <summary>
		/// Uses a temporary so every product reads the original components before any are
		/// overwritten.
		/// </summary>
		public virtual void MultMatrix(CMatrix Mat)
		{			
			CVector temp = new CVector();

			for(int k = 0; k < dimension; k++)
				for(int i = 0; i < dimension; i++)
				temp.Add(k , Mat.Value(k,i) * vect[i]);

			for(int k = 0; k < dimension; k++)
				vect[k] = temp.Value(k);
		}

		/// <summary>
		/// Result must be a different vector from this one; it is cleared first and would otherwise
		/// corrupt the input.
		/// </summary>
		public virtual void MultMatix(CMatrix Mat, CVector Result)
		{			
			Result.SetZero();
			for(int k = 0; k < dimension; k++)
				for(int i = 0; i < dimension; i++)
				Result.Add(k , Mat.Value(k,i) * vect[i]);
		}
	}
}
