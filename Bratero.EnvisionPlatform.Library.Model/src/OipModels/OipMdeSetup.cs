/*
 * Groups two sequences of parameter entries, ParameterEntries and UpdatedParameterEntries; both
 * are null until assigned.
 */
using System.Collections.Generic;

namespace Bratero.EnvisionPlatform.Library.Model.OipModels
{
    public class OipMdeSetup
    {
        public IEnumerable<OipParameterEntry> ParameterEntries { get; set; }
        public IEnumerable<OipParameterEntry> UpdatedParameterEntries { get; set; }

        public OipMdeSetup() { }
    }
}
