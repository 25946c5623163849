/*
 * Runs the water-treatment models end to end and checks their outputs against hand-worked numbers.
 * Each test builds its feed waters through the shared Waters helpers and then runs a model or
 * helper. Some tests call a static helper directly. Others pass the model, the outlet ids and the
 * inlet streams to Solver.Solve. In most tests every species is set on a water before Speciated
 * runs, so the speciated stream carries the full composition. Where a model has two outlets, the
 * tests read OutputStreams in the order the ids were passed, so the first id is the first outlet.
 * Every test builds its own streams and models, so no state is shared between tests.
 */
using System.Globalization;
using Bratero.Modeling.Data.Entity;
using Bratero.Modeling.Species;
using Bratero.Modeling.Streams;
using Bratero.Modeling.UnitOperation;
using Bratero.Modeling.UnitOperation.CoolingTower;
using Bratero.Modeling.UnitOperation.Cwo;
using Bratero.Modeling.UnitOperation.DAF;
using Bratero.Modeling.UnitOperation.Helpers;
using Bratero.Modeling.UnitOperation.Mining;
using Bratero.Modeling.UnitOperation.OTO;
using Bratero.Modeling.UnitOperation.ReverseOsmosis;
using Bratero.Modeling.UnitOperation.Settlers;
using Bratero.Modeling.UnitOperation.StirredTankReactor;
using Velrirel.Numerics.SI;
using Xunit;
using static UnitOperation.Tests.Waters;
using ProductInfo = Bratero.Modeling.UnitOperation.ProductInfo;
using MetricColor = Bratero.Modeling.UnitOperation.Cwo.MetricColor;

namespace UnitOperation.Tests
{
    public class WaterTreatmentTests
    {
        /// <summary>
        /// Builds the cooling-tower data the metric tests share. The second temperature argument is
        /// the scale temperature, which defaults to 50 C. The third is the corrosion temperature,
        /// which the caller supplies, so Tower(45, 55) rates scale at 55 C and corrosion at 45 C.
        /// All the other flags, rates and doses are fixed, so every metric test sees the same
        /// tower.
        /// </summary>
        private static CWOData Tower(double corrosionCelsius, double scaleCelsius = 50) => new CWOData(1,
            new Temperature(35, Temperature.Subunit.Celsius), new Temperature(scaleCelsius, Temperature.Subunit.Celsius), new Temperature(corrosionCelsius, Temperature.Subunit.Celsius),
            new Velocity(3, Velocity.Subunit.mil_per_year), new Volume(1000, Volume.Subunit.cubic_meter), new VolumeRate(1000, VolumeRate.Subunit.cubic_meter_per_hour),
            new Chlorine(0.3, SpeciesSubunit.Ppm), 5, false, false, new Time(48, Time.Subunit.hour),
            true, false, true, false, true, false, false, false, true, false, false, false, true, false, false, false,
            false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false,
            new Chlorine(0.2, SpeciesSubunit.Ppm));

        [Fact]
        public void PerformanceMetricsRateATowerWater()
        {
            // The water is 100 kg/s at 35 C and pH 8.2, with 250 alkalinity and 400 calcium, both
            // as CaCO3. The sulfate, silica and phosphate are set before Speciated so that the
            // speciated stream includes them.
            var tower = Water("T", 100, 35, 8.2, alkalinityAsCaCO3: 250, calciumAsCaCO3: 400);
            tower.Conventional.SO4 = new Sulfate(300, SpeciesSubunit.Ppm);
            tower.Conventional.SiO2 = new Silica(60, SpeciesSubunit.Ppm);
            tower.Conventional.PO4 = new Orthophosphate(5, SpeciesSubunit.Ppm);
            Speciated(tower);
            var products = new List<ProductInfo> { new ProductInfo("Inhibitor", "M1", false, ProductRoles.Multifunctional, 1, 1, false) };

            // Solve returns the list of metric results. Through its out parameter it also returns
            // the copy of the water that was rated at the scale temperature.
            var results = new PerformanceMetricManager().Solve(CultureInfo.InvariantCulture, tower, products, Tower(45), UnitSystem.US, new CancellationTokenSource(), out var atScaleTemp).ToList();

            // The scale-temperature copy takes the input id with a leading dash, so "T" comes back
            // as "-T".
            Assert.Equal("-T", atScaleTemp.Id);
            // Speciated with a pH scale temperature, so it carries the saturation indices.
            Assert.True(atScaleTemp.SaturationIndices.ContainsKey(ScalingSpecies.CaCO3_Calcite));
            // More than ten metrics must come back, and no model id may appear twice in the list.
            Assert.True(results.Count > 10);
            Assert.Equal(results.Count, results.Select(r => r.ModelID).Distinct().Count());
            Assert.All(results, r => Assert.False(string.IsNullOrEmpty(r.Recommendation)));
            Assert.Contains(results, r => r.ModelID == MetricModelID.CaCO3Scaling);
            // 45 C is above the SS304 rule's temperature limit: no rating, a gray gauge.
            Assert.Equal(MetricColor.Gray, results.Single(r => r.ModelID == MetricModelID.SS304CorrosionChlorideLimit).ResultColor);
            // Even with US units selected, the aluminum-fouling recommendation states its value in
            // ppm.
            Assert.Contains("ppm", results.Single(r => r.ModelID == MetricModelID.AlFouling).Recommendation);
        }

