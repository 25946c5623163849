
/*
 * Pairs a design value with its unit, both as strings. The parameterless constructor leaves both
 * null, and the other constructor assigns the value and then the unit.
 */
namespace Bratero.CorePlatform.Library.Model.Telemetry.Cooked
{
    public class DesignData
    {

        public string InputDesignValue { get; set; }
        public string InputDesignUnit { get; set; }

        public DesignData()
        {

        }

        public DesignData(string designValue, string designUnit)
        {
            this.InputDesignValue = designValue;
            this.InputDesignUnit = designUnit;
        }
    }
}
