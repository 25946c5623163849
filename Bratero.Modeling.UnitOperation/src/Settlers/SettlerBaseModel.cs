/*
 * Models a settling unit: Solve clones the first inlet stream, mixes in every product except the
 * pH product, optionally precipitates iron and other species and degasifies, doses the pH product,
 * then splits the result into two outlet streams. The split uses either a TSS mass balance or a
 * plain recovery split. The shared Parameters object drives these steps and is also read and
 * written by name through the control-parameter accessors. ClearOutput runs first so that Output
 * exists before Solve writes to it, and subclasses switch precipitation and degasification on or
 * off through the two virtual hooks.
 */
using Bratero.Modeling.Species;
using Bratero.Modeling.Streams;
using Bratero.Modeling.UnitOperation.ControlLoop;
using Bratero.Modeling.UnitOperation.Helpers;
using Bratero.Modeling.UnitOperation.Resources;
using Velrirel.Numerics.SI;

namespace Bratero.Modeling.UnitOperation.Settlers
{
    public abstract class SettlerBaseModel: UnitModel
    {
        public SettlerOutputParameters Output { get; set; }

        /// <summary>
        /// Fraction of ferric iron that PrecipitateFeOH leaves dissolved; 0.020 keeps 2% and
        /// precipitates the rest.
        /// </summary>
        const double RESIDUALFe_INOUTPUT_PERCENTAGE = 0.020;

        /// <summary>
        /// Water loss and CO2 removal passed to DegasificationHelper when degasification runs.
        /// </summary>
        protected Percentage WATER_LOSS = new Percentage(0.1, Percentage.Subunit.percent);
        protected Percentage CO2_REMOVAL = new Percentage(99.9, Percentage.Subunit.percent);
        protected SettlerParameters Parameters { get; private set; }

        /// <summary>
        /// The copy holds a reference to the original's SettlerParameters object, so a
        /// control-parameter change on either model is seen by both. The original must be a
        /// SettlerBaseModel; otherwise the cast gives null and the member access throws.
        /// </summary>
        protected SettlerBaseModel(UnitModel original) : base(original)
        {
            Parameters = (original as SettlerBaseModel).Parameters;
        }

        /// <summary>
        /// This overload leaves Parameters null.
        /// </summary>
        protected SettlerBaseModel(string unitOpId, params Product[] products) : base(unitOpId, products)
        {
        }

        protected SettlerBaseModel(string unitOpId, SettlerParameters parameters, IEnumerable<BaseControlLoop> controlLoops = null, params Product[] products)
            : base(unitOpId, products)
        {
            ControlLoops = controlLoops;
            Parameters = parameters;
        }

        /// <summary>
        /// Hook for subclasses; the base settler degasifies and ThickenerModel turns it off.
        /// </summary>
        protected virtual bool IsDegasificationNeeded()
        {
            return true;
        }

        /// <summary>
        /// Hook for subclasses; the base settler precipitates and ThickenerModel turns it off.
        /// </summary>
        protected virtual bool IsPrecipitationRequired()
        {
            return true;
        }

