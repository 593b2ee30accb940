using System;
namespace CyteRel.Plugins.Standard.CompositeContour
{
	/// <summary>
	/// 3x3 matrix stored row-major as mat[row][col]. The static scratch fields make the static
	/// helpers non-reentrant.
	/// </summary>
	class CCMatrix
	{
		//Static methods
		
		//Find matrix that rotates vector to Z axis
        private static CCMatrix aroundY = new CCMatrix();
        private static double[] vec = new double[3];

        /// <summary>
        /// Builds a rotation taking vec onto +Z, rotating about Y first and then about X. For
        /// vec=(1,0,0), aroundY has rows [0,0,-1],[0,1,0],[1,0,0], mapping it to (0,0,1).
        /// </summary>
        private static CCMatrix find_ToZ_RotateMatrix(double[] vec)
		{
            CCMatrix aroundZ = new CCMatrix();
			
			// find aroundYMat and sins of X and Z
			aroundY.reset();

			double tmpY;
			
			tmpY = vec[1];
			
			double cosZ;
			double cosZ_Temp, sin_Z_firstRotate = - 1, sin_Z_secondRotate;
			if ((vec[0] != 0))
			{
				// Z * Z / (Z * Z + X * X)
				cosZ_Temp = (vec[2] * vec[2]) / (vec[2] * vec[2] + vec[0] * vec[0] );
				
				sin_Z_firstRotate = Math.Sqrt(cosZ_Temp);
				
				if (vec[2] < 0)
				{
					sin_Z_firstRotate = - sin_Z_firstRotate;
				}
				
				if (vec[0] < 0)
				{
					sin_Z_secondRotate = - Math.Sqrt(1 - cosZ_Temp );
				}
				else
				{
					sin_Z_secondRotate = Math.Sqrt(1 - cosZ_Temp );
				}
				
				aroundY.ReInit(0, 0, sin_Z_firstRotate);
				aroundY.ReInit(1, 1, 1.0);
				aroundY.ReInit(2, 0, sin_Z_secondRotate);
				aroundY.ReInit(0, 2, - sin_Z_secondRotate);
				aroundY.ReInit(2, 2, sin_Z_firstRotate);
				
				// cosZ is the length of vec's projection on XZ after the first rotation, signed by
				// z when x is 0.
				cosZ = vec[0] * sin_Z_secondRotate + vec[2] * sin_Z_firstRotate;
			}
			else
			{
				aroundY.ReInit(0, 0, 1);
				aroundY.ReInit(1, 1, 1);
				aroundY.ReInit(2, 2, 1);
				cosZ = vec[2];
			}
			
			//find aroundX
			
			double cosX_Temp, sin_X_firstRotate, sin_X_secondRotate;
			
			//do rotate
			if ((tmpY != 0))
			{
				cosX_Temp = (cosZ * cosZ) / (cosZ * cosZ + tmpY * tmpY );
				
				sin_X_firstRotate = Math.Sqrt(cosX_Temp);
				
				if (cosZ < 0)
				{
					sin_X_firstRotate = - sin_X_firstRotate;
				}
				
				if (tmpY < 0)
				{
					sin_X_secondRotate = - Math.Sqrt(1 - cosX_Temp );
				}
				else
				{
					sin_X_secondRotate = Math.Sqrt(1 - cosX_Temp );
				}
				aroundZ.ReInit(0, 0, 1);
				aroundZ.ReInit(1, 1, sin_X_firstRotate);
				aroundZ.ReInit(2, 1, sin_X_secondRotate);
				aroundZ.ReInit(1, 2, - sin_X_secondRotate);
				aroundZ.ReInit(2, 2, sin_X_firstRotate);
			}
			else
			{
				aroundZ.ReInit(0, 0, 1);
				// With y = 0, a negative cosZ needs a half turn about X to reach +Z.
				if (cosZ > 0)
				{
					aroundZ.ReInit(1, 1, 1);
					aroundZ.ReInit(2, 2, 1);
				}
				else
				{
					aroundZ.ReInit(1, 1, -1);
					aroundZ.ReInit(2, 2, -1);
				}
			}
			
			//calculate matrix
			aroundZ.Mult(aroundY);
			return aroundZ;
		}
		
		private double[][] mat;

        /// <summary>
        /// The smallest positive subnormal double, used as the zero threshold.
        /// </summary>
        public const double MIN_JAVA_DOUBLE = 4.9E-324D;  //5e-324

        internal CCMatrix()
		{
			int i;
			mat = new double[3][];
			for (i = 0; i < 3; i++)
			{
				mat[i] = new double[3];
			}
			reset();
		}
		
