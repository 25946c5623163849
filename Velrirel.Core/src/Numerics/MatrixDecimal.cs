using System;
using System.Globalization;
using System.Linq;
using System.Text;
using Velrirel.Properties;

namespace Velrirel.Numerics
{
    /// <summary>
    /// Non static matrix over decimals
    /// </summary>
    public sealed class MatrixDecimal : IFormattable, IEquatable<MatrixDecimal>
    {
        /// <summary>
        /// Dimensions are fixed at construction; the element array is sized rows * cols and never
        /// resized.
        /// </summary>
        readonly int mRows;
        readonly int mCols;
        // We'll use a typical implementation which uses a single generic dimensional array
        // to emulate a two dimentional array.
        readonly decimal[] mMatrixArray;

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
        public MatrixDecimal(int rows, int cols)
        {
            // Elements start at decimal zero. A negative product throws from the allocation; an
            // overflowing product wraps in the default unchecked context.
            mMatrixArray = new decimal[rows * cols];
            mCols = cols;
            mRows = rows;
        }

        /// <summary>
        /// Create a matrix initialized over an array
        /// </summary>
        /// <param name="rows">Number of Rows</param>
        /// <param name="cols">Number of Columns</param>
        /// <param name="matrix">Matrix array</param>
        public MatrixDecimal(int rows, int cols, decimal[] matrix)
        {
            if (matrix == null)
            {
                throw new ArgumentNullException("matrix");
            }
            // Only the element count is checked, not the shape, so a 6-element array fits both 2x3
            // and 3x2.
            if (rows * cols == matrix.Length)
            {
                mRows = rows;
                mCols = cols;
                // The clone keeps the matrix independent of the caller's array, which also makes
                // Copy a real duplicate.
                mMatrixArray = (decimal[])matrix.Clone();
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
        public MatrixDecimal Copy()
        {
            return new MatrixDecimal(mRows, mCols, mMatrixArray);
        }

        /// <summary>
        /// Allows you to refer to each element with 2 indexers
        /// </summary>
        /// <param name="row"></param>
        /// <param name="col"></param>
        /// <returns></returns>
        public decimal this[int row, int col]
        {
            // Row-major index row * Cols + col; (1, 2) of a 2x3 matrix is slot 5. An out-of-range
            // column that stays inside the array reads the next row instead of throwing.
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
        public static MatrixDecimal IdentityMatrix(int size)
        {
            var result = new MatrixDecimal(size, size);
            for (int i = 0; i < size; i++)
            {
                // Diagonal slots are Cols + 1 apart: 0, 4, 8 for a 3x3.
                result.mMatrixArray[i * result.Cols + i] = decimal.One;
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
            // The temp keeps the first row's value before it is overwritten; equal indices leave
            // the row unchanged.
            decimal temp;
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
            decimal temp;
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
        public static MatrixDecimal operator *(MatrixDecimal l, MatrixDecimal r)
        {
            if (l == null)
                throw new ArgumentNullException("l");
            if (r == null)
                throw new ArgumentNullException("r");
            // The result is l.Rows x r.Cols; each cell sums l.Cols products.
            if (l.Cols == r.Rows)
            {
                var result = new MatrixDecimal(l.Rows, r.Cols);
                for (int i = 0; i < l.Rows; i++)
                {
                    for (int j = 0; j < r.Cols; j++)
                    {
                        decimal temp = 0;
                        // Decimal arithmetic throws OverflowException when a value leaves decimal
                        // range, even in an unchecked context, unlike the int matrix.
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
        public static MatrixDecimal operator *(MatrixDecimal l, decimal r)
        {
            if (l == null)
                throw new ArgumentNullException("l");
            var result = new MatrixDecimal(l.Rows, l.Cols);
            // The scalar is applied element by element over the flat array; decimal overflow
            // throws here too.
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
        public static MatrixDecimal operator -(MatrixDecimal l, decimal r)
        {
            if (l == null)
                throw new ArgumentNullException("l");
            var result = new MatrixDecimal(l.Rows, l.Cols);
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
        public static MatrixDecimal operator +(MatrixDecimal l, decimal r)
        {
            if (l == null)
                throw new ArgumentNullException("l");
            var result = new MatrixDecimal(l.Rows, l.Cols);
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
            // Output is one "[ a b ]" line per row with a trailing newline; zero rows give an
            // empty string.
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
            // Uses the invariant culture, not the current one.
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
        public bool Equals(MatrixDecimal other)
        {
            // Elements are compared by value, in order.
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
            var matrix = obj as MatrixDecimal;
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
                // Hashes the dimensions and the element values, matching Equals; unchecked lets
                // the multiplications wrap.
                int hash = 19;
                hash = (hash * 7) + mRows.GetHashCode();
                hash = (hash * 7) + mCols.GetHashCode();
                foreach (decimal value in mMatrixArray)
                    hash = (hash * 7) + value.GetHashCode();
                return hash;
            }
        }
        #endregion
    }
}
