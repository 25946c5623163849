/*
 * Stores a dense matrix of doubles in one row-major array and offers element access, row and
 * column swaps, matrix and scalar arithmetic, formatting and value equality. Rows and Cols are
 * fixed at construction, so any result of a different shape is a new instance. The indexer,
 * SwapRow, SwapColumn, Divide and Subtract change this matrix's array in place. The arithmetic
 * operators never modify their operands and always return fresh matrices.
 */
using System;
using System.Linq;
using System.Text;

namespace Bratero.Numerics
{
	public sealed class MatrixDouble : IFormattable, System.IEquatable<MatrixDouble>
	{
		private readonly int mRows;
		private readonly int mCols;
		/// <summary>
		/// Element (row, col) lives at row * mCols + col; for a 2x3 matrix, element (1, 2) is at
		/// index 5.
		/// </summary>
		private readonly double[] mMatrixArray;

		public int Rows
		{
			get { return mRows; }
		}

		public int Cols
		{
			get { return mCols; }
		}

		/// <summary>
		/// Every element starts at 0.0.
		/// </summary>
		public MatrixDouble(int rows, int cols)
		{
			this.mMatrixArray = new double[rows * cols];
			this.mCols = cols;
			this.mRows = rows;
		}

		public MatrixDouble(int rows, int cols, double[] matrix)
		{
		    if (matrix == null)
		        throw new ArgumentNullException("matrix");
			// The array must hold exactly rows * cols values. It is cloned, so later changes to
			// the caller's array do not reach this matrix.
			if (rows * cols == matrix.Length)
			{
				this.mRows = rows;
				this.mCols = cols;
				this.mMatrixArray = (double[])matrix.Clone();
				return;
			}
			throw new ArgumentException();
		}

		/// <summary>
		/// Goes through the cloning constructor, so the copy shares no storage with this matrix.
		/// </summary>
		public MatrixDouble Copy()
		{
			return new MatrixDouble(this.mRows, this.mCols, this.mMatrixArray);
		}

		/// <summary>
		/// Callers must keep row below Rows and col below Cols, because the array's own bounds
		/// check sees only the flat index.
		/// </summary>
		public double this[int row, int col]
		{
			get
			{
				return this.mMatrixArray[row * this.mCols + col];
			}
			set
			{
				this.mMatrixArray[row * this.mCols + col] = value;
			}
		}

		/// <summary>
		/// Starts from an all-zero matrix and sets only the diagonal.
		/// </summary>
		public static MatrixDouble IdentityMatrix(int size)
		{
			var matrix = new MatrixDouble(size, size);
			for (int i = 0; i < size; i++)
			{
				matrix.mMatrixArray[i * matrix.Cols + i] = 1.0;
			}
			return matrix;
		}

		/// <summary>
		/// Swaps in place across all Cols entries of the two rows.
		/// </summary>
		public void SwapRow(int row1, int row2)
		{
			for (int i = 0; i < this.Cols; i++)
			{
				var temp = this[row1, i];
				this[row1, i] = this[row2, i];
				this[row2, i] = temp;
			}
		}

		public void SwapColumn(int col1, int col2)
		{
			for (int i = 0; i < this.mRows; i++)
			{
				var temp = this[i, col1];
				this[i, col1] = this[i, col2];
				this[i, col2] = temp;
			}
		}

		/// <summary>
		/// Entry (i, j) of the result is the dot product of row i of l and column j of r, and the
		/// result is l.Rows by r.Cols; a 2x3 times a 3x4 gives a 2x4. If l.Cols differs from
		/// r.Rows, it throws ArgumentException.
		/// </summary>
		public static MatrixDouble operator *(MatrixDouble l, MatrixDouble r)
		{
            if (l == null)
                throw new ArgumentNullException("l");
            if (r == null)
                throw new ArgumentNullException("r");
            if (l.Cols == r.Rows)
			{
				MatrixDouble matrixDouble = new MatrixDouble(l.Rows, r.Cols);
				for (int i = 0; i < l.Rows; i++)
				{
					for (int j = 0; j < r.Cols; j++)
					{
						double num = 0.0;
						for (int k = 0; k < l.Cols; k++)
						{
							num += l[i, k] * r[k, j];
						}
						matrixDouble[i, j] = num;
					}
				}
				return matrixDouble;
			}
			throw new ArgumentException();
		}

