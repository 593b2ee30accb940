using System;
using System.Windows.Forms;

namespace bCADLib.SolidLib
{
	/// <summary>
	/// A solid stored as flat arrays: m_verts holds x,y,z triples and m_faces holds vertex-index
	/// triples, one per triangle.
	/// </summary>
	public  class Object3D
	{
        private  sbyte m_solidProperty;
        public  virtual sbyte GetProperty()
        {
            return m_solidProperty;
        }
        private int m_bCADid = -1;
		public  double[] m_verts;
		public  int[]    m_faces;

        public virtual int GetID()
        {
            return m_bCADid;
        }
		public Object3D(double[] v, int[] f, sbyte prop)
		{
			m_faces          = f;
			m_verts          = v;
			m_solidProperty = prop;
		}
        public Object3D(double[] v, int[] f, sbyte prop, int bCADid)
		{
			m_faces          = f;
			m_verts          = v;
			m_solidProperty = prop;
            m_bCADid = bCADid;
		}

		/// <summary>
		/// Shifts every vertex by -center in place, so all later volume and inertia results are
		/// relative to the new origin.
		/// </summary>
		public virtual void MoveCoordinateSystem(double[] center)
		{
			for(int i=0; i< m_verts.Length/3; i++)
			{
				m_verts[3*i] -= center[0];
				m_verts[3*i+1] -= center[1];
				m_verts[3*i+2] -= center[2];
			}
		}


		public virtual double VolumeAndCenterOfMass(double[] centerOfMass)
		{
			/**********************************************************************
			 * Find the volume enclosed by a polyhedron by adding the signed
			 * volumes of the tetrahedra formed by the triangles and the origin.
			 * The sum over all triangles in the polyhedron is the enclosed volume.
			 *
			 * The signed volume of a tetrahedron is one-sixth times the triple
			 * product of the three vectors spanning the tetrahedron.
			 *
			 * This does not check that the volume is closed, nor does it check
			 * for redundancy but simply loops over all the triangles.
			 *
			 * The surface is assumed to be oriented completely either in or
			 * out.
			 **********************************************************************/

			int[] faces         = m_faces;
			double[]  verts         = m_verts;

			double v = 0;    // total volume
			double Mx = 0, My = 0, Mz = 0;

			//sum over all the triangles
			for(int i = 0; i < faces.Length; i += 3) 
			{
                int p1x3 = faces[i];
                int p2x3 = faces[i + 1];
                int p3x3 = faces[i + 2];
				// This is the 3x3 determinant of the three vertex vectors, which is six times the
				// signed tetrahedron volume. For example, (1,0,0), (0,1,0) and (0,0,1) give 1, so
				// vol is 1/6.
				double vol =  verts[3*p1x3] *verts[3*p2x3+1]*verts[3*p3x3+2]
					+ verts[3*p2x3] *verts[3*p3x3+1]*verts[3*p1x3+2]
					+ verts[3*p3x3] *verts[3*p1x3+1]*verts[3*p2x3+2]
					- verts[3*p1x3] *verts[3*p3x3+1]*verts[3*p2x3+2]
					- verts[3*p2x3] *verts[3*p1x3+1]*verts[3*p3x3+2]
					- verts[3*p3x3] *verts[3*p2x3+1]*verts[3*p1x3+2];
				vol /= 6;
				
				// A tetrahedron's centroid is the mean of its four corners. The origin corner adds
				// 0, which is why the sum is divided by 4.
				Mx += vol * (0 + verts[3*p1x3] + verts[3*p2x3] + verts[3*p3x3]) / 4;
				My += vol * (0 + verts[3*p1x3+1] + verts[3*p2x3+1] + verts[3*p3x3+1]) / 4;
				Mz += vol * (0 + verts[3*p1x3+2] + verts[3*p2x3+2] + verts[3*p3x3+2]) / 4;
				v += vol;
			}
			// These divide by the signed total, so orientation cancels out. With no faces, v is 0
			// and the components become NaN.
			Mx /= v;
			My /= v;
			Mz /= v;
		
			// eliminate possible error caused by wrong orientation of the surface
			v = Math.Abs(v);
			// Pockets are returned negative so that summing volumes over objects subtracts them.
			if(m_solidProperty == SolidProperties_Fields.pocket)
		       v = -v;
			if(centerOfMass != null)
			{
				centerOfMass[0] = Mx;
				centerOfMass[1] = My;
				centerOfMass[2] = Mz;
			}
			return v;
		}