        //**|**|**|**|**|**|**|**|**|**|**|**|**|**|**|**|*
        //**| SOLVE METHOD OVERRIDE 
        //**|**|**|**|**|**|**|**|**|**|**|**|**|**|**|**|*
        protected internal override void Solve(IEnumerable<string> targetStreamIds, IEnumerable<Stream> inStreams)
        {
            // Resets Output before any of its fields are written; ThickenerModel creates its own
            // output type here.
            ClearOutput();

            // Validate the input and get the feed stream
            ValidateSolveInputs(this, targetStreamIds, inStreams, targetStreamIds);
            // Only the first inlet stream is used, and later steps, including precipitation,
            // change this clone in place.
            var feedStream = inStreams.FirstOrDefault().DeepClone();
            feedStream.SpeciateStream();

            // Mix in the appropriate product
            var messages = new List<Message>();
            // The product named by pHProductName is held back here and dosed later by AdjustpH
            // against the setpoint.
            var nonPHProduct = Products.Where(x => !x.Name.Equals(Parameters.pHProductName));
            if (nonPHProduct.Any())
            {
                feedStream = MixProducts(feedStream, nonPHProduct, ProductStreams);
            }
            feedStream.SpeciateByH();
            // Snapshot taken after product mixing but before precipitation, degassing and pH
            // dosing; ThickenerModel derives rise rate and detention time from it.
            Output.FeedStream = feedStream.DeepClone();
            // precipitation (if needed)
            SettlerPrecipitation(feedStream);
            //Degasification (if needed)
            var degasifiedStream = SettlerDegasification(feedStream);
            // handle pH (if needed)
            if (!string.IsNullOrEmpty(Parameters.pHProductName))
                degasifiedStream = AdjustpH(degasifiedStream, messages, Parameters.pHSetpoint);
            //Settler calculations
            IEnumerable<Stream> outputStream = (degasifiedStream.Calculated.TotalTSS > Parameters.EffluentTSS) &&
                (Parameters.SludgeTSS == TotalSuspendedSolids.Zero || degasifiedStream.Calculated.TotalTSS < Parameters.SludgeTSS) ?
                CalculateSettler(degasifiedStream) :
                CalculateSettlerWithNoSeparation(degasifiedStream);

            // The mass-balance settler runs only when degassed TSS exceeds EffluentTSS and
            // SludgeTSS is zero or above that TSS. For example, with EffluentTSS 30 mg/L and
            // SludgeTSS 20000 mg/L, a 500 mg/L stream is separated, while a 20 mg/L stream gets
            // the plain split. The list of ids needs at least two entries.
            var ids = targetStreamIds.ToList<string>();
            var stream0 = outputStream.FirstOrDefault();
            // The first outlet carries index 0 of the split fractions, the recovery share, and
            // takes ids[0].
            stream0.Id = ids[0];
            stream0.SpeciateByH();
            var stream1 = outputStream.LastOrDefault();
            stream1.Id = ids[1];
            stream1.SpeciateByH();
            OutputStreams = new[] { stream0, stream1 };
            // Messages from pH dosing replace any earlier messages on the model.
            Messages = messages;

            // Uses the feed clone, which precipitation has modified in place; a feed with zero
            // BOD5 leaves the efficiency unset.
            double bodRatio = stream0.Calculated.BOD5 / feedStream.Calculated.BOD5;
            // Example: outlet BOD5 40 mg/L against feed BOD5 200 mg/L gives a ratio of 0.2 and an
            // 80% capture efficiency.
            if (double.IsFinite(bodRatio))
                Output.BODCaptureEfficiency = new Percentage(1 - bodRatio);
        }

        protected internal override double? GetControlParameterValue(string parameterName)
        {
            // Values are returned in fixed units: lengths in meters, EffluentTSS in mg/L and
            // Recovery as a ratio. SetControlParameterValue reads the same units, so a get
            // followed by a set leaves the parameter unchanged. Unknown names throw
            // NotSupportedException.
            switch (parameterName)
            {
                case "ClarifierDepth":
                    return Parameters.ClarifierDepth[Length.Subunit.meter];
                case "ClarifierDiameter":
                    return Parameters.ClarifierDiameter[Length.Subunit.meter];
                case "EffluentTSS":
                    return Parameters.EffluentTSS[SpeciesSubunit.MilligramPerLiter];
                case "NumberOfClarifiers":
                    return Parameters.NumberOfClarifiers;
                case "pHSetpoint":
                    return Parameters.pHSetpoint;
                case "Recovery":
                    return Parameters.Recovery[Percentage.Subunit.ratio];
                case "SedimentationDepth":
                    return Parameters.SedimentationDepth[Length.Subunit.meter];
                case "SedimentationLength":
                    return Parameters.SedimentationLength[Length.Subunit.meter];
                case "SedimentationWidth":
                    return Parameters.SedimentationWidth[Length.Subunit.meter];
                case "ThickenerDepth":
                    return Parameters.ThickenerDepth[Length.Subunit.meter];
                case "ThickenerDiameter":
                    return Parameters.ThickenerDiameter[Length.Subunit.meter];
                default:
                    throw new NotSupportedException(string.Format(ErrorStrings.ParameterNotSupported, parameterName));
            }
        }

