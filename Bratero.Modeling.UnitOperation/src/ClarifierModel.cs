using System.Collections.Generic;
using System.Linq;
using Bratero.Modeling.Species;
using Bratero.Modeling.Streams;
using Bratero.Modeling.UnitOperation.Helpers;
using Bratero.Modeling.UnitOperation.Utilities;
using Velrirel.Numerics.SI;

namespace Bratero.Modeling.UnitOperation
{
	/// <summary>
	/// ClarifierModel
	/// </summary>
	public class ClarifierModel : UnitModel
	{
		/// <summary>
		/// The Total Susppended Solids (TSS) in the overflow stream.
		/// </summary>
		public TotalSuspendedSolids TSSInOverFlow { get; private set; }

		/// <summary>
		/// The Solids Recover of the clarifier.
		/// </summary>
		public double SolidsRecovery { get; private set; }

		/// <summary>
		/// The amount of water lost from the clarifier in the underflow stream.
		/// </summary>
		public VolumeRate WaterLostToUnderflow { get; private set; }

		/// <summary>
		/// The Water Recovery performance of the clarifier.
		/// </summary>
		public double WaterRecovery { get; private set; }

		/// <summary>
		/// Initializes a new clarifier model.
		/// </summary>
		/// <param name="id">The ID of the clarifier operation.</param>
		/// <param name="tSSInOverFlow">The total suspended solids in the overflow stream.</param>
		/// <param name="solidsRecovery">The Solids Recovery of the clarifier</param>
		/// <param name="waterLostToUnderflow">The amount of water lost from the clarifier in the underflow stream.</param>
		/// <param name="waterRecovery">The water recovery performance</param>
		/// <param name="products">The 'inert' products material balanceOutputs.</param>
		[EmulatorConstructor(IsEmulatorConstructor = true)]
		public ClarifierModel(string id, TotalSuspendedSolids tSSInOverFlow, double solidsRecovery,
							  VolumeRate waterLostToUnderflow, double waterRecovery, params Product[] products)
			: base(id, products)
		{
			this.TSSInOverFlow = tSSInOverFlow;
			SolidsRecovery = solidsRecovery;
			WaterLostToUnderflow = waterLostToUnderflow;
			WaterRecovery = waterRecovery;
		}

		/// <summary>
		/// Only the base state is copied here; DeepClone sets the four clarifier parameters.
		/// </summary>
		private ClarifierModel(ClarifierModel model)
			: base(model)
		{
		}

		/// <summary>
		/// Produces a deep copy of the model.
		/// </summary>
		/// <returns></returns>
		protected internal override UnitModel DeepClone()
		{
			return new ClarifierModel(this) { TSSInOverFlow = TSSInOverFlow, SolidsRecovery = SolidsRecovery, WaterLostToUnderflow = WaterLostToUnderflow, WaterRecovery = WaterRecovery };
		}

