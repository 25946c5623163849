using System;
using System.Linq;
using System.Collections.Generic;

using Velrirel.Numerics.SI;
using Bratero.Modeling.UnitOperation.ControlLoop;
using Bratero.Modeling.UnitOperation.Helpers;
using Bratero.Modeling.Streams;
using Bratero.Modeling.Species;
using Bratero.Modeling.UnitOperation.Resources;


namespace Bratero.Modeling.UnitOperation
{
	/// <summary>
	/// Represents a splitter used to divide inlet material streams based on stream mass flow fractions 
	//  or by stream volume flow fractions (making mass conservation impossible).
	/// </summary>
	public class SplitterModel : UnitModel
	{
		#region Internal Properties

		private Dictionary<string, Double> StreamFractions { get; set; }

		private Dictionary<string, MassRate> StreamMassValues { get; set; }

		private Dictionary<string, VolumeRate> StreamVolumeValues { get; set; }

		#endregion

		#region Private Properties

		/// <summary>
		/// Returns true if the splitter is using StreamFractions.
		/// </summary>
		private Boolean HasFractions { get; set; }		

		/// <summary>
		/// Returns true if the splitter is using StreamMassValues.
		/// </summary>
		private Boolean HasMassValues { get; set; }

		/// <summary>
		/// Returns true if the splitter is using StreamVolumeValues.
		/// </summary>
		private Boolean HasVolumeValues { get; set; }

		#endregion

		#region Private constructor

		/// <summary>
		/// Deep clone constructor.
		/// </summary>
		private SplitterModel(SplitterModel model) : base(model) { }

		#endregion

		#region Public Constructors

		/// <summary>
		/// Creates a SplitterModel specifying a division of the inlet stream mass flow rate into one or more products based on a collection of stream fractions, 
		/// where each designated value represents the proportion of the inlet stream mass flow rate moving into each of the specified outlet streams.
		/// </summary>
		/// <param name="unitOpId">The unit operation ID specified as a String.</param>
		/// <param name="streamFractions">A collection of outlet stream fractional values by stream ID.</param> 
		/// <param name="controlLoop">When present, specifies the ControlLoop for this model object (Default = Null).</param>
		public SplitterModel(String unitOpId, Dictionary<String, Double> streamFractions, IControlLoop controlLoop = null) : this (unitOpId, null, null, streamFractions, controlLoop) { }
	
		/// <summary>
		/// Creates a SplitterModel specifying a division of the inlet stream mass flow rate into two or more products based on a collection of MassRates, 
		/// where each designated value represents the actual mass flow rate in each of the specified outlet streams
		/// </summary>
		/// <param name="unitOpId">The unit operation ID specified as a String.</param>
		/// <param name="streamValues">A collection of outlet stream actual mass values by stream ID.</param>
		public SplitterModel(String unitOpId, Dictionary<String, MassRate> streamValues) : this (unitOpId, streamValues, null, null, null) { }

		/// <summary>
		/// Creates a SplitterModel specifying a division of the inlet stream mass flow rate into two or more products based on a collection of VolumeRates, 
		/// where each designated value represents the actual volume flow rate in each of the specified outlet streams
		/// </summary>
		/// <param name="unitOpId">The unit operation ID specified as a String.</param>
		/// <param name="streamValues">A collection of outlet stream actual volume values by stream ID.</param>
		/// <param name="controlLoop">When present, specifies the ControlLoop for this model object (Default = Null).</param>
		public SplitterModel(String unitOpId, Dictionary<String, VolumeRate> streamValues, IControlLoop controlLoop = null) : this (unitOpId, null, streamValues, null, controlLoop) { }

		/// <summary>
		/// Creates a SplitterModel specifying a division of the inlet stream mass flow rate into two or more products based on a collection of MassRates, 
		/// where each designated value represents the actual mass flow rate in each of the specified outlet streams.  A collection of stream fractions is
		/// also specified to provide fractional values for non-specified streams when the combined outlet values are less than the input stream mass rate.
		/// </summary>
		/// <param name="unitOpId">The unit operation ID specified as a String.</param>
		/// <param name="streamValues">A collection of outlet stream actual mass values by stream ID.</param>
        /// <param name="streamFractions">A collection of outlet stream fractional values by stream ID.</param> 
		/// <param name="controlLoop">When present, specifies the ControlLoop for this model object (Default = Null).</param>
		public SplitterModel(String unitOpId, Dictionary<String, MassRate> streamValues, Dictionary<String, Double> streamFractions, IControlLoop controlLoop = null) : 
			this (unitOpId, streamValues, null, streamFractions, controlLoop) { }

