using System.Collections.Generic;

namespace Bratero.EnvisionPlatform.Library.Base.Tco
{
    /// <summary>
    /// Unsupported currency symbols - https://en.wikipedia.org/wiki/List_of_circulating_currencies
    /// As of PH2, only USD and EUR are supported.
    ///  This list is for 'space' occupied by the currency symbol in the UI.  
    ///  This list is of currency X where X is not USD or EUR.   
    /// </summary>
    public static class UnsupportedCurrencySymbols
    {
        /// <summary>
        /// Codes are compared as plain strings, so case and spacing must match exactly. "LKR"
        /// appears twice, so a lookup finds it but a count of entries is one higher than the number
        /// of distinct codes.
        /// </summary>
        public static readonly List<string> UnsupportedCurrencyCodes = new List<string>()
        {
            "AZN", //Azerbaijan manat 
            "BGN", //Bulgarian lev
            "LKR", //Sri Lankan rupee 
            "CZK", //Czech koruna 
            "ILS", //Israeli new shekel 
            "INR", //Indian rupee 
            "IRR", //Iranian rial 
            "KRW", //South Korean won 
            "KWD", //Kuwaiti dinar 
            "KZT", //Kazakhstani tenge 
            "OMR", //Omani rial 
            "PAB", //Panamanian balboa 
            "PHP", //Philippine peso 
            "PLN", //Polish złoty 
            "QAR", //Qatari riyal 
            "RUR", //Russian ruble 
            "SAR", //Saudi riyal 
            "THB", //Thai baht 
            "UAH", //Ukrainian hryvnia,
            "VND", //Vietnamese Dong 
            "LKR", //Sri Lanka 
        };
    }
}
