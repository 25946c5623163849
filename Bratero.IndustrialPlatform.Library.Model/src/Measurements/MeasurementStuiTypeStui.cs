/*
 * Combines one measurement with its STUI type and STUI, giving both the id and the name of each,
 * plus the velrirel numerics unit-or-species string.
 */
namespace Bratero.IndustrialPlatform.Library.Model.Measurements
{
    public class MeasurementStuiTypeStui
    {
        public string VelrirelNumericsUnitOrSpecies { get; set; }
        public long MeasurementId { get; set; }
        public string MeasurementName { get; set; }
        /// <summary>
        /// STUI type and STUI ids are nullable, so a measurement without them keeps null rather
        /// than 0.
        /// </summary>
        public short? StuiTypeId { get; set; }
        public string StuiTypeName { get; set; }
        public int? StuiId { get; set; }
        public string StuiName { get; set; }
        /// <summary>
        /// The parameterless constructor leaves every string and nullable id null and MeasurementId
        /// at 0.
        /// </summary>
        public MeasurementStuiTypeStui()
        { }
        /// <summary>
        /// Copies the seven arguments unchanged.
        /// </summary>
        public MeasurementStuiTypeStui(string velrirelNumericsUnitOrSpecies, long measurementId, string measurementName, short? stuiTypeId, string stuiTypeName, int? stuiId, string stuiName)
        {
            this.VelrirelNumericsUnitOrSpecies = velrirelNumericsUnitOrSpecies;
            this.MeasurementId = measurementId;
            this.MeasurementName = measurementName;
            this.StuiTypeId = stuiTypeId;
            this.StuiTypeName = stuiTypeName;
            this.StuiId = stuiId;
            this.StuiName = stuiName;
        }
    }
}
