using Bratero.Modeling.Species;
using Bratero.Modeling.Streams;
using Bratero.Modeling.UnitOperation.ControlLoop;
using Bratero.Modeling.UnitOperation.Helpers;
using Bratero.Modeling.UnitOperation.Resources;
using Velrirel.Numerics.SI;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Bratero.Modeling.UnitOperation.BeltPress
{
    /// <summary>
    /// Belt press is a process unit operation used to dewater WWTP sludge. 
    /// Belt Press Model is responisble for Cakesolid, Recovery calculations and gnereation of the outlet sludge stream.
    /// </summary>
    public class BeltPressModel : UnitModel
    {
        /// <summary>
        /// Input Parameters
        /// </summary>
        protected BeltPressInputParameters mParameters;

        /// <summary>
        /// Output Parameters
        /// </summary>
        public BeltPressOutputParameters Output { get; set; }

        /// <summary>
        /// Copy constructor
        /// </summary>
        /// <param name="original"></param>
        public BeltPressModel(UnitModel original)
            : base(original)
        {
            mParameters = (original as BeltPressModel).mParameters;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="unitOpId">Model identifier</param>
        /// <param name="parameters">Model Input Parameters</param>
        /// <param name="controlLoops"></param>
        /// <param name="products"></param>
        public BeltPressModel(string unitOpId, BeltPressInputParameters parameters, IEnumerable<BaseControlLoop> controlLoops = null, params Product[] products)
            : base(unitOpId, products)
        {
            ControlLoops = controlLoops;
            mParameters = parameters;
        }

        /// <summary>
        /// Creates a copy of this model
        /// </summary>
        /// <returns></returns>
        protected internal override UnitModel DeepClone()
        {
            return new BeltPressModel(this);
        }

        /// <summary>
        /// Resets the BeltPress output parameters
        /// </summary>
        protected internal override void ClearOutput()
        {
            base.ClearOutput();
            Output = new BeltPressOutputParameters();
        }

        /// <summary>
        /// Validate Belt Press Solve Inputs (OVerrides the UnitModel.ValidateSolveInputs)
        /// </summary>
        /// <param name="model">The unit operation model</param>
        /// <param name="targetStreamIds">IDs of the output streams</param>
        /// <param name="inStreams">The input streams</param>
        /// <param name="modelTargetIds"></param>
        /// <param name="minInputStreams">Minimum input streams allowed for the Unit Operation</param>
        /// <param name="maxInputStreams">Maximum input streams allowed for the Unit Operation</param>
        protected override void ValidateSolveInputs(UnitModel model, IEnumerable<string> targetStreamIds, IEnumerable<Stream> inStreams, IEnumerable<string> modelTargetIds, int minInputStreams = -1, int maxInputStreams = -1)
        {
            base.ValidateSolveInputs(model, targetStreamIds, inStreams, modelTargetIds, minInputStreams, maxInputStreams);
            if (mParameters.CakeSolids <= Percentage.Zero)
            {
                throw new ArgumentException(string.Format(ErrorStrings.ValueShouldBeGreaterThanZero, nameof(mParameters.CakeSolids)));
            }
        }

        /// <summary>
        /// Solve method is responsible for invoking appropriate method which takes the input streams 
        /// and calculate output streams 
        /// </summary>
        /// <param name="targetStreamIds"></param>
        /// <param name="inStreams"></param>
        protected internal override void Solve(IEnumerable<string> targetStreamIds, IEnumerable<Stream> inStreams)
        {
            ClearOutput();
            ValidateSolveInputs(this, targetStreamIds, inStreams, targetStreamIds);

            // The sludge inlet is found by id and supplies the TSS used for the dry solids in the
            // cake, while the balance itself runs on the mixed inlet.
            Stream inletSludgeStream = inStreams.FirstOrDefault(st => st.Id == mParameters.SludgeInStreamId).DeepClone();

            List<Message> messages = new List<Message>();

            Stream mixedInletSream;
            if (inStreams.Count() > 1)
            {
                // Mix the Inlet streams, to get mixed inlet stream
                mixedInletSream = Mix(inStreams.ToList());
            }
            else
            {
                mixedInletSream = inStreams.FirstOrDefault();
            }

            // Products are mixed in after the inlet streams so that their load is part of the
            // balance.
            if (Products.Any())
            {
                mixedInletSream = MixProducts(mixedInletSream, Products, ProductStreams);
            }
            mixedInletSream.SpeciateByH();

            // This checks the TSS of the first inlet only, not the mixed stream; when it is zero
            // or less, the fixed split is used and no cake balance is done.
            var outStreams = inStreams.FirstOrDefault().Nonconventional.TSS <= TotalSuspendedSolids.Zero ? 
                CalculateBeltPressWithNoSeparation(mixedInletSream, messages) : CalculateBeltPress(mixedInletSream, inletSludgeStream);

            List<string> outputStreamIdList = targetStreamIds.ToList();

            // The first split stream is the water outlet and the last is the sludge, matching the
            // order of the target ids.
            var waterOutStream = outStreams.FirstOrDefault();
            waterOutStream.Id = outputStreamIdList[0];
            waterOutStream.SpeciateByH();

            var sludgeOutStream = outStreams.LastOrDefault();
            sludgeOutStream.Id = outputStreamIdList[1];
            sludgeOutStream.SpeciateByH();

            OutputStreams = new[] { waterOutStream, sludgeOutStream };
            Messages = messages;
        }

        /// <summary>
        /// When TSS value is ZERO in inlet stream, 100% solids removal needs to be reduced for calcualtions to run. 
        /// So this method calculates the Belt Press hydraulics by assuming 99% solids removal
        /// </summary>
        /// <param name="stream"></param>
        /// <param name="messages"></param>
        /// <returns></returns>
        private IEnumerable<Stream> CalculateBeltPressWithNoSeparation(Stream stream, List<Message> messages)
        {
            messages.Add(new Message(MessageType.Info, ErrorStrings.Warn_NoSolidsInInletStream));
            // Calculating the Belt Press hydraulics by assuming 99% solids removal
            Percentage recovery = new Percentage(0.01, Percentage.Subunit.ratio);
            // Splits the stream 1% to the water outlet and 99% to the sludge outlet.
            return Split(stream, new[] { recovery[0], ((1 - recovery[0])) });
        }

        /// <summary>
        /// This method is resposible for calculating the Belt Press mass balance
        /// and returns the output streams
        /// </summary>
        /// <param name="mixedInletSream"></param>
        /// <param name="sludgeStream"></param>
        /// <returns></returns>
        private IEnumerable<Stream> CalculateBeltPress(Stream mixedInletSream, Stream sludgeStream)
        {
            // Solids (in Belt Press's inlet) = Solids (Removed from Belt Press) + Solids (in Belt Press's outlets)
            // Solids (in sludge of Belt Press) = Plant sludge flow * Percentage solids of sludge (in sludge of the plant)  * Solids Removal Percentage (in Perssure)
            MassRate totalSolids = mixedInletSream.Nonconventional.TSS * mixedInletSream.MassRate;
            // Dry solids in the cake come only from the sludge inlet's TSS times the removal
            // fraction, e.g. 0.02 x 100 kg/s x 0.9 = 1.8 kg/s.
            MassRate drySolidsInSludge= sludgeStream.Nonconventional.TSS * sludgeStream.MassRate * mParameters.SolidsRemovalPercentage[0];
            // Solids (in Belt Press's outlet) = Solids (in Belt Press's inlet) - Solids (in sludge of Belt Press) 
            MassRate solidsOutsideBeltPress = totalSolids - drySolidsInSludge;

            // Solids (in sludge of Belt Press) = Wet Solids (in sludge of Belt Press) * Percentage Solids (of Wet Solids in sldge of belt Press, which is passed as input parameter)
            // Wet Solids in Sludge = Solids (in sludge of Belt Press)/ Percentage Solids of Wet sludge
            MassRate wetSolidsInSludge = drySolidsInSludge / mParameters.CakeSolids[0];
          
            // Belt Press (Water in outlet) = Belt Press (Water in inlet) - Belt Press (Water in sludge)
            MassRate outMassRate = mixedInletSream.MassRate - wetSolidsInSludge;

            // Calculate the Belt Press outlet stream's recovery by dividing the outlet water flow rate by the inlet water flow rate.
            Percentage waterOutMassFraction = new Percentage(outMassRate / mixedInletSream.MassRate);
            // Solids (in sludge of Belt Press) = Solids (in Plant sludge enters) - Solids (NOT in sludge of Belt Press)
            // Solids (in sludge of Belt Press) = Cake Solids of the Belt Press at the outlet * Recovery percentage (water in sludge of the Belt Press)
            // WaterInSludge of Belt Press = Solids (in sludge of Belt Press)/ Cake Solids of the Belt Press at the outlet concentration
            Percentage sludgeOutMassFraction = new Percentage(1d - (solidsOutsideBeltPress / totalSolids));

            // Initialize the Out Streams based on the mass flow rates and solids percentage
            Output.DrySolidsInSludge = drySolidsInSludge;
            Output.WetSolidsInSludge = wetSolidsInSludge;
            return pressSplitter(mixedInletSream, waterOutMassFraction, sludgeOutMassFraction);
        }

        #region Control Loop Methods

        /// <summary>
        /// Gets a value for the specified control parameter.
        /// </summary>
        /// <param name="parameterName"></param>
        /// <returns></returns>
        protected internal override double? GetControlParameterValue(string parameterName)
        {
            switch (parameterName)
            {
                case nameof(BeltPressInputParameters.CakeSolids):
                    return mParameters.CakeSolids[0];
                case nameof(BeltPressInputParameters.SolidsRemovalPercentage):
                    return mParameters.SolidsRemovalPercentage[0];
                default:
                    throw new NotSupportedException(string.Format(ErrorStrings.ParameterNotSupported, parameterName));
            }
        }

        /// <summary>
        /// Sets the value for the specified control parameter.
        /// </summary>
        /// <param name="parameterName"></param>
        /// <param name="value"></param>
        protected internal override void SetControlParameterValue(string parameterName, double value)
        {
            switch (parameterName)
            {
                case nameof(BeltPressInputParameters.CakeSolids):
                    // A value written here replaces the input parameter object's field, so every
                    // model that holds this parameters instance sees the change.
                    mParameters.CakeSolids = new Percentage(value);
                    break;
                case nameof(BeltPressInputParameters.SolidsRemovalPercentage):
                    mParameters.SolidsRemovalPercentage = new Percentage(value);
                    break;
                default:
                    throw new NotSupportedException(string.Format(ErrorStrings.ParameterNotSupported, parameterName));
            }
        }
        #endregion

        #region Specie Splitter Methods
        /// <summary>
        /// recovery is the fraction sent to the water outlet and its complement goes to the sludge
        /// outlet, in that order.
        /// </summary>
        private List<Stream> pressSplitter(Stream feedStream, Percentage recovery, Percentage solidsRemovalPercentage)
        {
            Dictionary<string, double[]> speciesSplitFractions = GetSpeciesSplitFractions(feedStream, 
                                                                 new double[] {recovery[0], (1- recovery[0])}, 
                                                                 solidsRemovalPercentage,
                                                                 recovery);
            // Splits species in the feed stream  (this is where the composite species are divided into true species)
            return ComponentSplitter(feedStream, new double[] { recovery[0],(1 - recovery[0]) }, speciesSplitFractions).ToList();
        }

        // MassFractions is calcualted based on recovery Percentage and according to that it has to updated in each species section
        /// <summary>
        /// To calculate species split fractions
        /// </summary>
        /// <param name="stream">inlet Stream</param>
        /// <param name="defaultSplitFraction">Default Split Fraction is calcualted based on the RecoveryPercentage of the zone</param>
        /// <param name="solidsRemovalPercentage"></param>
        /// <param name="recovery"></param>
        /// <returns>Returns a Split Fraction for Each species in the Stream-In</returns>
        private Dictionary<string, double[]> GetSpeciesSplitFractions(Stream stream, double[] defaultSplitFraction, 
                                                             Percentage solidsRemovalPercentage, Percentage recovery)
        {
            Dictionary<string, double[]> splits = new Dictionary<string, double[]>();
            // Suspended fractions go to the water outlet only in proportion to solids not kept in
            // the cake.
            double recoveryValue = 1 - solidsRemovalPercentage[0]; //Total Dry Ash
            double notRecoveryValue = 1 - recoveryValue;
            double zero = 0d;
            double one = 1d;
            // Fraction of Inorganic Debris (TSS as DryAsh) and ORganic Debris (TSS as Dry Volatiles) captured in Biomass 
            splits.Add("TSS", new[] { recoveryValue, notRecoveryValue });
            
            // Fraction of Cod in Debris captured in Biomass 
            splits.Add("SusCOD", new[] { recoveryValue, notRecoveryValue });

            // Fraction of BOD in Debris captured in Biomass 
            splits.Add("SusBOD5", new[] { recoveryValue, notRecoveryValue });

            //No FOG species are captured in the biomass
            splits.Add("FOG", new[] {zero,one });

            // Species without an entry in splits follow the bulk water and sludge fractions.
            return stream.Conventional.AllSpecies.Concat(stream.Nonconventional.AllSpecies).ToDictionary(
                s => s.ShortName,
                s => splits.ContainsKey(s.ShortName) ? splits[s.ShortName] : defaultSplitFraction
            );
        }

        #endregion
    }
}
