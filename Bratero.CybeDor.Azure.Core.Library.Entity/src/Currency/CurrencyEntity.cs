/*
 * Holds a currency's code, name and symbol. The StringLength limits of 8, 128 and 4 characters
 * apply only when a DataAnnotations validator checks the object.
 */
using System.ComponentModel.DataAnnotations;

namespace Bratero.CybeDor.Azure.Core.Library.Entity.Currency
{
    public class CurrencyEntity
    {
        [StringLength(8)]
        public string CurrencyCode { get; set; }

        [StringLength(128)]
        public string Name { get; set; }

        [StringLength(4)]
        public string Symbol { get; set; }

        public CurrencyEntity() { }

        public CurrencyEntity(string currencyCode, string name, string symbol)
        {
            CurrencyCode = currencyCode;
            Name = name;
            Symbol = symbol;
        }
    }
}