        protected internal override void SetControlParameterValue(string parameterName, double value)
        {
            // Writes into the shared Parameters object, so any model built with the copy
            // constructor sees the change.
            switch (parameterName)
            {
                case "ClarifierDepth":
                    Parameters.ClarifierDepth = new Length(value, Length.Subunit.meter);
                    return;
                case "ClarifierDiameter":
                    Parameters.ClarifierDiameter = new Length(value, Length.Subunit.meter);
                    return;
                case "EffluentTSS":
                    Parameters.EffluentTSS = new TotalSuspendedSolids(value, SpeciesSubunit.MilligramPerLiter);
                    return;
                case "NumberOfClarifiers":
                    // The cast truncates toward zero, so 2.9 becomes 2 clarifiers.
                    Parameters.NumberOfClarifiers = (int)value;
                    return;
                case "pHSetpoint":
                    Parameters.pHSetpoint = value;
                    return;
                case "Recovery":
                    Parameters.Recovery = new Percentage(value, Percentage.Subunit.ratio);
                    return;
                case "SedimentationDepth":
                    Parameters.SedimentationDepth = new Length(value, Length.Subunit.meter);
                    return;
                case "SedimentationLength":
                    Parameters.SedimentationLength = new Length(value, Length.Subunit.meter);
                    return;
                case "SedimentationWidth":
                    Parameters.SedimentationWidth = new Length(value, Length.Subunit.meter);
                    return;
                case "ThickenerDepth":
                    Parameters.ThickenerDepth = new Length(value, Length.Subunit.meter);
                    return;
                case "ThickenerDiameter":
                    Parameters.ThickenerDiameter = new Length(value, Length.Subunit.meter);
                    return;
                default:
                    throw new NotSupportedException(string.Format(ErrorStrings.ParameterNotSupported, parameterName));
            }
        }

        private IEnumerable<Stream> CalculateSettlerWithNoSeparation(Stream degasifiedStream)
        {
            // Solve picks this path when degassed TSS is at or below EffluentTSS, or at or above a
            // nonzero SludgeTSS.
            Percentage recovery = Parameters.Recovery;

            // With both TSS goals set, a fixed 97% replaces Parameters.Recovery, giving split
            // fractions 0.97 and 0.03.
            if ((Parameters.EffluentTSS > TotalSuspendedSolids.Zero) && (Parameters.SludgeTSS > TotalSuspendedSolids.Zero))
            {
                // effluent and sludge TSS goals specified, use these goals
                recovery = new Percentage(0.97);
            }

            return Split(degasifiedStream, new[] { recovery[Percentage.Subunit.ratio], 1 - recovery[Percentage.Subunit.ratio] });
        }

        private IEnumerable<Stream> SettlerSplitter(Stream feedStream, Percentage recovery, Percentage tSSCaptureEfficiency)
        {
            // The pair [r, 1 - r] is the default for every species; GetSpeciesSplitFractions
            // overrides it for suspended solids and FOG.
            var componentSplitFractions = GetSpeciesSplitFractions(feedStream, new[] { recovery[Percentage.Subunit.ratio], 1 - recovery[Percentage.Subunit.ratio] }, recovery, tSSCaptureEfficiency);
            return ComponentSplitter(feedStream, new[] { recovery[Percentage.Subunit.ratio], 1 - recovery[Percentage.Subunit.ratio] }, componentSplitFractions);
        }

        private Dictionary<string, double[]> GetSpeciesSplitFractions(Stream stream, double[] defaultSplitFraction, Percentage recovery, Percentage tSSCaptureEfficiency)
        {
            Dictionary<string, double[]> splits = new Dictionary<string, double[]>();
            // Example: capture 0.9 and recovery 0.95 send 0.095 to the first outlet and 0.905 to
            // the second for TSS, SusBOD5 and SusCOD.
            double settledSplit = ((1 - tSSCaptureEfficiency[Percentage.Subunit.ratio]) * recovery[Percentage.Subunit.ratio]);
            double clarifiedSplit = 1 - settledSplit;
            double fogSettledSplit = 0.0;
            double fogClarifiedSplit = 1.0;
            splits.Add("TSS", new double[] { settledSplit, clarifiedSplit });
            splits.Add("SusBOD5", new double[] { settledSplit, clarifiedSplit });
            splits.Add("SusCOD", new double[] { settledSplit, clarifiedSplit });
            // FOG goes wholly to the second outlet.
            splits.Add("FOG", new double[] { fogSettledSplit, fogClarifiedSplit });

            // Keys are species short names drawn from the conventional and nonconventional groups;
            // ToDictionary throws if a short name repeats.
            return stream.Conventional.AllSpecies.Concat(stream.Nonconventional.AllSpecies).ToDictionary(s => s.ShortName, s => splits.ContainsKey(s.ShortName) ? splits[s.ShortName] : defaultSplitFraction);
        }

