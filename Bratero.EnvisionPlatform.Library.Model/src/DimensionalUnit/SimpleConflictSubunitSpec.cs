/*
 * Pairs a unit name and a subunit name, each wrapped in a SimpleConflictValue<string>. Both
 * properties are getter-only and created by the constructor, so neither is null after
 * construction.
 */
using Bratero.EnvisionPlatform.Library.Base.ConflictResolution;

namespace Bratero.EnvisionPlatform.Library.Model.DimensionalUnit
{
    public class SimpleConflictSubunitSpec
    {
        public SimpleConflictValue<string> UnitName { get; }
        public SimpleConflictValue<string> SubunitName { get; }

        public SimpleConflictSubunitSpec()
        {
            UnitName = new SimpleConflictValue<string>();
            SubunitName = new SimpleConflictValue<string>();
        }
    }
}
