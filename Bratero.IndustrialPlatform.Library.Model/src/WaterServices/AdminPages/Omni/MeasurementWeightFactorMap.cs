/*
 * Maps one measurement, by system, asset and port subtypes and Stui ids, to a weight factor.
 * FromInstanceId is the only nullable field, so every other id reads as zero when absent.
 */
namespace Bratero.IndustrialPlatform.Library.Model.WaterServices.AdminPages.Omni
{
    public class MeasurementWeightFactorMap
    {
        public long MeasurementId { get; set; }
        public long StuiTypeId { get; set; }
        public long StuiId { get; set; }
        public long SystemSubTypeId { get; set; }
        public long AssetSubTypeId { get; set; }
        public long PortSubTypeId { get; set; }
        public double WeightFactor { get; set; }
        public double MeasurementInstanceId { get; set; }
        public short? FromInstanceId { get; set; }
        public long  DataSourceContextPointId { get; set; }
    }
}
