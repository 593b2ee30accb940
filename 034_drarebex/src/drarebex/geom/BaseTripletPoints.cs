namespace drarebex.geom
{
	/// <summary>
	/// Provides a methods for working with base triplet points.
	/// </summary>
	/// <remarks>
	/// Base triplet points is a set of Origin point and two point Width and Height which defines 
	/// three axis in global coordinate system. 
	/// To work with base triplet points it's easy to use a double array length 12. If an index of 0 corresponds 
	/// Origin, index 3 - Width, index 6 - Height, 9 - Depth point.
	/// </remarks>
	public class BaseTripletPoints
	{
		/// <summary>
		/// Gets point of origin from the set of base triplet points.
		/// </summary>
		/// <param name="basePoints">Base triplet of points.</param>
		/// <returns>Origin point</returns>
		public static double[] getPointO(double[] basePoints)
		{
			// Each getter copies into a new array, so callers can change the result without
			// touching basePoints. An array shorter than 12 throws IndexOutOfRangeException.
			double[] res = new double[3];
			res[0] = basePoints[0];
			res[1] = basePoints[1];
			res[2] = basePoints[2];

			return res;
		}

		/// <summary>
		/// Gets "Width" point from the set of base triplet points.
		/// </summary>
		/// <param name="basePoints">Base triplet of points.</param>
		/// <returns>Width point</returns>
		public static double[] getPointX(double[] basePoints)
		{
			double[] res = new double[3];
			res[0] = basePoints[3];
			res[1] = basePoints[4];
			res[2] = basePoints[5];

			return res;
		}

		/// <summary>
		/// Gets "Height" point from the set of base triplet points.
		/// </summary>
		/// <param name="basePoints">Base triplet of points.</param>
		/// <returns>Height point</returns>
		public static double[] getPointY(double[] basePoints)
		{
			double[] res = new double[3];
			res[0] = basePoints[6];
			res[1] = basePoints[7];
			res[2] = basePoints[8];

			return res;
		}

		/// <summary>
		/// Gets "Depth" point from the set of base triplet points.
		/// </summary>
		/// <param name="basePoints">Base triplet of points.</param>
		/// <returns>Depth point</returns>
		public static double[] getPointZ(double[] basePoints)
		{
			double[] res = new double[3];
			res[0] = basePoints[9];
			res[1] = basePoints[10];
			res[2] = basePoints[11];

			return res;
		}

		/// <summary>
		/// Gets "Width" vector from the set of base triplet points.
		/// </summary>
		/// <param name="basePoints">Base triplet of points.</param>
		/// <returns>Width vector</returns>
		public static double[] getVectorX(double[] basePoints)
		{
            double[] res = new double[3]{ basePoints[3], basePoints[4], basePoints[5] };
			// The result array is also the first operand, which relies on Vsub allowing its output
			// to overlap an input. For example, origin (1,2,3) and width point (11,2,3) give
			// (10,0,0).
			Vectmatr.Vsub(res, res, getPointO(basePoints));

			return res;
		}

		/// <summary>
		/// Gets "Height" vector from the set of base triplet points.
		/// </summary>
		/// <param name="basePoints">Base triplet of points.</param>
		/// <returns>Height vector.</returns>
		public static double[] getVectorY(double[] basePoints)
		{
            double[] res = new double[3] { basePoints[6], basePoints[7], basePoints[8] };
			Vectmatr.Vsub(res, res, getPointO(basePoints));

			return res;
		}

		/// <summary>
		/// Gets "Depth" vector from the set of base triplet points.
		/// </summary>
		/// <param name="basePoints">Base triplet of points.</param>
		/// <returns>Depth vector.</returns>
		public static double[] getVectorZ(double[] basePoints)
		{
			double[] res = new double[3] { basePoints[9], basePoints[10], basePoints[11] };
			Vectmatr.Vsub(res, res, getPointO(basePoints));

			return res;
		}

		/// <summary>
		/// Matches two vector: Z and vector of World-CS axis Y.
		/// </summary>
		/// <param name="basePoints">Base triplet of points.</param>
		/// <returns>
		/// Dot product of the Z vector and the World-CS axis Y scaled by the Z vector length.
		/// </returns>
		public static double cosBPZworldY(double[] basePoints)
		{
			
			double[] Origen = new double[3] { basePoints[0], basePoints[1], basePoints[2] };
			double[] BaseDir = new double[3] { basePoints[9], basePoints[10], basePoints[11] };
			Vectmatr.Vsub(BaseDir, BaseDir, Origen);
			// YDir is (0, |Z|, 0), so the dot product is the Y component of Z scaled by the length
			// of Z. For Z = (0,0,5) it gives 0, and for Z = (0,5,0) it gives 25.
			double[] YDir = new double[3] { 0, 1, 0 }; YDir[1]=Vectmatr.vectLength(BaseDir);
			double Cos = Vectmatr.Vdot(YDir, BaseDir);
			return Cos;
		}

		/// <summary>
		/// Returns null unless Z is nearly horizontal. Otherwise it builds a new triplet with the
		/// same origin and Z, a Height of length |Z| along world +Y, and Width set to Height × Z.
		/// </summary>
		public static double[] verticalizeBasePoints(double[] basePoints)
		{
			double[] newBasePoints=null;
			double Cos=cosBPZworldY(basePoints);
			// The tolerance is absolute on a value that grows with |Z|², so long Z vectors must be
			// closer to horizontal to pass.
			if(System.Math.Abs(Cos)<=0.001)
			{
				newBasePoints=new double[12];

				double  Len=Vectmatr.vectLength(BaseTripletPoints.getVectorZ(basePoints));
				newBasePoints[0]=basePoints[0];
				newBasePoints[1]=basePoints[1];
				newBasePoints[2]=basePoints[2];
				newBasePoints[6]=basePoints[0];
				newBasePoints[7]=basePoints[1]+Len;
				newBasePoints[8]=basePoints[2];
				newBasePoints[9]=basePoints[9];
				newBasePoints[10]=basePoints[10];
				newBasePoints[11]=basePoints[11];
				double[] svec=new double[3];
				// Height and Z must be written before this call because getVectorY and getVectorZ
				// read newBasePoints, and Width is filled in only afterwards.
				Vectmatr.vect_vector(svec,BaseTripletPoints.getVectorY(newBasePoints),BaseTripletPoints.getVectorZ(newBasePoints));

				newBasePoints[3]=basePoints[0]+svec[0];
				newBasePoints[4]=basePoints[1]+svec[1];
				newBasePoints[5]=basePoints[2]+svec[2];

			}
			return newBasePoints;
		}
	}
}
