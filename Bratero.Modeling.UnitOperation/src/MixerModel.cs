using System;
using System.Linq;
using System.Collections.Generic;

using Velrirel.Numerics.SI;
using Bratero.Modeling.UnitOperation.ControlLoop;
using Bratero.Modeling.Streams;
using Bratero.Modeling.UnitOperation.Helpers;
using Bratero.Modeling.UnitOperation.Resources;
using Bratero.Modeling.Species;

namespace Bratero.Modeling.UnitOperation
{
	/// <summary>
	/// Represents a mixer used to combine streams
	/// </summary>
	public class MixerModel : UnitModel
	{
		/// <summary>
		/// Gets the outlet pressure.
		/// </summary>
		public Pressure OutletPressure { get; private set; }

		/// <summary>
		/// Gets the id of the output stream.
		/// </summary>
		public String OutputStreamId { get; private set; }

		/// <summary>
		/// Deep clone constructor.
		/// </summary>
		private MixerModel(MixerModel model) : base(model) { }

		/// <summary>
		/// Initializes a new instance of the <see cref="MixerModel"/> class.
		/// </summary>
		/// <param name="unitOpID">The unit operation ID.</param>
		/// <param name="outPressure">The out pressure.</param>
		/// <param name="outputStreamId">The id of the output stream.</param>
		/// <param name="controlLoop">The control loop.</param>
		/// <param name="products">The products.</param>
		/// <exception cref="System.NotSupportedException">
		/// Thrown when control loop id and product not supported in model object.
		/// </exception>
		public MixerModel(String unitOpID, Pressure outPressure, String outputStreamId, IControlLoop controlLoop = null, params Product[] products)
			: base(unitOpID, products)
		{
			// Disclaimer: Mixer type unit ops always have an output stream id assigned while the upstream is still undefined.
			// This id is carried onto the solved mixer object in order to have an identity for the outgoing stream
			// when we receive it later downstream (often in the unit ops collection) prior to the assignment of a proper "upstream".
			// The assignment of this proper and final upstream here is not only important for downstream validation/linkage, but also
			// critical when calculating a prior solution as it ensures the appropriate mix ratios are used from the input streams,
			// as opposed to using ratios from an upstream stream solved at a different time point/solution index.
			// This can be especially important when calculating an early time prior solution (i.e. steady states)
			// where certain normally solved streams may not have yet been solved (ID's 5, 6, 7, 8, etc. ...).
			// This decentralized and somewhat complicated situation can be redesigned and integrated/consolidated in a higher level
			// manner once every object type is ready to carry a complete dependency graph beyond Property<Stream>[] Ups and Property<Stream>[] Downs.

			Id = unitOpID;
			// The outlet pressure and the output stream id are kept on the model so that the clone
			// can copy them.
			OutletPressure = outPressure;
			OutputStreamId = outputStreamId;

			// validate the control loop if present
			if (controlLoop != null)
			{
				// does this product exist in the model?
				if (!Products.Any(p => p.Name == controlLoop.ControlProduct))
					throw new NotSupportedException(String.Format(ErrorStrings.ControlLoopNotSupported, this.Id, this.GetType().Name));

				// make sure the control parameter is mass rate
				if (controlLoop.ControlParameter != "MassRate")
					throw new NotSupportedException(String.Format(ErrorStrings.ParameterNotSupported, controlLoop.ControlParameter));

				// make sure the specified control loop stream id is the same as the one supplied for the output stream
				if (controlLoop.ControlStreamId != OutputStreamId)
					throw new ArgumentOutOfRangeException("ControlStreamId", String.Format(ErrorStrings.ControlLoopStreamIdOutOfRange, controlLoop.ControlStreamId));
			}

			this.ControlLoop = controlLoop;
		}

		/// <summary>
		/// Returns a deep clone of this model.
		/// </summary>
		/// <returns>A MixerModel.</returns>
		protected internal override UnitModel DeepClone()
		{
			// copy the primary dataelements
			return new MixerModel(this)
			{
				OutletPressure = this.OutletPressure,
				OutputStreamId = this.OutputStreamId
			};
		}

		/// <summary>
		/// Solves the mixer.
		/// </summary>
		/// <param name="targetStreamIds">Streams which are needed for downstream unit ops.</param>
		/// <param name="inStreams">Streams that flow into this unit op.</param>
		/// <exception cref="System.ArgumentOutOfRangeException">The mass rate of the control stream does not equal the mass rate of the other inlet stream.</exception>
		/// <returns>The mixed stream.</returns>
		protected internal override void Solve(IEnumerable<String> targetStreamIds, IEnumerable<Stream> inStreams)
		{
			// clear prior solve results
			ClearOutput();

			Stream mixedStream;
			Stream controlStream = null;
			var streams = new List<Stream>(inStreams);

			// if there is a control loop, pull the stream with which the control loop is associated
			if (this.ControlLoop != null)
			{
				// retrieve the stream that corresponds to the control loop
				controlStream = streams.FirstOrDefault(s => s.Id == this.ControlLoop.ControlStreamId && s.ProductName == this.ControlLoop.ControlProduct);
				// The control stream is taken out of the inlet list so it is not mixed in as a
				// flow. It only supplies the mass rate that the product is forced to take.
				streams.Remove(controlStream);
			}

			// only one stream will actually ever be calculated, the one that is feeding the control loop
			if (streams.Count() == 1 && Products.Any())
			{
				mixedStream = streams.First().DeepClone();
			}
			else 
			{
				ValidateSolveInputs(this, targetStreamIds, streams, new List<String> { OutputStreamId }, 2);
				mixedStream = UnitModel.Mix(OutletPressure, streams.ToArray());
			}

			// if there is a control loop, force the calculated mass rate of the product
			if (this.ControlLoop != null && controlStream != null)
			{
				var product = Products.First(p => p.Name == this.ControlLoop.ControlProduct);

				// The dosage is set to zero so that the controlled mass rate alone sets the
				// product amount and dosage does not add to it.
				product.Dosage = Dosage.Zero;

				// This overwrites a shared Product object, so later solves and clones that share
				// the same product keep this mass rate.
				product.MassRate = controlStream.MassRate;
			}

			// The products are added to the mixed base stream at its mass rate, and the result
			// becomes the outlet.
			mixedStream = UnitModel.MixProducts(mixedStream, Products, ProductStreams, OutputStreamId, OutletPressure, mixedStream.MassRate);
			 
			// set the downstream stream name
			mixedStream.Id = OutputStreamId;
			
			// A controlled outlet is speciated so that downstream steps get species data even when
			// the mix did not produce any.
			if (this.ControlLoop != null && !mixedStream.IsSpeciated)
				mixedStream.SpeciateByH();

			var outStreams = new List<Stream>();
			outStreams.Add(mixedStream);

			this.OutputStreams = outStreams;
		}
	}
}
