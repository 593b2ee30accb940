/*
 * Stores a square matrix of doubles sized by a static dimension that all instances share, and
 * inverts it by Gauss–Jordan elimination. InvertMat copies the matrix into a working matrix B and
 * starts E as the identity. It applies every row swap, division and subtraction to both through
 * the private row helpers, so E becomes the inverse as B becomes the identity. It writes E into
 * the caller's matrix and returns the determinant gathered along the way.
 */
using System;
using drarebex;
namespace CyteRel.Plugins.Standard.Surfaces {
public class CMatrix {
	private double[][] mat;
	private static int dimension = 3;
	/// <summary>
	/// Only a change away from the starting value 3 is accepted, and only to 3 or less. Once the
	/// dimension differs from 3, every later call returns false.
	/// </summary>
	public static bool SetDimention(int dim) { 
		if (dimension == 3) {
			if (dim <= 3) {
				dimension = dim;
				return true;
			}
		}
		return false;
	}
/*** constructors ***/
	internal CMatrix() {
		mat = new double[dimension][];
		for (int i=0;i<dimension;i++){
			mat[i] = new double[dimension];
		}
		for (int i=0;i<dimension;i++) {
			for (int j=0;j<dimension;j++) {
				mat[i][j] = 0;
			}
		}
	} 
	/// <summary>
	/// Partial pivoting: returns the row at or below i with the largest absolute value in column i.
	/// If that column is zero from row i down, it returns i itself.
	/// </summary>
	private int MaxElement(int i) { 
		double max = 0,cur; int ind = i;
		for (int j = i; j<dimension; j++) {
			cur = Math.Abs(mat[j][i]);
     		if (cur>max) {max = cur; ind = j;}
		}
		return ind;
	}
	private bool SwapString(int i,int j) {
		if (i == j) return false;
		for (int k=0;k<dimension;k++) {
		   double h = mat[j][k];
		   mat[j][k] = mat[i][k];
		   mat[i][k] = h;
		}
		return true;
	} 
	/// <summary>
	/// A divisor below 0.0001 in absolute value counts as a singular pivot: the row is left
	/// unchanged and false is returned.
	/// </summary>
	private bool DivideString(int i, double div) { 
		if (Math.Abs(div) < 0.0001) return false;
		for (int k=0;k<dimension;k++) {
		   mat[i][k] /= div;
		}
		return true;
	} 
	private void SubtractString(int i, int j,double mult) { 
		for (int k=0;k<dimension;k++) {
		   mat[i][k] -= mat[j][k]*mult;
		}
	} 
/*** modifiers ***/
	public virtual void ReInit(int i, int j, double value_Renamed) { 
		mat[i][j] = value_Renamed;
	} 
/*** selectors ***/
	public virtual double Value(int i, int j) { 
		return mat[i][j];
	} 
	/// <summary>
	/// Returns the determinant, or 0 when a pivot is too small; in that case inv_mat is never
	/// written. Example with dimension 2 and diag(2,4): the pivots 2 and 4 give a determinant of 8,
	/// and E ends as diag(0.5,0.25).
	/// </summary>
	public virtual double InvertMat(CMatrix inv_mat) { 
		CMatrix E = new CMatrix();
		CMatrix B = new CMatrix();
		double det = 1;
   		for (int i=0;i<dimension;i++) {
	   		for (int j=0;j<dimension;j++) {
				   B.ReInit(i,j,mat[i][j]);
			}
   		}
		for (int i=0;i<dimension;i++) {
			for (int j=0;j<dimension;j++) {
				E.ReInit(i,j,0);
			}
		}
   		for (int i=0;i<dimension;i++) {
			E.ReInit(i,i,1);
   		}
   	int maxRow;
	for (int i=0;i<dimension;i++) {
		   maxRow = B.MaxElement(i);
		   // Each real swap flips the determinant's sign. E gets the same swap so it stays in step
		   // with B.
		   if (B.SwapString(i,maxRow)) det *= -1;
		   E.SwapString(i,maxRow);
		   double div = B.Value(i,i);
		   if (!B.DivideString(i,div)) return 0;
		   E.DivideString(i,div);
		   det *= div;
		   for (int k=i+1;k<dimension;k++) {
			   double div_2 = B.Value(k,i);
			   B.SubtractString(k,i,div_2);
			   E.SubtractString(k,i,div_2);
		   }
	}
	// Back substitution clears the entries above each unit pivot.
	for (int i=dimension-1;i>=0;i--) {
		for (int k=i-1;k>=0;k--) {
			double div_3 = B.Value(k,i);
			B.SubtractString(k,i,div_3);
			E.SubtractString(k,i,div_3);
		}
	}
		for (int i=0;i<dimension;i++) {
			for (int j2=0;j2<dimension;j2++) {
				inv_mat.ReInit(i,j2,E.Value(i,j2));
			}
		}
		return det;
	} 
}
}
