using System;
using System.Globalization;
using System.Linq;
using System.Text;
using Velrirel.Properties;

namespace Velrirel.Numerics
{
    /// <summary>
    /// Non static matrix over doubles
    /// </summary>
    public sealed class MatrixDouble : IFormattable, IEquatable<MatrixDouble>
    {
        /// <summary>
        /// Dimensions are fixed at construction; the element array is sized rows * cols and never
        /// resized.
        /// </summary>
        readonly int mRows;
        readonly int mCols;
        // We'll use a typical implementation which uses a single generic dimensional array
        // to emulate a two dimentional array.
        readonly double[] mMatrixArray;

        /// <summary>
        /// The number of rows in the matrix.
        /// </summary>
        public int Rows
        {
            get { return mRows; }
        }
        /// <summary>
        /// The number of columns in the matrix.
        /// </summary>
        public int Cols
        {
            get { return mCols; }
        }

        /// <summary>
        /// Create an empty (0) matrix
        /// </summary>
        /// <param name="rows">Number of rows</param>
        /// <param name="cols">Number of columns</param>
        public MatrixDouble(int rows, int cols)
        {
            // Elements start at 0.0. A negative product throws from the array allocation; rows *
            // cols can overflow int silently, since this is not in a checked context.
            mMatrixArray = new double[rows * cols];
            mCols = cols;
            mRows = rows;
        }

        /// <summary>
        /// Create a matrix initialized over an array
        /// </summary>
        /// <param name="rows">Number of Rows</param>
        /// <param name="cols">Number of Columns</param>
        /// <param name="matrix">Matrix array</param>
        public MatrixDouble(int rows, int cols, double[] matrix)
        {
            if (matrix == null)
            {
                throw new ArgumentNullException("matrix");
            }
            // The length check is the only shape validation; a 2x3 and a 3x2 matrix both accept a
            // 6-element array.
            if (rows * cols == matrix.Length)
            {
                mRows = rows;
                mCols = cols;
                // The array is cloned so later changes to the caller's array do not reach this
                // matrix, and Copy relies on this to give an independent duplicate.
                mMatrixArray = (double[])matrix.Clone();
            }
            else
            {
                throw new ArgumentException(Resources.MatrixInvalidArray);
            }
        }

        /// <summary>
        /// Produce a duplicate of this matrix
        /// </summary>
        /// <returns></returns>
        public MatrixDouble Copy()
        {
            return new MatrixDouble(mRows, mCols, mMatrixArray);
        }

        /// <summary>
        /// Allows you to refer to each element with 2 indexers
        /// </summary>
        /// <param name="row"></param>
        /// <param name="col"></param>
        /// <returns></returns>
        public double this[int row, int col]
        {
            // Row-major layout: element (row, col) sits at row * Cols + col, so in a 2x3 matrix
            // (1, 2) is index 5. Columns are not bounds-checked on their own, so (0, 3) reads (1,
            // 0) instead of throwing; only an index beyond the whole array throws.
            get { return mMatrixArray[row * mCols + col]; }
            set { mMatrixArray[row * mCols + col] = value; }
        }

        /// <summary>
        /// Create an indentity (1) matrix
        /// </summary>
        /// <param name="size">
        /// Produced matrix will have dimensions sizeXsize
        /// </param>
        /// <returns></returns>
        public static MatrixDouble IdentityMatrix(int size)
        {
            var result = new MatrixDouble(size, size);
            for (int i = 0; i < size; i++)
            {
                // The diagonal of a size x size matrix sits every Cols + 1 slots: indices 0, 4, 8
                // for size 3.
                result.mMatrixArray[i * result.Cols + i] = 1;
            }
            return result;
        }

        /// <summary>
        /// Swaps the values of two rows
        /// </summary>
        /// <param name="row1">Index of row to be swapped</param>
        /// <param name="row2">Index of row to be swapped</param>
        public void SwapRow(int row1, int row2)
        {
            // Swapping a row with itself leaves it unchanged; the temp keeps the first value
            // before it is overwritten.
            double temp;
            for (int i = 0; i < Cols; i++)
            {
                temp = this[row1, i];
                this[row1, i] = this[row2, i];
                this[row2, i] = temp;
            }
        }

        /// <summary>
        /// Swaps the values of two columns
        /// </summary>
        /// <param name="col1">Index of column to be swapped</param>
        /// <param name="col2">Index of column to be swapped</param>
        public void SwapColumn(int col1, int col2)
        {
            double temp;
            for (int i = 0; i < mRows; i++)
            {
                temp = this[i, col1];
                this[i, col1] = this[i, col2];
                this[i, col2] = temp;
            }
        }

        /// <summary>
        /// Matrix Multiplication
        /// </summary>
        /// <param name="l"></param>
        /// <param name="r"></param>
        /// <returns></returns>
        public static MatrixDouble operator *(MatrixDouble l, MatrixDouble r)
        {
            if (l == null)
                throw new ArgumentNullException("l");
            if (r == null)
                throw new ArgumentNullException("r");
            // Result is l.Rows x r.Cols; a 2x3 times 3x4 gives 2x4 with each cell a sum of 3
            // products.
            if (l.Cols == r.Rows)
            {
                var result = new MatrixDouble(l.Rows, r.Cols);
                for (int i = 0; i < l.Rows; i++)
                {
                    for (int j = 0; j < r.Cols; j++)
                    {
                        double temp = 0;
                        // Accumulates the dot product of row i of l and column j of r in a local,
                        // so the result cell is written once.
                        for (int k = 0; k < l.Cols; k++)
                            temp += l[i, k] * r[k, j];
                        result[i, j] = temp;
                    }
                }
                return result;
            }
            else
            {
                throw new ArgumentException(Resources.MatrixLeftColumnsMatchRightRows);
            }
        }

