/*
 * Declares asynchronous storage for measurement definitions, readings, options and calculation
 * maps, and for general and context point annotations, keyed by site id, context point id,
 * measurement instance id or configuration Guid. Readings and annotations each have two write
 * forms. One takes platform model objects together with the site and sub-configuration they belong
 * to. The other takes a single stored entity.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Bratero.IndustrialApps.Edata.Entities;
using Bratero.IndustrialApps.Edata.Models;
using Bratero.IndustrialPlatform.Library.Model.DataVisualization;
using Bratero.IndustrialPlatform.Library.Model.MeasurementInstances;

namespace Bratero.IndustrialApps.Edata.Repositories.Interfaces
{
    public interface IMeasurementInstanceRepository
    {
        Task<List<EdataMeasurementEntity>> GetMeasurementByCPIdAsync(long cpId, Guid subConfigId);

        /// <summary>
        /// Platform-model form: the caller supplies the status, sub-configuration and site that the
        /// reading is filed under.
        /// </summary>
        Task AddOrUpdateMeasurementReadingAsync(MeasurementInstanceReading measurementInstanceReading,
            DataStatus status, Guid subConfigId, long siteId);

        /// <summary>
        /// Entity form for a reading already held as an EdataMeasurementReadingEntity. Only its
        /// DataStatus is passed separately.
        /// </summary>
        Task AddOrUpdateMeasurementReadingAsync(EdataMeasurementReadingEntity measurementInstanceReading,
            DataStatus dataStatus);

        Task<List<EdataMeasurementReadingEntity>> GetMeasurementReadingByIdAsync(long measurementInstanceId,
            long contextPointId, Guid configId);

        Task<List<EdataMeasurementReadingEntity>> GetMeasurementReadingByConfigIdAsync(Guid subConfigurationId);

        Task<List<EdataMeasurementOptionsEntity>> GetMeasurementOptionsByIdAsync(long measurementInstanceId,
            long contextPointId);

        Task<List<EdataMeasurementInstanceCalculationMapsEntity>>
            GetMeasurementCalculationMapsByIdAsync(long measurementInstanceId, long contextPointId);

        /// <summary>
        /// Batch form over platform annotations. It returns a list of the same type, unlike the
        /// entity form below, which returns only a Task.
        /// </summary>
        Task<List<ContextPointAnnotations>> AddOrUpdateGeneralAndContextPointAnnotations(long siteId,
            Guid subConfigId,
            List<ContextPointAnnotations> contextPointAnnotations);

        Task AddOrUpdateGeneralAndContextPointAnnotations(EdataContextPointAnnotationEntity contextPointAnnotation,
            DataStatus dataStatus);

        Task<List<EdataContextPointAnnotationEntity>> GetContextPointAnnotationByConfigId(Guid subConfigId);

        Task DeleteMeasurementReadingAsync(EdataMeasurementReadingEntity measurementInstanceReading);

        Task DeleteAllMeasurementReadingsBySiteIdConfigIdAsync(long siteId, Guid configId);

        Task DeleteGeneralAndContextPointAnnotations(EdataContextPointAnnotationEntity contextPointAnnotation);

        Task DeleteAllPendingRecordsByConfigId(long siteId, Guid subConfigId);

        /// <summary>
        /// Yields a list of Guids for the given site rather than a bool.
        /// </summary>
        Task<List<Guid>> HasPendingSubmissionsAsync(long siteId);

        Task DeleteAllContextPointAnnotationsByConfigIdSiteIdAsync(long siteId, Guid configId);

        Task<List<EdataMeasurementReadingEntity>> GetAllMeasurementReadingByIdAsync(Guid configId);

        Task<List<EdataContextPointAnnotationEntity>> GetAllCPAndGeneralAnnotationByConfigId(Guid subConfigId,
            long siteId);

        /// <summary>
        /// Filters by a measurement date and time as well as the sub-configuration.
        /// </summary>
        Task<List<EdataContextPointAnnotationEntity>> GetReloadContextPointAnnotationByConfigId(Guid subConfigId, DateTime measurementDateTime);

        Task AddOrUpdateSubmitMeasurementReadingAsync(EdataMeasurementReadingEntity measurementInstanceReading);

        /// <summary>
        /// Takes the new measurement date and time separately from the entity being updated. The
        /// annotation update below follows the same pattern.
        /// </summary>
        Task UpdateMeasurementReadingAsync(EdataMeasurementReadingEntity measurement,
            DateTime updatedMeasurementInstanceDateTime);

        Task UpdateGeneralAndContextPointAnnotations(
        EdataContextPointAnnotationEntity contextPointAnnotation,
        DateTime updatedMeasurementInstanceDateTime);
    }
}
