
/*
 * Holds the display text for one measurement: its name, a second name, a unit label and the source
 * the text came from.
 */
namespace Bratero.IndustrialPlatform.Library.Model.Translations
{
    public class TranslatedName
    {
        public string MeasurementName { get; set; }
        public string StuiName { get; set; }
        public string UnitLabel { get; set; }
        public string MeasurementSource { get; set; }
        public TranslatedName()
        {
            
        }

        /// <summary>
        /// All four strings are stored as given, with no null or empty checks. The parameterless
        /// constructor leaves them null.
        /// </summary>
        public TranslatedName(string measurmentName, string stuiName, string unitLabel, string measurementSource)
        {
            MeasurementName = measurmentName;
            StuiName = stuiName;
            UnitLabel = unitLabel;
            MeasurementSource = measurementSource;
        }
    }
}
