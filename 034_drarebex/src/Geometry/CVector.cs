namespace Geometry
{
	using drarebex.geom.g3D;

	public class CVector
	{
		public double [] vect;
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

		public CVector():base()
		{			
			vect = new double[dimension];
			for(int i =0; i < dimension; i++)
				vect[i]=0;
		}

		public CVector(CVector Vect):base()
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

		// Members that the callers of CVector (034's g2D and g3D, 042) use and the class lacked.

		public CVector(double x, double y, double z) : this()
		{
			ReInit(x, y, z);
		}

		/// <summary>
		/// Takes the first values of v (as many as the dimension).
		/// </summary>
		public CVector(double[] v) : this()
		{
			for (int i = 0; i < dimension && i < v.Length; i++)
				vect[i] = v[i];
		}

		public virtual void ReInit(double x, double y, double z)
		{
			double[] xyz = { x, y, z };
			for (int i = 0; i < dimension; i++)
				vect[i] = xyz[i];
		}

		/// <summary>
		/// The components themselves (not a copy).
		/// </summary>
		public double[] Source
		{
			get { return vect; }
		}

		public virtual void ReInit(CVector pv)
		{
			for (int i = 0; i < dimension; i++)
				vect[i] = pv.Value(i);
		}

		public virtual void ReInit(double[] v)
		{
			for (int i = 0; i < dimension && i < v.Length; i++)
				vect[i] = v[i];
		}

		/// <summary>
		/// Length of the vector.
		/// </summary>
		public virtual double Mod()
		{
			return System.Math.Sqrt(MultScalar(this));
		}

		/// <summary>
		/// Scalar (dot) product.
		/// </summary>
		public virtual double MultScalar(CVector pv)
		{
			double res = 0;
			for (int i = 0; i < dimension; i++)
				res += vect[i] * pv.Value(i);
			return res;
		}

		/// <summary>
		/// Scales to length 1; a zero vector stays zero.
		/// </summary>
		public virtual void Normalize()
		{
			double len = Mod();
			if (len != 0)
				Mult(1.0 / len);
		}

		/// <summary>
		/// True when every component equals value within 1e-7.
		/// </summary>
		public virtual bool IsEqual(double value)
		{
			for (int i = 0; i < dimension; i++)
				if (System.Math.Abs(vect[i] - value) > 1.0E-7)
					return false;
			return true;
		}

		/// <summary>
		/// a - b as a new vector.
		/// </summary>
		public static CVector VSubtract(CVector a, CVector b)
		{
			CVector res = new CVector(a);
			res.Subtract(b);
			return res;
		}

		public static CVector Subtract(CVector a, CVector b)
		{
			return VSubtract(a, b);
		}

		/// <summary>
		/// Vector (cross) product a x b of the first three components.
		/// </summary>
		public static CVector VMult(CVector a, CVector b)
		{
			double[] av = { a.Value(0), a.Value(1), dimension > 2 ? a.Value(2) : 0 };
			double[] bv = { b.Value(0), b.Value(1), dimension > 2 ? b.Value(2) : 0 };
			return new CVector(av[1] * bv[2] - av[2] * bv[1], av[2] * bv[0] - av[0] * bv[2], av[0] * bv[1] - av[1] * bv[0]);
		}

		public static CVector Mult(CVector a, CVector b)
		{
			return VMult(a, b);
		}

		/// <summary>
		/// Distance between the points a and b.
		/// </summary>
		public static double Len(CVector a, CVector b)
		{
			return VSubtract(a, b).Mod();
		}

		/// <summary>
		/// Angle between a and b in radians, 0 to pi.
		/// </summary>
		public static double GetAngle(CVector a, CVector b)
		{
			double cos = a.MultScalar(b) / (a.Mod() * b.Mod());
			return System.Math.Acos(System.Math.Max(-1.0, System.Math.Min(1.0, cos)));
		}

		/// <summary>
		/// The point a + (b - a) * t.
		/// </summary>
		public static CVector Interpolate(CVector a, CVector b, double t)
		{
			CVector res = VSubtract(b, a);
			res.Mult(t);
			res.Add(a);
			return res;
		}

		/// <summary>
		/// The rotation about the origin that turns the direction from onto the direction to.
		/// </summary>
		public static CyteRel.bCAD4.Tform getDefinedRotation(CVector from, CVector to)
		{
			CyteRel.bCAD4.Tform tf = new CyteRel.bCAD4.Tform();
			CVector axis = VMult(from, to);
			double angle = GetAngle(from, to);
			if (axis.Mod() < 1.0E-12)
			{
				if (angle < 1.0E-7)
					return tf;
				// Opposite directions: half a turn about any axis across from.
				axis = System.Math.Abs(from.Value(0)) < 0.9 ? VMult(from, new CVector(1, 0, 0)) : VMult(from, new CVector(0, 1, 0));
			}
			tf.rotate(new double[] { 0, 0, 0 }, new double[] { axis.Value(0), axis.Value(1), axis.Value(2) }, angle);
			return tf;
		}
	

		// Members that 042 calls as well.

		/// <summary>
		/// Takes the components from src starting at offset (e.g. the i-th point of a flat x,y,z
		/// array at offset 3*i).
		/// </summary>
		public CVector(double[] src, int offset) : this()
		{
			for (int i = 0; i < dimension; i++)
				vect[i] = src[offset + i];
		}

		/// <summary>
		/// The components themselves (not a copy), as Source.
		/// </summary>
		public double[] _vect
		{
			get { return vect; }
		}

		/// <summary>
		/// Every component set to value (a uniform shift or scale).
		/// </summary>
		public CVector(double value) : this()
		{
			for (int i = 0; i < dimension; i++)
				vect[i] = value;
		}

		/// <summary>
		/// a + b as a new vector.
		/// </summary>
		public static CVector Add(CVector a, CVector b)
		{
			CVector res = new CVector(a);
			res.Add(b);
			return res;
		}

		public double[] GetSource()
		{
			return vect;
		}

		public void Clear()
		{
			SetZero();
		}

		/// <summary>
		/// Angle between this vector and b in radians, 0 to pi.
		/// </summary>
		public double GetAngle(CVector b)
		{
			return GetAngle(this, b);
		}

		/// <summary>
		/// True when the vectors differ by at most 1e-7 in every component.
		/// </summary>
		public virtual bool IsEqual(CVector pv)
		{
			for (int i = 0; i < dimension; i++)
				if (System.Math.Abs(vect[i] - pv.Value(i)) > 1.0E-7)
					return false;
			return true;
		}

		/// <summary>
		/// True when no component is smaller than that of pv.
		/// </summary>
		public virtual bool IsMoreEqual(CVector pv)
		{
			for (int i = 0; i < dimension; i++)
				if (vect[i] < pv.Value(i))
					return false;
			return true;
		}

		/// <summary>
		/// True when no component is greater than that of pv.
		/// </summary>
		public virtual bool IsLessEqual(CVector pv)
		{
			for (int i = 0; i < dimension; i++)
				if (vect[i] > pv.Value(i))
					return false;
			return true;
		}

		/// <summary>
		/// Widens a bound by the point v: each component becomes the smaller (min) or the greater
		/// (!min) of the two.
		/// </summary>
		public virtual void ReInit(double[] v, bool min)
		{
			for (int i = 0; i < dimension; i++)
				vect[i] = min ? System.Math.Min(vect[i], v[i]) : System.Math.Max(vect[i], v[i]);
		}

		/// <summary>
		/// Multiplies component by component.
		/// </summary>
		public virtual void ScaleByVector(CVector pv)
		{
			for (int i = 0; i < dimension; i++)
				vect[i] *= pv.Value(i);
		}

		/// <summary>
		/// Turns each component into its sign (-1, 0 or 1): the axis directions the vector points
		/// along.
		/// </summary>
		public virtual void Reper()
		{
			for (int i = 0; i < dimension; i++)
				vect[i] = System.Math.Sign(vect[i]);
		}
	}
}
