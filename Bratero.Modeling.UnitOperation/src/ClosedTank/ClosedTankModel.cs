/*
 * Models a closed tank that passes its first feed stream through, with any products mixed in, and
 * changes only the outlet pressure. Solve copies and speciates the feed. It then applies the fixed
 * OutletPressure, or subtracts PressureDrop from the feed pressure; if the drop would reach or
 * exceed the feed pressure, it adds a warning instead. Control loops read and write both pressure
 * parameters in kilopascals.
 */
using Bratero.Modeling.Streams;
using Bratero.Modeling.UnitOperation.ControlLoop;
using Bratero.Modeling.UnitOperation.Helpers;
using Bratero.Modeling.UnitOperation.Resources;
using Velrirel.Numerics.SI;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Bratero.Modeling.UnitOperation.ClosedTank
{
    public class ClosedTankModel : UnitModel
    {
        /// <summary>
        /// Clones made by the cloning constructor share this same object, so parameter changes made
        /// through one instance show in the others.
        /// </summary>
        protected ClosedTankInputParameters mParameters;

        public ClosedTankModel(UnitModel original) : base(original)
        {
            this.mParameters = (original as ClosedTankModel).mParameters;
        }

        public ClosedTankModel(string unitOpId, ClosedTankInputParameters parameters, IEnumerable<BaseControlLoop> controlLoops = null, params Product[] products) : base(unitOpId, products)
        {
            this.ControlLoops = controlLoops;
            this.mParameters = parameters;
        }

        protected internal override UnitModel DeepClone()
        {
            return new ClosedTankModel(this);
        }

        protected internal override void Solve(IEnumerable<string> targetStreamIds, IEnumerable<Stream> inStreams)
        {
            // Only the first input stream is used below, and it is deep-cloned so the caller's
            // stream is left unchanged.
            ValidateSolveInputs(this, targetStreamIds, inStreams, targetStreamIds, -1, -1);
            Stream mixedStream = inStreams.FirstOrDefault().DeepClone();
            if (Products.Any())
            {
                mixedStream = UnitModel.MixProducts(mixedStream, Products, ProductStreams);
            }
            // Speciation runs after products are mixed in, so the outlet copy made next starts
            // from a balanced composition.
            mixedStream.SpeciateByH();

            var messages = new List<Message>();
            var outStream = mixedStream.DeepClone();
            outStream.Id = targetStreamIds.FirstOrDefault();

            // Check pressure calculations
            if (mParameters.CalculationMode == ClosedTankCalculationMode.OutletPressure)
            {
                outStream.Pressure = mParameters.OutletPressure;
            }
            else
            {
                // The comparison is made in kPa. For example, a feed at 300 kPa with a 50 kPa drop
                // gives 250 kPa. A drop of 300 kPa or more adds a warning, and the outlet keeps
                // the feed pressure it was cloned with.
                if (mParameters.PressureDrop[DifferentialPressure.Subunit.kilopascal] >= mixedStream.Pressure[Pressure.Subunit.kilopascal])
                {
                    messages.Add(new Message(MessageType.Warn, ErrorStrings.ClosedTank_PressureDropGreaterThanFeedPressure));
                }
                else
                {
                    outStream.Pressure = mixedStream.Pressure - mParameters.PressureDrop;
                }
            }

            // Both OutputStreams and Messages are replaced on each solve.
            OutputStreams = new Stream[] { outStream };
            Messages = messages;
        }

        /// <summary>
        /// Both parameters are exchanged in kPa in both directions. Any other name throws
        /// NotSupportedException.
        /// </summary>
        protected internal override double? GetControlParameterValue(string parameterName)
        {
            switch (parameterName)
            {
                case nameof(ClosedTankInputParameters.PressureDrop):
                    return mParameters.PressureDrop[DifferentialPressure.Subunit.kilopascal];
                case nameof(ClosedTankInputParameters.OutletPressure):
                    return mParameters.OutletPressure[Pressure.Subunit.kilopascal];
                default:
                    throw new NotSupportedException(String.Format(ErrorStrings.ParameterNotSupported, parameterName));
            }
        }
        protected internal override void SetControlParameterValue(string parameterName, double value)
        {
            switch (parameterName)
            {
                case nameof(ClosedTankInputParameters.PressureDrop):
                    mParameters.PressureDrop = new DifferentialPressure(value, DifferentialPressure.Subunit.kilopascal);
                    break;
                case nameof(ClosedTankInputParameters.OutletPressure):
                    mParameters.OutletPressure = new Pressure(value, Pressure.Subunit.kilopascal);
                    break;
                default:
                    throw new NotSupportedException(String.Format(ErrorStrings.ParameterNotSupported, parameterName));
            }
        }

    }
}