		/// <summary>
		/// Creates a SplitterModel specifying a division of the inlet stream mass flow rate into two or more products based on a collection of MassRates, 
		/// where each designated value represents the actual mass flow rate in each of the specified outlet streams.  A collection of stream fractions is
		/// also specified to provide fractional values for non-specified streams when the combined outlet values are less than the input stream mass rate.
		/// </summary>
		/// <param name="unitOpId">The unit operation ID specified as a String.</param>
		/// <param name="streamValues">A collection of outlet stream actual volume values by stream ID.</param>
        /// <param name="streamFractions">A collection of outlet stream fractional values by stream ID.</param>
		/// <param name="controlLoop">When present, specifies the ControlLoop for this model object (Default = Null).</param>
		public SplitterModel(String unitOpId, Dictionary<String, VolumeRate> streamValues, Dictionary<String, Double> streamFractions, IControlLoop controlLoop = null) : 
			this (unitOpId, null, streamValues, streamFractions, controlLoop) { }

		#endregion

		#region Private Constructor		

		/// <summary>
		/// Creates a SplitterModel specifying a division of the inlet stream mass flow rate into one or more products based on a collection of fractions, 
		/// where each designated value represents the proportion of the inlet stream mass flow rate moving into each of the specified outlet streams.
		/// Any specified fractions values must sum to exactly one (1).
		/// A collection of stream mass flow rates or volume flow rates may also optionally be provided to specify the actual values for certain streams,
		/// in which case the outlet stream fractional values would not necessarily be multiplied by the total inlet mass or volume flow rate for that outlet stream.
		/// </summary>
		/// <param name="unitOpId">The unit operation ID specified as a String.</param>
		/// <param name="streamFractions">A collection of outlet stream fractional values by stream ID.</param> 
		/// <param name="streamMassRates">The collection of stream mass rates to be used in the mix.</param>
		/// <param name="streamVolumeRates">The collection of stream volume rates to be used in the mix.</param>
		/// <param name="controlLoop">When present, specifies the ControlLoop for this model object (Default = Null).</param>
		private SplitterModel(String unitOpId, Dictionary<String, MassRate> streamMassRates, Dictionary<String, VolumeRate> streamVolumeRates,
			Dictionary<String, Double> streamFractions, IControlLoop controlLoop) : base(unitOpId, new Product[] { }) 
		{
			// assign values
			this.StreamMassValues = streamMassRates;
			this.StreamVolumeValues = streamVolumeRates;
			this.StreamFractions = streamFractions;
			// A null dictionary and an empty one are treated alike as not in use.
			this.HasFractions = StreamFractions != null && StreamFractions.Any() ? true : false;
			this.HasMassValues = StreamMassValues != null && StreamMassValues.Any() ? true : false;
			this.HasVolumeValues = StreamVolumeValues != null && StreamVolumeValues.Any() ? true : false;

			// validate the control loop if present
			if (controlLoop != null)
			{
				// Only a mass rate can be controlled, because the solve step reads the control
				// value as kilograms per second.
				if (controlLoop.ControlParameter != "MassRate")
					throw new NotSupportedException(String.Format(ErrorStrings.ParameterNotSupported, controlLoop.ControlParameter));

				// make sure the specified control loop stream id exists
				if (!((HasFractions && StreamFractions.Any(f => f.Key == controlLoop.ControlStreamId)) ||
					(HasMassValues && StreamMassValues.Any(m => m.Key == controlLoop.ControlStreamId)) ||
					(HasVolumeValues && StreamVolumeValues.Any(v => v.Key == controlLoop.ControlStreamId))))
				{					
					throw new ArgumentOutOfRangeException("ControlStreamId", String.Format(ErrorStrings.ControlLoopStreamIdOutOfRange, controlLoop.ControlStreamId));
				}
			}

			this.ControlLoop = controlLoop;
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Returns a deep clone of this model.
		/// </summary>
		/// <returns>An SplitterModel.</returns>
		protected internal override UnitModel DeepClone()
		{
			// copy the primary dataelements
			SplitterModel model = new SplitterModel(this);

			// deep copy of StreamFractions
			if (StreamFractions != null && StreamFractions.Any())
			{
				// A new dictionary is built so the clone's control adjustments, which overwrite
				// entries, do not change this instance.
				model.StreamFractions = new Dictionary<String, Double>();
				foreach (String key in StreamFractions.Keys)
					model.StreamFractions.Add(key, StreamFractions[key]);
			}

			// deep copy of StreamMassValues
			if (StreamMassValues != null && StreamMassValues.Any())
			{
				model.StreamMassValues = new Dictionary<String, MassRate>();
				foreach (String key in StreamMassValues.Keys)
					model.StreamMassValues.Add(key, StreamMassValues[key]);
			}

			// deep copy of StreamVolumeValues
			if (StreamVolumeValues != null && StreamVolumeValues.Any())
			{
				model.StreamVolumeValues = new Dictionary<String, VolumeRate>();
				foreach (String key in StreamVolumeValues.Keys)
					model.StreamVolumeValues.Add(key, StreamVolumeValues[key]);
			}

			// The flags are copied as they are. A null or empty dictionary stays unset in the
			// clone, and that agrees with a false flag.
			model.HasFractions = HasFractions;
			model.HasMassValues = HasMassValues;
			model.HasVolumeValues = HasVolumeValues;

			return model;
		}
		
		/// <summary>
		/// Solves the Splitter and returns the split streams.
		/// </summary>
		/// <param name="targetStreamIds">The target stream identifiers.</param>
		/// <param name="inStreams">The inlet streams.</param>
		/// <returns>A collection of streams.</returns>
		protected internal override void Solve(IEnumerable<String> targetStreamIds, IEnumerable<Stream> inStreams)
		{
			// clear prior solve results
			ClearOutput();

			Stream controlStream = null;
			var streams = new List<Stream>(inStreams);

			// if there is a control loop, pull the stream with which the control loop is associated, and continue with solve with one less input stream
			if (this.ControlLoop != null)
			{
				controlStream = streams.FirstOrDefault(s => s.Id == this.ControlLoop.ControlStreamId);
				// The control stream is removed so that only the inlet stream is left for
				// validation, which expects exactly one inlet.
				streams.Remove(controlStream);
			}

			// validate inputs
			ValidateInputs(this, targetStreamIds, streams);

			// because a portion of the stream is split off into one or more outlet streams, the remainder of the stream inherits the
			// properties of the input stream. 
			Stream inletStream = streams.First();

			// fractions per stream
			var streamFractions = CombinedFractions(this, inletStream, controlStream);

			// divide the stream based on its fractional proportions
			var splitStreams = new List<Stream>(UnitModel.Split(inletStream, streamFractions.Values.ToArray()));

			// CO2 is carried over only when the inlet is steam within the 0.001 tolerance. Each
			// outlet gets CO2 in proportion to its share of the mass rate.
			Boolean hasCO2 = inletStream.IsSteam(0.001);

			// loop to set the name
			foreach (var s in splitStreams)
			{
				// set name property
				s.Id = streamFractions.Keys.ElementAt(splitStreams.IndexOf(s));

				if (hasCO2)
				{
					// A zero inlet mass rate would make the mass ratio divide by zero.
					if (inletStream.MassRate == MassRate.Zero)
						s.Calculated.CO2 = new CarbonDioxide(0);
					else
						s.Calculated.CO2 = inletStream.Calculated.CO2 * (s.MassRate / inletStream.MassRate);
				}
			}

			OutputStreams = splitStreams;
		}

		/// <summary>
		/// Calculates the fraction to be applied to the inlet stream for each potential outlet stream.
		/// </summary>
		/// <param name="model">This instance of the Splitter that is to be solved.</param>
		/// <param name="inputStream">The inlet stream to be divided to create the specified outlet streams.</param>
		/// <param name="controlStream">An outlet stream of this splitter that has an associated control loop.</param>
		/// <returns>A dictionary with keys corresponding to the StreamId and values specifying the numeric fraction to apply to the inlet stream.</returns>
		private static Dictionary<String, Double> CombinedFractions(SplitterModel model, Stream inputStream, Stream controlStream)
		{
			var fractions = new Dictionary<String, Double>();
			// NaN marks that no mass or volume values exist, so the fractions are then used as
			// given rather than scaled by a remainder.
			var remainder = Double.NaN;

			// handle the control element
			if (model.ControlLoop != null && controlStream != null)
			{
				// retrieve the data from the control stream 
				var parameterValue = controlStream.GetData(model.ControlLoop.ControlParameter);

				var streamId = model.ControlLoop.ControlStreamId;

				if(model.HasVolumeValues && model.StreamVolumeValues.ContainsKey(streamId))
				{
					// A volume-based control stream converts the controlled mass rate to a volume
					// rate through the inlet density, so the same volume entry is then turned into
					// a fraction below.
					model.StreamVolumeValues[streamId] = new MassRate(parameterValue, MassRate.Subunit.kilogram_per_second) / inputStream.Calculated.Density;
				} 
				else if (model.HasMassValues && model.StreamMassValues.ContainsKey(streamId))
				{
					model.StreamMassValues[streamId] = new MassRate(parameterValue, MassRate.Subunit.kilogram_per_second);
				}
				else if(model.HasFractions && model.StreamFractions.ContainsKey(streamId) && inputStream.MassRate != MassRate.Zero)
				{
					var streamFraction = model.StreamFractions[streamId];
					// The controlled mass rate becomes a fraction of the inlet, for example 2 kg/s
					// out of 10 kg/s gives 0.2.
					var controlFraction = parameterValue / inputStream.MassRate[MassRate.Subunit.kilogram_per_second];
					// The other fractions are rescaled so the total stays one. With a stored
					// fraction of 0.5 and a control fraction of 0.2 the factor is 0.8 / 0.5 = 1.6,
					// so an entry of 0.3 becomes 0.48 and the sum is 0.2 + 0.8 = 1. A stored
					// fraction of exactly one divides by zero.
					var adjustmentFactor = (1 - controlFraction) / (1 - streamFraction);

					// The keys are copied with ToList because the loop writes back into the same
					// dictionary.
					foreach (var key in model.StreamFractions.Keys.ToList())
					{
						if (key == streamId)
						{
							model.StreamFractions[key] = controlFraction;
						}
						else
						{
							model.StreamFractions[key] = model.StreamFractions[key] * adjustmentFactor;
						}
					}
				}
			}

			if (model.HasVolumeValues)
			{
				foreach (var v in model.StreamVolumeValues)
				{	
					if(inputStream.VolumeRate == VolumeRate.Zero)
					{
						fractions.Add(v.Key, 0);
					}
					else 
					{
						fractions.Add(v.Key, v.Value / inputStream.VolumeRate);
					}
				}

				if(model.HasFractions)
				{
					if (inputStream.VolumeRate == VolumeRate.Zero)
					{
						// With zero inlet flow every fixed stream gets zero, so the fractions take
						// the whole of it.
						remainder = 1;
					}
					else
					{
						// The remainder is the share of the inlet volume that the fixed volume
						// values leave over. For example, 10 m3/s in with 4 m3/s fixed gives 0.6,
						// and each fraction is multiplied by it.
						remainder = (inputStream.VolumeRate - model.StreamVolumeValues.Values.Sum()) / inputStream.VolumeRate;
					}
				}
			}
			else if (model.HasMassValues)
			{				
				foreach (var m in model.StreamMassValues)
				{
					if (inputStream.MassRate == MassRate.Zero)
					{
						fractions.Add(m.Key, 0);
					}
					else 
					{
						fractions.Add(m.Key, m.Value / inputStream.MassRate);
					}
				}

				if(model.HasFractions)
				{
					if (inputStream.MassRate == MassRate.Zero)
					{
						remainder = 1;
					}
					else
					{
						// This is the mass counterpart of the volume remainder. For example, 10
						// kg/s in with 3 kg/s fixed gives 0.7.
						remainder = (inputStream.MassRate - model.StreamMassValues.Values.Sum()) / inputStream.MassRate;
					}
				}
			}

			if(model.HasFractions)
			{
				if (!Double.IsNaN(remainder))
				{
					foreach (var s in model.StreamFractions)
					{
						// Add throws if a stream id appears both among the fractions and among the
						// fixed values.
						fractions.Add(s.Key, s.Value * remainder);
					}
				}
				else {
					// The model's own dictionary is returned, not a copy, so the caller shares the
					// stored fractions.
					fractions = model.StreamFractions;
				}
			}

			return fractions;
		}
		
		/// <summary>
		/// Validates inputs into the splitter.
		/// </summary>
		/// <param name="model">The splitter to check.</param>
		/// <param name="targetStreamIds">The target stream identifiers.</param>
		/// <param name="inStreams">The collection of inlet streams to validate.</param>
		private static void ValidateInputs(SplitterModel model, IEnumerable<String> targetStreamIds, IEnumerable<Stream> inStreams)
		{
			// validate that the StreamFractions adds correctly
			var allStreamIds = new List<String>();

			if (model.HasFractions)
			{
				allStreamIds.AddRange(model.StreamFractions.Keys);

				// make sure all the fractions are greater than zero
				if (model.StreamFractions.Values.Any(x => x <= 0))
				{
					throw new ArgumentException(string.Format(ErrorStrings.ZeroOrNegativeValue, "Fraction"),
						"StreamFractions");
				}

				// The fractions must sum to one within CALCULATION_TOLERANCE, even when fixed
				// values take part and the fractions are later scaled.
				if (Math.Abs(1 - model.StreamFractions.Values.Sum()) > UnitModel.CALCULATION_TOLERANCE)
				{					
					throw new ArgumentException(ErrorStrings.InvalidMassFractionTotal, "StreamFractions");
				}
			}

			if (model.HasMassValues)
			{
				if (model.StreamMassValues.Values.Any(m => m <= MassRate.Zero))
				{
					throw new ArgumentException(String.Format(ErrorStrings.ZeroOrNegativeValue, MassRate.Zero.Name), "StreamMassValues");
				}

				allStreamIds.AddRange(model.StreamMassValues.Keys);
			}

			if (model.HasVolumeValues)
			{
				if (model.StreamVolumeValues.Values.Any(v => v <= VolumeRate.Zero))
				{
					throw new ArgumentException(String.Format(ErrorStrings.ZeroOrNegativeValue, VolumeRate.Zero.Name), "StreamVolumeValues");
				}

				allStreamIds.AddRange(model.StreamVolumeValues.Keys);
			}

			// solve specific validation
			model.ValidateSolveInputs(model, targetStreamIds, inStreams, allStreamIds, 0, 1);

			// The earlier solve validation is relied on to leave exactly one inlet, so First does
			// not fail here.
			var inStream = inStreams.First();

			if (model.HasMassValues)
			{
				var sum = model.StreamMassValues.Values.Sum();

				if (sum > inStream.MassRate)
				{
					throw new ArgumentOutOfRangeException("StreamMassValues", String.Format(ErrorStrings.ActualValuesExceedsInput, inStream.MassRate.Name));
				}
				else if (!model.HasFractions && Math.Abs((sum - inStream.MassRate)[MassRate.Subunit.kilogram_per_second]) > UnitModel.CALCULATION_TOLERANCE)
				{
					throw new ArgumentException(String.Format(ErrorStrings.ActualValuesNotEqualInput, inStream.MassRate.Name), "StreamMassValues");
				}
			}

			if (model.HasVolumeValues)
			{
				var sum = model.StreamVolumeValues.Values.Sum();

				if (sum > inStream.VolumeRate)
				{
					throw new ArgumentOutOfRangeException("StreamVolumeValues", String.Format(ErrorStrings.ActualValuesExceedsInput, inStream.VolumeRate.Name));
				}
				else if (!model.HasFractions && Math.Abs((sum - inStream.VolumeRate)[VolumeRate.Subunit.cubic_meter_per_second]) > UnitModel.CALCULATION_TOLERANCE)
				{
					throw new ArgumentException(String.Format(ErrorStrings.ActualValuesNotEqualInput, inStream.VolumeRate.Name), "StreamVolumeValues");
				}
			}
		}

		#endregion
	}
}
