using Bratero.CorePlatform.Library.Base.WaterServices.FinancialImpact;
using Bratero.CorePlatform.Library.Model.UnitConversion;
using System.Collections.Generic;

namespace Bratero.CorePlatform.Library.Model.TVD
{
    /// <summary>
    /// Describes one savings category and the units a recorded value can use, with defaults for US
    /// and Metric systems.
    /// </summary>
    public class ActionLogCategoryUnit
    {

        /// <summary>
        /// The enum form of the category; ERoiValueType and ERoiTypeName hold its text forms
        /// alongside it.
        /// </summary>
        public EroiValueType ERoiTypeId { get; set; }
        public string ERoiValueType { get; set; }
        public string ERoiTypeName { get; set; }

        /// <summary>
        /// Stores value id from Dim-ERoI_TypeValue
        /// </summary>
        public long ERoiValueId { get; set; }

        /// <summary>
        /// If true the attribute should expect currency and amount both otherwise only currency
        /// </summary>
        public bool IsAmountEnabled { get; set; }

        /// <summary>
        /// Property to specify ENS Unit/Specie value as per velrirel numeric valuees.
        /// </summary>
        public string VelrirelNumericsUnitOrSpecies { get; set; }

        /// <summary>
        /// Property to specify default SubUnit in US.
        /// </summary>
        public string DefaultSubUnitUS { get; set; }

        /// <summary>
        /// Property to specify default SubUnit in Metric.
        /// </summary>
        public string DefaultSubUnitMetric { get; set; }

        /// <summary>
        /// Key for looking up display text; the shown code does not set it.
        /// </summary>
        public string ResourceKey { get; set; }

        /// <summary>
        /// Property to specify allowed values for VelrirelNumericsUnitOrSpecies.
        /// </summary>
        public List<DimensionalSubUnit> SubUnits { get; set; }

    }
}
