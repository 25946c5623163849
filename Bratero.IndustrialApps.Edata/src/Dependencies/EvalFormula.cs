/*
 * Evaluates arithmetic text by recursive descent over a shared cursor. Evaluate resets mText and
 * mPos, then ParseExpression descends through ParseTerm, ParsePower, ParseUnary and ParsePrimary,
 * one method per precedence tier, each advancing mPos as it consumes characters. ParsePrimary
 * sends digits to ParseNumber and names to GetSymbol or CallFunction, which try their built-ins
 * before raising ProcessSymbol or ProcessFunction.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Bratero.IndustrialApps.Edata.Dependencies {
    /// <summary>
    /// Evaluates an arithmetic formula given as text, as the calculated measurements of the
    /// samples entry page use it: numbers (with exponent), + - * / % ^, unary signs, parentheses,
    /// the constants pi and e, and functions (abs, sqrt, exp, ln/log, log10, pow, min, max, round,
    /// floor, ceiling, trunc, sign, sin, cos, tan, asin, acos, atan). Other names are asked from
    /// ProcessSymbol / ProcessFunction. Faults throw EvalException with the column.
    /// </summary>
    public class EvalFormula {
        /// <summary>
        /// Handlers share one args object and answer by setting Status to SET_VALUE with Result, or
        /// to ERROR; the last handler to set Status decides.
        /// </summary>
        public event EventHandler<SymbolEventArgs> ProcessSymbol;
        /// <summary>
        /// Raised only for names outside the built-in list, with the evaluated arguments in
        /// Parameters; the Status protocol matches ProcessSymbol.
        /// </summary>
        public event EventHandler<FunctionEventArgs> ProcessFunction;

        /// <summary>
        /// Evaluate overwrites both, so an instance evaluates one formula at a time.
        /// </summary>
        private string mText;
        private int mPos;

        /// <summary>
        /// Evaluates the formula and formats the result with the given numeric format ("F11").
        /// Infinity and NaN (as from a division by zero) come back as "Infinity" / "NaN".
        /// </summary>
        public string EvalulateFormula(string formula, string format) {
            double result = Evaluate(formula);
            // NaN and Infinity skip the numeric format and use the invariant culture, so their
            // text does not depend on the device language.
            if (double.IsNaN(result) || double.IsInfinity(result)) {
                return result.ToString(CultureInfo.InvariantCulture);
            }
            // Finite results follow the current culture: 2.5 with "F2" gives "2.50" or "2,50"
            // depending on the device.
            return result.ToString(format, CultureInfo.CurrentCulture);
        }

        /// <summary> Evaluates the formula to a number. </summary>
        public double Evaluate(string formula) {
            if (string.IsNullOrWhiteSpace(formula)) {
                throw new EvalException("Formula is empty", 0);
            }
            mText = formula;
            mPos = 0;
            double value = ParseExpression();
            SkipSpaces();
            // The whole text must be consumed: for "2 3" parsing stops after 2, and the '3' at
            // position 2 is reported here.
            if (mPos < mText.Length) {
                throw new EvalException($"Unexpected character '{mText[mPos]}'", mPos);
            }
            return value;
        }

        /// <summary>
        /// The loop makes + and - left associative: 8-3-2 is (8-3)-2 = 3.
        /// </summary>
        private double ParseExpression() {
            double value = ParseTerm();
            while (true) {
                SkipSpaces();
                if (Accept('+')) value += ParseTerm();
                else if (Accept('-')) value -= ParseTerm();
                else return value;
            }
        }

        /// <summary>
        /// Division by zero yields Infinity or NaN rather than throwing, and % keeps the dividend's
        /// sign: -7 % 3 = -1.
        /// </summary>
        private double ParseTerm() {
            double value = ParsePower();
            while (true) {
                SkipSpaces();
                if (Accept('*')) value *= ParsePower();
                else if (Accept('/')) value /= ParsePower();
                else if (Accept('%')) value %= ParsePower();
                else return value;
            }
        }

        private double ParsePower() {
            // The left operand comes from ParseUnary, so a sign binds tighter than ^: -2^2 is
            // (-2)^2 = 4.
            double value = ParseUnary();
            SkipSpaces();
            if (Accept('^')) {
                // Right associative: 2^3^2 = 2^9.
                return Math.Pow(value, ParsePower());
            }
            return value;
        }

        private double ParseUnary() {
            SkipSpaces();
            // Signs recurse, so runs of them fold: --3 = 3 and -+3 = -3.
            if (Accept('-')) return -ParseUnary();
            if (Accept('+')) return ParseUnary();
            return ParsePrimary();
        }

        private double ParsePrimary() {
            SkipSpaces();
            // Reached when the text ends where an operand is due, e.g. "2+".
            if (mPos >= mText.Length) {
                throw new EvalException("Unexpected end of formula", mPos);
            }
            char c = mText[mPos];
            if (c == '(') {
                // The opening position is kept so an unclosed group is reported where it starts:
                // position 0 for "(1+2".
                int open = mPos++;
                double value = ParseExpression();
                SkipSpaces();
                if (!Accept(')')) {
                    throw new EvalException("Closing parenthesis expected", open);
                }
                return value;
            }
            if (char.IsDigit(c) || c == '.') {
                return ParseNumber();
            }
            // Names start with a letter or underscore, so "1x" reads the number 1 and leaves 'x'
            // for Evaluate to reject.
            if (char.IsLetter(c) || c == '_') {
                int start = mPos;
                while (mPos < mText.Length && (char.IsLetterOrDigit(mText[mPos]) || mText[mPos] == '_')) mPos++;
                string name = mText.Substring(start, mPos - start);
                SkipSpaces();
                // A name followed, after optional spaces, by '(' is a call; "f()" passes an empty
                // list.
                if (Accept('(')) {
                    var parameters = new List<double>();
                    SkipSpaces();
                    if (!Accept(')')) {
                        do {
                            parameters.Add(ParseExpression());
                            SkipSpaces();
                        } while (Accept(','));
                        if (!Accept(')')) {
                            // Unlike a parenthesized group, an unclosed argument list is reported
                            // at the current position.
                            throw new EvalException("Closing parenthesis expected", mPos);
                        }
                    }
                    return CallFunction(name, parameters, start);
                }
                return GetSymbol(name, start);
            }
            throw new EvalException($"Unexpected character '{c}'", mPos);
        }

        /// <summary>
        /// Digits and dots are scanned together and left to TryParse, so "1.2.3" is consumed whole
        /// and fails as an invalid number.
        /// </summary>
        private double ParseNumber() {
            int start = mPos;
            while (mPos < mText.Length && (char.IsDigit(mText[mPos]) || mText[mPos] == '.')) mPos++;
            // The exponent needs a digit after e and its optional sign: "1.5e-3" is 0.0015, but
            // for "2e" the cursor rewinds to 'e', which Evaluate then rejects.
            if (mPos < mText.Length && (mText[mPos] == 'e' || mText[mPos] == 'E')) {
                int save = mPos++;
                if (mPos < mText.Length && (mText[mPos] == '+' || mText[mPos] == '-')) mPos++;
                if (mPos < mText.Length && char.IsDigit(mText[mPos])) {
                    while (mPos < mText.Length && char.IsDigit(mText[mPos])) mPos++;
                }
                else {
                    mPos = save;
                }
            }
            string number = mText.Substring(start, mPos - start);
            // Invariant culture keeps '.' as the decimal point on any device.
            if (!double.TryParse(number, NumberStyles.Float, CultureInfo.InvariantCulture, out double value)) {
                throw new EvalException($"Invalid number '{number}'", start);
            }
            return value;
        }

        private double GetSymbol(string name, int position) {
            // pi and e match case-insensitively before the event fires, so handlers cannot
            // redefine them.
            switch (name.ToLowerInvariant()) {
                case "pi": return Math.PI;
                case "e": return Math.E;
            }
            // With no handler, or none that answers, Status stays NO_VALUE and the symbol is
            // reported as undefined.
            var args = new SymbolEventArgs { Name = name, Status = SymbolStatus.NO_VALUE };
            ProcessSymbol?.Invoke(this, args);
            if (args.Status == SymbolStatus.SET_VALUE) {
                return args.Result;
            }
            if (args.Status == SymbolStatus.ERROR) {
                throw new EvalException($"Invalid value for symbol '{name}'", position);
            }
            throw new EvalException($"Undefined symbol '{name}'", position);
        }

        private double CallFunction(string name, List<double> p, int position) {
            void Count(int n) {
                if (p.Count != n) throw new EvalException($"Function '{name}' takes {n} parameter(s)", position);
            }
            switch (name.ToLowerInvariant()) {
                case "abs": Count(1); return Math.Abs(p[0]);
                case "sqrt": Count(1); return Math.Sqrt(p[0]);
                case "exp": Count(1); return Math.Exp(p[0]);
                // ln and log are both natural logarithms; out-of-domain inputs such as log(-1) or
                // sqrt(-1) return NaN rather than throwing.
                case "ln":
                case "log": Count(1); return Math.Log(p[0]);
                case "log10": Count(1); return Math.Log10(p[0]);
                case "pow": Count(2); return Math.Pow(p[0], p[1]);
                // Midpoints move away from zero: round(2.5) = 3 and round(-2.5) = -3.
                case "round": Count(1); return Math.Round(p[0], MidpointRounding.AwayFromZero);
                case "floor": Count(1); return Math.Floor(p[0]);
                case "ceiling": Count(1); return Math.Ceiling(p[0]);
                case "trunc": Count(1); return Math.Truncate(p[0]);
                case "sign": Count(1); return Math.Sign(p[0]);
                case "sin": Count(1); return Math.Sin(p[0]);
                case "cos": Count(1); return Math.Cos(p[0]);
                case "tan": Count(1); return Math.Tan(p[0]);
                case "asin": Count(1); return Math.Asin(p[0]);
                case "acos": Count(1); return Math.Acos(p[0]);
                case "atan": Count(1); return Math.Atan(p[0]);
                case "min":
                case "max":
                    if (p.Count == 0) throw new EvalException($"Function '{name}' needs parameters", position);
                    // r starts at the first argument and the loop folds in all of them, e.g.
                    // max(3, 7, 5) = 7.
                    double r = p[0];
                    foreach (double v in p) r = name.ToLowerInvariant() == "min" ? Math.Min(r, v) : Math.Max(r, v);
                    return r;
            }
            var args = new FunctionEventArgs { Name = name, Parameters = p, Status = FunctionStatus.NO_FUNCTION };
            ProcessFunction?.Invoke(this, args);
            if (args.Status == FunctionStatus.SET_VALUE) {
                return args.Result;
            }
            if (args.Status == FunctionStatus.ERROR) {
                throw new EvalException($"Invalid parameters for function '{name}'", position);
            }
            throw new EvalException($"Undefined function '{name}'", position);
        }

        private void SkipSpaces() {
            while (mPos < mText.Length && char.IsWhiteSpace(mText[mPos])) mPos++;
        }

        /// <summary>
        /// Accept does not skip whitespace, so callers run SkipSpaces first.
        /// </summary>
        private bool Accept(char c) {
            if (mPos < mText.Length && mText[mPos] == c) {
                mPos++;
                return true;
            }
            return false;
        }
    }
}
