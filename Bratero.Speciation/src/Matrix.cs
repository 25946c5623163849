namespace Bratero.Speciation
{
    /// <summary>
    /// Simple Matrix class that essentially wraps a simple Matrix in C-Language.
    /// 
    /// This class uses object semantics as opposed to value semantics.  This means that
    /// there is no value in declaring for example:
    ///     double[,] X = myMatrix.Data;
    /// X will point to the same data as myMatrix in this case.
    /// </summary>
    public class Matrix
    {
        /// <summary>
        /// M is the column count and N the row count, so Data is sized [N, M] and the first index
        /// is the row.
        /// </summary>
        private int M { get; set; }
        private int N { get; set; }
        private int CurrentX { get; set; }
        private int CurrentY { get; set; }

        /// <summary>
        /// The data of the matrix exposed for easy access.
        /// </summary>
        public double[,] Data { get; set; }
        /// <summary>
        /// Constructor for a matrix of size 'x' by 'y'
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        public Matrix(int x, int y)
        {
            SetDimensions(x, y);
            CurrentX = 0;
            CurrentY = 0;
        }

        /// <summary>
        /// Constructor for a square matrix of size 'x' by 'x'
        /// </summary>
        /// <param name="x"></param>
        public Matrix(int x)
        {
            SetDimensions(x, x);
            CurrentX = 0;
            CurrentY = 0;
        }

        /// <summary>
        /// Add one matrix to ourselves
        /// </summary>
        /// <param name="c"></param>
        public void Add(Matrix c)
        {
            if (M != c.M || N != c.N)
            {
                throw new System.ArgumentException("Matrices size Mismatch.");
            }
            // The outer loop walks rows (N) and the inner loop walks columns (M), which matches
            // the [N, M] layout of Data.
            for (int i = 0; i < N; i++)
            {
                for (int j = 0; j < M; j++)
                {
                    Data[i, j] += c.Data[i, j];
                }
            }
        }

        /// <summary>
        /// Subtract one matrix from this one.
        /// </summary>
        /// <param name="c"></param>
        public void Subtract(Matrix c)
        {
            if (M != c.M || N != c.N)
            {
                throw new System.ArgumentException("Matrices size Mismatch.");
            }
            for (int i = 0; i < N; i++)
            {
                for (int j = 0; j < M; j++)
                {
                    Data[i, j] -= c.Data[i, j];
                }
            }
        }

        /// <summary>
        /// Copy the element-by-element value of matrix c into this matrix.  
        /// </summary>
        /// <param name="c"></param>
        public void CopyMatrix(Matrix c)
        {
            if (M != c.M || N != c.N)
            {
                throw new System.ArgumentException("Matrices size Mismatch.");
            }
            for (int i = 0; i < N; i++)
            {
                for (int j = 0; j < M; j++)
                {
                    Data[i, j] = c.Data[i, j];
                }
            }
        }

        /// <summary>
        /// Scale this matrix by 'd'
        /// </summary>
        /// <param name="d"></param>
        public void ScaleMatrix(double d)
        {
            for (int i = 0; i < N; i++)
            {
                for (int j = 0; j < M; j++)
                {
                    Data[i, j] *= d;
                }
            }
        }

        /// <summary>
        /// Matrix multiplication of this matrix by matrix 'c'
        /// </summary>
        /// <param name="c"></param>
        /// <returns></returns>
        public Matrix Multiply(Matrix c)
        {
            //first, we double check the dimensions.
            // this should be nxm, and c should be mxp
            if (M != c.N)
            {
                throw new System.ArgumentException("Matrices size Mismatch.");
            }

            //newly created matrix should be NxP
            Matrix retValue = new Matrix(N, c.M);
            // This accumulates into retValue, which starts at zero; an N×M times M×P product gives
            // N×P, for example 2×3 times 3×4 gives 2×4.
            for (int i = 0; i < M; i++)
            {
                for (int j = 0; j < N; j++)
                {
                    for (int k = 0; k < c.M; k++)
                    {
                        retValue.Data[j, k] += Data[j, i] * c.Data[i, k];
                    }
                }
            }
            return retValue;
        }

        /// <summary>
        /// Clone (by value) this matrix, and return the clone.
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // The new Matrix allocates its own array and then Data is replaced by a copy, so
            // changing the clone never touches this matrix. The fill position starts again at
            // zero.
            Matrix newClone = new Matrix(N, M);
            newClone.Data = (double[,])Data.Clone();
            return newClone;
        }

        /// <summary>
        /// Add an element in the next free space. 
        /// </summary>
        /// <param name="element"></param>
        /// <returns></returns>
        public void AddElement(double element)
        {
            // Elements are filled down each column: once a column's N rows are full, filling moves
            // on to the next column. For example, a 2×2 matrix is filled in the order [0,0],
            // [1,0], [0,1], [1,1].
            if (CurrentX >= N)
            {
                CurrentY++;
                CurrentX = 0;
            }
            // Writing past the last column goes out of bounds, because CurrentY is never checked
            // against M.
            Data[CurrentX, CurrentY] = element;
            CurrentX++;
        }

        /// <summary>
        /// Returns a new submatrix where row x and column y are excluded
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public Matrix SubMatrix(int x, int y)
        {
            //Size and empty matrix with one less row and column than this matrix.
            Matrix retValue = new Matrix(System.Math.Max(0, this.N - 1), System.Math.Max(0, this.M - 1));

            // The source is read column by column so that the row-major AddElement fill keeps each
            // element in its relative place.
            for (int i = 0; i < M; i++)
            {
                for (int j = 0; j < N; j++)
                {
                    //copy everything except the x, and y row and column.
                    if (j != x && i != y)
                    {
                        retValue.AddElement(Data[j, i]);
                    }
                }
            }
            return retValue;
        }

        /// <summary>
        /// x becomes the row count N and y the column count M, and Data is always replaced by a new
        /// zeroed array.
        /// </summary>
        private void SetDimensions(int x, int y)
        {
            M = y;
            N = x;
            Data = new double[N, M];
        }
    }
}