        //(Minimum required feedMassRate * percent suspended solids in feed)/((percent suspended solids) in sludge - (percent suspended solids) in effluent) = Minimum (O)Effluent Solids Rate
        private MassRate GetEffluentSolidMassRate(TotalSuspendedSolids effluentTSS, MassRate feedMassRate, TotalSuspendedSolids sludgeTSS, MassRate feedSolidMassRate)
        {
            // Solves the two-outlet solids balance: effluent flow is (F·S − Fs)/(S − E), and
            // effluent solids are that flow times E. Example in mass fractions: F 100 kg/h, feed
            // TSS 0.001 (Fs 0.1), S 0.02 and E 0.0001 give an effluent flow of 1.9/0.0199 ≈ 95.48
            // kg/h and effluent solids of about 0.00955 kg/h.
            return effluentTSS / (sludgeTSS - effluentTSS) * (feedMassRate * sludgeTSS - feedSolidMassRate);
        }

        private MassRate GetSludgeSolidMassRate(MassRate effluentSolidMassRate, MassRate feedSolidMassRate)
        {
            // The sludge takes the feed solids that the effluent does not carry.
            return feedSolidMassRate - effluentSolidMassRate;
        }

        private Percentage GetTSScaptureEfficiency(TotalSuspendedSolids effluentTSS, TotalSuspendedSolids feedTSS)
        {
            // Example: 30 mg/L in the effluent from a 500 mg/L feed gives 94% capture.
            return new Percentage(1 - effluentTSS / feedTSS);
        }

        private TotalSuspendedSolids GetEffluentTSS(TotalSuspendedSolids inletTSS, Percentage TSSCaptureEfficiency)
        {
            return inletTSS * (1 - TSSCaptureEfficiency[Percentage.Subunit.ratio]);
        }

        private MassRate GetEffluentMassRate(MassRate effluentSolidMassRate, TotalSuspendedSolids effluentTSS)
        {
            // Dividing the effluent solids by E as a mass fraction gives back the effluent flow,
            // for example 0.00955/0.0001 ≈ 95.48 kg/h.
            return effluentSolidMassRate / effluentTSS[SpeciesSubunit.MassFraction];
        }

        private MassRate GetSludgeMassRate(MassRate sludgeSolidsMassRate, TotalSuspendedSolids sludgeTSS)
        {
            return sludgeSolidsMassRate / sludgeTSS[SpeciesSubunit.MilligramPerLiter];
        }

        private Percentage GetRecovery(MassRate feedMassRate, MassRate effluentMassRate)
        {
            // Share of the feed mass leaving as effluent, for example 95.48/100 ≈ 95.5%.
            return new Percentage(effluentMassRate / feedMassRate);
        }

        private Stream SettlerDegasification(Stream feedStream)
        {
            if (IsDegasificationNeeded())
            {
                var degas = DegasificationHelper.DoDegasification(feedStream, WATER_LOSS, CO2_REMOVAL);
                // Only the first returned stream continues; the second is re-speciated but not
                // returned.
                var degasifiedStream = degas.FirstOrDefault();
                degasifiedStream.SpeciateByH();
                degas.LastOrDefault().SpeciateByH();
                return degasifiedStream;
            }
            else
            {
                return feedStream;
            }
        }

