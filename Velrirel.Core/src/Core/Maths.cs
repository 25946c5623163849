/*
 * Solves quadratic equations into a small struct that carries both roots and a status flag, and
 * adds generic two-value Max and Min helpers to the shared MathExt class.
 */
using System;

namespace Velrirel.Core
{
    public enum MathExceptions
    {
        None = 0,
        Imaginary = 1,
        DivByZero = 2
    }

    /// <summary>
    /// Exceptions tells how to read the answers: Imaginary leaves both at 0, and in the linear case
    /// only Answer1 holds a root.
    /// </summary>
    public struct QuadraticResults
    {
        public Double Answer1;
        public Double Answer2;
        public MathExceptions Exceptions;
    }

    public static partial class MathExt
    {        
        public const Double Navg = 6.022140857e23;

        public static QuadraticResults QuadraticFormula(Double a, Double b, Double c)
        {
            QuadraticResults results = new QuadraticResults();
            
            // A negative discriminant has no real roots, and a and b both zero leaves nothing to
            // divide by, so both cases report Imaginary with both answers at 0.
            if ((Math.Pow(b, 2) - 4 * a * c) < 0 || (0 == a && 0 == b))
            {
                results.Answer1 = 0;
                results.Answer2 = 0;
                results.Exceptions = MathExceptions.Imaginary;
                return results;
            }
            else
            {
                results.Exceptions = MathExceptions.None;

                //do a linear solution to avoid Divide by zero error
                if (0 == a)
                {
                    // Reaching here with a = 0 means b is nonzero, so the division is defined.
                    results.Answer1 = (-1 * c) / b;
                    // Answer2 carries no root in the linear case; it is set to 0 while Exceptions
                    // stays None.
                    results.Answer2 = 0;
                    return results;
                }
                else
                {
                    // Math.Pow(x, .5) is the square root, defined here because the discriminant
                    // was checked to be non-negative. For example, a=1, b=-3, c=2 gives
                    // discriminant 1 and roots (3+1)/2 = 2 and (3-1)/2 = 1.
                    results.Answer1 = ((-1 * b) + Math.Pow(Math.Pow(b, 2) - (4 * a * c), .5)) / (2 * a);
                    results.Answer2 = ((-1 * b) - Math.Pow(Math.Pow(b, 2) - (4 * a * c), .5)) / (2 * a);
                }
            }

            return results;
        }

        public static T Max<T>(T l, T r) where T : IComparable<T>
        {
            // On a tie (CompareTo returns 0), r is returned.
            if (l.CompareTo(r) <= 0)
            {
                return r;
            }
            else
            {
                return l;
            }
        }

        public static T Min<T>(T l, T r) where T : IComparable<T>
        {
            // Ties also return r here, so Min and Max both pick r for equal inputs.
            if (l.CompareTo(r) >= 0)
            {
                return r;
            }
            else
            {
                return l;
            }
        }
    }
}
