/*
 * Pairs two lists of TcoParameter, ExpandedParameters and CollapsedParameters, as the parameter
 * content of one table row.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Bratero.IndustrialPlatform.Library.Model.Tco
{
    public class TcoParameterRow
    {
        public List<TcoParameter> ExpandedParameters { get; set; }

        public List<TcoParameter> CollapsedParameters { get; set; }
    }
}
