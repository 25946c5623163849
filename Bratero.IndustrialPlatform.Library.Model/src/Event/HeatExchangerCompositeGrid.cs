namespace Bratero.IndustrialPlatform.Library.Model.Event
{
    /// <summary>
    /// Composite details of grid level dsplayed details for exchanger health and Risk and Stress Index page
    /// </summary>
    public class HeatExchangerCompositeGrid
    {

        /// <summary>
        /// Every field is nullable so a grid row can be built when any source value is missing.
        /// </summary>
        public string? CoolingTower { get; set; } // Cooling tower information
        public string? HeatExchanger { get; set; } // Heat exchanger information
        public string? HeatExchangerType { get; set; } // Type of heat exchanger
        public string? Metallurgy { get; set; } // Metallurgy information
        public DateTime? StartDate { get; set; } // Start date of the event
        public DateTime? EndDate { get; set; } // End date of the event
        /// <summary>
        /// Costs are doubles, so sums may carry floating point rounding; format before display.
        /// </summary>
        public double? TotalCost { get; set; } // Total cost associated with the event
        public double? CostPerYearByArea { get; set; } // Cost per year by area
        /// <summary>
        /// Tube age and life are whole numbers; no unit is fixed by this type.
        /// </summary>
        public int? TubeAge { get; set; } // Age of the tubes
        public int? TubeLife { get; set; } // Life of the tubes
        public int? CleanFrequency { get; set; } // Frequency of cleaning
        public double? SkinTemperature { get; set; } // Skin temperature
        public double? WaterVelocity { get; set; } // Velocity of water
        public double? HeatFlux { get; set; } // Heat flux
        /// <summary>
        /// Risk and stress index are carried as computed elsewhere; this row does not derive them.
        /// </summary>
        public double? RiskIndex { get; set; } // Risk index
        public double? StressIndex { get; set; } // Stress index
        /// <summary>
        /// Each deposit type has four location grades plus an overall grade; the overall grade is
        /// stored, not computed from the four here.
        /// </summary>
        public int? TubeInletCorrosionGrade {  get; set; } // Grade of corrosion at tube inlet
        public int? TubeOutletCorrosionGrade { get; set; } // Grade of corrosion at tube outlet
        public int? TubeSheetInletCorrosionGrade { get; set; } // Grade of corrosion at tubesheet inlet
        public int? TubeSheetOutletCorrosionGrade { get; set; } // Grade of corrosion at tubesheet outlet
        public int? OverallCorrosionGrade { get; set; } // Overall grade of corrosion
        public int? TubeInletScaleGrade { get; set; } // Grade of scale at tube inlet
        public int? TubeOutletScaleGrade { get; set; } // Grade of scale at tube outlet
        public int? TubeSheetInletScaleGrade { get; set; } // Grade of scale at tubesheet inlet
        public int? TubeSheetOutletScaleGrade { get; set; } // Grade of scale at tubesheet outlet
        public int? OverallScaleGrade { get; set; } // Overall grade of scale
        public int? TubeInletBiologicalGrade { get; set; } // Grade of biological growth at tube inlet
        public int? TubeOutletBiologicalGrade { get; set; } // Grade of biological growth at tube outlet
        public int? TubeSheetInletBiologicalGrade { get; set; } // Grade of biological growth at tubesheet inlet
        public int? TubeSheetOutletBiologicalGrade { get; set; } // Grade of biological growth at tubesheet outlet
        public int? OverallBiologicalGrade { get; set; } // Overall grade of biological growth
        /// <summary>
        /// Mud and debris grades follow the same inlet, outlet and tubesheet pattern as the grades
        /// above.
        /// </summary>
        public int? TubeInletMudGrade { get; set; } // Grade of mud at tube inlet
        public int? TubeOutletMudGrade { get; set; } // Grade of mud at tube outlet
        public int? TubeSheetInletMudGrade { get; set; } // Grade of mud at tubesheet inlet
        public int? TubeSheetOutletMudGrade { get; set; } // Grade of mud at tubesheet outlet
        public int? OverallMudGrade { get; set; } // Overall grade of mud
        public int? TubeInletDebrisGrade { get; set; } // Grade of debris at tube inlet
        public int? TubeOutletDebrisGrade { get; set; } // Grade of debris at tube outlet
        public int? TubeSheetInletDebrisGrade { get; set; } // Grade of debris at tubesheet inlet
        public int? TubeSheetOutletDebrisGrade { get; set; } // Grade of debris at tubesheet outlet
        public int? OverallDebrisGrade { get; set; } // Overall grade of debris

    }
}
