namespace Bratero.IndustrialPlatform.Library.Model.Event
{
    /// <summary>
    /// Default cost figures per maintenance action; null means no default is set for that action.
    /// </summary>
    public class HeatExchangerDefaultMaintenanceCost
    {

        /// <summary>
        /// All costs are nullable doubles with no currency recorded in this type.
        /// </summary>
        public double? NewExchangerCost { get; set; } // Cost of a new heat exchanger
        public double? RetubingCost { get; set; } // Cost of retubing the heat exchanger
        public double? HydroblastCleaningCost { get; set; } // Cost of hydroblast cleaning
        public double? ChemicalCleaningCost { get; set; } // Cost of chemical cleaning
        public double? OtherCleaningCost { get; set; } // Cost of other cleaning methods
        public double? PluggingCost { get; set; } // Cost of plugging tubes
        public double? InspectionCost { get; set; } // Cost of inspection
        public double? NDTCost { get; set; } // Cost of non-destructive testing


    }
}