		/**
		*  Finds max absolute element of the matrix in column @i from string @i to string 2.
		*
		*  @param int i Column.
		*  @return int Index of max element in column @i from string @i to string 2.
		*/
		private int MaxElement(int i)
		{
			int index;
			double max;
            max = 0;

            index = i;
			for (int j = i; j < 3; j++)
			{
				if ((double) Math.Abs(mat[j][i]) > max)
				{
					max = (double) Math.Abs(mat[j][i]);
					index = j;
				}
			}
			return index;
		}
		
		/**
		*  Swaps strings @i and @j in matrix.
		*
		*  @param int i First string index.
		*  @param int j Second string index.
		*  @return bool false if @i and @j are the same string.
		*/
		private bool SwapString(int i, int j)
		{
			if (i == j)
				return false;
			int k;
			double help;
			for (k = 0; k < 3; k++)
			{
				help = mat[j][k];
				mat[j][k] = mat[i][k];
				mat[i][k] = help;
			}
			return true;
		}
		
		/**
		*  Divides string @i to element @div.
		*
		*  @param int i String index.
		*  @param double div Element to devide.
		*  @return bool false if @div is too small.
		*/
		private bool DivideString(int i, double div)
		{
			// Pivots below 0.0001 count as singular, so matrices with very small entries fail
			// inversion.
			if ((double) System.Math.Abs(div) < 0.0001)
				return false;
			
			for (int j = 0; j < 3; j++)
				mat[i][j] /= div;
			
			return true;
		}
		
		/**
		*  Subtracts string @j multiplied by @mult from string @i.
		*
		*  @param int i First string index.
		*  @param int j Second string index.
		*  @param double mult Multiply elements of string @j for this value.
		*  @return void
		*/
		private void  SubtractString(int i, int j, double mult)
		{
			for (int k = 0; k < 3; k++)
				mat[i][k] -= mat[j][k] * mult;
		}
		
		/**
		*  Multiplies this matrix to matrix @T.
		*
		*  @param CCMatrix T The matrix-multiplier.
		*  @return void
		*/
        private void Mult(CCMatrix T)
		{
			// The product mat = mat * T is built in a temporary, so T may be this matrix.
			double[][] M = new double[3][];
			{
                for (var kAE = 0; kAE < 3; kAE++)
                {
                    M[kAE] = new double[3];
                }
				for (var k = 0; k < 3; k++)
					for (var l = 0; l < 3; l++)
						M[l][k] = mat[l][0] * T.Value(0, k) + mat[l][1] * T.Value(1, k) + mat[l][2] * T.Value(2, k);
				
				for (var k = 0; k < 3; k++)
					for (var l = 0; l < 3; l++)
						mat[l][k] = M[l][k];
			}
		}
		
		/**
		*  Multiplies this matrix to vector @src and puts it to @dst.
		*
		*  @param double[] src Vector to multiply
		*  @param double[] dst Where to put destination vector
		*  @return void
		*/
		internal virtual void  MultToVector(double[] src, double[] dst)
		{
			// src is copied first, so src and dst may be the same array.
			double ax = src[0];
			double ax1 = src[1];
			double ax2 = src[2];
			
			int j;
			for (j = 0; j < 3; j++)
			{
				dst[j] = mat[j][0] * ax + mat[j][1] * ax1 + mat[j][2] * ax2;
			}
		}

        /**
*  Re-intialize value of this matrix element with another value.
*
*  @param int i Index of string.
*  @param int j Index of column.
*  @param double value New value.
*  @return void
*/
        private void ReInit(int i, int j, double value_Renamed)
        {
            mat[i][j] = value_Renamed;
        }
		

		/**
		*  Get value of this matrix element.
		*
		*  @param int i Index of string.
		*  @param int j Index of column.
		*  @return double Matrix value[i][j].
		*/
		
		private double Value(int i, int j)
		{
			return mat[i][j];
		}
		
		/**
		*  Resets this matrix (makes zero for all elements).
		*
		*  @return void
		*/
		public virtual void  reset()
		{
			for (int i = 0; i < 3; i++)
				for (int j = 0; j < 3; j++)
					mat[i][j] = 0.0f;
		}
		
