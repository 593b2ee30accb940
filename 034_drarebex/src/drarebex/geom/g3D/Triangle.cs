namespace drarebex.geom.g3D
{
	using CVector = Geometry.CVector;

	/// <summary>
	/// Описывает треугольник в 3D пространстве.
	/// </summary>
	public class Triangle
	{
		/// <summary> 
		/// Означает первая вершина треугольника
		/// </summary>
		public CVector v1;
		
		/// <summary> 
		/// Означает вторая вершина треугольника
		/// </summary>
		public CVector v2;
		
		/// <summary> 
		/// Означает третья вершина треугольника
		/// </summary>
		public CVector v3;
        
        /// <summary> 
        /// Нормаль к треугольнику в плоскости на v1,v2,v3
        /// </summary>
        public CVector n;
		
		/// <summary>Конструктор для класса Triangle</summary>
		public Triangle(double[] vt1, double[] vt2, double[] vt3)
		{
			// Copies the vertices, so changing the caller's arrays later does not move the
			// triangle.
			v1 = new CVector(vt1);
			v2 = new CVector(vt2);
			v3 = new CVector(vt3);
            CalcNorm();
		}
		/// <summary>Конструктор для класса Triangle</summary>
		public Triangle(CVector vt1, CVector vt2, CVector vt3)
		{
			v1 = new CVector(vt1);
			v2 = new CVector(vt2);
			v3 = new CVector(vt3);
            CalcNorm();
		}
        /// <summary>
        /// Вычисление нормали в плоскости на v1,v2,v3.
        /// </summary>
        public void CalcNorm()
        {
            // The normal follows the right-hand rule for the order v1, v2, v3: swapping two
            // vertices flips it.
            CVector V12, V13;
            V12 = CVector.VSubtract(v2, v1);
            V13 = CVector.VSubtract(v3, v1);
            // For a degenerate triangle the cross product is zero, so what Normalize gets is a
            // zero vector.
            n = CVector.VMult(V12, V13);
            n.Normalize();
        }
        /// <summary>
        /// Инвертирование нормали.
        /// </summary>
        public void InvertNorm()
        {
            // Flips n in place without touching the vertices, so a later CalcNorm call restores
            // the original direction.
            n.Mult(-1.0);
        }
        /// <summary>
        /// Взять нормаль.
        /// </summary>
        public CVector GetNorm()
        {
            // Returns the stored vector itself, not a copy.
            return n;
        }
	}
}
