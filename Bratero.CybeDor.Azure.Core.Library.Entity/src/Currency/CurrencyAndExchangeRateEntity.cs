/*
 * Combines a currency's code, name and symbol with one exchange rate and the time window it
 * covers, matching the fields of CurrencyEntity and ExchangeRateEntity in one record. The
 * constructor takes the two dates before the rate factor, unlike the property order, so positional
 * callers must follow the parameter list.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Bratero.CybeDor.Azure.Core.Library.Entity.Currency
{
    public class CurrencyAndExchangeRateEntity
    {
        [StringLength(8)]
        public string CurrencyCode { get; set; }

        [StringLength(128)]
        public string Name { get; set; }
        
        [StringLength(4)]
        public string Symbol { get; set; }

        public double RateFactor { get; set; }

        public DateTime DataRecievedOn { get; set; }

        public DateTime DataValidTill { get; set; }

        public CurrencyAndExchangeRateEntity() { }

        public CurrencyAndExchangeRateEntity(string currencyCode, string name, string symbol, DateTime dataRecievedOn, DateTime dataValidTill, double rateFactor)
        {
            CurrencyCode = currencyCode;
            Name = name;
            Symbol = symbol;
            DataRecievedOn = dataRecievedOn;
            DataValidTill = dataValidTill;
            RateFactor = rateFactor;
        }
    }
}
