/*
 * Checks the formula evaluator: binary and unary operators with their precedence and
 * associativity, built-in functions, names resolved through its two events, faults that carry the
 * column where they arise, and the formatting entry point. Each case builds a fresh evaluator, so
 * no handler carries over between cases.
 */
using System.Globalization;
using Bratero.IndustrialApps.Edata.Dependencies;
using Xunit;

namespace Edata.Tests
{
    public class EvalFormulaTests
    {
        /// <summary>
        /// Power is right-associative, so 2 ^ 3 ^ 2 is 2 ^ 9 = 512, not 8 ^ 2 = 64; unary minus
        /// binds tighter, so -(2 - 5) * -2 is 3 * -2 = -6.
        /// </summary>
        [Theory]
        [InlineData("1 + 2", 3)]
        [InlineData("7 - 10", -3)]
        [InlineData("6 * 7", 42)]
        [InlineData("7 / 2", 3.5)]
        [InlineData("7 % 4", 3)]
        [InlineData("2 ^ 3 ^ 2", 512)]
        [InlineData("2 + 3 * 4", 14)]
        [InlineData("(2 + 3) * 4", 20)]
        [InlineData("-(2 - 5) * -2", -6)]
        [InlineData("1.5E+3 / 3", 500)]
        public void Operators_FollowPrecedenceAndAssociativity(string formula, double expected)
        {
            // The precision argument rounds both values to 10 decimal places before comparing,
            // which absorbs floating-point noise from division and powers.
            Assert.Equal(expected, new EvalFormula().Evaluate(formula), 10);
        }

        /// <summary>
        /// pow(2, 10) is 1024, so the expected 1027 requires round(2.5) to give 3, rounding the
        /// half away from zero.
        /// </summary>
        [Theory]
        [InlineData("sqrt(16) + abs(-2)", 6)]
        [InlineData("max(1, 9, 4) - min(3, 2)", 7)]
        [InlineData("log10(1000) + ln(e)", 4)]
        [InlineData("round(2.5) + pow(2, 10)", 1027)]
        public void Functions_AreEvaluated(string formula, double expected)
        {
            Assert.Equal(expected, new EvalFormula().Evaluate(formula), 10);
        }

        [Fact]
        public void UnknownNames_AreAskedFromTheEvents()
        {
            var eval = new EvalFormula();
            eval.ProcessSymbol += (s, e) => { if (e.Name == "Flow") { e.Result = 4; e.Status = SymbolStatus.SET_VALUE; } };
            eval.ProcessFunction += (s, e) => { if (e.Name == "Twice") { e.Result = 2 * e.Parameters[0]; e.Status = FunctionStatus.SET_VALUE; } };
            // Flow resolves to 4, Twice doubles it to 8, and the final * 2 gives 16; each handler
            // answers only its own name and marks its value set.
            Assert.Equal(16, eval.Evaluate("Twice(Flow) * 2"));
        }

        [Theory]
        [InlineData("2 * (3 + 4", 4)]
        [InlineData("2 + # 3", 4)]
        [InlineData("2 + Volume", 4)]
        [InlineData("sqrt(1, 2)", 0)]
        public void Faults_ThrowWithTheirColumn(string formula, int column)
        {
            var ex = Assert.Throws<EvalException>(() => new EvalFormula().Evaluate(formula));
            // Columns count from 0: the unclosed '(', the '#' and the unknown name Volume all sit
            // at index 4, while a wrong argument count for sqrt is reported at the function name,
            // index 0.
            Assert.Equal(column, ex.Column);
        }

        [Fact]
        public void EvalulateFormula_FormatsTheResultAndReportsDivisionByZero()
        {
            Assert.Equal((10.0 / 4).ToString("F11", CultureInfo.CurrentCulture), new EvalFormula().EvalulateFormula("10 / 4", "F11"));
            // Division by zero is not thrown but comes back as the text Infinity, while a finite
            // result is formatted with the given format string in the current culture.
            Assert.Equal("Infinity", new EvalFormula().EvalulateFormula("1 / 0", "F11"));
        }
    }
}
