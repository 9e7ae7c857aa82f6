namespace LorleTor.Matrix{
	
/*
   Class for performing a Cholesky decomposition on a matrix in order
   to obtain the lower triangular L in the expression A=LL^T.
*/
public class CholeskyDecomposition{
	
	/* ------------------------
	   Class variables
	 * ------------------------ */
	
		/*
        Decomposition storage
		*/
		private double[][] L;
		
		/*
        Matrix row and column dimension
		*/
		private int n;
		
		/*
        Symmetric positive definite flag
		*/
		private bool isspd;
	
	/* ------------------------
	   Constructor
	 * ------------------------ */
	
		/*
        Cholesky algorithm for symmetric and positive definite matrix.  
        Structure to access L and isspd flag.
        @param Arg Square, symmetric matrix.
		*/
		public CholeskyDecomposition(GeneralMatrix Arg){
			
			/* 
                Initialize.
			*/
			double[][] A = Arg.Array;
			// isspd starts true only for a square matrix. It is then cleared by any exact
			// asymmetry or any non-positive pivot.
			n = Arg.RowDimension;
			L = new double[n][];
			for(int i=0; i<n; i++)
				L[i] = new double[n];
			isspd = (Arg.ColumnDimension == n);
			
			/* 
                Main loop.            
			*/
			for(int j=0; j<n; j++){
				
				double[] Lrowj = L[j];
				double d = 0.0;
				
				for(int k=0; k<j; k++){
					double[] Lrowk = L[k];
					double s = 0.0;
					
					for(int i=0; i<k; i++)
						s += Lrowk[i] * Lrowj[i];
					
					Lrowj[k] = s = (A[j][k] - s)/L[k][k];
					d = d + s*s;
					isspd = isspd & (A[k][j] == A[j][k]); // This may fail to dectect non symmetry when A[j][j]=A[k][k] and A[j][k]=-A[k][j] (very unlikely in practice)
					
				}
				
				d = A[j][j] - d;
				isspd = isspd & (d > 0.0);
				// Clamping d keeps Sqrt from producing NaN for non-SPD input, so the loop always
				// completes. Solve then refuses through isspd.
				L[j][j] = System.Math.Sqrt(System.Math.Max(d,0.0));//Not always postive, so use max
				// The upper triangle is zeroed so GetL returns a pure lower-triangular factor.
				for(int k=j+1; k<n; k++)
					L[j][k] = 0.0;
				
			}
		}
		
	/* ------------------------
	   Public Methods
	 * ------------------------ */
	
		/*
      Is the matrix symmetric and positive definite?
      @return true if A is symmetric and positive definite.
		*/
		public virtual bool SPD{
			get{
				return isspd;
			}
			
		}
		
		/*
      Return triangular factor.
      @return L
		*/
		public virtual GeneralMatrix GetL(){
			return new GeneralMatrix(L,n,n);
			
		}
		
		/*
      Solve A*X = B
      @param  B   A Matrix with as many rows as A and any number of columns.
      @return     X so that L*L'*X = B
      @exception  IllegalArgumentException Matrix row dimensions must agree.
      @exception  SystemException          Matrix is not symmetric positive definite.
		*/
		public virtual GeneralMatrix Solve(GeneralMatrix B){
			
			if (B.RowDimension != n)
				throw new System.ArgumentException(EmbeddedResources.StringTable.ReadPackedString(1));
			
			// Solving is refused unless the constructor found the matrix square, symmetric and
			// positive definite.
			if ( !isspd)
				throw new System.SystemException(EmbeddedResources.StringTable.ReadPackedString(68));
			
			/* 
                Copy right hand side.
			*/
			double[][] X = B.ArrayCopy;
			int nx = B.ColumnDimension;
			
			/* 
                Solve L*Y = B;
			*/
			for (int k = 0; k < n; k++)
			{
				for (int i = 0; i < nx; i++)
				{
					X[k][i] /= L[k][k];
				}
				for (int j = k + 1; j < n; j++)
				{
					for (int i = 0; i < nx; i++)
					{
						X[j][i] -= X[k][i] * L[j][k];
					}
				}
			}
			
			/* 
                Solve L'*X = Y;
			*/
			for (int k = n - 1; k >= 0; k--)
			{
				for (int i = 0; i < nx; i++)
				{
					X[k][i] /= L[k][k];
				}
				for (int j = 0; j < k; j++)
				{
					for (int i = 0; i < nx; i++)
					{
						X[j][i] -= X[k][i] * L[k][j];
					}
				}
			}
			return new GeneralMatrix(X,n,nx);
		}
	}
}