		/// <summary>
		/// Returns {A, AINV}. A rotates the direction of axis onto +Z, and AINV is its transpose,
		/// which is the inverse rotation. A zero-length axis gives NaN entries.
		/// </summary>
		public static double[][][] AxisToZ(double[] axis)
		{
			double t1 = Math.Sqrt(axis[0]*axis[0] + axis[1]*axis[1]);
			double t2 = Math.Sqrt(t1*t1 + axis[2]*axis[2]);
			double cosU = axis[2] / t2;
			double sinU = t1 / t2;
			double cosPHI;
			double sinPHI;
			// When the axis already lies on Z, PHI is undefined and any value works, so 0 is used.
			if (t1 == 0)
			{
				cosPHI = 1;
				sinPHI = 0;
			}
			else
			{
				cosPHI = axis[0] / t1;
				sinPHI = axis[1] / t1;
			}
		
			// rotate by PHI around Z axis
			// then rotate by U around Y axis
			// then axis[] will be transformed to Z
			double[][] A  = new double[3][] ; for (int i6=0; i6 < 3; i6++ ) A[i6]  = new double[3];
			A[0][0] =  cosPHI * cosU;
			A[0][1] =  sinPHI * cosU;
			A[0][2] = -sinU;
			A[1][0] = -sinPHI;
			A[1][1] =  cosPHI;
			A[1][2] = 0;
			A[2][0] =  cosPHI * sinU;
			A[2][1] =  sinPHI * sinU;
			A[2][2] =  cosU;

			// now set up the inverse transformation for later convenience
			// rotate by U around Y axis
			// then rotate by PHI around Z axis
			double[][] AINV = new double[3][] ; for (int i7=0; i7 < 3; i7++ ) AINV[i7]  = new double[3];
			AINV[0][0] =  cosPHI * cosU;
			AINV[0][1] = -sinPHI;
			AINV[0][2] =  cosPHI * sinU;
			AINV[1][0] =  sinPHI * cosU;
			AINV[1][1] =  cosPHI;
			AINV[1][2] =  sinPHI * sinU;
			AINV[2][0] = -sinU;
			AINV[2][1] = 0;
			AINV[2][2] = cosU;

			double[][][] returnVal = new double[2][][];
			returnVal[0] = A;
			returnVal[1] = AINV;
			return returnVal;
		}

		/// <summary>
		/// The inertia is taken about the Z axis of the frame produced by A, for example A from
		/// AxisToZ. The sign is forced positive and then negated for pockets, as for volume.
		/// </summary>
		public virtual double MomentInertiaOfSolid(double[][] A)
		{
			// Calculates the moment of inertia of the solid about the z-axis
			// after applying the transformation A, summing the contributions
			// of the tetrahedra formed by each triangle and the origin.
			double[] v = m_verts;
			int[] F    = m_faces;
			double[] x0 = new double[9];
			// Scratch buffer reused for every triangle to hold the rotated vertices.
			double[] x1 = new double[9];

			double sum = 0;

			for(int fi = 0; fi < F.Length; fi+=3)
			{
				x0[0] = v[3*F[fi] + 0];
				x0[1] = v [3*F[fi] + 1];
				x0[2] = v[3*F[fi] + 2];
				x0[3] = v[3*F[fi+1] + 0];
				x0[4] = v[3*F[fi+1] + 1];
				x0[5] = v[3*F[fi+1] + 2];
				x0[6] = v[3*F[fi+2] + 0];
				x0[7] = v[3*F[fi+2] + 1];
				x0[8] = v[3*F[fi+2] + 2];
				sum += MomentInertiaOfPyramid(x0, x1, A);
			}
			sum = Math.Abs(sum);
			if(m_solidProperty == SolidProperties_Fields.pocket)
				sum = -sum;
			return sum;
		}

		private double MomentInertiaOfPyramid(double[] in_v, double[] v, double[][] A)
		{
			int i, j, k;
			for(i = 0; i < 3; i++)
			{
				for(j=0; j< 3 ;j++)
				{
					v[3*i+j] = 0;
					for(k=0; k< 3; k++)
					{
						v[3*i+j] += A[j][k] * in_v [3*i+k];
					}
				}
			}
			double vol = v[0]*v[4]*v[8] + v[1]*v[5]*v[6] + v[2]*v[3]*v[7]
				- v[0]*v[5]*v[7] - v[1]*v[3]*v[8] - v[2]*v[4]*v[6];
			// The sign is irrelevant here because the caller takes the absolute value of the sum.
			vol = -vol;

			// The integral of x^2+y^2 over a tetrahedron with one corner at the origin is V/10
			// times the sum of squares plus the pairwise products of the other three corners.
			// Since vol here is 6V, the factor is 1/60.
			return vol / 60 * (v[0]*v[0] + v[3]*v[3] + v[6]*v[6]
				+ v[1]*v[1] + v[4]*v[4] + v[7]*v[7]
				+ v[0]*v[3] + v[0]*v[6] + v[3]*v[6]
				+ v[1]*v[4] + v[1]*v[7] + v[4]*v[7]);
		}


	};

}
