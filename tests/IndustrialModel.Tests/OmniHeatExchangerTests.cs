/*
 * Checks the heat-exchanger performance calculation on one fixed set of operating and design data,
 * varying only the tube gauge. DoOmniCalculations and the shell-and-tube path both return a
 * metric. Its duty, C factor, LMTD, cleanliness and water velocity are checked against ranges. An
 * unlisted gauge yields a zero metric instead.
 */
using Bratero.IndustrialPlatform.Library.Model.Omni;
using Bratero.Modeling.UnitOperation.HeatExchanger;
using Velrirel.Numerics.SI;
using Xunit;

namespace IndustrialModel.Tests
{
    public class OmniHeatExchangerTests
    {
        /// <summary>
        /// Cooling water rises from 80 to 90 °F at a flow of 100 while the process cools from 150
        /// to 110 °F; the design case is 80 to 95 and 150 to 105. The gauge string is the only
        /// input the tests change.
        /// </summary>
        private static OmniHeatExchangerInputSpecifications Exchanger(string bwg) => new OmniHeatExchangerInputSpecifications
        {
            CoolingWaterInFlow = 100,
            CoolingWaterInTemperature = 80,
            CoolingWaterOutTemperature = 90,
            ProcessInTemperature = 150,
            ProcessOutTemperature = 110,
            DesignCoolingWaterInTemperature = 80,
            DesignCoolingWaterOutTemperature = 95,
            DesignProcessInTemperature = 150,
            DesignProcessOutTemperature = 105,
            OmniDesignData = new OmniHeatExchangerDesignSpecifications(
                CoolingDirection.CounterCurrent,
                new Pressure(4, Pressure.Subunit.pound_per_square_inch),
                new HeatTransferCoefficient(250, HeatTransferCoefficient.Subunit.Btu_IT_per_hour_square_foot_Fahrenheit),
                new TemperatureInterval(30, TemperatureInterval.Subunit.Fahrenheit),
                CoolingSide.Tube,
                new Length(0.75, Length.Subunit.inch), bwg, new Length(10, Length.Subunit.foot),
                100, 2, null, default, default, default, default)
        };

        [Fact]
        public void DesignDataGivesTheHeatExchangerPerformance()
        {
            var metric = Exchanger("16").DoOmniCalculations();

            // About 500 Btu/h per gpm and degree F of cooling water rise.
            Assert.InRange(metric.ActualHeatDuty[Power.Subunit.Btu_IT_per_hour], 490000, 505000);
            Assert.Equal(6000 / 2.0, metric.C_Factor, 6);
            // Counter-current on the actual temperatures, the end differences are 150 − 90 = 60
            // and 110 − 80 = 30, so the LMTD is 30/ln 2 ≈ 43.3 °F, inside the range.
            Assert.InRange(metric.LMTD[TemperatureInterval.Subunit.Fahrenheit], 20, 50);
            Assert.InRange(metric.Cleanliness[Percentage.Subunit.ratio], 0.01, 1);
            Assert.True(metric.WaterVelocity[Velocity.Subunit.foot_per_second] > 0);
        }

        [Fact]
        public void ShellAndTubePathGivesTheSameDutyFromActualTemperatures()
        {
            var exchanger = Exchanger("16");
            // IsCooling is set before the shell-and-tube call, which also takes a 30 °F interval.
            exchanger.IsCooling = true;

            var metric = exchanger.DoOmniCalculationsUsingShellAndTube(true, new TemperatureInterval(30, TemperatureInterval.Subunit.Fahrenheit));

            Assert.InRange(metric.ActualHeatDuty[Power.Subunit.Btu_IT_per_hour], 490000, 505000);
            Assert.InRange(metric.Cleanliness[Percentage.Subunit.ratio], 0.01, 1);
        }

        [Fact]
        public void UnknownTubeGaugeGivesAnEmptyMetric()
        {
            // Gauge 19 is expected to give zeros rather than an exception.
            var metric = Exchanger("19").DoOmniCalculations();

            Assert.Equal(0, metric.ActualHeatDuty[Power.Subunit.watt]);
            Assert.Equal(0, metric.C_Factor);
        }
    }
}
