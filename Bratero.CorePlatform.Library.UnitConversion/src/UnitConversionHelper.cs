/*
 * Converts raw values by caching one reflection-built converter per unit, sub-unit and source
 * combination, and passing each value to that converter.
 */
using System;
using System.Collections.Concurrent;
using Bratero.CorePlatform.Library.Base.UnitConversion;

namespace Bratero.CorePlatform.Library.UnitConversion
{
    public static class UnitConversionHelper
    {
        #region Generic Unit Convert

        private static ConcurrentDictionary<string, VelrirelSIUnitConverter> _unitConverters = new ConcurrentDictionary<string, VelrirelSIUnitConverter>();

        /// <summary>
        /// The first call for a new combination loads the assembly and parses the sub-unit. Later
        /// calls reuse the cached converter.
        /// </summary>
        public static object ConvertUnit(dynamic RawValue, string Unit, string SubUnit, ConversionSource ConversionSource)
        {
            return EnsureUnitConverter(Unit, SubUnit, ConversionSource).DoConvert(RawValue);
        }

        private static VelrirelSIUnitConverter EnsureUnitConverter(string Unit, string SubUnit, ConversionSource ConversionSource)
        {
            // The key includes ConversionSource, so each source gets its own converter
            // for a unit and subunit pair.
            var mKey = Unit + "." + SubUnit + "." + ConversionSource;
            VelrirelSIUnitConverter mUnitConverter = null;
            // The lookup and the add are separate steps. If two threads miss at once, both build a
            // converter, TryAdd keeps the first one stored, and each caller uses its own. If the
            // constructor throws, nothing is cached, so the next call tries again.
            if (!_unitConverters.TryGetValue(mKey, out mUnitConverter))
            {
                mUnitConverter = new VelrirelSIUnitConverter(Unit, SubUnit, ConversionSource);
                _unitConverters.TryAdd(mKey, mUnitConverter);
            }

            return mUnitConverter;
        }
        #endregion
    }
}
