/*
 * A currency's GUID, symbol, ISO code, name and optional exchange rate.
 */
namespace Bratero.IndustrialPlatform.Library.Model.Crm
{
    public  class TransactionCurrency
    {
        public Guid Id { get; set; }
        public string? CurrencySymbol { get; set; }
        public string? ISOCurrencyCode { get; set; }
        public string? CurrencyName { get; set; }
        public decimal? ExchangeRate  { get; set; }
    }
}