        private IEnumerable<Stream> CalculateSettler(Stream feedStream)
        {
            // Solve calls this only when feed TSS exceeds EffluentTSS, so the capture from the
            // first two branches is positive.
            Percentage recovery;
            // With both TSS goals set, recovery comes from the mass balance and capture from the
            // effluent goal.
            if ((Parameters.EffluentTSS > TotalSuspendedSolids.Zero) && (Parameters.SludgeTSS > TotalSuspendedSolids.Zero))
            {
                var feedSolidMassRate = feedStream.MassRate * feedStream.Calculated.TotalTSS;
                var effluentSolidMassRate = GetEffluentSolidMassRate(Parameters.EffluentTSS, feedStream.MassRate, Parameters.SludgeTSS, feedSolidMassRate);
                var sludgeSolidsMassRate = GetSludgeSolidMassRate(effluentSolidMassRate, feedSolidMassRate);
                var effluentMassRate = GetEffluentMassRate(effluentSolidMassRate, Parameters.EffluentTSS);
                recovery = GetRecovery(feedStream.MassRate, effluentMassRate);

                Output.TSSCaptureEfficiency = GetTSScaptureEfficiency(Parameters.EffluentTSS, feedStream.Calculated.TotalTSS);
            }
            //if water recovery and effluent TSS are specified.
            //Effluent TSS is held constant, and all feed TSS above this is lost to sludge
            else if ((Parameters.EffluentTSS > TotalSuspendedSolids.Zero) && (Parameters.Recovery > Percentage.Zero))
            {
                // Capture comes from the effluent goal, and recovery is taken as specified.
                Output.TSSCaptureEfficiency = GetTSScaptureEfficiency(Parameters.EffluentTSS, feedStream.Calculated.TotalTSS);
                recovery = Parameters.Recovery;
            }
            else
            {
                // This branch is reached when EffluentTSS is unset, or when neither SludgeTSS nor
                // Recovery is positive, and it works from Recovery and SludgeTSS. Example: F 100
                // and R 0.9 give 10 of sludge water; SludgeTSS 0.02 puts 0.2 of solids in the
                // sludge; a feed TSS of 0.005 brings 0.5, leaving 0.3 for the effluent.
                var sludgeWaterRate = (1 - Parameters.Recovery[Percentage.Subunit.ratio]) * feedStream.MassRate;
                var sludgeSolidsRate = Parameters.SludgeTSS * sludgeWaterRate;
                var effluentSolidsMassRate = feedStream.MassRate * feedStream.Calculated.TotalTSS - sludgeSolidsRate;
                // If the sludge would hold more solids than the feed brings, effluent solids are
                // set to zero, which gives 100% capture.
                if (effluentSolidsMassRate < MassRate.Zero)
                    effluentSolidsMassRate = MassRate.Zero;
                // The derived effluent TSS is kept local so the shared Parameters are left as set.
                var effluentTSS = new TotalSuspendedSolids(effluentSolidsMassRate / (feedStream.MassRate - sludgeWaterRate));
                // Continuing the example: 0.3/90 ≈ 0.00333 effluent TSS, so capture is 1 −
                // 0.00333/0.005 ≈ 33%.
                Output.TSSCaptureEfficiency = new Percentage((1 - effluentTSS / (feedStream.Calculated.TotalTSS)));
                recovery = Parameters.Recovery;
            }

            // The capture stored in Output is the same value used for the species split.
            return SettlerSplitter(feedStream, recovery, Output.TSSCaptureEfficiency);
        }

