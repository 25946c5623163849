/*
 * Flat record describing a measurement's last reading and its port, data source, asset and site,
 * filled entirely through the constructor.
 */
using System;

namespace Bratero.IndustrialPlatform.Library.Model.Notification
{
    public class MeasurementReading
    {
        /// <summary>
        /// Copies all twelve arguments one to one. Note that the argument order differs from the
        /// property order: relatedMesurementId comes before portname here. Callers must follow this
        /// signature. _stutypeid and _stuid may be null and are stored as null.
        /// </summary>
        public MeasurementReading(int _measurementId, DateTime _lastReadingDate, long _relatedMesurementId,
            string _portname, int _portSubTypeId, string _dataSource, short? _stutypeid, int? _stuid,
            string _measurementName, string _assetName, int _assetSubTypeId, long _sitekey )
        {
            this.measurementId = _measurementId;
            this.lastReadingDate = _lastReadingDate;
            this.relatedMesurementId = _relatedMesurementId;
            this.portname = _portname;
            this.portSubTypeId = _portSubTypeId;
            this.dataSource = _dataSource;
            this.stutypeid = _stutypeid;
            this.stuid = _stuid;
            this.measurementName = _measurementName;
            this.assetName = _assetName;
            this.assetSubTypeId = _assetSubTypeId;
            this.sitekey = _sitekey;
        }
        
        public int measurementId { get; set; }
        public DateTime lastReadingDate { get; set; }
        public string portname { get; set; }
        public long relatedMesurementId { get; set; }
        public int portSubTypeId { get; set; }
        public string dataSource { get; set; }
        public short? stutypeid { get; set; }
        public int? stuid { get; set; }
        public string measurementName { get; set; }
        public string assetName { get; set; }
        public int assetSubTypeId { get; set; }
        public long sitekey { get; set; }
    }
}