        /// <summary>
        /// Matrix Multiplication by a Unitary value
        /// </summary>
        /// <param name="l"></param>
        /// <param name="r"></param>
        /// <returns></returns>
        public static MatrixDouble operator *(MatrixDouble l, double r)
        {
            if (l == null)
                throw new ArgumentNullException("l");
            var result = new MatrixDouble(l.Rows, l.Cols);
            // Loops over the flat array directly, since a scalar applies the same way to every
            // element regardless of shape.
            for (int i = 0; i < l.Rows * l.Cols; i++)
            {
                result.mMatrixArray[i] = l.mMatrixArray[i] * r;
            }

            return result;
        }

        /// <summary>
        /// Subtraction by a Unitary value
        /// </summary>
        /// <param name="l"></param>
        /// <param name="r"></param>
        /// <returns></returns>
        public static MatrixDouble operator -(MatrixDouble l, double r)
        {
            if (l == null)
                throw new ArgumentNullException("l");
            var result = new MatrixDouble(l.Rows, l.Cols);
            for (int i = 0; i < l.Rows * l.Cols; i++)
            {
                result.mMatrixArray[i] = l.mMatrixArray[i] - r;
            }

            return result;
        }

        /// <summary>
        /// Addition by a Unitary value
        /// </summary>
        /// <param name="l"></param>
        /// <param name="r"></param>
        /// <returns></returns>
        public static MatrixDouble operator +(MatrixDouble l, double r)
        {
            if (l == null)
                throw new ArgumentNullException("l");
            var result = new MatrixDouble(l.Rows, l.Cols);
            for (int i = 0; i < l.Rows * l.Cols; i++)
            {
                result.mMatrixArray[i] = l.mMatrixArray[i] + r;
            }

            return result;
        }


        #region Object Overrides
        #region IFormattable Members

        /// <summary>
        /// Formats the value of the current instance using the specified format.
        /// </summary>
        /// <param name="format">A System.String containing a format.</param>
        /// <param name="formatProvider">
        /// A System.IFormatProvider to use to format the value.
        /// </param>
        /// <returns>Formatted string</returns>
        public string ToString(string format, IFormatProvider formatProvider)
        {
            // Each row becomes "[ a b c ]" followed by a newline, including after the last row; a
            // matrix with zero rows gives an empty string.
            var sb = new StringBuilder();
            for (int i = 0; i < mRows; i++)
            {
                sb.Append("[");
                for (int j = 0; j < mCols; j++)
                {
                    sb.Append(" ");
                    // The format string is a numeric format (such as "F2") applied to each value;
                    // a null or empty format uses the general format.
                    sb.Append(this[i, j].ToString(format, formatProvider));
                }
                sb.Append(" ]");
                sb.AppendLine();
            }
            return sb.ToString();
        }

        /// <summary>
        /// Formats the value of the current instance using the specified format.
        /// </summary>
        /// <param name="format">A System.String containing a format.</param>
        /// <returns>Formatted string</returns>
        public string ToString(string format)
        {
            // Defaults to the invariant culture, not the current one.
            return ToString(format, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Formats the value of the current instance using the specified format.
        /// </summary>
        /// <param name="formatProvider">
        /// A System.IFormatProvider to use to format the value.
        /// </param>
        /// <returns>Formatted string</returns>
        public string ToString(IFormatProvider formatProvider)
        {
            return ToString(string.Empty, formatProvider);
        }

        #endregion


        /// <summary>
        /// Koerces matrix to a user friendly string.
        /// </summary>
        /// <returns>String of values in matrix with tabs and cariage returns</returns>
        public override string ToString()
        {
            return ToString(string.Empty, CultureInfo.InvariantCulture);
        }
        #endregion

        #region Interface Implementations
        #region IEquatable<Matrix<T>> Members

        /// <summary>
        /// Determines whether this matrix equals another.
        /// </summary>
        /// <param name="other"></param>
        /// <returns>True if matrices are equal, false otherwise.</returns>
        public bool Equals(MatrixDouble other)
        {
            // The arrays are compared element by element, so matrices with equal dimensions and
            // equal elements are equal even when they hold separate arrays.
            return other != null && mRows == other.Rows && mCols == other.Cols &&
                   mMatrixArray.SequenceEqual(other.mMatrixArray);
        }

        #endregion

        /// <summary>
        /// Determines wherther this matrix equals an object.
        /// </summary>
        /// <param name="obj"></param>
        /// <returns>True if this matrix equals the other object, false otherwise.</returns>
        public override bool Equals(object obj)
        {
            var matrix = obj as MatrixDouble;
            return matrix != null && Equals(matrix);
        }

        /// <summary>
        /// Gets a hash code for this matrix.
        /// </summary>
        /// <returns>Hashcode for this matrix.</returns>
        public override int GetHashCode()
        {
            unchecked
            {
                // Combines dimensions and the element hashes, staying consistent with
                // Equals; unchecked lets the multiplication wrap instead of throwing.
                int hash = 19;
                hash = (hash * 7) + mRows.GetHashCode();
                hash = (hash * 7) + mCols.GetHashCode();
                foreach (double value in mMatrixArray)
                    hash = (hash * 7) + value.GetHashCode();
                return hash;
            }
        }
        #endregion
    }
}
