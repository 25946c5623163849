/*
 * Country record filled in full by its one constructor. Name, region id, dialing prefix, country
 * code and currency code have private setters. Id's internal setter lets code in the same assembly
 * reassign it.
 */
namespace Bratero.EnvisionPlatform.Library.Model.Hierarchy
{
    public class Country
    {
        public short Id { get; internal set; }
        public string Name { get; private set; }
        public short RegionId { get; private set; }
        public string DialingPrefix { get; private set; }
        public string CountryCode { get; private set; }
        public string CurrencyCode { get; private set; }

        public Country(short id, string name, short regionId, string dialingPrefix, string countryCode, string currencyCode)
        {
            this.Id = id;
            this.Name = name;
            this.RegionId = regionId;
            this.DialingPrefix = dialingPrefix;
            this.CountryCode = countryCode;
            this.CurrencyCode = currencyCode;
        }
    }
}
