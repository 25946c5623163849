/*
 * Maps mobile module model names and radio technology strings to a generation label such as "2G",
 * "3G" or "4G". Both tables and every lookup are normalised by removing spaces and lowercasing, so
 * matching ignores spacing and case. Each lookup method builds a fresh dictionary on every call.
 */
namespace Bratero.IndustrialPlatform.Library.Model.Connectivity
{
    public class ConnectivityConstants
    {
        /// <summary>
        /// Keys are normalised before they go into the dictionary, for example "Telit/LE910C4-EU"
        /// becomes "telit/le910c4-eu". A new entry whose normalised key matches an existing one
        /// makes ToDictionary throw an ArgumentException when the method runs.
        /// </summary>
        public static Dictionary<string, string> ModuleModelToGType() =>
           new Dictionary<string, string>
           {
               { "53", "Unknown" },
               { "EG25 (1002-CMG4)", "4G" },
               { "EG25-G (1002-CMG4)", "4G" },
               { "HE910-D", "3G" },
               { "Huawei EM680 w/Gobi Technology", "3G" },
               { "LE910-EU V2", "4G" },
               { "LE910-NA V2", "4G" },
               { "LE910-NA1", "4G" },
               { "LE910-NAG", "4G" },
               { "LE910-SVG", "4G" },
               { "MC75", "2G" },
               { "MC75i", "2G" },
               { "QUECTEL Mobile Broadband Module (1002-CMG4)", "4G" },
               { "Telit/LE910C1-AP", "4G" },
               { "Telit/LE910C4-EU", "4G" },
               { "Telit/LE910C4-NF", "4G" },
               { "Telit/LE910-NA1", "4G" },
               { "Telit/LE910-NAG", "4G" }

           }.ToDictionary(pair => RemoveSpacesAndToLower(pair.Key), pair => pair.Value);

       
        /// <summary>
        /// Built the same way as the module table, for example "LTE band 12" becomes "lteband12"
        /// and maps to "4G". Entries such as "850 MHz, 1800 MHz" keep their comma, so input must
        /// keep it to match.
        /// </summary>
        public static Dictionary<string, string> RadioTechDictionary()=>
            new Dictionary<string, string>
            {
                { "850 MHz, 1800 MHz", "2G/3G" },
                { "850 MHz, 1900 MHz", "2G/3G" },
                { "900 MHz, 1800 MHz", "2G/3G" },
                { "900 MHz, 1900 MHz", "2G/3G" },
                { "900 MHz, 2100 MHz", "2G/3G" },
                { "DCS 1800", "2G" },
                { "EDGE", "2G" },
                { "GPRS", "2G" },
                { "GSM", "2G" },
                { "GSM 850", "2G" },
                { "GSM 900", "2G" },
                { "HSDPA, HSUPA, WCDMA", "3G" },
                { "HSDPA, WCDMA", "3G" },
                { "LTE", "4G" },
                { "LTE band 12", "4G" },
                { "LTE band 2", "4G" },
                { "PCS 1900", "2G" },
                { "UMTS", "3G" },
                { "WCDMA", "3G" },
            }.ToDictionary(pair => RemoveSpacesAndToLower(pair.Key), pair => pair.Value);

        /// <summary>
        /// Only the space character is removed, not tabs or other whitespace, and a null input
        /// throws NullReferenceException.
        /// </summary>
        private static string RemoveSpacesAndToLower(string input)
        {
            return input.Replace(" ", "").ToLower();
        }

        /// <summary>
        /// "Hsdpa,Wcdma" normalises to "hsdpa,wcdma" and returns "3G". An unmatched value such as
        /// "5G NR" is returned exactly as passed, not normalised.
        /// </summary>
        public static string GetRadioGType(string radioTechnology)
        {
            string inputProcessed = RemoveSpacesAndToLower(radioTechnology);
            if (RadioTechDictionary().TryGetValue(inputProcessed, out string value))
            {
                return value;
            }
            return radioTechnology;
        }

        /// <summary>
        /// "EG25 (1002-CMG4)" matches as "eg25(1002-cmg4)" and returns "4G". An unknown model is
        /// returned unchanged.
        /// </summary>
        public static string GetMobileModuleGType(string mobileModule)
        {
            string inputProcessed = RemoveSpacesAndToLower(mobileModule);
            if (ModuleModelToGType().TryGetValue(inputProcessed, out string value))
            {
                return value;
            }
            return mobileModule;
        }
    }
}
