namespace LorleTor.Matrix{
	
	/*
	   Dense matrix of doubles, stored by rows, used by the Cholesky and QR
	   decompositions and by the least squares fits of the GPS localisation.
	*/
	public class GeneralMatrix : System.IDisposable{
		
		/// <summary>
		/// A jagged array: A[i] is row i, with n entries.
		/// </summary>
		private double[][] A;
		private int m, n;
		
		/*
		   m-by-n matrix of zeros.
		*/
		public GeneralMatrix(int m, int n){
			this.m = m;
			this.n = n;
			A = new double[m][];
			for (int i = 0; i < m; i++)
				A[i] = new double[n];
		}
		
		/*
		   Matrix over the given rows, which are kept, not copied.
		*/
		public GeneralMatrix(double[][] A, int m, int n){
			// The caller's array is shared, so later writes to it show in this matrix.
			this.A = A;
			this.m = m;
			this.n = n;
		}
		
		public virtual int RowDimension{
			get{
				return m;
			}
		}
		
		public virtual int ColumnDimension{
			get{
				return n;
			}
		}
		
		/*
		   The internal storage itself.
		*/
		public virtual double[][] Array{
			get{
				// No copy is made; writes through this array change the matrix.
				return A;
			}
		}
		
		public virtual double[][] ArrayCopy{
			get{
				double[][] C = new double[m][];
				for (int i = 0; i < m; i++){
					C[i] = new double[n];
					System.Array.Copy(A[i], C[i], n);
				}
				return C;
			}
		}
		
		public virtual double GetElement(int i, int j){
			return A[i][j];
		}
		
		public virtual void SetElement(int i, int j, double s){
			A[i][j] = s;
		}
		
		/*
		   Submatrix A(i0:i1, j0:j1), bounds included.
		*/
		public virtual GeneralMatrix GetMatrix(int i0, int i1, int j0, int j1){
			// Both bounds are inclusive. GetMatrix(0, 1, 0, 2) gives a 2-by-3 matrix.
			GeneralMatrix X = new GeneralMatrix(i1 - i0 + 1, j1 - j0 + 1);
			for (int i = i0; i <= i1; i++)
				for (int j = j0; j <= j1; j++)
					X.A[i - i0][j - j0] = A[i][j];
			return X;
		}
		
		public virtual GeneralMatrix Transpose(){
			GeneralMatrix X = new GeneralMatrix(n, m);
			for (int i = 0; i < m; i++)
				for (int j = 0; j < n; j++)
					X.A[j][i] = A[i][j];
			return X;
		}
		
		/*
		   A * B
		*/
		public virtual GeneralMatrix Multiply(GeneralMatrix B){
			// Requires n == B.RowDimension; this is not checked here.
			GeneralMatrix X = new GeneralMatrix(m, B.n);
			for (int i = 0; i < m; i++)
				for (int j = 0; j < B.n; j++){
					double s = 0.0;
					for (int k = 0; k < n; k++)
						s += A[i][k] * B.A[k][j];
					X.A[i][j] = s;
				}
			return X;
		}
		
		/*
		   Solution of A*X = B: by Gaussian elimination with partial pivoting
		   (LU) when A is square, else the least squares solution by QR.
		   @exception  SystemException  Matrix is singular.
		*/
		public virtual GeneralMatrix Solve(GeneralMatrix B){
			if (m != n)
				return new QRDecomposition(this).Solve(B);
			
			// Works on copies, so neither this matrix nor B is changed.
			double[][] LU = ArrayCopy;
			double[][] X = B.ArrayCopy;
			int nx = B.n;
			for (int k = 0; k < n; k++){
				int p = k;
				for (int i = k + 1; i < n; i++)
					if (System.Math.Abs(LU[i][k]) > System.Math.Abs(LU[p][k]))
						p = i;
				// Only an exact zero pivot counts as singular. A nearly singular matrix passes and
				// yields very large values.
				if (LU[p][k] == 0.0)
					throw new System.SystemException();
				// The same row swap is applied to X, so each right-hand row stays with its
				// equation.
				double[] t = LU[p]; LU[p] = LU[k]; LU[k] = t;
				t = X[p]; X[p] = X[k]; X[k] = t;
				for (int i = k + 1; i < n; i++){
					double f = LU[i][k] / LU[k][k];
					for (int j = k; j < n; j++)
						LU[i][j] -= f * LU[k][j];
					for (int j = 0; j < nx; j++)
						X[i][j] -= f * X[k][j];
				}
			}
			// Back substitution: divide row k by its pivot, then remove column k from the rows
			// above it.
			for (int k = n - 1; k >= 0; k--){
				for (int j = 0; j < nx; j++)
					X[k][j] /= LU[k][k];
				for (int i = 0; i < k; i++)
					for (int j = 0; j < nx; j++)
						X[i][j] -= X[k][j] * LU[i][k];
			}
			return new GeneralMatrix(X, n, nx);
		}
		
		/*
		   Inverse if A is square, pseudoinverse otherwise.
		*/
		public virtual GeneralMatrix Inverse(){
			GeneralMatrix I = new GeneralMatrix(m, m);
			for (int i = 0; i < m; i++)
				I.A[i][i] = 1.0;
			return Solve(I);
		}
		
		public void Dispose(){
		}
	}
}
