/*
 * Describes one ERoi value type with its id, name, value id, amount flag, resource key and
 * dimensional units; the nullable IsAmountEnabled keeps "not stated" apart from false.
 */
using System.Collections.Generic;
using Bratero.CorePlatform.Library.Base.WaterServices.FinancialImpact;
using Bratero.CorePlatform.Library.Model.FinancialImpact;

namespace Bratero.CorePlatform.Library.Model.ValueService
{
    public class ActionLogCategoryUnit
    {
        public ActionLogCategoryUnit()
        {
        }

        public EroiValueType ERoiTypeId { get; set; }

        public string ERoiValueType { get; set; }

        public string ERoiTypeName { get; set; }

        public long ERoiValueId { get; set; }

        public bool? IsAmountEnabled { get; set; }

        public string ResourceKey { get; set; }

        public List<DimensionalUnit> DimensionalUnits { get; set; }
    }
}
