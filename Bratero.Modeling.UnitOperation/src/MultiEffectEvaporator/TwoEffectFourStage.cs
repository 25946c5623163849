/*
 * Divides the eight stage flows of a two-effect, four-stage evaporator by a temperature drop,
 * using the Steam97 temperatures at three pressures. The first four flows use the drop from the
 * first effect to the second, and the last four use the drop from the second effect to the beer
 * column.
 */
using Bratero.Modeling.UnitOperation.Properties;
using Velrirel.Numerics.SI;
using Velrirel.Steam;
using System;
using System.Collections.Generic;

namespace Bratero.Modeling.UnitOperation.MultiEffectEvaporator
{
    using Resources = Bratero.Modeling.UnitOperation.Properties.Resources;
    public class TwoEffectFourStage
    {
        public Pressure FirstEffect { get; set; }
        public Pressure SecondEffect { get; set; }
        public Pressure BeerColumn { get; set; }
        public TwoEffectFourStage(Pressure firstEffect, Pressure secondEffect, Pressure beerColumn)
        {
            FirstEffect = firstEffect;
            SecondEffect = secondEffect;
            BeerColumn = beerColumn;
        }
        /// <summary>
        /// This is an iterator, so pressures are read and the ordering is checked only when
        /// enumeration starts, and the exception appears then. Each enumeration repeats the work
        /// using the properties' current values.
        /// </summary>
        public IEnumerable<FlowRatePerDeltaT> CalcPerformanceIndex(VolumeRate firstEffectFirstStage, VolumeRate firstEffectSecondStage, VolumeRate firstEffectThirdStage, VolumeRate firstEffectFourthStage,
    VolumeRate secondEffectFirstStage, VolumeRate secondEffectSecondStage, VolumeRate secondEffectThirdStage, VolumeRate secondEffectFourthStage)
        {
            var flows = new List<VolumeRate> { firstEffectFirstStage, firstEffectSecondStage, firstEffectThirdStage, firstEffectFourthStage,
            secondEffectFirstStage, secondEffectSecondStage, secondEffectThirdStage, secondEffectFourthStage};
            var firstEffectSteamObj = new Steam97(FirstEffect, 1d);
            var secondEffectSteamObj = new Steam97(SecondEffect, 1d);
            var beerColumnSteamObj = new Steam97(BeerColumn, 1d);

            // Temperatures must fall strictly, which keeps both divisors positive; e.g. 120, 100
            // and 85 give drops of 20 and 15, so a first-stage flow of 40 yields 2.
            if (firstEffectSteamObj.Temperature > secondEffectSteamObj.Temperature && secondEffectSteamObj.Temperature > beerColumnSteamObj.Temperature)
            {
                var deltaFirstSecond = firstEffectSteamObj.Temperature - secondEffectSteamObj.Temperature;
                var deltaSecondBeer = secondEffectSteamObj.Temperature - beerColumnSteamObj.Temperature;

                for (int i = 0; i < flows.Count; i++)
                {
                    if (i < 4)
                        yield return flows[i] / deltaFirstSecond;
                    else
                        yield return flows[i] / deltaSecondBeer;
                }
            }
            else
            {
                throw new Exception(Resources.ERROR_TwoStageFourEffect_InvalidSteam);
            }
        }
    }
}
