/*
 * Keeps measurement readings, measurement options, calculation maps and context-point annotations
 * on the device, looked up by context point id, measurement instance id, sub-configuration Guid
 * and site id. Writes accept either platform model objects plus the site and sub-configuration
 * they belong to, or stored entities with a DataStatus. Other members delete by entity, by site
 * and configuration, or all pending records for a configuration, and update the measurement date
 * time of stored readings and annotations.
 */
using Bratero.Industrial.Mobile.Edata.Edata.Entities;
using Bratero.Industrial.Mobile.Edata.Edata.Models;
using Bratero.IndustrialPlatform.Library.Model.DataVisualization;
using Bratero.IndustrialPlatform.Library.Model.MeasurementInstances;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Bratero.Industrial.Mobile.Edata.Edata.Repositories.Interfaces
{
    public interface IMeasurementInstanceRepository
    {
        Task<List<EdataMeasurementEntity>> GetMeasurementByCPIdAsync(long cpId, Guid subConfigId);
        /// <summary>
        /// This overload takes the platform model, so the status, sub-configuration Guid and site
        /// id are passed beside the reading.
        /// </summary>
        Task AddOrUpdateMeasurementReadingAsync(MeasurementInstanceReading measurementInstanceReading, DataStatus status, Guid subConfigId, long siteId);

        Task AddOrUpdateMeasurementReadingAsync(EdataMeasurementReadingEntity measurementInstanceReading, DataStatus dataStatus);

        Task<List<EdataMeasurementReadingEntity>> GetMeasurementReadingByIdAsync(long measurementInstanceId, long contextPointId, Guid configId);

        Task<List<EdataMeasurementReadingEntity>> GetMeasurementReadingByConfigIdAsync(Guid subConfigurationId);

        Task<List<EdataMeasurementOptionsEntity>> GetMeasurementOptionsByIdAsync(long measurementInstanceId, long contextPointId);

        Task<List<EdataMeasurementInstanceCalculationMapsEntity>> GetMeasurementCalculationMapsByIdAsync(long measurementInstanceId, long contextPointId);

        /// <summary>
        /// Takes and returns a list of platform annotations for one site and sub-configuration; the
        /// entity overload below returns nothing.
        /// </summary>
        Task<List<ContextPointAnnotations>> AddOrUpdateGeneralAndContextPointAnnotations(long siteId, Guid subConfigId, List<ContextPointAnnotations> contextPointAnnotations);
        Task AddOrUpdateGeneralAndContextPointAnnotations(EdataContextPointAnnotationEntity contextPointAnnotation, DataStatus dataStatus);

        Task<List<EdataContextPointAnnotationEntity>> GetContextPointAnnotationByConfigId(Guid subConfigId);
        Task DeleteMeasurementReadingAsync(EdataMeasurementReadingEntity measurementInstanceReading);

        Task DeleteAllMeasurementReadingsBySiteIdConfigIdAsync(long siteId, Guid configId);
        Task DeleteGeneralAndContextPointAnnotations(EdataContextPointAnnotationEntity contextPointAnnotation);

        Task DeleteAllPendingRecordsByConfigId(long siteId, Guid subConfigId);
        /// <summary>
        /// Despite the Has prefix, it returns a list of Guids for one site id, not a bool.
        /// </summary>
        Task<List<Guid>> HasPendingSubmissionsAsync(long siteId);

        Task DeleteAllContextPointAnnotationsByConfigIdSiteIdAsync(long siteId, Guid configId);

        Task<List<EdataMeasurementReadingEntity>> GetAllMeasurementReadingByIdAsync(Guid configId);
        Task<List<EdataContextPointAnnotationEntity>> GetAllCPAndGeneralAnnotationByConfigId(Guid subConfigId, long siteId);
        /// <summary>
        /// Filters a configuration's annotations by a measurement DateTime as well as the
        /// sub-configuration Guid.
        /// </summary>
        Task<List<EdataContextPointAnnotationEntity>> GetReloadContextPointAnnotationByConfigId(Guid subConfigId, DateTime measurementDateTime);

        Task AddOrUpdateSubmitMeasurementReadingAsync(EdataMeasurementReadingEntity measurementInstanceReading);

        /// <summary>
        /// Both update methods take the new measurement date time as a separate argument next to
        /// the entity.
        /// </summary>
        Task UpdateMeasurementReadingAsync(EdataMeasurementReadingEntity measurement, DateTime updatedMeasurementInstanceDateTime);
        Task UpdateGeneralAndContextPointAnnotations(EdataContextPointAnnotationEntity contextPointAnnotation, DateTime updatedMeasurementInstanceDateTime);
        Task<List<EdataContextPointAnnotationEntity>> GetAllCommonCPAndGeneralAnnotationByConfigId(long siteId);
    }
}
