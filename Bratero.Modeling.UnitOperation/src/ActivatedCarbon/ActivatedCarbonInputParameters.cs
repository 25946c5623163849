/*
 * Holds the inputs for an activated carbon unit: chlorine destruction and organic removal
 * efficiencies, organic loading capacity, filtration rate, unit count, diameter and bed depth,
 * backwash and rinse times, freeboard, carbon bulk density and a calculation mode selector.
 */
using Velrirel.Numerics.SI;

namespace Bratero.Modeling.UnitOperation.ActivatedCarbon
{
	public class ActivatedCarbonInputParameters
	{
		public Percentage ChlorineDestructionEfficiency { get; set; }
		public Percentage OrganicRemovalEfficiency { get; set; }
		public Percentage OrganicLoadingCapacity { get; set; }
		public Velocity FiltrationRate { get; set; }
		public int NumberOfUnits { get; set; }
		public Length Diameter { get; set; }
		public Time BackwashTime { get; set; }
		public Time RinseTime { get; set; }
		public Length BedDepth { get; set; }
		public Percentage FreeBoard { get; set; }
		public Density CarbonBulkDensity { get; set; }
		public ActivatedCarbonCalculationMode CalculationMode { get; set; }
	}
}