        [Fact]
        public void HardTowerWaterScalesAtItsScaleTemperature()
        {
            // A hard, alkaline 32 C basin water rated at a 55 C scale temperature, with no inhibitor in it.
            var tower = Speciated(Water("T", 100, 32, 8.8, alkalinityAsCaCO3: 400, calciumAsCaCO3: 800));
            var products = new List<ProductInfo> { new ProductInfo("Inhibitor", "M1", false, ProductRoles.Multifunctional, 1, 1, false) };

            // Tower(45, 55) rates corrosion at 45 C and scale at 55 C, well above the 32 C of the
            // water itself.
            var results = new PerformanceMetricManager().Solve(CultureInfo.InvariantCulture, tower, products, Tower(45, 55), UnitSystem.US, new CancellationTokenSource(), out var atScaleTemp).ToList();

            // The copy rated for scale carries the calcite saturation ratio at 55 C, not at the 32 C basin,
            // and that ratio is far above the untreated limit of 6.
            var at55 = tower.DeepClone();
            // The reference copy is a deep clone, so moving it to 55 C leaves the original 32 C
            // stream unchanged.
            at55.Temperature = new Temperature(55, Temperature.Subunit.Celsius);
            // The two calcite values are compared as a ratio that must equal 1 to three decimals.
            // This is a relative check, so it holds however large the saturation ratio is.
            Assert.Equal(1, atScaleTemp.SaturationIndices[ScalingSpecies.CaCO3_Calcite] / at55.GetCorrectedCalciteSR(), 3);
            Assert.NotEqual(MetricColor.Green, results.Single(r => r.ModelID == MetricModelID.CaCO3Scaling).ResultColor);
        }

        [Fact]
        public void PerformanceMetricsRejectMissingWater()
        {
            // A null water must throw ArgumentNullException. The out discard drops the
            // scale-temperature copy that would otherwise be returned.
            Assert.Throws<ArgumentNullException>(() => new PerformanceMetricManager().Solve(CultureInfo.InvariantCulture, null, new List<ProductInfo>(), Tower(30), UnitSystem.SI, new CancellationTokenSource(), out _));
        }

        [Fact]
        public void ArsenateBorateAndMolybdateCountAsAnions()
        {
            // The two waters are identical except for the oxyanions added to the second one.
            var plain = Water("W", 10, 25);
            var water = Water("W", 10, 25);
            // 1 meq/L of each oxyanion.
            water.Conventional.AsO4 = new Arsenate(138.92 / 3, SpeciesSubunit.Ppm);
            water.Conventional.BOH4 = new Borate(78.84, SpeciesSubunit.Ppm);
            water.Conventional.MoO4 = new Molybdate(159.94 / 2, SpeciesSubunit.Ppm);

            // Adding anions must leave the cation total unchanged to nine decimals.
            Assert.Equal(plain.TotalCationsCaCO3(), water.TotalCationsCaCO3(), 9);
            // The water is near balance, so 3 meq/L more anions take a cation to close it.
            Assert.IsType<Sodium>(water.ChargeBalance(ConductivityBalanceSalts.NaCl));
        }

