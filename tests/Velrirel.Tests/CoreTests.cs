/*
 * Checks the Velrirel core helpers against values worked by hand: matrix arithmetic and equality,
 * number and string formatting, natural sorting, and rounding to an interval. Every test is
 * self-contained and compares exact outputs, so a failing case names the exact input.
 */
using System;
using System.Globalization;
using System.Linq;
using Velrirel.Core;
using Velrirel.Numerics;
using Xunit;

namespace Velrirel.Tests
{
    public class CoreTests
    {
        [Fact]
        public void MatrixMultipliesAndChecksShapes()
        {
            // The data is row-major, so a is [[1, 2], [3, 4]].
            var a = new MatrixDouble(2, 2, new double[] { 1, 2, 3, 4 });
            var b = new MatrixDouble(2, 1, new double[] { 5, 6 });
            // a × b gives [1·5 + 2·6, 3·5 + 4·6], which is [17, 39].
            var p = a * b;
            Assert.Equal(17.0, p[0, 0]);
            Assert.Equal(39.0, p[1, 0]);
            var same = a * MatrixDouble.IdentityMatrix(2);
            Assert.Equal(new[] { 1.0, 2, 3, 4 }, new[] { same[0, 0], same[0, 1], same[1, 0], same[1, 1] });
            // A 2×1 matrix times a 2×2 matrix has mismatched inner sizes of 1 and 2, so the
            // product must throw.
            Assert.Throws<ArgumentException>(() => b * a);
        }

        [Fact]
        public void MatricesWithEqualElementsAreEqualAndPrintTheirValues()
        {
            var a = new MatrixDouble(1, 2, new[] { 1.5, -2.0 });
            // A copy must compare equal and hash the same as the original.
            Assert.True(a.Equals(a.Copy()));
            Assert.Equal(a.GetHashCode(), a.Copy().GetHashCode());
            Assert.True(new MatrixInt(1, 2, new[] { 1, 2 }).Equals(new MatrixInt(1, 2, new[] { 1, 2 })));
            Assert.True(new MatrixDecimal(1, 1, new[] { 2.5m }).Equals(new MatrixDecimal(1, 1, new[] { 2.5m })));
            Assert.Equal("[ 1.5 -2 ]" + Environment.NewLine, a.ToString());
            // The "F2" format applies to each element, so −2 prints as −2.00.
            Assert.Equal("[ 1.50 -2.00 ]" + Environment.NewLine, a.ToString("F2"));
            Assert.Equal("[ 1 2 ]" + Environment.NewLine, new MatrixInt(1, 2, new[] { 1, 2 }).ToString(CultureInfo.InvariantCulture));
            Assert.Equal("[ 2.5 ]" + Environment.NewLine, new MatrixDecimal(1, 1, new[] { 2.5m }).ToString());
        }

        /// <summary>
        /// 1234.5 at 3 figures rounds to 1230 with a group separator. 9.9951 rounds into the next
        /// decade and still shows three figures, "10.0". Zero keeps three figures as "0.00".
        /// </summary>
        [Theory]
        [InlineData(1234.5, 3, "1,230")]
        [InlineData(0.012345, 3, "0.0123")]
        [InlineData(9.9951, 3, "10.0")]
        [InlineData(0.0, 3, "0.00")]
        public void SignificantFiguresFormat(double value, int figures, string expected)
        {
            Assert.Equal(expected, value.ToSigFigString(figures, CultureInfo.InvariantCulture));
        }

        [Fact]
        public void NaturalSortOrdersNumbersByValue()
        {
            // Case is ignored, and digit runs compare by value, so 2 sorts before 10.
            var sorted = new[] { "file10", "file2", "File1" }.OrderBy(s => s, NaturalStringComparer.OrdinalIgnoreCase).ToArray();
            Assert.Equal(new[] { "File1", "file2", "file10" }, sorted);
        }

        [Fact]
        public void RoundsFloorsAndCeilsToAnInterval()
        {
            Assert.Equal(1.235, MathExt.Round(1.2345, 0.005), 12);
            // Round(10, 7) gives 7 because 10 is nearer 7 than 14. Floor(8, 7) gives 7, Ceiling(5,
            // 4) gives 8, and Floor(−5, 3) drops to −6.
            Assert.Equal((7, 7, 8, -6), (MathExt.Round(10, 7), MathExt.Floor(8, 7), MathExt.Ceiling(5, 4), MathExt.Floor(-5, 3)));
            Assert.Equal(2.0, MathExt.Floor(2.9, 1.0));
        }

        [Fact]
        public void NegativeValuesGoToTheNearestLowerOrUpperMultiple()
        {
            // −5 is 1 from −6 and 2 from −3, so Round gives −6 while Ceiling gives −3. The long
            // overloads must agree.
            Assert.Equal((-6, -3), (MathExt.Round(-5, 3), MathExt.Ceiling(-5, 3)));
            Assert.Equal((-6L, -6L, -3L), (MathExt.Round(-5L, 3L), MathExt.Floor(-5L, 3L), MathExt.Ceiling(-5L, 3L)));
        }

        [Fact]
        public void QuadraticFormulaFindsTheDoubleRootOfAPerfectSquare()
        {
            // x² − 2x + 1 has a discriminant of 0, so both roots are 1 and no exception flag is
            // set.
            var r = MathExt.QuadraticFormula(1, -2, 1);
            Assert.Equal((MathExceptions.None, 1.0, 1.0), (r.Exceptions, r.Answer1, r.Answer2));
        }

        [Fact]
        public void NumberFormatterAbbreviatesThousandsMillionsAndBillions()
        {
            var f = new NumberFormatter();
            // 999 stays unabbreviated. The sign survives on −1.2k, and the "0.#" format drops the
            // trailing zero on 3B.
            Assert.Equal("2.5M 999 -1.2k 3B", string.Format(CultureInfo.InvariantCulture, "{0} {1} {2} {3}",
                f.Format("{0:0.#}", 2500000, CultureInfo.InvariantCulture), f.Format("{0:0.#}", 999, CultureInfo.InvariantCulture),
                f.Format("{0:0.#}", -1234.0, CultureInfo.InvariantCulture), f.Format("{0:0.#}", 3e9, CultureInfo.InvariantCulture)));
        }

        [Fact]
        public void NumberFormatterWorksAsTheProviderOfAFormatString()
        {
            // Passed as the format provider, the formatter abbreviates 3000000 under "0" and
            // leaves 999 unformatted.
            Assert.Equal("3M 999", string.Format(new NumberFormatter(), "{0:0} {1}", 3000000, 999));
        }

        [Fact]
        public void StringExtensionsElideTrimAndReadHex()
        {
            // The elided text ends in an ellipsis after "hello" and does not cut into "world".
            Assert.Equal("hello…", "hello world again".Elide(8));
            Assert.Equal("world", "helloworld".RemovePrefix("hello"));
            // The "0x" prefix and mixed-case digits are accepted. The three-digit "abc" must
            // throw.
            Assert.Equal(new byte[] { 0x0A, 0xFF }, "0x0aFF".HexToByteArray());
            Assert.Throws<ArgumentException>(() => "abc".HexToByteArray());
        }
    }
}
