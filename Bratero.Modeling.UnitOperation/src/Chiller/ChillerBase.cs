/*
 * Static temperature differences shared by chiller types. Each subtracts in the order shown, so,
 * for example, the terminal difference is process outlet minus cooling outlet.
 */
using Velrirel.Numerics.SI;

namespace Bratero.Modeling.UnitOperation.Chiller
{
    public abstract class ChillerBase
    {
        public static TemperatureInterval TerminalTemperatureDifference(Temperature coolingOut, Temperature processOut)
        {
            return processOut - coolingOut;
        }

        public static TemperatureInterval EvaporatorApproachTemperature(Temperature processIn, Temperature chillOut)
        {
            return chillOut - processIn;
        }

        public static TemperatureInterval CTWetBulbApproachTemperature(Temperature wetBulb, Temperature coolingTower)
        {
            return coolingTower - wetBulb;
        }
    }
}