        [Fact]
        public void PhDosageReachesTheSetpoint()
        {
            var water = Speciated(Water("W", 10, 25, 8.5, alkalinityAsCaCO3: 200));
            var messages = new List<Message>();

            // GetpHDosage takes the candidate products, the setpoint of 7.0, the product label,
            // the water and a message list to append to. It returns a tuple holding the dosed
            // product, a message text and a converged flag, which is Item3.
            var result = pHHelper.GetpHDosage(new[] { Acid() }, 7.0, "Acid", water, messages);

            // Converged means the acid mixed into the water gives pH 7.0 within 0.01.
            Assert.True(result.Item3);
            // A successful dose leaves no message, either in the tuple or in the list.
            Assert.True(string.IsNullOrEmpty(result.message));
            Assert.Empty(messages);
            // About 0.8 meq/L of acid turns that share of the bicarbonate into CO2.
            Assert.InRange(result.pHProduct.Dosage[SpeciesSubunit.Ppm], 20, 80);
            // The dose as a mass fraction times the 10 kg/s stream must equal the product's mass
            // rate. For example, 50 ppm is 5e-5, and 5e-5 × 10 gives 5e-4 kg/s.
            Assert.Equal(result.pHProduct.Dosage[SpeciesSubunit.MassFraction] * 10, result.pHProduct.MassRate[MassRate.Subunit.kilogram_per_second], 9);
        }

        [Theory]
        [InlineData(7.55)]  // within 0.1 of the inlet pH: nothing to do
        [InlineData(9.0)]   // an acid cannot raise the pH
        public void PhDosageIsZeroWhenAcidCannotHelp(double setpoint)
        {
            // The inlet water is at pH 7.5. Both setpoints are answered without a dose.
            var water = Speciated(Water("W", 10, 25, 7.5));
            var messages = new List<Message>();

            var result = pHHelper.GetpHDosage(new[] { Acid() }, setpoint, "Acid", water, messages);

            // Neither case fails: each returns a zero dose and adds exactly one message.
            Assert.Equal(Dosage.Zero, result.pHProduct.Dosage);
            Assert.Single(messages);
        }

        [Fact]
        public void OtoDosesAcidToTheSetpointAndRatesCalcite()
        {
            // The makeup is 10 kg/s at 25 C and pH 8.3. HEDP is added after speciation.
            var makeup = Speciated(Water("MU", 10, 25, 8.3));
            makeup.Nonconventional.HEDP = new HEDP(3, SpeciesSubunit.Ppm);
            // The parameters name the makeup "MU" and the treated stream "T". They give a
            // pH-alkalinity curve through 50 ppm at pH 7.5 and 300 ppm at pH 8.5, both as CaCO3, a
            // pH 7.8 setpoint for the product named "Acid", and 40 C.
            var parameters = new OTOParameters("MU", "T",
                new pHAlkalinityCurve(new[] { new pHAlkalinityPoint(7.5, new MAlkalinity(50, SpeciesSubunit.PpmAsCaCO3)), new pHAlkalinityPoint(8.5, new MAlkalinity(300, SpeciesSubunit.PpmAsCaCO3)) }),
                new phSetpoint("Acid", 7.8), new Temperature(40, Temperature.Subunit.Celsius));
            var oto = new OTOModel("OTO", parameters, null, Acid());

            // The outlet id "T" matches the treated id named in the parameters.
            Solver.Solve(oto, new[] { "T" }, new[] { makeup });

            var treated = oto.OutputStreams.Single();
            Assert.Equal("T", treated.Id);
            // The treated stream takes the 40 C from the parameters, not the 25 C of the makeup.
            Assert.Equal(40, treated.Temperature[Temperature.Subunit.Celsius], 6);
            // The makeup is charge-balanced with NaCl before dosing.
            Assert.True(treated.Conventional.Cl[SpeciesSubunit.Ppm] > 60);
            var data = new OTOData(1, new Temperature(30, Temperature.Subunit.Celsius), new Temperature(40, Temperature.Subunit.Celsius), new Temperature(45, Temperature.Subunit.Celsius),
                new Temperature(50, Temperature.Subunit.Celsius), 1.0, new Time(2, Time.Subunit.hour), new VolumeRate(100, VolumeRate.Subunit.cubic_meter_per_hour), 0);
            // Single() requires that exactly one OTO metric comes back.
            var metric = new OTOPerformanceMetricManager().Solve(CultureInfo.InvariantCulture, treated, new List<ProductInfo>(), data, UnitSystem.SI, new CancellationTokenSource()).Single();
            // The calcite saturation ratio gives a number: the inhibitor dose against the dose required.
            Assert.Contains("Inhibitor Dose Is Result Percent", metric.Recommendation);
            // Neither the text nor the value may be NaN, which shows that the saturation ratio
            // produced a real number.
            Assert.DoesNotContain("NaN", metric.Recommendation);
            Assert.False(double.IsNaN((double)metric.ResultValue));
        }

