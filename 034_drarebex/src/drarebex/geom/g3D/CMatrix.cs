/*
 * A square matrix whose size comes from one static dimension shared by all instances. InvertMat
 * computes the inverse and the determinant by Gauss-Jordan elimination with partial pivoting on a
 * copy. SetDimention must run before matrices are built, because each array is sized in the
 * constructor.
 */
using System;

namespace drarebex.geom.g3D {
public class CMatrix {
	private static int dimension = 3; 
	/// <summary>
	/// Changes the size only while it is still 3 and dim is at most 3, so once it has been reduced,
	/// later calls return false.
	/// </summary>
	public static bool SetDimention(int dim){
		if(dimension == 3) if(dim <= 3) { dimension = dim; return true; } return false;
    }

    private double[][] mat;
    internal CMatrix (){
		mat = new double[dimension][];
		for(int i = 0; i < dimension; i++)
			mat[i] = new double[dimension];
				
		for(int i = 0; i < dimension; i++)
			for(int j = 0; j < dimension; j++)
				mat[i][j] = 0;
    }
	
	/// <summary>
	/// Returns the row from i downward with the largest absolute entry in column i. Ties keep the
	/// first such row, and an all-zero column returns i.
	/// </summary>
	private int MaxElement(int i){
		double max = 0;
		double tmp = 0;
		int maxi = i;
		for(int j = i; j < dimension; j++){
			tmp = Math.Abs(mat[j][i]);
			if(tmp > max){ max = tmp; maxi = j;}
		}
		return maxi;
    }
    
	/// <summary>
	/// Returns false when i equals j, so InvertMat flips the determinant's sign only on a real
	/// swap.
	/// </summary>
	private bool SwapString(int i, int j){
		if(i == j) return false;
		double s;
		for(int k = 0; k < dimension; k++){
		s = mat[j][k]; mat[j][k] = mat[i][k]; mat[i][k] = s;
		}
		return true;
    }
    
	private bool DivideString(int i, double div){
		// Pivots smaller than 1e-4 in magnitude are refused, and the row is left unchanged.
		if(Math.Abs(div) < Tolerances.ToleranceVectors) return false;
		for(int j = 0; j < dimension; j++)
			mat[i][j] /= div;
		return true;
    }
    
    private void SubtractString(int i, int j, double mult){
		for(int k = 0; k < dimension; k++)
			mat[i][k] -= mat[j][k]*mult;
    }

    public virtual void ReInit(int i, int j, double value_Renamed)
    {
      mat[i][j] = value_Renamed;
    }
    public virtual double Value(int i, int j)
    {
      return mat[i][j];
    }
    /// <summary>
    /// Returns 0 as soon as a pivot is too small, leaving inv_mat untouched. Example with
    /// [[0,2],[3,1]]: the rows swap (det −1), the pivot is 3 (det −3), then the pivot is 2 (det
    /// −6), which is the determinant.
    /// </summary>
    public virtual double InvertMat(CMatrix inv_mat){
		CMatrix inv = new CMatrix();
		CMatrix cp_mat = new CMatrix();
		double det = 1;
		
		int i, j;
		for(i = 0; i < dimension; i++)
			for(j = 0; j < dimension; j++)
				cp_mat.ReInit(i, j, mat[i][j]);
		for(i = 0; i < dimension; i++)
			for(j = 0; j < dimension; j++)
				inv.ReInit(i, j, 0);
		for(i = 0; i < dimension; i++)
			inv.ReInit(i, i, 1);

      	int i_max;
      	double tmp;
      	double mult;
      	for(int k = 0; k < dimension; k++){
	      	i_max = cp_mat.MaxElement(k);
	      	if(cp_mat.SwapString(k, i_max))
	      		det *= -1;
	      	inv.SwapString(k, i_max);
	      	
	      	tmp = cp_mat.Value(k, k);
	      	if(!cp_mat.DivideString(k, tmp))
	      		return 0;
	      	inv.DivideString(k, tmp);
      		det *= tmp;
	      	
	      	for(int ii = k + 1; ii < dimension; ii++){
	      		mult = cp_mat.Value(ii, k);
	      		cp_mat.SubtractString(ii, k, mult);
	      		inv.SubtractString(ii, k, mult);
				}
      	}
      	// Back substitution clears the entries above each pivot, leaving the identity in the copy
      	// and the inverse in inv.
      	for(int k = dimension - 1; k >= 0; k--)
	      	for(int ii = k - 1; ii >= 0; ii--){
	      		mult = cp_mat.Value(ii, k);
	      		cp_mat.SubtractString(ii, k, mult);
	      		inv.SubtractString(ii, k, mult);
	      		}
      	
      	for(int ii = 0; ii < dimension; ii++)
	      	for(int jj = 0; jj < dimension; jj++)
	      		inv_mat.ReInit(ii, jj, inv.Value(ii, jj));
      
		return det;
	}
  }
}
