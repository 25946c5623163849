/*
 * Holds a rate factor for one currency code with its received and valid-until times; only the
 * property setters fill it.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Bratero.CybeDor.Azure.Core.Library.Entity.Currency
{
    public class ExchangeRateEntity
    {
        [StringLength(8)]
        public string CurrencyCode { get; set; }

        public double RateFactor { get; set; }

        public DateTime DataRecievedOn { get; set; }

        public DateTime DataValidTill { get; set; }
    }
}
