using System;
using System.Globalization;
using System.Linq;
using System.Text;
using Velrirel.Properties;

namespace Velrirel.Numerics
{
    /// <summary>
    /// Non static matrix over ints
    /// </summary>
    public sealed class MatrixInt : IFormattable, IEquatable<MatrixInt>
    {
        /// <summary>
        /// Dimensions are fixed at construction; the element array is sized rows * cols and never
        /// resized.
        /// </summary>
        readonly int mRows;
        readonly int mCols;
        // We'll use a typical implementation which uses a single generic dimensional array
        // to emulate a two dimentional array.
        readonly int[] mMatrixArray;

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
        public MatrixInt(int rows, int cols)
        {
            // Elements start at 0. A negative product throws from the allocation; rows * cols can
            // wrap on overflow, since this is unchecked by default.
            mMatrixArray = new int[rows * cols];
            mCols = cols;
            mRows = rows;
        }

        /// <summary>
        /// Create a matrix initialized over an array
        /// </summary>
        /// <param name="rows">Number of Rows</param>
        /// <param name="cols">Number of Columns</param>
        /// <param name="matrix">Matrix array</param>
        public MatrixInt(int rows, int cols, int[] matrix)
        {
            if (matrix == null)
            {
                throw new ArgumentNullException("matrix");
            }
            // Only the total count is checked, so a 2x3 and a 3x2 shape both accept a 6-element
            // array.
            if (rows * cols == matrix.Length)
            {
                mRows = rows;
                mCols = cols;
                // Cloned so the matrix does not share storage with the caller; Copy depends on
                // this for an independent duplicate.
                mMatrixArray = (int[])matrix.Clone();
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
        public MatrixInt Copy()
        {
            return new MatrixInt(mRows, mCols, mMatrixArray);
        }

        /// <summary>
        /// Allows you to refer to each element with 2 indexers
        /// </summary>
        /// <param name="row"></param>
        /// <param name="col"></param>
        /// <returns></returns>
        public int this[int row, int col]
        {
            // Row-major: (row, col) maps to row * Cols + col, so (1, 2) in a 2x3 matrix is index
            // 5. A column past the end reads into the next row rather than throwing.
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
        public static MatrixInt IdentityMatrix(int size)
        {
            var result = new MatrixInt(size, size);
            for (int i = 0; i < size; i++)
            {
                // Diagonal cells are Cols + 1 apart in the flat array: 0, 4, 8 for size 3.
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
            // The temp keeps the first row's value before it is overwritten; swapping a row with
            // itself changes nothing.
            int temp;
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
            int temp;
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
        public static MatrixInt operator *(MatrixInt l, MatrixInt r)
        {
            if (l == null)
                throw new ArgumentNullException("l");
            if (r == null)
                throw new ArgumentNullException("r");
            // The result is l.Rows x r.Cols; each cell sums l.Cols products.
            if (l.Cols == r.Rows)
            {
                var result = new MatrixInt(l.Rows, r.Cols);
                for (int i = 0; i < l.Rows; i++)
                {
                    for (int j = 0; j < r.Cols; j++)
                    {
                        int temp = 0;
                        // Int products and sums wrap silently on overflow, since the default
                        // context is unchecked.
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
        public static MatrixInt operator *(MatrixInt l, int r)
        {
            if (l == null)
                throw new ArgumentNullException("l");
            var result = new MatrixInt(l.Rows, l.Cols);
            // Scalar operations walk the flat array, and int arithmetic here wraps on overflow as
            // well.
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
        public static MatrixInt operator -(MatrixInt l, int r)
        {
            if (l == null)
                throw new ArgumentNullException("l");
            var result = new MatrixInt(l.Rows, l.Cols);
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
        public static MatrixInt operator +(MatrixInt l, int r)
        {
            if (l == null)
                throw new ArgumentNullException("l");
            var result = new MatrixInt(l.Rows, l.Cols);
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
            // Rows are written as "[ a b ]" plus a newline, one per row; zero rows give an empty
            // string.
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
        public bool Equals(MatrixInt other)
        {
            // Elements are compared in order, so separately built matrices with identical
            // elements compare equal.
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
            var matrix = obj as MatrixInt;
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
                // Built from dimensions and the elements, matching Equals; unchecked
                // lets the multiplications wrap.
                int hash = 19;
                hash = (hash * 7) + mRows.GetHashCode();
                hash = (hash * 7) + mCols.GetHashCode();
                foreach (int value in mMatrixArray)
                    hash = (hash * 7) + value.GetHashCode();
                return hash;
            }
        }
        #endregion
    }
}
