/*
 * Chooses a user's units of measure from the culture at construction and derives the default
 * sub-unit from that choice; region and currency are set by callers.
 */
using Bratero.CorePlatform.Library.Base.Graph;
using Bratero.CorePlatform.Library.Base.Users;
using Bratero.CorePlatform.Library.Entity.Currency;

namespace Bratero.CorePlatform.Library.Model.Users
{
    public class UserPreference
    {
        private string US_CULTURE = "en-US";

        public UserPreference(string culture, string currencyCode)
        {
            // Exact, case-sensitive match: "en-US", null, empty or whitespace give USStandard,
            // while "en-us" or "fr-FR" give Metric.
            if (culture == US_CULTURE || string.IsNullOrWhiteSpace(culture))
            {
                this.UnitsOfMeasure = UnitsOfMeasureType.USStandard;
                return;
            }

            this.UnitsOfMeasure = UnitsOfMeasureType.Metric;
        }
        public UnitsOfMeasureType? UnitsOfMeasure { get; set; }

        public DefaultSubUnitType DefaultSubUnitType
        {
            // A null UnitsOfMeasure, possible only via the setter, falls to Metric.
            get { return UnitsOfMeasure ==  UnitsOfMeasureType.USStandard ?  DefaultSubUnitType.USStandard: DefaultSubUnitType.Metric; }
        }

        public string UserRegion { get; set; }

        public CurrencyEntity Currency { get; set; }
    }
}
