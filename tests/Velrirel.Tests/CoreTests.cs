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
            var a = new MatrixDouble(2, 2, new double[] { 1, 2, 3, 4 });
            var b = new MatrixDouble(2, 1, new double[] { 5, 6 });
            var p = a * b;
            Assert.Equal(17.0, p[0, 0]);
            Assert.Equal(39.0, p[1, 0]);
            var same = a * MatrixDouble.IdentityMatrix(2);
            Assert.Equal(new[] { 1.0, 2, 3, 4 }, new[] { same[0, 0], same[0, 1], same[1, 0], same[1, 1] });
            Assert.Throws<ArgumentException>(() => b * a);
        }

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
            var sorted = new[] { "file10", "file2", "File1" }.OrderBy(s => s, NaturalStringComparer.OrdinalIgnoreCase).ToArray();
            Assert.Equal(new[] { "File1", "file2", "file10" }, sorted);
        }
    }
}