		/// <summary>
		/// Scales every element into a new matrix and leaves the operand unchanged.
		/// </summary>
		public static MatrixDouble operator *(MatrixDouble l, double r)
		{
            if (l == null)
                throw new ArgumentNullException("l");
			var matrix = new MatrixDouble(l.Rows, l.Cols);
			for (int i = 0; i < (l.Rows * l.Cols); i++)
			{
				matrix.mMatrixArray[i] = l.mMatrixArray[i] * r;
			}
			return matrix;
		}

		/// <summary>
		/// Subtracts the scalar from every element, including those off the diagonal.
		/// </summary>
		public static MatrixDouble operator -(MatrixDouble l, double r)
		{
            if (l == null)
                throw new ArgumentNullException("l");
			var matrix = new MatrixDouble(l.Rows, l.Cols);
			for (int i = 0; i < (l.Rows * l.Cols); i++)
			{
				matrix.mMatrixArray[i] = l.mMatrixArray[i] - r;
			}
			return matrix;
		}

		public static MatrixDouble operator +(MatrixDouble l, double r)
		{
            if (l == null)
                throw new ArgumentNullException("l");
			var matrix = new MatrixDouble(l.Rows, l.Cols);
			for (int i = 0; i < (l.Rows * l.Cols); i++)
			{
				matrix.mMatrixArray[i] = l.mMatrixArray[i] + r;
			}
			return matrix;
		}

		/// <summary>
		/// Writes one line per row in the form "[ a b c ]", formatting each value with format and
		/// formatProvider.
		/// </summary>
		public string ToString(string format, IFormatProvider formatProvider)
		{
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
		/// Uses the invariant culture, so the output does not depend on the current culture.
		/// </summary>
		public string ToString(string format)
		{
			return ToString(format, System.Globalization.CultureInfo.InvariantCulture);
		}

		public string ToString(IFormatProvider formatProvider)
		{
			return ToString(string.Empty, formatProvider);
		}

		public override string ToString()
		{
			return ToString(string.Empty, System.Globalization.CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Two matrices are equal only when their shapes and every element in order match, so a 2x3
		/// and a 3x2 with the same values differ.
		/// </summary>
		public bool Equals(MatrixDouble other)
		{
			return other != null &&
				   mRows == other.Rows &&
				   mCols == other.Cols &&
				   mMatrixArray.SequenceEqual(other.mMatrixArray);
		}

		public override bool Equals(object obj)
		{
			var otherMat = obj as MatrixDouble;
			return otherMat != null && Equals(otherMat);
		}

		/// <summary>
		/// In the default unchecked context the arithmetic wraps on overflow instead of throwing.
		/// </summary>
		public override int GetHashCode()
		{
			int hashcode = 19;
			hashcode = hashcode * 7 + this.mRows.GetHashCode();
			hashcode = hashcode * 7 + this.mCols.GetHashCode();
			// Hashes the elements, which matches the element-wise Equals above.
			foreach (var element in this.mMatrixArray)
			{
				hashcode = hashcode * 7 + element.GetHashCode();
			}
			return hashcode;
		}

	    /// <summary>
	    /// Divides the stored element in place through a ref and returns the new value; for
	    /// example, 6 divided by 4 stores and returns 1.5.
	    /// </summary>
	    public double Divide(int row, int col, double divisor)
	    {
	        ref var value = ref mMatrixArray[row * mCols + col];
	        return value = value / divisor;
	    }

	    /// <summary>
	    /// Follows the same in-place pattern as Divide, storing and returning the element minus
	    /// subtrahend.
	    /// </summary>
	    public double Subtract(int row, int col, double subtrahend)
	    {
	        ref var value = ref mMatrixArray[row * mCols + col];
	        return value = value - subtrahend;
	    }
	}
}