        [Fact]
        public void MiningOptimizerRecommendsInhibitorsByDose()
        {
            // The water is hard and high in sulfate: 1500 calcium and 250 alkalinity as CaCO3 at
            // pH 7.8, with 2500 ppm sulfate added before speciation.
            var water = Water("IN", 10, 25, 7.8, alkalinityAsCaCO3: 250, calciumAsCaCO3: 1500);
            water.Conventional.SO4 = new Sulfate(2500, SpeciesSubunit.Ppm);
            Speciated(water);
            // The same output id, "OUT", is passed to Solve.
            var model = new MiningOptimizerModel("MO", new MiningOptimizerParameter("S1", 60, 0, "None", 600, false) { OutputStreamId = "OUT" });

            Solver.Solve(model, new[] { "OUT" }, new[] { water });

            var output = model.Output;
            // The bands are wide on purpose: calcite is well oversaturated, while gypsum sits near
            // saturation.
            Assert.InRange(output.CalciteSaturationRatio.Value, 5, 100);
            Assert.InRange(output.GypsumSaturationRatio.Value, 0.3, 3);
            // Only recommendations that carry both a product name and a dose count as recommended
            // inhibitors.
            var calcite = output.ProductRecomendations.Where(p => p.ProductName != null && p.Dosage.HasValue).ToList();
            Assert.NotEmpty(calcite);
            Assert.Equal("OUT", model.OutputStreams.Single().Id);
        }

        [Fact]
        public void MiningChartSpeciatesEachGridPoint()
        {
            var water = Water("IN", 10, 25, 7.8, alkalinityAsCaCO3: 250, calciumAsCaCO3: 1500);
            water.Conventional.SO4 = new Sulfate(2500, SpeciesSubunit.Ppm);
            Speciated(water);
            var model = new MiningOptimizerModel("MO", new MiningOptimizerParameter("S1", 60, 0, "None", 600, false) { OutputStreamId = "OUT" });

            Solver.Solve(model, new[] { "OUT" }, new[] { water });

            // Calcite grows less soluble as it warms and as the pH rises: the index climbs along both axes.
            var series = model.Output.MiningChartsData.ManhattanSeries;
            // The Manhattan series mixes categories, so the calcite points are filtered out by
            // name.
            var calcite = series.Where(p => p.Category == "Calcite").ToList();
            Assert.NotEmpty(calcite);
            // One calcite and one gypsum point per grid node.
            Assert.Equal(series.Count / 2, calcite.Count);
            // The last grid point, which is warmest and highest in pH, must rate above the first.
            Assert.True(calcite.Last().YAxis > calcite.First().YAxis);
            // The points that share the first point's XAxis value form the coolest temperature
            // column.
            var coolest = calcite.Where(p => p.XAxis == calcite[0].XAxis).ToList();
            // Within that column, the last point must rate above the first, so the index rises
            // with pH.
            Assert.True(coolest.Last().YAxis > coolest.First().YAxis);
        }

