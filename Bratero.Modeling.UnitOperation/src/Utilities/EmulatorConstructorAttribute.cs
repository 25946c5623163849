/*
 * Declares an attribute carrying one settable boolean flag, false unless set.
 */
using System;

namespace Bratero.Modeling.UnitOperation.Utilities
{
    public class EmulatorConstructorAttribute : Attribute
    {
        public bool IsEmulatorConstructor { get; set; }
    }
}