		/// <summary>
		/// Solves the clarifier model.
		/// </summary>
		protected internal override void Solve(IEnumerable<string> targetStreamIds, IEnumerable<Stream> inStreams)
		{
			//Check if Input Streams Have Been Selected.
			Stream inStream;
			// Several inlets are mixed into one feed. With none, FirstOrDefault returns null and
			// the DeepClone on the next lines throws before validation runs.
			if (inStreams.Count() > 1)
			{
				inStream = Mix(inStreams.ToList());
			}
			else
			{
				inStream = inStreams.FirstOrDefault();
			}

			//Create Clarifier Output Streams (Overflow/Underflow)
			var overflowStream = inStream.DeepClone();
			var underflowStream = inStream.DeepClone();

			// ClearOutput runs after the inlet is resolved but before validation, so previous
			// outputs are gone even if validation fails.
			ClearOutput();

			//Validate Process Units in Unit Model.
			ValidateSolveInputs(this, targetStreamIds, inStreams, targetStreamIds, -1, -1);

			//Calculate Volume Rates for Each Waste and Product Stream (i.e. Overflow/Underflow)
			if (WaterLostToUnderflow > VolumeRate.Zero)
			{
				//Water Lost in Underflow			
				overflowStream.VolumeRate = inStream.VolumeRate - WaterLostToUnderflow;
				// When a fixed underflow water loss is given, it takes priority over
				// WaterRecovery, and the overflow is the feed minus that loss. For example, 100
				// minus 5 gives 95.
				overflowStream.MassRate = overflowStream.VolumeRate * overflowStream.Calculated.Density;
			}
			else
			{
				//Water Lost in Underflow (By Percent of Flow)
				overflowStream.VolumeRate = inStream.VolumeRate * WaterRecovery;
				// When no positive loss is given, WaterRecovery is the fraction of feed volume
				// sent to overflow. For example, 0.9 of 100 gives 90.
				overflowStream.MassRate = overflowStream.VolumeRate * overflowStream.Calculated.Density;
			}

			//Calculate Overflow Volume Rate
			underflowStream.VolumeRate = inStream.VolumeRate - overflowStream.VolumeRate;
			// The underflow takes whatever volume remains, so the two outlet volumes always add up
			// to the feed volume.
			underflowStream.MassRate = underflowStream.VolumeRate * underflowStream.Calculated.Density;

			// The solids recovery is only calculated when it was not given.  We assert the input solids concentration based on historical data in the TSS field.
			// The total input mass rate multiplied by the input TSS = total solids mass rate in inputs.
			// The total output mass rate multiplied by the output TSS = total solids mass rate in outputs.
			// The difference between the above two numbers is the mass rate of solids lost to the clarifier.
			if (SolidsRecovery <= 0)
			{
				// The total input mass rate multiplied by the total input TSS will give us the total mass rate of solids in the inputs.
				var totalInputSolids = inStream.Conventional.AllSolids().Sum(species => species[SpeciesSubunit.MassFraction]) +
									   inStream.Nonconventional.AllSolids().Sum(species => species[SpeciesSubunit.MassFraction]);
				// Solids concentrations are in uM units and are scaled by lbm/hr mass rates. The
				// same units are used in every term below, so SolidsRecovery is a dimensionless
				// fraction.
				var totalInputSolidsMass = totalInputSolids * inStream.MassRate[MassRate.Subunit.pound_per_hour];

				// The overflow mass rate multiplied by the overflow TSS will give us the total mass rate of solids in the overflow stream.
				var totalOutputSolids = TSSInOverFlow[SpeciesSubunit.MassFraction] * (overflowStream.VolumeRate * overflowStream.Calculated.Density)[MassRate.Subunit.pound_per_hour];

				// If the feed carries no solids, this divides by zero. SolidsRecovery is a
				// property, so a recovery calculated here is kept by DeepClone and by later
				// solves.
				SolidsRecovery = (totalInputSolidsMass - totalOutputSolids) / totalInputSolidsMass;
			}

			// Set Solids rates.  By this point the SolidsRecovery has been calculated.
			foreach (var specie in inStream.Conventional.AllSolids())
			{
				// SolidsRecovery is the fraction of each species' mass sent to the underflow. The
				// rest goes to overflow, so species mass balances across the two outlets.
				var massRate = specie[SpeciesSubunit.MassFraction] * inStream.MassRate[MassRate.Subunit.pound_per_hour];
				var underflow = massRate * SolidsRecovery;
				// A zero underflow mass rate, which happens when WaterRecovery is 1, makes these
				// concentrations divide by zero.
				var underflowSpeciesConcentration = underflow / underflowStream.MassRate[MassRate.Subunit.pound_per_hour];
				underflowStream.Conventional.SetValueByName(specie.ShortName, underflowSpeciesConcentration);

				var overflow = specie[SpeciesSubunit.MassFraction] * inStream.MassRate[MassRate.Subunit.pound_per_hour] - underflowSpeciesConcentration * underflowStream.MassRate[MassRate.Subunit.pound_per_hour];
				var overflowSpeciesConcentration = overflow / overflowStream.MassRate[MassRate.Subunit.pound_per_hour];
				overflowStream.Conventional.SetValueByName(specie.ShortName, overflowSpeciesConcentration);
			}

			// Nonconventional solids are split by the same recovery fraction as conventional
			// solids.
			foreach (var specie in inStream.Nonconventional.AllSolids())
			{
				var massRate = specie[SpeciesSubunit.MassFraction] * inStream.MassRate[MassRate.Subunit.pound_per_hour];
				var underflow = massRate * SolidsRecovery;
				var underflowSpeciesConcentration = underflow / underflowStream.MassRate[MassRate.Subunit.pound_per_hour];
				underflowStream.Nonconventional.SetValueByName(specie.ShortName, underflowSpeciesConcentration);

				var overflow = specie[SpeciesSubunit.MassFraction] * inStream.MassRate[MassRate.Subunit.pound_per_hour] - underflowSpeciesConcentration * underflowStream.MassRate[MassRate.Subunit.pound_per_hour];
				var overflowSpeciesConcentration = overflow / overflowStream.MassRate[MassRate.Subunit.pound_per_hour];
				overflowStream.Nonconventional.SetValueByName(specie.ShortName, overflowSpeciesConcentration);
			}

			// Speciate streams
			Helpers.StreamExt.SpeciateByH(underflowStream);
			// Both outlets are re-speciated after their solids concentrations change.
			Helpers.StreamExt.SpeciateByH(overflowStream);

			//Output Results to UnitOperation Output Streams
			OutputStreams = new List<Stream> { overflowStream, underflowStream };
		}
	}
}
