using System;

namespace LorleTor.Matrix{
	
    /*
      QR Decomposition.

      For an m-by-n matrix A with m >= n, the QR decomposition is an m-by-n
      orthogonal matrix Q and an n-by-n upper triangular matrix R so that
      A = Q*R.
      
      The QR decompostion always exists, even if the matrix does not have 
      full rank, so the constructor will never fail.  The primary use of the
      QR decomposition is in the least squares solution of nonsquare systems
      of simultaneous linear equations.  This will fail if FullRank
      returns false.
    */
    public class QRDecomposition{
		
		
	/* ------------------------
	   Class variables
	 * ------------------------ */
	
		/* 
           Array for internal storage of decomposition.
		*/
		private double[][] QR;
		
		/*
           Row and column dimensions.
		*/
		private int m, n;
		
		/* 
           Array for internal storage of diagonal of R.
		*/
		private double[] Rdiag;
		
	/* ------------------------
	   Constructor
	 * ------------------------ */
	
        /*
          QR Decomposition, computed by Householder reflections.
          Structure to access R and the Householder vectors and compute Q.
          @param A    Rectangular matrix
        */
		public QRDecomposition(GeneralMatrix A){
			// Initialize.
			QR = A.ArrayCopy;
			// Requires m ≥ n. The Householder vectors overwrite the lower part of QR, and R's
			// off-diagonal sits above.
			m = A.RowDimension;
			n = A.ColumnDimension;
			Rdiag = new double[n];
			
			// Main loop.
			for (int k = 0; k < n; k++)
			{
				// Compute 2-norm of k-th column without under/overflow.
				double nrm = 0;
				for (int i = k; i < m; i++)
				{
					// Hypot accumulates the norm without squaring, which avoids overflow and
					// underflow on large or tiny entries.
					nrm = Maths.Hypot(nrm, QR[i][k]);
				}
				
				// A zero column skips the reflection and leaves Rdiag[k] = 0, which FullRank
				// reports as rank deficient.
				if (nrm != 0.0)
				{
					// Form k-th Householder vector.
					if (QR[k][k] < 0)
					{
						nrm = - nrm;
					}
					for (int i = k; i < m; i++)
					{
						QR[i][k] /= nrm;
					}
					QR[k][k] += 1.0;
					
					// Apply transformation to remaining columns.
					for (int j = k + 1; j < n; j++)
					{
						double s = 0.0; 
						for (int i = k; i < m; i++)
						{
							s += QR[i][k] * QR[i][j];
						}
						s = - s / QR[k][k];
						for (int i = k; i < m; i++)
						{
							QR[i][j] += s * QR[i][k];
						}
					}
				}
				Rdiag[k] = - nrm;
			}
		}
		
	/* ------------------------
	   Public Methods
	 * ------------------------ */
	
        /*
          Is the matrix full rank?
          @return     true if R, and hence A, has full rank.
        */
		public virtual bool FullRank{
			get{
				for (int j = 0; j < n; j++)
				{
					// An exact-zero test. A nearly dependent column still counts as full rank.
					if (Rdiag[j] == 0)
						return false;
				}
				return true;
			}
			
		}
		
        /*
            Return the Householder vectors
            @return     Lower trapezoidal matrix whose columns define the
                        reflections
        */
		public virtual GeneralMatrix HouseholderVectors{
			get{
				GeneralMatrix X = new GeneralMatrix(m, n);
				double[][] H = X.Array;
				for (int i = 0; i < m; i++)
				{
					for (int j = 0; j < n; j++)
					{
						if (i >= j)
						{
							H[i][j] = QR[i][j];
						}
						else
						{
							H[i][j] = 0.0;
						}
					}
				}
				return X;
			}
			
		}
		
        /*
        Return the upper triangular factor
        @return     R
        */
		public virtual GeneralMatrix UpperTriangularFactor{
			get
			{
				GeneralMatrix X = new GeneralMatrix(n, n);
				double[][] R = X.Array;
				for (int i = 0; i < n; i++)
				{
					for (int j = 0; j < n; j++)
					{
						if (i < j)
						{
							R[i][j] = QR[i][j];
						}
						else if (i == j)
						{
							R[i][j] = Rdiag[i];
						}
						else
						{
							R[i][j] = 0.0;
						}
					}
				}
				return X;
			}
			
		}
		
        /*
          Generate and return the (economy-sized) orthogonal factor
          @return     Q
        */
		public virtual GeneralMatrix OrthogonalFactor{
			get{
				GeneralMatrix X = new GeneralMatrix(m, n);
				double[][] Q = X.Array;
				// Q is built by applying the reflections in reverse order to the identity's first
				// n columns.
				for (int k = n - 1; k >= 0; k--)
				{
					for (int i = 0; i < m; i++)
					{
						Q[i][k] = 0.0;
					}
					Q[k][k] = 1.0;
					for (int j = k; j < n; j++)
					{
						if (QR[k][k] != 0)
						{
							double s = 0.0;
							for (int i = k; i < m; i++)
							{
								s += QR[i][k] * Q[i][j];
							}
							s = - s / QR[k][k];
							for (int i = k; i < m; i++)
							{
								Q[i][j] += s * QR[i][k];
							}
						}
					}
				}
				return X;
			}
			
		}
		
        /*
        Least squares solution of A*X = B
        @param B    A Matrix with as many rows as A and any number  nx of columns.
        @return     X that minimizes the two norm of Q*R*X-B.
        @exception  IllegalArgumentException  Matrix row dimensions must agree.
        @exception  SystemException  Matrix is rank deficient.
        */
		public virtual GeneralMatrix Solve(GeneralMatrix B)
		{
			if (B.RowDimension != m)
				throw new System.ArgumentException(EmbeddedResources.StringTable.ReadPackedString(153));
			
			// The division by Rdiag below needs every diagonal entry nonzero.
			if ( !FullRank)
				throw new System.SystemException(EmbeddedResources.StringTable.ReadPackedString(234));
			
			// Copy right hand side
			int nx = B.ColumnDimension;
			double[][] X = B.ArrayCopy;
			
			// Compute Y = transpose(Q)*B
			for (int k = 0; k < n; k++)
			{
				for (int j = 0; j < nx; j++)
				{
					double s = 0.0; 
					for (int i = k; i < m; i++)
					{
						s += QR[i][k] * X[i][j];
					}
					s = - s / QR[k][k];
					for (int i = k; i < m; i++)
					{
						X[i][j] += s * QR[i][k];
					}
				}
			}
			// Solve R*X = Y
			for (int k = n - 1; k >= 0; k--)
			{
				for (int j = 0; j < nx; j++)
				{
					X[k][j] /= Rdiag[k];
				}
				for (int i = 0; i < k; i++)
				{
					for (int j = 0; j < nx; j++)
					{
						X[i][j] -= X[k][j] * QR[i][k];
					}
				}
			}
			
			// Only the first n rows are the solution. The rows below hold residual components.
			return new GeneralMatrix(X, n, nx).GetMatrix(0, n - 1, 0, nx - 1);
		}
	}
}