        [Fact]
        public void MiningChartKeepsItsHighestPhColumn()
        {
            // At pH 7.0 the 0.2 steps up from 6.4 add up to just over 7.6.
            var water = Water("IN", 10, 25, 7.0, alkalinityAsCaCO3: 250, calciumAsCaCO3: 1500);
            water.Conventional.SO4 = new Sulfate(2500, SpeciesSubunit.Ppm);
            Speciated(water);
            var model = new MiningOptimizerModel("MO", new MiningOptimizerParameter("S1", 60, 0, "None", 600, false) { OutputStreamId = "OUT" });

            Solver.Solve(model, new[] { "OUT" }, new[] { water });

            // Seven temperatures by seven pH values, 0.6 either side of the water's pH.
            var calcite = model.Output.MiningChartsData.ManhattanSeries.Where(p => p.Category == "Calcite").ToList();
            // Seven temperatures times seven pH values gives 49 calcite points.
            Assert.Equal(49, calcite.Count);
            // ZAxis carries the pH. The top column must still be present and report 7.6 to six
            // decimals, even though the summed steps overshoot.
            Assert.Equal(7.6, calcite.Max(p => p.ZAxis), 6);
        }

        [Fact]
        public void ThickenerSplitsByTheSolidsBalance()
        {
            var feed = Water("F", 100, 25);
            feed.Nonconventional.TSS = new TotalSuspendedSolids(1000, SpeciesSubunit.Ppm);
            Speciated(feed);
            // The feed carries 1000 ppm TSS, split toward a 20 ppm effluent and a 20000 ppm
            // sludge.
            var model = new ThickenerModel("TH", new SettlerParameters { EffluentTSS = new TotalSuspendedSolids(20, SpeciesSubunit.Ppm), SludgeTSS = new TotalSuspendedSolids(20000, SpeciesSubunit.Ppm) });

            // The ids are given in the order effluent "E", then sludge "S", and are read back in
            // that order.
            Solver.Solve(model, new[] { "E", "S" }, new[] { feed });

            // Effluent share of the flow (s - f) / (s - e), each outlet at its target TSS.
            var (effluent, sludge) = (model.OutputStreams.First(), model.OutputStreams.Last());
            // For example, (20000 − 1000) / (20000 − 20) = 19000 / 19980, which is about 0.951, so
            // about 95.1 % of the feed mass leaves as effluent.
            Assert.Equal((20000.0 - 1000) / (20000 - 20), effluent.MassRate / feed.MassRate, 3);
            Assert.Equal(20, effluent.Nonconventional.TSS[SpeciesSubunit.Ppm], 1);
            Assert.Equal(20000, sludge.Nonconventional.TSS[SpeciesSubunit.Ppm], 0);
        }

        [Fact]
        public void ThickenerKeepsItsSettingsAcrossSolves()
        {
            // Only the sludge TSS and the recovery are set; the feeds carry no BOD.
            Stream Feed(double tss)
            {
                var feed = Water("F", 100, 25);
                feed.Nonconventional.TSS = new TotalSuspendedSolids(tss, SpeciesSubunit.Ppm);
                return Speciated(feed);
            }
            var model = new ThickenerModel("TH", new SettlerParameters { SludgeTSS = new TotalSuspendedSolids(20000, SpeciesSubunit.Ppm), Recovery = new Percentage(96, Percentage.Subunit.percent) });

            // Both solves run on the same model instance, with a 1000 ppm feed first and then a
            // 2000 ppm feed.
            Solver.Solve(model, new[] { "E", "S" }, new[] { Feed(1000) });
            Solver.Solve(model, new[] { "E", "S" }, new[] { Feed(2000) });

            // The second feed is split by the set recovery too, not by the first feed's effluent TSS.
            Assert.Equal(96, model.OutputStreams.First().MassRate[MassRate.Subunit.kilogram_per_second], 3);
            // The BOD capture efficiency must stay a number, even though neither feed carries any
            // BOD.
            Assert.False(double.IsNaN(model.Output.BODCaptureEfficiency[Percentage.Subunit.percent]));
        }

