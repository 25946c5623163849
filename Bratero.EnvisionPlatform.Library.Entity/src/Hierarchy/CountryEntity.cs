namespace Bratero.EnvisionPlatform.Library.Entity.Hierarchy
{
    /// <summary>
    /// Entity class holding country details
    /// </summary>
    internal class CountryEntity
    {
        /// <summary>
        /// Gets the country identifier. Country Id = (short) Currently, World Information data is in the format of 1254 which exceeds short data range (till short is 32,767)
        /// converting country id to varchar(100) would bring more clean up to the data we receive. Worstcase, we just need to change Envision code to use string instead of short.
        /// </summary>
        /// <value>
        /// The identifier.
        /// </value>
        public short Id { get; internal set; }

        /// <summary>
        /// Gets the name of the country.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        public string Name { get; private set; }

        /// <summary>
        /// Gets the region identifier.
        /// </summary>
        /// <value>
        /// The region identifier.
        /// </value>
        public short RegionId { get; private set; }

        /// <summary>
        /// Gets the country dialing prefix(phone number prefix).
        /// </summary>
        /// <value>
        /// The dialing prefix.
        /// </value>
        public string DialingPrefix { get; private set; }

        /// <summary>
        /// Gets the country ISO 3166-1 alpha-3 code. More information about ISO 3166-1 refer
        /// http://www.iso.org/iso/english_country_names_and_code_elements
        /// </summary>
        /// <value>
        /// The country code.
        /// </value>
        public string CountryCode { get; private set; }

        /// <summary>
        /// Gets the ISO-4217 currency code.
        /// </summary>
        /// <value>
        /// The currency code.
        /// </value>
        public string CurrencyCode { get; private set; }
        /// <summary>
        /// Gets the region.
        /// </summary>
        /// <value>
        /// The region.
        /// </value>
        public string Region { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="CountryEntity"/> class.
        /// </summary>
        public CountryEntity()
        {
           
        }

      
    }
    
}
