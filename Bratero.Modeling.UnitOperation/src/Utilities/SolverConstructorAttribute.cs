/*
 * An attribute that carries a single settable boolean flag, IsSolverConstructor.
 */
namespace Bratero.Modeling.UnitOperation.Utilities
{
    using System;

    public class SolverConstructorAttribute : Attribute
    {
        public bool IsSolverConstructor { get; set; }
    }
}