        [Fact]
        public void StirredTankPrecipitatesIronAndAdsorbsHsp2()
        {
            var feed = Water("F", 10, 25, 7.5);
            feed.Conventional.Fe3 = new FerricIron(5, SpeciesSubunit.Ppm);
            feed.Nonconventional.HSP2 = new HSP2(10, SpeciesSubunit.Ppm);
            Speciated(feed);
            // The parameters strip half the CO2 and lose 2 % of the water, with an empty
            // precipitation list.
            var parameters = new StirredTankReactorParameters { CO2Removal = new Percentage(50, Percentage.Subunit.percent), WaterLoss = new Percentage(2, Percentage.Subunit.percent), SpeciesToPrecipitate = new List<PrecipitationParameters>() };
            var model = new StirredTankReactorModel("STR", parameters);

            // The liquid outlet is "OUT" and comes first; the gas outlet is "GAS".
            Solver.Solve(model, new[] { "OUT", "GAS" }, new[] { feed });

            // 5 ppm iron adsorbs 14.4 % of the HSP2 onto the solids; 2 % of the iron stays dissolved.
            Assert.Equal(14.433, model.Output.HSP2Adsortption[Percentage.Subunit.percent], 3);
            var outlet = model.OutputStreams.First();
            Assert.Equal("OUT", outlet.Id);
            // 2 % of the 5 ppm iron is 0.1 ppm.
            Assert.Equal(0.1, outlet.Conventional.Fe3[SpeciesSubunit.Ppm], 3);
            // A 2 % water loss takes the 10 kg/s feed to 9.8 kg/s.
            Assert.Equal(10 * 0.98, outlet.MassRate[MassRate.Subunit.kilogram_per_second], 6);
            // Stripping half the CO2 raises the pH.
            Assert.True(outlet.pH > model.Output.FeedStream.pH);
        }

        [Fact]
        public void DafCapturesTheGivenShareOfSolids()
        {
            var feed = Water("F", 10, 25);
            // The feed carries 500 ppm TSS at 10 kg/s. The DAF is set to capture 90 % of the
            // solids and recover 95 % of the flow.
            feed.Nonconventional.TSS = new TotalSuspendedSolids(500, SpeciesSubunit.Ppm);
            Speciated(feed);
            var parameters = new DAFParameters
            {
                CalculationMode = DAFCalculationMode.TSSCaptureEfficiency, TSSCaptureEfficiency = new Percentage(90, Percentage.Subunit.percent), Recovery = new Percentage(95, Percentage.Subunit.percent),
                MaximumSaturatorPressure = new Pressure(500, Pressure.Subunit.kilopascal), SaturatorDiameter = new Length(1, Length.Subunit.meter), WaterDepth = new Length(2, Length.Subunit.meter),
                TotalSaturatorHeight = new Length(2.5, Length.Subunit.meter), RetentionTimeInSaturator = new Time(60, Time.Subunit.second),
                RiseRateForReactionZone = new Velocity(0.01, Velocity.Subunit.meter_per_second), ReactionZoneResidenceTime = new Time(120, Time.Subunit.second),
                CrossFlowVelocityForFloatationZone = new Velocity(0.02, Velocity.Subunit.meter_per_second), SolidsLoadingForFloatationZone = new MassFlux(5, MassFlux.Subunit.kilogram_per_square_meter_hour),
                BottomSludgeStorage = new Length(0.5, Length.Subunit.meter), FloatLayerThickness = new Length(0.2, Length.Subunit.meter), SpeciesToPrecipitate = new List<PrecipitationParameters>(),
            };
            var model = new DAFModelCircular("DAF", parameters);

            // The clarified outlet "C" comes first and the sludge outlet "S" second.
            Solver.Solve(model, new[] { "C", "S" }, new[] { feed });

            // The saturator's 1.571 m3 of water turned over each minute, against 10 kg/s of feed.
            Assert.Equal(Math.PI / 4 * 2 * model.Output.FeedStream.Calculated.Density[Density.Subunit.kilogram_per_cubic_meter] / 60 / 10, model.Output.RecycleRatio[Percentage.Subunit.ratio], 6);
            // The reported effluent TSS is 10 % of the 500 ppm feed, which is 50 ppm, on the feed
            // basis.
            Assert.Equal(50, model.Output.EffluentTSS[SpeciesSubunit.Ppm], 6);
            // Degassing takes 0.1 % of the water: the clarified stream keeps a tenth of the TSS, the sludge the rest in 5 % of the flow.
            double degassedTSS = 500 / 0.999;
            // On the degassed basis, the clarified stream carries 50.05 ppm.
            Assert.Equal(degassedTSS * 0.1, model.OutputStreams.First().Nonconventional.TSS[SpeciesSubunit.Ppm], 3);
            // The clarified stream carries 95 % of the flow at a tenth of the TSS, which is 9.5 %
            // of the solids. The remaining 90.5 % go into 5 % of the flow: 500.5 × 0.905 / 0.05 is
            // about 9059 ppm.
            Assert.Equal(degassedTSS * (1 - 0.1 * 0.95) / 0.05, model.Output.SludgeTSS[SpeciesSubunit.Ppm], 1);
        }

