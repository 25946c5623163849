/*
 * Holds a named record with its currency, unit of measure and owning account Guid; CmvProject
 * points at one through its Cmv property.
 */
using System;
using Bratero.EnvisionPlatform.Library.Model.DimensionalUnit;
using Bratero.CorePlatform.Library.Base.Users;

namespace Bratero.EnvisionPlatform.Library.Model.Crm
{
    public class Cmv
    {
        public Guid Id { get; set; }

        public string Name { get; set; }

        public Currency Currency { get; set; }

        public UnitsOfMeasureType Unit { get; set; }

        public Guid AccountGuid { get; set; }

    }
}
