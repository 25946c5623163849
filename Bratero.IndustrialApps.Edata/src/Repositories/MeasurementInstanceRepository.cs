/*
 * Keeps measurement readings and context-point or general annotations in a local SQLite database,
 * reached through the shared SQLiteHelper.DB connection that every method uses. Each row carries a
 * DataStatus. Pending rows act as drafts: only the pending-list, pending-delete and pending-check
 * methods return them, and the history queries leave them out. The upsert methods look for an
 * existing row by context point, measurement instance and date-time, sometimes also by status or
 * sub-configuration. They update that row in place or insert a new one. On submit, the current
 * value, text and annotation are copied into the Previous fields, and later edits are compared
 * against that snapshot.
 */
using Bratero.CorePlatform.Library.Base.TimeSeries;
using Bratero.IndustrialApps.Edata.Entities;
using Bratero.IndustrialApps.Edata.Helpers;
using Bratero.IndustrialApps.Edata.Models;
using Bratero.IndustrialApps.Edata.Repositories.Interfaces;
using Bratero.IndustrialPlatform.Library.Base.Annotations;
using Bratero.IndustrialPlatform.Library.Model.DataVisualization;
using Bratero.IndustrialPlatform.Library.Model.MeasurementInstances;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Bratero.IndustrialApps.Edata.Repositories
{
    /// <summary>
    /// Has no state of its own; every query and write goes straight to SQLiteHelper.DB, so results
    /// reflect whatever is in the local database at call time.
    /// </summary>
    public class MeasurementInstanceRepository : IMeasurementInstanceRepository
    {
        /// <summary>
        /// Get EdataMeasurementEntity list based on Context point id.
        /// </summary>
        /// <param name="cpId"></param>
        /// <returns></returns>
        public async Task<List<EdataMeasurementEntity>> GetMeasurementByCPIdAsync(long cpId, Guid subConfigId)
        {
            // Both the context point and the sub-configuration must match; no match gives an empty
            // list.
            return await SQLiteHelper.DB.Table<EdataMeasurementEntity>().Where(i => i.ContextPointId == cpId && i.SubConfigurationId == subConfigId).ToListAsync();
        }

        /// <summary>
        /// This method allow to add or Update values of Measurement Instance .
        /// </summary>
        /// <param name="measurementInstanceReading"></param>
        /// <returns></returns>
        public async Task AddOrUpdateMeasurementReadingAsync(MeasurementInstanceReading measurementInstanceReading, DataStatus status, Guid subConfigId, long siteId)
        {
            // A reading without MeasurementInstanceLite is skipped with no error. When it is
            // present, this overload only inserts and never looks for an existing row.
            if (measurementInstanceReading.MeasurementInstanceLite != null)
            {
                // Current and Previous get the same value, text and annotation, so the change
                // check in the entity overload sees a freshly loaded reading as unchanged. The
                // date-time is the MeasurementValue identity, else the annotation date-time, else
                // default(DateTime) when both are null.
                var newMeasurementInstanceReading = new EdataMeasurementReadingEntity
                {
                    MeasurementInstanceId = measurementInstanceReading.MeasurementInstanceLite.MeasurementInstanceId,
                    ContextPointId = measurementInstanceReading.MeasurementInstanceLite.ContextPointId,
                    CurrentValue = measurementInstanceReading.MeasurementValue?.Value,
                    CurrentValueText = measurementInstanceReading.MeasurementValue?.ValueText,
                    PreviousValue = measurementInstanceReading.MeasurementValue?.Value,
                    PreviousValueText = measurementInstanceReading.MeasurementValue?.ValueText,
                    MeasurementInstanceDateTime = measurementInstanceReading.MeasurementValue != null ? measurementInstanceReading.MeasurementValue.Identity : (measurementInstanceReading.MeasurementInstanceAnnotation?.MeasurementInstanceDateTime ?? default),
                    PreviousAnnotation = measurementInstanceReading.MeasurementInstanceAnnotation?.Annotation,
                    CurrentAnnotation = measurementInstanceReading.MeasurementInstanceAnnotation?.Annotation,
                    Status = status,
                    SubConfigurationId = subConfigId,
                    SiteId = siteId,
                    CreatedBy = measurementInstanceReading.MeasurementInstanceLite?.CreatedBy,
                    ModifiedBy = measurementInstanceReading.MeasurementInstanceAnnotation?.ModifiedBy,
                    VelrirelNumericsUnitOrSpecies = measurementInstanceReading.MeasurementInstanceLite.Measurement?.VelrirelNumericsUnitOrSpecies,
                    UnitName = measurementInstanceReading.DataCaptureDimensionalSubUnit?.UnitName,
                    OriginType = measurementInstanceReading.MeasurementInstanceLite.OriginType,
                    SourceApplication = measurementInstanceReading.MeasurementInstanceLite.SourceApplication
                };
                // CreatedOn is local time from DateTime.Now, as are all timestamps in this class.
                newMeasurementInstanceReading.CreatedOn = DateTime.Now;
                await SQLiteHelper.DB.InsertAsync(newMeasurementInstanceReading);
            }
        }

        /// <summary>
        /// This method allow to add or Update values of Measurement Instance .
        /// </summary>
        /// <param name="measurementInstanceReading"></param>
        /// <returns></returns>
        public async Task AddOrUpdateMeasurementReadingAsync(EdataMeasurementReadingEntity measurementInstanceReading, DataStatus dataStatus)
        {
            // The lookup matches on the Status stored in the incoming entity, not on the
            // dataStatus argument, so a row with a different status is not found.
            var measurementInstance = await SQLiteHelper.DB.Table<EdataMeasurementReadingEntity>().Where(i => i.ContextPointId == measurementInstanceReading.ContextPointId && i.MeasurementInstanceId == measurementInstanceReading.MeasurementInstanceId && i.MeasurementInstanceDateTime == measurementInstanceReading.MeasurementInstanceDateTime && i.Status == measurementInstanceReading.Status).FirstOrDefaultAsync();
            if (measurementInstance != null)
            {
                // A Pending write may update a row only if that row is still Pending; a
                // non-pending write may update any match. Example: the stored row is Submitted and
                // dataStatus is Pending, so the test is false and control falls through to the
                // insert below. The submitted row is left as it is and a pending row is added
                // beside it.
                if (measurementInstance.Status == DataStatus.Pending || dataStatus != DataStatus.Pending)
                {
                    measurementInstance.CurrentValue = measurementInstanceReading.CurrentValue;
                    measurementInstance.CurrentValueText = measurementInstanceReading.CurrentValueText;
                    measurementInstance.CurrentAnnotation = measurementInstanceReading.CurrentAnnotation;
                    measurementInstance.ModifiedOn = DateTime.Now;
                    measurementInstance.ModifiedBy = measurementInstanceReading.ModifiedBy;
                    measurementInstance.UnitName = measurementInstanceReading.UnitName;
                    measurementInstance.VelrirelNumericsUnitOrSpecies = measurementInstanceReading.VelrirelNumericsUnitOrSpecies;
                    // The status changes only when the new value, text or annotation differs from
                    // the Previous snapshot. Example: Previous 5, incoming Current 5, same text
                    // and annotation, so the row keeps its old status even though dataStatus may
                    // differ.
                    if (measurementInstanceReading.CurrentValue != measurementInstance.PreviousValue || measurementInstanceReading.CurrentValueText != measurementInstance.PreviousValueText || measurementInstanceReading.CurrentAnnotation != measurementInstance.PreviousAnnotation)
                    {
                        measurementInstance.Status = dataStatus;
                    }
                    // This runs after the comparison above, so the comparison always uses the old
                    // snapshot. Once submitted, the new current values become the baseline for the
                    // next edit.
                    if (dataStatus == DataStatus.Submitted)
                    {
                        measurementInstance.PreviousValue = measurementInstance.CurrentValue;
                        measurementInstance.PreviousValueText = measurementInstance.CurrentValueText;
                        measurementInstance.PreviousAnnotation = measurementInstance.CurrentAnnotation;
                    }
                    // A null CollectionId on the input leaves the stored collection unchanged
                    // instead of clearing it.
                    if (measurementInstanceReading.CollectionId.HasValue)
                    {
                        measurementInstance.CollectionId = measurementInstanceReading.CollectionId;
                    }
                    await SQLiteHelper.DB.UpdateAsync(measurementInstance);
                    // Returning here skips the insert, which runs only when no row matched or the
                    // guard rejected the update.
                    return;
                }
            }

            // The incoming entity is inserted with its own status, not dataStatus.
            measurementInstanceReading.CreatedOn = DateTime.Now;
            await SQLiteHelper.DB.InsertAsync(measurementInstanceReading);
        }

        /// <summary>
        /// This method deletes the pending or successful reading of a Measurement Instance.
        /// </summary>
        /// <param name="measurementInstanceReading"></param>
        /// <returns></returns>
        public async Task DeleteMeasurementReadingAsync(EdataMeasurementReadingEntity measurementInstanceReading)
        {
            // Only the first matching Pending or Success row is removed; Submitted rows are never
            // touched here. If nothing matches, nothing happens.
            var measurementInstance = await SQLiteHelper.DB.Table<EdataMeasurementReadingEntity>().Where(i => i.ContextPointId == measurementInstanceReading.ContextPointId && i.MeasurementInstanceId == measurementInstanceReading.MeasurementInstanceId && i.MeasurementInstanceDateTime == measurementInstanceReading.MeasurementInstanceDateTime && (i.Status == DataStatus.Pending || i.Status == DataStatus.Success)).FirstOrDefaultAsync();
            if (measurementInstance != null)
            {
                await SQLiteHelper.DB.DeleteAsync(measurementInstance);
            }
        }

        public async Task DeleteAllMeasurementReadingsBySiteIdConfigIdAsync(long siteId, Guid configId)
        {
            // Removes every Success reading for this site and sub-configuration in one statement;
            // Pending and Submitted readings stay.
            await SQLiteHelper.DB.Table<EdataMeasurementReadingEntity>().DeleteAsync(i => i.SiteId == siteId && i.SubConfigurationId == configId && i.Status == DataStatus.Success);
        }

        public async Task DeleteAllContextPointAnnotationsByConfigIdSiteIdAsync(long siteId, Guid configId)
        {
            // Same rule for annotations: only Success rows for the site and sub-configuration are
            // deleted.
            await SQLiteHelper.DB.Table<EdataContextPointAnnotationEntity>().DeleteAsync(i => i.SiteId == siteId && i.SubConfigurationId == configId && i.Status == DataStatus.Success);
        }

        public async Task<List<EdataMeasurementReadingEntity>> GetMeasurementReadingByIdAsync(long measurementInstanceId, long contextPointId, Guid configId)
        {
            // Returns at most the three newest non-pending readings that hold a numeric value, a
            // text value or an annotation; rows with all three empty are skipped. Example: five
            // matching rows give the three with the latest MeasurementInstanceDateTime.
            return await SQLiteHelper.DB.Table<EdataMeasurementReadingEntity>().Where(i => i.SubConfigurationId == configId && i.ContextPointId == contextPointId && i.MeasurementInstanceId == measurementInstanceId && i.Status != DataStatus.Pending && (i.CurrentValue != null || !string.IsNullOrEmpty(i.CurrentValueText) || !string.IsNullOrEmpty(i.CurrentAnnotation))).OrderByDescending(i => i.MeasurementInstanceDateTime).Take(3).ToListAsync();
        }

        public async Task<List<EdataMeasurementReadingEntity>> GetAllMeasurementReadingByIdAsync(Guid configId)
        {
            // Uses the same content and non-pending filters as above, but for the whole
            // sub-configuration and with no row limit, newest first.
            return await SQLiteHelper.DB.Table<EdataMeasurementReadingEntity>().Where(i => i.SubConfigurationId == configId && i.Status != DataStatus.Pending && ((!string.IsNullOrEmpty(i.CurrentValueText)) || (!string.IsNullOrEmpty(i.CurrentAnnotation)) || i.CurrentValue != null)).OrderByDescending(i => i.MeasurementInstanceDateTime).ToListAsync();
        }

        public async Task<List<EdataMeasurementReadingEntity>> GetMeasurementReadingByConfigIdAsync(Guid subConfigurationId)
        {
            // Returns only Pending drafts for the sub-configuration, newest first; these are the
            // rows that DeleteAllPendingRecordsByConfigId clears.
            return await SQLiteHelper.DB.Table<EdataMeasurementReadingEntity>().Where(i => i.SubConfigurationId == subConfigurationId && i.Status == DataStatus.Pending).OrderByDescending(i => i.MeasurementInstanceDateTime).ToListAsync();
        }

        public async Task<List<EdataMeasurementOptionsEntity>> GetMeasurementOptionsByIdAsync(long measurementInstanceId, long contextPointId)
        {
            // Options are matched on context point and measurement instance only, with no
            // sub-configuration or status filter.
            return await SQLiteHelper.DB.Table<EdataMeasurementOptionsEntity>().Where(i => i.ContextPointId == contextPointId && i.MeasurementInstanceId == measurementInstanceId).ToListAsync();
        }

        public async Task<List<EdataMeasurementInstanceCalculationMapsEntity>> GetMeasurementCalculationMapsByIdAsync(long measurementInstanceId, long contextPointId)
        {
            // Calculation maps use the same two-key filter as the options above.
            return await SQLiteHelper.DB.Table<EdataMeasurementInstanceCalculationMapsEntity>().Where(i => i.ContextPointId == contextPointId && i.MeasurementInstanceId == measurementInstanceId).ToListAsync();
        }

        public async Task<EdataContextPointAnnotationEntity> GetContextPointAnnotationByConfigId(long contextPointId, DateTime measurementDateTime, long contextPointAnnotationId, AnnotationType annotationType)
        {
            // The enum is compared as an int inside the query. All four keys must match, and the
            // result is null when none does.
            return await SQLiteHelper.DB.Table<EdataContextPointAnnotationEntity>().Where(i => i.ContextPointId == contextPointId && i.MeasurementDateTime == measurementDateTime && i.ContextPointAnnotationId == contextPointAnnotationId && (int)i.AnnotationType == (int)annotationType).FirstOrDefaultAsync();
        }

        /// <summary>
        /// Every annotation written by this batch overload gets status Success. The same list is
        /// returned, with CreatedOn or ModifiedOn stamped on its items.
        /// </summary>
        public async Task<List<ContextPointAnnotations>> AddOrUpdateGeneralAndContextPointAnnotations(long siteId, Guid subConfigId, List<ContextPointAnnotations> contextPointAnnotations)
        {
            foreach (var contextPointAnnotation in contextPointAnnotations)
            {
                // Previous and Current are both set to the incoming annotation, so the stored row
                // starts with no pending change.
                var contextPointAnnotationEntity = new EdataContextPointAnnotationEntity
                {
                    ContextPointId = contextPointAnnotation.ContextPointId,
                    MeasurementDateTime = contextPointAnnotation.MeasurementDateTime,
                    PreviousAnnotation = contextPointAnnotation.Annotation,
                    CurrentAnnotation = contextPointAnnotation.Annotation,
                    SubConfigurationId = subConfigId,
                    AnnotationType = contextPointAnnotation.AnnotationType,
                    SiteId = siteId,
                    CreatedBy = contextPointAnnotation.CreatedBy,
                    ModifiedBy = contextPointAnnotation.ModifiedBy,
                    Status = DataStatus.Success
                };
                EdataContextPointAnnotationEntity contextPointAnnotationData = null;
                // ContextPoint annotations are looked up within this sub-configuration. Any other
                // type is looked up by site, context point and date-time across all
                // sub-configurations.
                if (contextPointAnnotation.AnnotationType == AnnotationType.ContextPoint)
                {
                    contextPointAnnotationData = await SQLiteHelper.DB.Table<EdataContextPointAnnotationEntity>().Where(i => i.ContextPointId == contextPointAnnotation.ContextPointId && i.MeasurementDateTime == contextPointAnnotation.MeasurementDateTime && i.SiteId == siteId && i.SubConfigurationId == subConfigId).FirstOrDefaultAsync();
                }
                else
                {
                    // Annotations that are not of type ContextPoint are stored without a
                    // sub-configuration id, so one row serves the whole site.
                    contextPointAnnotationEntity.SubConfigurationId = default(Guid);
                    contextPointAnnotationData = await SQLiteHelper.DB.Table<EdataContextPointAnnotationEntity>().Where(i => i.ContextPointId == contextPointAnnotation.ContextPointId && i.MeasurementDateTime == contextPointAnnotation.MeasurementDateTime && i.SiteId == siteId).FirstOrDefaultAsync();
                }
                // A match whose PreviousAnnotation is null counts as no match, so a new row is
                // inserted beside it instead of being updated.
                if (contextPointAnnotationData?.PreviousAnnotation == null)
                {
                    // The timestamp goes on the caller's list item that is returned, not on
                    // contextPointAnnotationEntity.
                    contextPointAnnotation.CreatedOn = DateTime.Now;
                    await SQLiteHelper.DB.InsertAsync(contextPointAnnotationEntity);
                }
                else
                {
                    contextPointAnnotation.ModifiedOn = DateTime.Now;
                    // Every annotation, type, user, sub-configuration and status field is
                    // overwritten from the new entity; the ids, site and date-time stay as found.
                    contextPointAnnotationData.PreviousAnnotation = contextPointAnnotationEntity.PreviousAnnotation;
                    contextPointAnnotationData.CurrentAnnotation = contextPointAnnotationEntity.CurrentAnnotation;
                    contextPointAnnotationData.SubConfigurationId = contextPointAnnotationEntity.SubConfigurationId;
                    contextPointAnnotationData.AnnotationType = contextPointAnnotationEntity.AnnotationType;
                    contextPointAnnotationData.CreatedBy = contextPointAnnotationEntity.CreatedBy;
                    contextPointAnnotationData.ModifiedBy = contextPointAnnotationEntity.ModifiedBy;
                    contextPointAnnotationData.Status = contextPointAnnotationEntity.Status;
                    await SQLiteHelper.DB.UpdateAsync(contextPointAnnotationData);
                }
            }
            return contextPointAnnotations;
        }

        /// <summary>
        /// This overload works like the reading upsert: drafts and submissions go through the same
        /// Pending guard. Here, though, the status is always set to dataStatus, with no comparison
        /// against the Previous annotation.
        /// </summary>
        public async Task AddOrUpdateGeneralAndContextPointAnnotations(EdataContextPointAnnotationEntity contextPointAnnotation, DataStatus dataStatus)
        {
            EdataContextPointAnnotationEntity contextPointAnnotationData = null;
            // EDataGeneral annotations are matched across all sub-configurations; other types must
            // also match the incoming SubConfigurationId.
            if (contextPointAnnotation.AnnotationType == AnnotationType.EDataGeneral)
            {
                contextPointAnnotationData = await SQLiteHelper.DB.Table<EdataContextPointAnnotationEntity>().Where(i => i.ContextPointId == contextPointAnnotation.ContextPointId && i.MeasurementDateTime == contextPointAnnotation.MeasurementDateTime && (int)i.AnnotationType == (int)contextPointAnnotation.AnnotationType).FirstOrDefaultAsync();
            }
            else
            {
                contextPointAnnotationData = await SQLiteHelper.DB.Table<EdataContextPointAnnotationEntity>().Where(i => i.ContextPointId == contextPointAnnotation.ContextPointId && i.MeasurementDateTime == contextPointAnnotation.MeasurementDateTime && (int)i.AnnotationType == (int)contextPointAnnotation.AnnotationType && i.SubConfigurationId == contextPointAnnotation.SubConfigurationId).FirstOrDefaultAsync();
            }
            if (contextPointAnnotationData != null)
            {
                // A Pending write can't replace a non-pending row; in that case control falls
                // through and a separate row is inserted.
                if (contextPointAnnotationData.Status == DataStatus.Pending || dataStatus != DataStatus.Pending)
                {
                    contextPointAnnotationData.CurrentAnnotation = contextPointAnnotation.CurrentAnnotation;
                    contextPointAnnotationData.ModifiedOn = DateTime.Now;
                    contextPointAnnotationData.Status = dataStatus;
                    contextPointAnnotationData.ModifiedBy = contextPointAnnotation.ModifiedBy;
                    if (dataStatus == DataStatus.Submitted)
                    {
                        // This runs after CurrentAnnotation was assigned, so Previous takes the
                        // newly submitted text.
                        contextPointAnnotationData.PreviousAnnotation = contextPointAnnotationData.CurrentAnnotation;
                    }
                    // The sub-configuration moves only together with a supplied CollectionId;
                    // otherwise the row keeps the sub-configuration it was found under.
                    if (contextPointAnnotation.CollectionId.HasValue)
                    {
                        contextPointAnnotationData.CollectionId = contextPointAnnotation.CollectionId;
                        contextPointAnnotationData.SubConfigurationId = contextPointAnnotation.SubConfigurationId;
                    }
                    await SQLiteHelper.DB.UpdateAsync(contextPointAnnotationData);
                    return;
                }
            }

            // Reached when no row matched or the Pending guard refused; the entity is inserted as
            // given.
            contextPointAnnotation.CreatedOn = DateTime.Now;
            await SQLiteHelper.DB.InsertAsync(contextPointAnnotation);
        }

        public async Task DeleteGeneralAndContextPointAnnotations(EdataContextPointAnnotationEntity contextPointAnnotation)
        {
            // Only a Pending annotation is deleted, and the first match is taken from any
            // sub-configuration because none is filtered on.
            var contextPointAnnotationData = await SQLiteHelper.DB.Table<EdataContextPointAnnotationEntity>().Where(i => i.ContextPointId == contextPointAnnotation.ContextPointId && i.MeasurementDateTime == contextPointAnnotation.MeasurementDateTime && (int)i.AnnotationType == (int)contextPointAnnotation.AnnotationType && i.Status == DataStatus.Pending).FirstOrDefaultAsync();
            if (contextPointAnnotationData != null)
            {
                await SQLiteHelper.DB.DeleteAsync(contextPointAnnotationData);
            }
        }

        public async Task<List<EdataContextPointAnnotationEntity>> GetContextPointAnnotationByConfigId(Guid subConfigId)
        {
            // Lists only Pending annotations for the sub-configuration, with no order applied.
            return await SQLiteHelper.DB.Table<EdataContextPointAnnotationEntity>().Where(i => i.SubConfigurationId == subConfigId && i.Status == DataStatus.Pending).ToListAsync();
        }

        /// <summary>
        /// Clears both kinds of draft for one site and sub-configuration. Annotations stored
        /// without a sub-configuration id by the batch overload do not match here.
        /// </summary>
        public async Task DeleteAllPendingRecordsByConfigId(long siteId, Guid subConfigId)
        {
            //delete Pending measurements
            await SQLiteHelper.DB.Table<EdataMeasurementReadingEntity>().DeleteAsync(a => a.SiteId == siteId && a.SubConfigurationId == subConfigId && a.Status == DataStatus.Pending);

            //delete Pending GeneralCPAnnotation
            await SQLiteHelper.DB.Table<EdataContextPointAnnotationEntity>().DeleteAsync(a => a.SiteId == siteId && a.SubConfigurationId == subConfigId && a.Status == DataStatus.Pending);
        }

        public async Task<List<EdataContextPointAnnotationEntity>> GetAllCPAndGeneralAnnotationByConfigId(Guid subConfigId, long siteId)
        {
            // Combines two sets: non-empty, non-pending EDataGeneral annotations for the site
            // under any sub-configuration, and non-empty, non-pending annotations of any type for
            // this sub-configuration. The result is newest first.
            return await SQLiteHelper.DB.Table<EdataContextPointAnnotationEntity>().Where(i => (i.SiteId == siteId && i.Status != DataStatus.Pending && !string.IsNullOrEmpty(i.CurrentAnnotation) && (int)i.AnnotationType == (int)AnnotationType.EDataGeneral) || (i.SubConfigurationId == subConfigId && i.Status != DataStatus.Pending && !string.IsNullOrEmpty(i.CurrentAnnotation))).OrderByDescending(i => i.MeasurementDateTime).ToListAsync();
        }

        /// <summary>
        /// Returns the distinct sub-configuration ids that hold pending readings or annotations for
        /// the site, or null (not an empty list) when there are none.
        /// </summary>
        public async Task<List<Guid>> HasPendingSubmissionsAsync(long siteId)
        {
            // Every pending reading for the site is loaded only to read its SubConfigurationId.
            List<EdataMeasurementReadingEntity> pendingMeasurementReadings = await SQLiteHelper.DB.Table<EdataMeasurementReadingEntity>().Where(emr => emr.SiteId == siteId && emr.Status == DataStatus.Pending)?.ToListAsync();
            List<EdataContextPointAnnotationEntity> pendingAnnotationReadings = await SQLiteHelper.DB.Table<EdataContextPointAnnotationEntity>().Where(cpa => cpa.SiteId == siteId && cpa.Status == DataStatus.Pending)?.ToListAsync();

            // The query continues if either list has rows; two empty lists go straight to the null
            // return.
            if ((pendingMeasurementReadings != null && pendingMeasurementReadings.Count > 0) || (pendingAnnotationReadings != null && pendingAnnotationReadings.Count > 0))
            {
                var pendingMeasurementReadingsGuids = pendingMeasurementReadings?.Select(c => c.SubConfigurationId).ToList();
                var pendingAnnotationReadingsGuids = pendingAnnotationReadings?.Select(c => c.SubConfigurationId).ToList();

                // Union removes duplicates and keeps first-seen order. Example: pending readings
                // in A, A, B and pending annotations in B, C give [A, B, C].
                List<Guid> GUIDList = pendingMeasurementReadingsGuids.Union(pendingAnnotationReadingsGuids).ToList();

                // With at least one pending row, the union holds at least one id, so this returns
                // whenever the outer test passed.
                if (GUIDList.Count > 0)
                {
                    return GUIDList;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns non-pending annotations of any type for the sub-configuration at exactly this
        /// date-time.
        /// </summary>
        public async Task<List<EdataContextPointAnnotationEntity>> GetReloadContextPointAnnotationByConfigId(Guid subConfigId, DateTime measurementDateTime)
        {
            return await SQLiteHelper.DB.Table<EdataContextPointAnnotationEntity>().Where(i => i.SubConfigurationId == subConfigId && i.Status != DataStatus.Pending && i.MeasurementDateTime == measurementDateTime).ToListAsync();
        }

        /// <summary>
        /// This method allow to update or insert submitted values
        /// </summary>
        /// <param name="measurementInstanceReading"></param>
        /// <returns></returns>
        public async Task AddOrUpdateSubmitMeasurementReadingAsync(EdataMeasurementReadingEntity measurementInstanceReading)
        {
            // Matches any non-pending row for the same context point, instance, date-time and
            // sub-configuration, so Success and Submitted rows are both candidates.
            var measurementInstance = await SQLiteHelper.DB.Table<EdataMeasurementReadingEntity>().Where(i => i.ContextPointId == measurementInstanceReading.ContextPointId && i.MeasurementInstanceId == measurementInstanceReading.MeasurementInstanceId && i.MeasurementInstanceDateTime == measurementInstanceReading.MeasurementInstanceDateTime && i.Status != DataStatus.Pending && i.SubConfigurationId == measurementInstanceReading.SubConfigurationId).FirstOrDefaultAsync();
            // Unlike the other upserts, there is no status guard or change check; a match is
            // always overwritten and marked Submitted.
            if (measurementInstance != null)
            {
                measurementInstance.CurrentValue = measurementInstanceReading.CurrentValue;
                measurementInstance.CurrentValueText = measurementInstanceReading.CurrentValueText;
                measurementInstance.CurrentAnnotation = measurementInstanceReading.CurrentAnnotation;
                measurementInstance.ModifiedOn = DateTime.Now;
                measurementInstance.ModifiedBy = measurementInstanceReading.ModifiedBy;
                measurementInstance.UnitName = measurementInstanceReading.UnitName;
                measurementInstance.VelrirelNumericsUnitOrSpecies = measurementInstanceReading.VelrirelNumericsUnitOrSpecies;
                measurementInstance.Status = DataStatus.Submitted;
                // These copies come after the current fields were assigned, so the Previous
                // snapshot equals the newly submitted values.
                measurementInstance.PreviousValue = measurementInstance.CurrentValue;
                measurementInstance.PreviousValueText = measurementInstance.CurrentValueText;
                measurementInstance.PreviousAnnotation = measurementInstance.CurrentAnnotation;
                // As in the other upserts, a null CollectionId keeps the stored one.
                if (measurementInstanceReading.CollectionId.HasValue)
                {
                    measurementInstance.CollectionId = measurementInstanceReading.CollectionId;
                }
                await SQLiteHelper.DB.UpdateAsync(measurementInstance);
            }
            else
            {
                // With no non-pending match, the entity is inserted with whatever status the
                // caller set, which need not be Submitted.
                measurementInstanceReading.CreatedOn = DateTime.Now;
                await SQLiteHelper.DB.InsertAsync(measurementInstanceReading);
            }
        }


        public async Task UpdateMeasurementReadingAsync(EdataMeasurementReadingEntity measurement, DateTime updatedMeasurementInstanceDateTime)
        {
            // The passed entity is changed in place and saved as the row with its primary key, so
            // it must come from the database, for example from one of the query methods above.
            measurement.MeasurementInstanceDateTime = updatedMeasurementInstanceDateTime;
            await SQLiteHelper.DB.UpdateAsync(measurement);
        }

        public async Task UpdateGeneralAndContextPointAnnotations(EdataContextPointAnnotationEntity contextPointAnnotation, DateTime updatedMeasurementInstanceDateTime)
        {
            // Only the date-time is changed here; the other fields are saved exactly as they stand
            // on the passed entity.
            contextPointAnnotation.MeasurementDateTime = updatedMeasurementInstanceDateTime;
            await SQLiteHelper.DB.UpdateAsync(contextPointAnnotation);
        }
    }
}
