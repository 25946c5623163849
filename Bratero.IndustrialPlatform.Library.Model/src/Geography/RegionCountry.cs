using Newtonsoft.Json;

namespace Bratero.IndustrialPlatform.Library.Model.Geography;

/// <summary>
/// People are categorized Geographically
/// A geographic category consist of Regions and Countries
/// An instance of a geography category should be consistent with
/// what the selection set of a control would be
/// </summary>
public class RegionCountry
{
    public long RegionId { get; set; }
    public string? RegionName { get; set; }

    public long CountryId { get; set; }
    public string? CountryCode { get; set; }
    public string? CountryName { get; set; }

    public string? CurrencyCode { get; set; }

    /// <summary>
    /// Parameterless constructor for deserialisation.
    /// </summary>
    public RegionCountry()
    {
    }

    /// <summary>
    /// Leaves CurrencyCode null.
    /// </summary>
    public RegionCountry(long regionId, long countryId,
       string? regionName, string? countryCode, string? countryName)
    {
        RegionId = regionId;
        CountryId = countryId;
        RegionName = regionName;
        CountryCode = countryCode;
        CountryName = countryName;
    }
    /// <summary>
    /// The parameter order differs from the other constructor: country first, then region.
    /// CountryId is taken as a short and RegionId as an int, and both widen to long. This overload
    /// sets no RegionName.
    /// </summary>
    public RegionCountry(short countryId, string? countryName,
                   int regionId, string countryCode, string? currencyCode)
    {
        RegionId = regionId;
        CountryId = countryId;
        CountryCode = countryCode;
        CountryName = countryName;
        CurrencyCode = currencyCode;
    }
}
