/*
 * Groups a list of OmniCalculationParameter entries under one string Id; the list starts null.
 */
using System.Collections.Generic;

namespace Bratero.CorePlatform.Library.Model.Omni
{
    public class OmniCalculationParameterMapping
    {
        public string Id { get; set; }
        public List<OmniCalculationParameter> Mapping { get; set; }
    }
}
