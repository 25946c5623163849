/*
 * Runs the boiler Calculations functions on one fixed input set and checks the result lists by
 * index. They cover the mass balance, the yearly fuel equation, the match between the percent and
 * mass-flow return forms, heat-recovery savings and null propagation. Solve fixes every input
 * except the recovery mode, the exchanger efficiency and the return percent.
 */
using System.Linq;
using Bratero.EnvisionPlatform.Library.Calculation.Tco.Boiler;
using Xunit;

namespace Tco.Tests
{
    // Boiler inputs: efficiency %, days/year, heat-recovery mode (1 = blowdown heat exchanger),
    // exchanger efficiency %, condensate return %, cycles, steam lb/h, psig, °F, fuel code (1 natural gas).
    public class BoilerTests
    {
        /// <summary>
        /// The tenth argument is passed as null in every call in this class. The default return of
        /// 20 percent gives the flows traced below.
        /// </summary>
        private static System.Collections.Generic.List<double?> Solve(double? recovery, double? exchangerEfficiency, double? returnPercent = 20)
            => Calculations.SolveWithcondensateReturnPercent(80, 365, recovery, exchangerEfficiency, returnPercent, 5, 10000, 150, 366, null, 60, 180, 1);

        [Fact]
        public void CondensateReturn_SolvesFlowsheetMassAndEnergyBalance()
        {
            // Feed 12500 splits into steam 10000 plus blowdown 12500 / 5 cycles = 2500. A 20
            // percent return of 12500 is 2500, leaving makeup at 12500 − 2500 = 10000.
            var r = Solve(2, null);

            Assert.Equal(12, r.Count);
            Assert.Equal(1196.0, r[0].Value, 0);   // saturated steam at 164.7 psia, Btu/lb
            Assert.Equal(28.1, r[11].Value, 1);    // makeup water at 60 °F
            Assert.Equal(10000, r[2].Value, 6);    // makeup = feed 12500 - return 2500 lb/h
            Assert.Equal(2500, r[3].Value, 6);
            Assert.Equal(12500, r[4].Value, 6);
            Assert.Equal(2500, r[5].Value, 6);     // blowdown = feed / cycles
            // fuel per year = heat added / natural-gas combustion efficiency (0.82), in MMBtu
            var heat = 10000 * r[0] + 2500 * r[1] - 10000 * r[11] - 2500 * r[10];
            // Hourly heat divided by 0.82, times 8760 hours, then divided by 1e6 gives MMBtu per
            // year; it must match r[9] to 3 decimals.
            Assert.Equal(heat.Value / 0.82 * 24 * 365 / 1e6, r[9].Value, 3);
        }

        [Fact]
        public void ReturnAsMassFlow_GivesSamePercent()
        {
            // The mass-flow form takes 2500 lb/h of return and also reports the percent in r[12]:
            // 2500 / 12500 = 20. Its fuel result must equal the percent form's.
            var r = Calculations.SolveWithcondensateReturnMassFlow(80, 365, 2, null, 2500, 5, 10000, 150, 366, null, 60, 180, 1);
            Assert.Equal(20, r[12].Value, 9);
            Assert.Equal(Solve(2, null)[9].Value, r[9].Value, 3);
        }

        [Fact]
        public void HeatRecovery_CoolsBlowdownAndSavesFuelCost()
        {
            var current = Solve(2, null);
            var recovered = Solve(1, 70);
            // With mode 1 at 70 percent exchanger efficiency, r[1] must drop below its mode 2
            // value.
            Assert.True(recovered[1] < current[1]);

            var savings = Calculations.EnergySavingsByHeatRecoveryWithcondensateReturnPercent(80, 365, 1, 70, 20, 5, 10000, 150, 366, null, 60, 180, 1, 5, current[9]);
            // savings[0] must equal the fuel drop, current[9] − recovered[9], times the argument
            // 5.
            Assert.Equal((current[9].Value - recovered[9].Value) * 5, savings[0].Value, 3);
        }

        [Fact]
        public void MissingInput_GivesNulls()
        {
            // A null return percent nulls all twelve results rather than throwing.
            var r = Solve(2, null, returnPercent: null);
            Assert.All(r.Take(12), v => Assert.Null(v));
            // Mode 1 with no exchanger efficiency also gives a null result.
            Assert.Null(Solve(1, null)[0]);    // mode 1 needs the exchanger efficiency
        }

        [Fact]
        public void MissingCurrentCostOrEfficiency_GivesNoSavingsOrLoss()
        {
            Assert.Null(Calculations.EnergySavingsByHeatRecoveryWithcondensateReturnPercent(80, 365, 1, 70, 20, 5, 10000, 150, 366, null, 60, 180, 1, 5, null)[0]);
            Assert.Null(Calculations.EnergySavingsByHeatRecoveryWithcondensateReturnMassFlow(80, 365, 1, 70, 2500, 5, 10000, 150, 366, null, 60, 180, 1, 5, null)[0]);
            // With a null last argument, the leak solver returns an empty list rather than a list
            // of nulls.
            Assert.Empty(Calculations.SolveSteamLeaks(0.1, 150, 1, 365, 0.005, 60, 5, null));
        }

        [Fact]
        public void WaterSavings_FromMoreCondensateReturn()
        {
            // Worked: (2000 − 1000) × 0.01 = 10; a null in either flow gives a null result.
            Assert.Equal(10, Calculations.WaterSavingsByIncreasingCondensateReturn(2000, 1000, 0.01)[0].Value, 9);
            Assert.Null(Calculations.WaterSavingsByIncreasingCondensateReturn(2000, null, 0.01)[0]);
        }
    }
}