        [Fact]
        public void RoRecommendationFollowsSystemType()
        {
            var feed = Water("F", 10, 25, 7.5);
            // This feed is speciated with an explicit 25 C temperature rather than through the
            // Speciated helper.
            feed.SpeciateBypH(new Temperature(25, Temperature.Subunit.Celsius));
            var small = new VolumeRate(100, VolumeRate.Subunit.gallon_per_minute);

            // The feed is offered a 1 mg/L dose, a zero mass rate and a 100 gpm flow. Only the
            // system type differs between the two calls.
            var brackish = ROProductRecommendationHelper.GetRecommenedProduct(feed, SystemTypes.Brackish, new Dosage(1, SpeciesSubunit.MilligramPerLiter), MassRate.Zero, small);
            var seawater = ROProductRecommendationHelper.GetRecommenedProduct(feed, SystemTypes.Seawater, new Dosage(1, SpeciesSubunit.MilligramPerLiter), MassRate.Zero, small);

            Assert.False(string.IsNullOrEmpty(brackish.DefaultProduct));
            Assert.False(string.IsNullOrEmpty(seawater.DefaultProduct));
            Assert.NotEmpty(brackish.AcceptableProducts);
            // The dominant CaCO3 saturation of this feed stays below 90.
            Assert.True(feed.GetDominantCaCO3Saturation() < 90);
        }

        [Fact]
        public void RoFeedPressureRisesAboutOnePsiPer100MgLOfSalt()
        {
            // The two waters are identical before NaCl is added to the proposed one.
            var current = Water("C", 10, 25);
            var proposed = Water("P", 10, 25);
            // 1000 mg/L more NaCl.
            proposed.Conventional.Na = new Sodium(50 + 393.4, SpeciesSubunit.Ppm);
            proposed.Conventional.Cl = new Chloride(60 + 606.6, SpeciesSubunit.Ppm);
            var feedPressure = new Pressure(150, Pressure.Subunit.pound_per_square_inch);
            // Each side uses the same water as both feed and concentrate. Pump and motor
            // efficiencies are given as ratios of 0.8 and 0.9.
            var p = new ReverseOsmosisEnergyParameters { CurrentFeed = current, CurrentConcentrate = current, ProposedFeed = proposed, ProposedConcentrate = proposed,
                PumpEfficiency = new Percentage(0.8, Percentage.Subunit.ratio), MotorEfficiency = new Percentage(0.9, Percentage.Subunit.ratio), FeedPressure = feedPressure };

            // The second element of the returned tuple is the feed pressure for the proposed
            // water.
            var (_, newPressure) = ReverseOsmosisEnergyCalculationHelper.CalculateSpecificEnergyConsumptionForProposed(p, false);

            // 1.19 psi·L/(mol·K) × 298 K × 0.034 mol/L of ions.
            Assert.InRange((newPressure - feedPressure)[Pressure.Subunit.pound_per_square_inch], 11, 13);
        }

        [Fact]
        public void SeawaterRoDosageReadsTheConcentratesStiffDavisIndexAtItsTemperature()
        {
            var sea = Water("SW", 10, 35, 8.0, alkalinityAsCaCO3: 250, calciumAsCaCO3: 1500);
            sea.Conventional.Na = new Sodium(11000, SpeciesSubunit.Ppm);
            sea.Conventional.Cl = new Chloride(20000, SpeciesSubunit.Ppm);
            // The water is a 35 C seawater, recovered to 45 % as a seawater system.
            var model = new ConcentrateModel("RO", new ReverseOsmosisParameter { SystemType = SystemTypes.Seawater, Recovery = new Percentage(45, Percentage.Subunit.percent) });

            Solver.Solve(model, new[] { "C" }, new[] { sea });

            var concentrate = model.OutputStreams.Single();
            // The Stiff-Davis index is stored under the CalciteROsmoticPressure key.
            double index = concentrate.SaturationIndices[ScalingSpecies.CalciteROsmoticPressure];
            // The pH, solved at 25 C, falls 0.0093 per degree: 10 degrees take 0.093 off the index.
            Assert.Equal(IndexHelpers.CalculateStiffDavisIndex(concentrate, Temperature.Zero) - 0.093, index, 9);
            // The seawater PC-391T curve at that index: ((0.636)^2 + 1.5 × 0.636 + 0.7) / 1.4893 × 3 × 1.05.
            Assert.Equal("PC-391T", model.Output.RecommendedProducts.DefaultProduct);
            Assert.Equal(4.36, model.Output.DefaultProductDosage[SpeciesSubunit.Ppm], 2);
        }