        private void SettlerPrecipitation(Stream feedStream)
        {
            if (IsPrecipitationRequired())
            {
                var feedStreamforCaOH = feedStream;
                // Each pass applies only the modifications listed for one precipitable species and
                // solves speciation at pHSetpoint. The three local names all refer to feedStream,
                // so the changes build up on the same object.
                var speciesModification = GetSpeciesModification(Parameters.SpeciesToPrecipitate.Where(item => item.SpeciesToPrecipitate == PrecipitableSpecies.CalciumHydroxide));
                var setpointpH = Parameters.pHSetpoint;
                feedStreamforCaOH.SpeciateByH(speciesModification: speciesModification, solveForPH: setpointpH);
                // Iron hydroxide is precipitated after the calcium hydroxide pass and before the
                // magnesium hydroxide pass.
                PrecipitateFeOH(feedStream);

                //Mg(OH)2
                var feedStreamforMgOH = feedStream;
                speciesModification = GetSpeciesModification(Parameters.SpeciesToPrecipitate.Where(item => item.SpeciesToPrecipitate == PrecipitableSpecies.MagnesiumHydroxide));
                setpointpH = Parameters.pHSetpoint;
                feedStreamforMgOH.SpeciateByH(speciesModification: speciesModification, solveForPH: setpointpH);

                //CaSO4
                var feedStreamforCaSO4 = feedStream;
                speciesModification = GetSpeciesModification(Parameters.SpeciesToPrecipitate.Where(item => item.SpeciesToPrecipitate == PrecipitableSpecies.CalciumSulfate));
                setpointpH = Parameters.pHSetpoint;
                feedStreamforCaSO4.SpeciateByH(speciesModification: speciesModification, solveForPH: setpointpH);

                //speciate the stream with final modifications after all species precipitation

                feedStream.SpeciateByH();
            }
        }

        private void PrecipitateFeOH(Stream feedStream)
        {
            FerricIron iron;
            FerricIron ironPrecip;
            int id = 20310;
            // Example: Fe3 at 10 mg/L keeps 0.2 mg/L dissolved and precipitates 9.8 mg/L.
            iron = feedStream.Conventional.Fe3 * RESIDUALFe_INOUTPUT_PERCENTAGE;
            ironPrecip = feedStream.Conventional.Fe3 - iron;
            // A stream with no ferric iron is left untouched.
            if (ironPrecip > FerricIron.Zero)
            {
                // The precipitated iron, scaled by a fixed factor, is added under key id and
                // summed with any amount already recorded there.
                var precipitated = 1.91324 * ironPrecip[SpeciesSubunit.MilligramPerLiter];
                if (feedStream.Conventional.PrecipitatedSpecies.ContainsKey(id))
                {
                    feedStream.Conventional.PrecipitatedSpecies[id] = precipitated + feedStream.Conventional.PrecipitatedSpecies[id];
                }
                else
                {
                    feedStream.Conventional.PrecipitatedSpecies.Add(id, precipitated);
                }

                // A hydroxide term proportional to the precipitated iron, expressed as CaCO3, is
                // added to H before the stream is re-speciated.
                var hydroxide = ironPrecip[SpeciesSubunit.MilligramPerLiterAsCaCO3] * 0.05372;
                feedStream.Conventional.Fe3 = iron;
                feedStream.Conventional.H = new Hydrogen(feedStream.Conventional.H[SpeciesSubunit.MilligramPerLiterAsCaCO3] + hydroxide, SpeciesSubunit.MilligramPerLiterAsCaCO3);
                feedStream.SpeciateByH();
            }
        }

        private Stream AdjustpH(Stream feedStream, List<Message> messages, double pHsetpoint)
        {
            var additiveMassRates = new Dictionary<string, double>();
            // The helper returns the product and dose needed to reach pHsetpoint and adds any
            // warnings to messages, which Solve later assigns to Messages.
            var (product, phIntensitiyfactor, isAlkaliProdcut, feedpHrange) = pHHelper.GetpHDosage(this.Products, pHsetpoint, Parameters.pHProductName, feedStream, messages, "");

            // for each base product add the base product to the feed stream for now. 
            if (product != null && product.Dosage != Dosage.Zero)
            {
                // The product is mixed only when a nonzero dose is needed, and its dosage and mass
                // rate are then reported in Output.
                feedStream = MixProducts(feedStream, new List<Product> { product }, ProductStreams);
                Output.pHProductDosage = product.Dosage;
                Output.pHProductUsage = product.MassRate;
                if (additiveMassRates.ContainsKey(Parameters.pHProductName))
                    additiveMassRates[Parameters.pHProductName] = additiveMassRates[Parameters.pHProductName] + product.Dosage[SpeciesSubunit.MilligramPerLiter];
                else
                    additiveMassRates.TryAdd(Parameters.pHProductName, product.Dosage[SpeciesSubunit.MilligramPerLiter]);
                feedStream.SpeciateByH();
            }
            // When no dose is needed, the input stream is returned unchanged.
            return feedStream;
        }
    }
}
