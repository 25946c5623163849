/*
 * Matrix wraps a fixed-size two-dimensional array of doubles, indexed [row, column]. The
 * constructors build either a zero matrix of a given size or a one-column vector from a sequence.
 * Transpose, Invert and the arithmetic operators all return new matrices and leave their operands
 * unchanged; only the indexer setter alters a matrix in place. Equality compares sizes and then
 * every element exactly, and GetHashCode uses the same data, so equal matrices hash alike.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace Bratero.Modeling.UnitOperation.Solvers
{
    /// <summary>
    /// Dense matrix of doubles for the Broyden solver: the inverse Jacobian, its rank-one updates,
    /// and column vectors of residuals (built from an <see cref="IEnumerable{T}"/> of doubles).
    /// <see cref="Empty"/> is the absent matrix (null), which an unset field equals.
    /// </summary>
    internal class Matrix
    {
        /// <summary>
        /// Because Empty is null, `m == Empty` goes through operator == and is true only when m is
        /// also null.
        /// </summary>
        public static readonly Matrix Empty = null;

        private readonly double[,] values;

        public Matrix(int rows, int columns)
        {
            // Zero is allowed for either size, so a 0x0 matrix is valid and ToString gives it as
            // an empty string.
            if (rows < 0)
                throw new ArgumentOutOfRangeException(nameof(rows));
            if (columns < 0)
                throw new ArgumentOutOfRangeException(nameof(columns));
            values = new double[rows, columns];
        }

        /// <summary>
        /// A column vector holding the given values.
        /// </summary>
        public Matrix(IEnumerable<double> column)
        {
            if (column == null)
                throw new ArgumentNullException(nameof(column));
            // The sequence is copied once, so a lazy sequence is enumerated only once; for
            // example, {1, 2, 3} gives a 3x1 matrix.
            var items = column.ToArray();
            values = new double[items.Length, 1];
            for (var i = 0; i < items.Length; i++)
                values[i, 0] = items[i];
        }

        public int Rows
        {
            get { return values.GetLength(0); }
        }

        public int Columns
        {
            get { return values.GetLength(1); }
        }

        public double this[int row, int column]
        {
            get { return values[row, column]; }
            set { values[row, column] = value; }
        }

        public Matrix Transpose()
        {
            // Sizes are swapped, so a 2x3 matrix becomes 3x2 with result[c, r] = this[r, c].
            var result = new Matrix(Columns, Rows);
            for (var r = 0; r < Rows; r++)
                for (var c = 0; c < Columns; c++)
                    result[c, r] = values[r, c];
            return result;
        }

        /// <summary>
        /// Inverse by Gauss-Jordan elimination with partial pivoting.
        /// </summary>
        /// <exception cref="InvalidOperationException">The matrix is not square or is singular.</exception>
        public Matrix Invert()
        {
            if (Rows != Columns)
                throw new InvalidOperationException("Only a square matrix can be inverted.");

            var n = Rows;
            // Row operations run on a copy so this matrix is not changed. The inverse starts as
            // the identity and gets every row operation applied to the copy, so it holds the
            // inverse once the copy has been reduced to the identity.
            var a = (double[,])values.Clone();
            var inverse = new Matrix(n, n);
            for (var i = 0; i < n; i++)
                inverse[i, i] = 1d;

            for (var col = 0; col < n; col++)
            {
                // Partial pivoting: the row at or below the diagonal with the largest absolute
                // value in this column becomes the pivot. For a column of 0.001 and 5, row 1 is
                // chosen, which avoids dividing by the small value.
                var pivot = col;
                for (var r = col + 1; r < n; r++)
                {
                    if (Math.Abs(a[r, col]) > Math.Abs(a[pivot, col]))
                        pivot = r;
                }

                // Since the pivot has the largest magnitude, a zero pivot means the whole
                // remaining column is zero. Comparisons with NaN are false, so a NaN on the
                // diagonal stays the pivot and is reported here. Only an exact zero counts; a tiny
                // nonzero pivot passes.
                if (a[pivot, col] == 0d || double.IsNaN(a[pivot, col]))
                    throw new InvalidOperationException("The matrix is singular and cannot be inverted.");

                // Rows are swapped in both arrays so that the copy and the inverse stay in step.
                if (pivot != col)
                {
                    for (var c = 0; c < n; c++)
                    {
                        (a[col, c], a[pivot, c]) = (a[pivot, c], a[col, c]);
                        (inverse.values[col, c], inverse.values[pivot, c]) = (inverse.values[pivot, c], inverse.values[col, c]);
                    }
                }

                // The pivot is saved before the loop because a[col, col] becomes 1 partway through
                // it. For [[2, 0], [0, 4]], row 0 is divided by 2, which gives an inverse row of
                // [0.5, 0].
                var scale = a[col, col];
                for (var c = 0; c < n; c++)
                {
                    a[col, c] /= scale;
                    inverse.values[col, c] /= scale;
                }

                // Every other row is cleared, above and below the pivot, so no back-substitution
                // is needed. Finishing the 2x2 example, row 1 is divided by 4, which gives [0,
                // 0.25].
                for (var r = 0; r < n; r++)
                {
                    if (r == col)
                        continue;
                    var factor = a[r, col];
                    // A row that already has zero in this column is skipped, since subtracting
                    // zero times the pivot row would change nothing.
                    if (factor == 0d)
                        continue;
                    for (var c = 0; c < n; c++)
                    {
                        a[r, c] -= factor * a[col, c];
                        inverse.values[r, c] -= factor * inverse.values[col, c];
                    }
                }
            }

            return inverse;
        }

        public static Matrix operator +(Matrix l, Matrix r)
        {
            // A null operand, including Empty, throws ArgumentNullException, and operands of
            // different sizes throw ArgumentException.
            CheckSameSize(l, r);
            var result = new Matrix(l.Rows, l.Columns);
            for (var i = 0; i < l.Rows; i++)
                for (var j = 0; j < l.Columns; j++)
                    result[i, j] = l[i, j] + r[i, j];
            return result;
        }

        public static Matrix operator -(Matrix l, Matrix r)
        {
            CheckSameSize(l, r);
            var result = new Matrix(l.Rows, l.Columns);
            for (var i = 0; i < l.Rows; i++)
                for (var j = 0; j < l.Columns; j++)
                    result[i, j] = l[i, j] - r[i, j];
            return result;
        }

        public static Matrix operator *(Matrix l, Matrix r)
        {
            if (l == null)
                throw new ArgumentNullException(nameof(l));
            if (r == null)
                throw new ArgumentNullException(nameof(r));
            // The inner sizes must match; for example, a 2x3 matrix times a 3x1 gives a 2x1
            // matrix, where each entry sums three products.
            if (l.Columns != r.Rows)
                throw new ArgumentException("The matrix sizes do not match for multiplication.");

            var result = new Matrix(l.Rows, r.Columns);
            for (var i = 0; i < l.Rows; i++)
                for (var j = 0; j < r.Columns; j++)
                {
                    var sum = 0d;
                    for (var k = 0; k < l.Columns; k++)
                        sum += l[i, k] * r[k, j];
                    result[i, j] = sum;
                }
            return result;
        }

        /// <summary>
        /// The matrix times a column vector; returns the resulting vector.
        /// </summary>
        public static IEnumerable<double> operator *(Matrix l, IEnumerable<double> vector)
        {
            // The vector is wrapped as a one-column matrix, so its length must equal l.Columns.
            // The result is copied into a list so callers do not re-read the product.
            var product = l * new Matrix(vector);
            return Enumerable.Range(0, product.Rows).Select(i => product[i, 0]).ToList();
        }

        public static Matrix operator *(Matrix l, double factor)
        {
            if (l == null)
                throw new ArgumentNullException(nameof(l));
            var result = new Matrix(l.Rows, l.Columns);
            for (var i = 0; i < l.Rows; i++)
                for (var j = 0; j < l.Columns; j++)
                    result[i, j] = l[i, j] * factor;
            return result;
        }

        /// <summary>
        /// A scalar on the left gives the same result as a scalar on the right.
        /// </summary>
        public static Matrix operator *(double factor, Matrix r)
        {
            return r * factor;
        }

        public static bool operator ==(Matrix l, Matrix r)
        {
            // Two nulls are equal here; a single null is unequal to any matrix.
            if (ReferenceEquals(l, r))
                return true;
            if (l is null || r is null)
                return false;
            if (l.Rows != r.Rows || l.Columns != r.Columns)
                return false;
            for (var i = 0; i < l.Rows; i++)
                for (var j = 0; j < l.Columns; j++)
                    if (!l[i, j].Equals(r[i, j]))
                        return false;
            return true;
        }

        public static bool operator !=(Matrix l, Matrix r)
        {
            return !(l == r);
        }

        public override bool Equals(object obj)
        {
            return obj is Matrix m && this == m;
        }

        public override int GetHashCode()
        {
            // Enumerating a double[,] visits the elements row by row, so both the element order
            // and the size affect the hash.
            var hash = new HashCode();
            hash.Add(Rows);
            hash.Add(Columns);
            foreach (var v in values)
                hash.Add(v);
            return hash.ToHashCode();
        }

        /// <summary>
        /// Each row is written in brackets with no separator between rows; for example, the 2x2
        /// identity gives "[1, 0][0, 1]". Values use six significant digits and a dot for the
        /// decimal point.
        /// </summary>
        public override string ToString()
        {
            var builder = new StringBuilder();
            for (var i = 0; i < Rows; i++)
            {
                builder.Append('[');
                for (var j = 0; j < Columns; j++)
                {
                    if (j > 0)
                        builder.Append(", ");
                    builder.Append(values[i, j].ToString("G6", CultureInfo.InvariantCulture));
                }
                builder.Append(']');
            }
            return builder.ToString();
        }

        private static void CheckSameSize(Matrix l, Matrix r)
        {
            if (l == null)
                throw new ArgumentNullException(nameof(l));
            if (r == null)
                throw new ArgumentNullException(nameof(r));
            if (l.Rows != r.Rows || l.Columns != r.Columns)
                throw new ArgumentException("The matrix sizes do not match.");
        }
    }
}