		/**
		*  Invert this matrix.
		*
		*  @return boolean false if matrix inversion is not successful.
		*                  true if matrix inversion finished succesfuly.
		*/
		public virtual bool InvertMat()
		{
			int i, j;
			CCMatrix A = new CCMatrix();
			CCMatrix E = new CCMatrix();
			double det = 1;

			// copying this matrix into E.
			for (i = 0; i < 3; i++)
				for (j = 0; j < 3; j++)
					E.ReInit(i, j, mat[i][j]);

			for (i = 0; i < 3; i++)
				for (j = 0; j < 3; j++)
					A.ReInit(i, j, 0);
			
			for (i = 0; i < 3; i++)
				A.ReInit(i, i, 1);
			int index;
            bool value_Renamed;
            double masterColumnValue;
            double k;

            //
            // Gauss-Jordan elimination with partial pivoting.
            //
            for (int row = 0; row < 3; row++)
			{
                // Partial pivoting: the largest remaining element in the column is swapped up to
                // the diagonal.
                index = E.MaxElement(row);

				if (E.SwapString(row, index))
				{
					det *= - 1;
				}
				A.SwapString(row, index);

                masterColumnValue = E.Value(row, row);

				value_Renamed = E.DivideString(row, masterColumnValue);
                if (!value_Renamed)
                {
                    // Returns false and leaves this matrix unchanged, although A and E are partly
                    // reduced.
                    return false;
                }

				A.DivideString(row, masterColumnValue);
				det *= masterColumnValue;

				for (int nextRow = row + 1; nextRow < 3; nextRow++)
				{
					masterColumnValue = E.Value(nextRow, row);
					E.SubtractString(nextRow, row, masterColumnValue);
					A.SubtractString(nextRow, row, masterColumnValue);
				}
			}

			// Back substitution clears the entries above the unit diagonal.
			for (int i2 = 2; i2 >= 0; i2--)
			{

				for (int k2 = i2 - 1; k2 >= 0; k2--)
				{
					k = E.Value(k2, i2);
					E.SubtractString(k2, i2, k);
					A.SubtractString(k2, i2, k);
				}
			}

			// assigning current class to inverted one.
			for (i = 0; i < 3; i++)
				for (j = 0; j < 3; j++)
				{
					mat[i][j] = A.Value(i, j);
				}
			
			return true;
        }
		
		//
		// --- Class methods section ---
		//
		
		//
		// Rotates vector @srcStart, @srcEnd in the direction of @dstEnd.
		//
		public static void  rotateVector(double[] srcStart, double[] srcEnd, double[] dstStart, double[] dstEnd)
		{
            CCMatrix rotate1, rotate2;
			rotate1 = find_ToZ_RotateMatrix(srcEnd); // transform srcEnd vector to Z axis.
			rotate1.MultToVector(srcStart, dstEnd); // put srcStart to destination.

			rotate2 = find_ToZ_RotateMatrix(dstEnd); // transform dst_End vector to Z axis.
			
			rotate2.Mult(rotate1); // do rotation.
			
			rotate1.InvertMat(); // inverse 
			rotate1.Mult(rotate2);
			rotate1.MultToVector(dstStart, dstEnd); // put transformed dstStart to destination.
            return;
		}
		//
		// Rotates points @p1 and @p2 so that @p1 lies on Z axis and @p2 lies in XZ plane.
		//
        static CCMatrix aroundZ = new CCMatrix();


        /// <summary>
        /// Returns the static aroundZ instance, so the next call overwrites it; use the result
        /// before calling again.
        /// </summary>
        public static CCMatrix rotateToXZPlane(double[] p1, double[] p2)
		{
			//The algorithm is
			// 1. Rotates point p1 to Z axis.
			// 2. Rotates point p2 around Z to put it to XZ plane.

			aroundZ.reset();
			// transform vector p1 to z axis
			CCMatrix m = CCMatrix.find_ToZ_RotateMatrix(p1);
			
			int i;
			for (i = 0; i < 3; i++)
				vec[i] = p2[i];
			// transform vector p2 to with m.
			m.MultToVector(vec, vec);
			
			double sqrt = System.Math.Sqrt(vec[0] * vec[0] + vec[1] * vec[1]);

            // If p2 is parallel to p1 there is no plane to pick, and only the rotation to Z is
            // returned.
            if (sqrt >= 0 && sqrt <= MIN_JAVA_DOUBLE)
				return m;

			double setWorld;

            setWorld = vec[1] / sqrt;
			
			double z;
			
			z = Math.Sqrt(1 - setWorld * setWorld);
			
			double ra = setWorld;
			
			// The branches choose the signs so that p2 lands on +X. For vec=(0,1,0) the rows
			// become [0,1,0],[-1,0,0], giving (1,0,0).
			if ((double) vec[0] >= 0 )
			{
				if ((double) vec[1] >= 0)
				{
					setWorld = z;
					z = -ra;
				}
				else
				{
					setWorld = -z;
					z = ra;
				}
			}
			else
			{
				if ((double) vec[1] >= 0)
				{
					setWorld = -z;
					z = -ra;
				}
				else
				{
					setWorld = z;
					z = ra;
				}
			}

			aroundZ.ReInit(0, 0, setWorld);
			aroundZ.ReInit(1, 1, setWorld);
			aroundZ.ReInit(2, 2, 1);
			aroundZ.ReInit(1, 0, z);
			aroundZ.ReInit(0, 1, -z);
			
			aroundZ.Mult(m);
			return aroundZ;
		}
	}
}