        [Fact]
        public void BrackishRoDosageFollowsTheConcentratesCalciteRatio()
        {
            ConcentrateModel Dose(Stream concentrate)
            {
                // Both waters go through a brackish system at 75 % recovery, so the water is the
                // only difference between the two doses.
                var model = new ConcentrateModel("RO", new ReverseOsmosisParameter { SystemType = SystemTypes.Brackish, Recovery = new Percentage(75, Percentage.Subunit.percent) });
                Solver.Solve(model, new[] { "C" }, new[] { concentrate });
                return model;
            }
            // The soft water is at pH 7.2 with 100 alkalinity and 100 calcium. The hard water is
            // at pH 8.3 with 600 alkalinity and 1000 calcium.
            var soft = Dose(Water("S", 10, 25, 7.2, alkalinityAsCaCO3: 100, calciumAsCaCO3: 100));
            var hard = Dose(Water("H", 10, 25, 8.3, alkalinityAsCaCO3: 600, calciumAsCaCO3: 1000));
            // Calcite saturation ratios of about 0.3 and 120: the calcite curve gives the hard concentrate several times the dose.
            Assert.True(hard.Output.DefaultProductDosage > 2 * soft.Output.DefaultProductDosage);
        }

        /// <summary>
        /// Builds a fixed RO reading in which only the feed pressure varies. The 100 m3/h feed
        /// splits into 75 m3/h of permeate and 25 m3/h of concentrate. The concentrate runs 20 psi
        /// below the feed, and the permeate is held at 10 psi.
        /// </summary>
        private static ReverseOsmosisNormalizationParameter RoReading(double feedPsi) => new()
        {
            FeedFlow = new VolumeRate(100, VolumeRate.Subunit.cubic_meter_per_hour), PermeateFlow = new VolumeRate(75, VolumeRate.Subunit.cubic_meter_per_hour),
            ConcentrateFlow = new VolumeRate(25, VolumeRate.Subunit.cubic_meter_per_hour), FeedTemperature = new Temperature(25, Temperature.Subunit.Celsius),
            FeedConductivity = new ConductivityElectrolytic(1000, ConductivityElectrolytic.Subunit.microSiemens_per_centimeter),
            PermeateConductivity = new ConductivityElectrolytic(20, ConductivityElectrolytic.Subunit.microSiemens_per_centimeter),
            FeedPressure = new Pressure(feedPsi, Pressure.Subunit.pound_per_square_inch), ConcentratePressure = new Pressure(feedPsi - 20, Pressure.Subunit.pound_per_square_inch),
            PermeatePressure = new Pressure(10, Pressure.Subunit.pound_per_square_inch),
        };

        [Fact]
        public void RoNormalizedPermeateFlowTakesOffTheOsmoticPressure()
        {
            // The 250 psi reading is normalized against the 200 psi one. Net driving pressure is
            // the feed minus half the 20 psi drop minus the 10 psi permeate: 250 gives 230, and
            // 200 gives 180.
            var output = ReverseOsmosisHelper.CalculateCurrentNormalizedValues(RoReading(250), RoReading(200));

            // Net driving 180 and 230 psi less the osmotic 10.33 psi of ~900 mg/L (ASTM D4516).
            Assert.Equal(75 * (180 - 10.33) / (230 - 10.33), output.NormalizedPermeateFlow[VolumeRate.Subunit.cubic_meter_per_hour], 2);
        }
    }
}
