namespace Bratero.CybeDor.Azure.Core.Library.Model.DimensionalUnit
{
    using System;
    using System.Linq;
    using System.Reflection;
    
    /// <summary>Defines a generic type converter (conversion) from one unit to another using the Velrirel.Core library's Metric conversion structure.</summary>
    public class DimensionalUnitConverter
    {
        /// <summary>Converts a value of type MetricDimensionalUnit to another of MetricDimensionalUnit for a given Measure.</summary>
        /// <param name="value">The numeric value of the measure being converted.</param>
        /// <param name="dimensionalUnit">The unit of measure (i.e. Length, Area, Volume, Mass, etc).</param>
        /// <param name="fromUnit">The unit the measure is currently in (i.e.. Feet, Miles, Kilograms, etc).</param>
        /// <param name="toUnit">The unit to convert the measure to be standard (i.e.. Feet, Inches, Meters, Miles, Pounds, Ounces, etc).</param>
        /// <returns>Conversion value based on provided from and to units.</returns>
        public static double Convert(double? value, string dimensionalUnit, string fromUnit, string toUnit = "")
        {
            double result = 0.0;            
            // Loads the assembly by name at run time. The measure type is looked up as
            // "Velrirel.Numerics.SI.<dimensionalUnit>", and its nested enum "Subunit" holds the
            // units. An unknown name makes GetType return null, and the calls below then fail.
            Assembly metricAssembly = Assembly.Load(new AssemblyName("Velrirel.Core"));
            Type metricConverter = metricAssembly.GetType("Velrirel.Numerics.SI." + dimensionalUnit);
            Type measure = metricAssembly.GetType("Velrirel.Numerics.SI." + dimensionalUnit + "+" + "Subunit");
            
            //// Fetching subunit of specified measure type.
            object fromMeasure = Activator.CreateInstance(measure); 

            // Checking is given subunit is null or empty - if it is, then its replacing it with default subunit.
            if (string.IsNullOrEmpty(toUnit))
            {
                // An empty toUnit becomes the name of the Subunit enum's default value.
                toUnit = fromMeasure.ToString();
            }

            // An empty fromUnit keeps that default value as the source unit. Enum.Parse throws on
            // an unknown unit name and is case-sensitive.
            if (!string.IsNullOrEmpty(fromUnit))
            {
                //// Creates subunit instance for the value being converted.
                fromMeasure = Enum.Parse(measure, fromUnit); 
            }

            //// Creates the measurement type for the value being converted.
            object measurement = Activator.CreateInstance(metricConverter, new object[] { value, fromMeasure });            

            //// Creates the measurement to convert to.
            object toMeasure = Enum.Parse(measure, toUnit);

            //// Reads the converted value through the indexed property of the metric type.
            foreach (PropertyInfo cal in metricConverter.GetRuntimeProperties().Where(cal => cal.GetIndexParameters().Length > 0))
            {
                // Every indexed property is read and the last one wins. If the type has no
                // indexer, the result stays 0.
                result = (double)cal.GetValue(measurement, new object[] { toMeasure });
            }

            return result;
        }
    }
}
