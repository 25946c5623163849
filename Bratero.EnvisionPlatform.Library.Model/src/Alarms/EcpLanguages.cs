namespace Bratero.EnvisionPlatform.Library.Model.Alarms
{
    /// <inheritdoc />
    /// <summary>
    /// Controller Language values
    /// </summary>
    public enum EcpLanguages
    {
        /// <summary>
        /// Values count from 0 and must stay aligned with the entries of Languages.LanguageMap.
        /// </summary>
        EnglishUs = 0,
        EnglishUk,
        French,
        Dutch,
        Italian,
        Spanish,
        German,
        Chinese,
        Japanese,
        Korean,
        Portugese,
        Russian,
        Polish,
        Swedish,
        Danish,
        Finnish,
        Croatian,
        Czech,
        Slovak,
        Slovene,
        Greek,
        Romanian,
        Bulgarian,
        Estonian,
        Hungarian,
        Latvian,
        Lithuanian,
        NotAssigned
    }
    /// <inheritdoc />
    /// <summary>
    /// Helper class for EcpLanguages 
    /// </summary>
    public static class Languages
    {
        // This maps the position of the language in the ECP Languages in a relational DB index
        // In Envision, these values are stored in a Languages table which is looked up with
        // this value to obtain the locale
        private static int[] LanguageMap = { 1, 7, 4, 8, 5, 3, 2, 6, 12, 9, 10, 11, //12
                                             1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, //23
                                             1, 1, 1, 1, 1 }; //28

        /// <summary>
        /// Throws IndexOutOfRangeException for any value outside the map length, including a raw
        /// cast of an unknown number.
        /// </summary>
        public static int MapEcpToEnvision(EcpLanguages language)
        {
            return LanguageMap[(int)language];
        }

        /// <summary>
        /// Returns the first position whose entry matches, so an id stored at several positions
        /// always maps to the lowest one; an unmatched id gives NotAssigned.
        /// </summary>
        public static EcpLanguages MapEnvisionToEcp(int envisionLanguageID)
        {
            for (var i = 0; i < LanguageMap.Length; i++)
                if (envisionLanguageID == LanguageMap[i])
                    return (EcpLanguages)i;

            return EcpLanguages.NotAssigned;
        }

    }
}
