/*
 * Stores and queries offline measurement readings and context-point annotations in a local SQLite
 * database reached through SQLiteHelper.DB. Rows are keyed by context point, measurement instance,
 * measurement date-time and sub-configuration. Readings and annotations each carry a current and a
 * previous value plus a DataStatus, and the write paths compare the two to decide whether a row's
 * status changes. Local edits are written as Pending, the submit path turns matched non-pending
 * readings into Submitted and copies current into previous, and the delete methods clear Pending
 * or Success rows. When the same measurement or context point is configured under more than one
 * sub-configuration, the write methods fan out: they update every matching row or insert one copy
 * per sub-configuration.
 */
using Bratero.CorePlatform.Library.Entity.Measurements;
using Bratero.CorePlatform.Library.Entity.MeasurementInstances;
using Bratero.IndustrialPlatform.Library.Entity.DataVisualization;
using Bratero.IndustrialPlatform.Library.Model.MeasurementInstances;
using Bratero.Industrial.Mobile.Edata.Edata.Entities;
using Bratero.Industrial.Mobile.Edata.Edata.Helpers;
using Bratero.Industrial.Mobile.Edata.Edata.Models;
using Bratero.Industrial.Mobile.Edata.Edata.Repositories.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Bratero.IndustrialPlatform.Library.Base.Annotations;
using Bratero.IndustrialPlatform.Library.Model.DataVisualization;

namespace Bratero.Industrial.Mobile.Edata.Edata.Repositories
{
    /// <summary>
    /// Every method goes straight to the shared SQLiteHelper.DB connection and the class holds no
    /// fields, so separate instances read and write the same rows.
    /// </summary>
    public class MeasurementInstanceRepository : IMeasurementInstanceRepository
    {
        /// <summary>
        /// Get all the measurement by context point configuration id
        /// </summary>
        /// <param name="cpId"></param>
        /// <returns></returns>
        public async Task<List<EdataMeasurementEntity>> GetMeasurementByCPIdAsync(long cpId, Guid subConfigId)
        {
            // Both filters must match, so a measurement configured under several
            // sub-configurations returns only the rows of the one given; an unmatched pair yields
            // an empty list.
            var entity = await SQLiteHelper.DB.Table<EdataMeasurementEntity>().Where(i => i.ContextPointId == cpId && i.SubConfigurationId == subConfigId).ToListAsync();
            return entity;
        }

        /// <summary>
        /// Add or update measurement instance reading
        /// </summary>
        public async Task AddOrUpdateMeasurementReadingAsync(MeasurementInstanceReading measurementInstanceReading, DataStatus status, Guid subConfigId, long siteId)
        {
            // Only inserts: it never looks for an existing row, so calling it twice for the same
            // reading stores two rows. When MeasurementInstanceLite is null nothing is written.
            if (measurementInstanceReading.MeasurementInstanceLite != null)
            {
                // Current and previous fields are filled from the same server value, so a freshly
                // loaded reading equals its own baseline and UpdateMeasurementReading changes its
                // Status only once a later edit differs. The date-time comes from the value's
                // Identity, else from the annotation's date, else default(DateTime) when both are
                // missing.
                var instanceReading = new EdataMeasurementReadingEntity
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
                // Stamped after the initializer with local time.
                instanceReading.CreatedOn = DateTime.Now;
                //Add the new record
                await SQLiteHelper.DB.InsertAsync(instanceReading).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Matches readings by context point, measurement instance, date-time and the incoming
        /// entity's own Status, not by dataStatus. An existing row is overwritten unless it is
        /// already non-pending and the new write is Pending; in that case a new row is inserted, so
        /// the stored non-pending row keeps its values beside the pending edit. When nothing
        /// matches, a new row is inserted.
        /// </summary>
        public async Task AddOrUpdateMeasurementReadingAsync(EdataMeasurementReadingEntity measurementInstanceReading, DataStatus dataStatus)
        {
            // Reads the measurement definitions, not readings, to learn how many
            // sub-configurations carry this context point and measurement instance.
            var isEntityPresent = await SQLiteHelper.DB.Table<EdataMeasurementEntity>().Where(i => i.ContextPointId == measurementInstanceReading.ContextPointId && i.MeasurementInstanceId == measurementInstanceReading.MeasurementInstanceId).ToListAsync().ConfigureAwait(false);
            var measurements = isEntityPresent;
            // Context point and instance are already fixed by the query, so the grouping leaves
            // one entity per distinct SubConfigurationId. Example: definitions under
            // sub-configurations A, A and B give two groups, so the multi-configuration branch
            // runs.
            var m = measurements.GroupBy(p => new { p.SubConfigurationId, p.ContextPointId, p.MeasurementInstanceId }).Select(p => p.FirstOrDefault());
            List<EdataMeasurementEntity>? edataMeasurementEntity = m?.ToList();
            // More than one sub-configuration mirrors the reading to each; exactly one or none
            // falls through to the single-row path below.
            if (edataMeasurementEntity?.Count > 1)
            {
                // Not filtered by sub-configuration, so rows of every sub-configuration sharing
                // this key come back together.
                var measurementInstanceReadings = await SQLiteHelper.DB.Table<EdataMeasurementReadingEntity>().Where(i => i.ContextPointId == measurementInstanceReading.ContextPointId && i.MeasurementInstanceId == measurementInstanceReading.MeasurementInstanceId && i.MeasurementInstanceDateTime == measurementInstanceReading.MeasurementInstanceDateTime && i.Status == measurementInstanceReading.Status).ToListAsync().ConfigureAwait(false);
                if (measurementInstanceReadings.Any())
                {
                    // Only the first row's status is checked and the outcome applies to the whole
                    // list. A Pending first row is overwritten; a non-pending one only when
                    // dataStatus is not Pending.
                    if ((measurementInstanceReadings.First().Status == DataStatus.Pending || dataStatus != DataStatus.Pending))
                    {
                        foreach (var item in measurementInstanceReadings)
                        {
                            // Mutates the loaded row in memory; the following UpdateAsync persists
                            // it by its primary key.
                            UpdateMeasurementReading(item, measurementInstanceReading, dataStatus);
                            //Update the existing record. 
                            await SQLiteHelper.DB.UpdateAsync(item).ConfigureAwait(false);
                        }
                    }
                    else
                    {
                        // One copy per sub-configuration, made by reassigning SubConfigurationId
                        // on the same incoming object before each insert.
                        foreach (EdataMeasurementEntity item in edataMeasurementEntity)
                        {
                            measurementInstanceReading.CreatedOn = DateTime.Now;
                            measurementInstanceReading.SubConfigurationId = item.SubConfigurationId;
                            //Insert new record
                            await SQLiteHelper.DB.InsertAsync(measurementInstanceReading).ConfigureAwait(false);
                        }
                    }
                }
                else
                {
                    // No reading with this key and status exists yet, so one is created for each
                    // sub-configuration found above.
                    foreach (EdataMeasurementEntity item in edataMeasurementEntity)
                    {
                        measurementInstanceReading.CreatedOn = DateTime.Now;
                        measurementInstanceReading.SubConfigurationId = item.SubConfigurationId;
                        //Insert new record
                        await SQLiteHelper.DB.InsertAsync(measurementInstanceReading).ConfigureAwait(false);
                    }
                }
            }
            else
            {
                // Single-configuration path: takes only the first match, and this lookup, like the
                // one above, does not filter on SubConfigurationId.
                var instanceReading = await SQLiteHelper.DB.Table<EdataMeasurementReadingEntity>().Where(i => i.ContextPointId == measurementInstanceReading.ContextPointId && i.MeasurementInstanceId == measurementInstanceReading.MeasurementInstanceId && i.MeasurementInstanceDateTime == measurementInstanceReading.MeasurementInstanceDateTime && i.Status == measurementInstanceReading.Status).FirstOrDefaultAsync().ConfigureAwait(false);
                if (instanceReading != null)
                {
                    // Same gate as the multi-configuration branch: a Pending edit never overwrites
                    // a non-pending row and is added as a separate row instead.
                    if (instanceReading.Status == DataStatus.Pending || dataStatus != DataStatus.Pending)
                    {
                        UpdateMeasurementReading(instanceReading, measurementInstanceReading, dataStatus);
                        //Update the existing record. 
                        await SQLiteHelper.DB.UpdateAsync(instanceReading).ConfigureAwait(false);
                    }
                    else
                    {
                        // Stored next to the existing non-pending row, which keeps its values.
                        measurementInstanceReading.CreatedOn = DateTime.Now;
                        await SQLiteHelper.DB.InsertAsync(measurementInstanceReading).ConfigureAwait(false);
                    }
                }
                else
                {
                    measurementInstanceReading.CreatedOn = DateTime.Now;
                    await SQLiteHelper.DB.InsertAsync(measurementInstanceReading).ConfigureAwait(false);
                }
            }
        }

        /// <summary>
        /// Copies the editable fields from source onto target, then decides status and baseline.
        /// Status is replaced only when the new current value, text or annotation differs from
        /// target's previous ones. Example: previous 5, new 7 with Pending sets Status to Pending
        /// and leaves previous at 5; a later Submitted with 7 still differs from 5, so Status
        /// becomes Submitted and previous becomes 7; a further Pending with 7 equals previous, so
        /// Status stays Submitted.
        /// </summary>
        private void UpdateMeasurementReading(EdataMeasurementReadingEntity target, EdataMeasurementReadingEntity source, DataStatus dataStatus)
        {
            target.CurrentValue = source.CurrentValue;
            target.CurrentValueText = source.CurrentValueText;
            target.CurrentAnnotation = source.CurrentAnnotation;
            target.ModifiedOn = DateTime.Now;
            target.ModifiedBy = source.ModifiedBy;
            target.UnitName = source.UnitName;
            target.VelrirelNumericsUnitOrSpecies = source.VelrirelNumericsUnitOrSpecies;

            // Compares the incoming values against the stored baseline, so it must run before the
            // Submitted step below overwrites that baseline.
            if (source.CurrentValue != target.PreviousValue ||
            source.CurrentValueText != target.PreviousValueText || source.CurrentAnnotation != target.PreviousAnnotation)
            {
                target.Status = dataStatus;
            }

            // Only a submission moves current into previous; other statuses keep the old baseline
            // for later comparisons.
            if (dataStatus == DataStatus.Submitted)
            {
                target.PreviousValue = target.CurrentValue;
                target.PreviousValueText = target.CurrentValueText;
                target.PreviousAnnotation = target.CurrentAnnotation;
            }

            // A null CollectionId leaves the stored one untouched.
            if (source.CollectionId.HasValue)
            {
                target.CollectionId = source.CollectionId;
            }
        }

        /// <summary>
        /// Removes only the first matching row whose status is Pending or Success; rows with other
        /// statuses and any further matches stay. Nothing happens when no row matches.
        /// </summary>
        public async Task DeleteMeasurementReadingAsync(EdataMeasurementReadingEntity measurementInstanceReading)
        {
            var instanceReadings = await SQLiteHelper.DB.Table<EdataMeasurementReadingEntity>().Where(i => i.ContextPointId == measurementInstanceReading.ContextPointId && i.MeasurementInstanceId == measurementInstanceReading.MeasurementInstanceId && i.MeasurementInstanceDateTime == measurementInstanceReading.MeasurementInstanceDateTime && (i.Status == DataStatus.Pending || i.Status == DataStatus.Success)).FirstOrDefaultAsync();
            //Delete the existing record. 
            if (instanceReadings != null)
                await SQLiteHelper.DB.DeleteAsync(instanceReadings);
        }

        public async Task DeleteAllMeasurementReadingsBySiteIdConfigIdAsync(long siteId, Guid configId)
        {
            // Only Success rows go; readings of the site and sub-configuration with any other
            // status are kept.
            await SQLiteHelper.DB.Table<EdataMeasurementReadingEntity>().DeleteAsync(i => i.SiteId == siteId && i.SubConfigurationId == configId && i.Status == DataStatus.Success);
        }
        public async Task DeleteAllContextPointAnnotationsByConfigIdSiteIdAsync(long siteId, Guid configId)
        {
            // Same rule for annotations: rows with any status other than Success are kept.
            await SQLiteHelper.DB.Table<EdataContextPointAnnotationEntity>().DeleteAsync(i => i.SiteId == siteId && i.SubConfigurationId == configId && i.Status == DataStatus.Success);
        }

        public async Task<List<EdataMeasurementReadingEntity>> GetMeasurementReadingByIdAsync(long measurementInstanceId, long contextPointId, Guid configId)
        {
            // Returns at most the three newest non-pending readings that carry a numeric value, a
            // value text or an annotation; rows with all three empty are skipped.
            var instanceReadings = await SQLiteHelper.DB.Table<EdataMeasurementReadingEntity>().Where(i => i.SubConfigurationId == configId && i.ContextPointId == contextPointId && i.MeasurementInstanceId == measurementInstanceId && i.Status != DataStatus.Pending && (i.CurrentValue != null || !string.IsNullOrEmpty(i.CurrentValueText) || !string.IsNullOrEmpty(i.CurrentAnnotation))).OrderByDescending(i => i.MeasurementInstanceDateTime).Take(3).ToListAsync();
            return instanceReadings;
        }

        public async Task<List<EdataMeasurementReadingEntity>> GetAllMeasurementReadingByIdAsync(Guid configId)
        {
            // Same filter as the method above across every context point of the sub-configuration,
            // newest first and with no limit.
            var instanceReadings = await SQLiteHelper.DB.Table<EdataMeasurementReadingEntity>().Where(i => i.SubConfigurationId == configId && i.Status != DataStatus.Pending && (!string.IsNullOrEmpty(i.CurrentValueText) || !string.IsNullOrEmpty(i.CurrentAnnotation) || i.CurrentValue != null)).OrderByDescending(i => i.MeasurementInstanceDateTime).ToListAsync();
            return instanceReadings;
        }

        public async Task<List<EdataMeasurementReadingEntity>> GetMeasurementReadingByConfigIdAsync(Guid subConfigurationId)
        {
            // Pending readings only, newest first, with no check on whether they hold a value.
            var instanceReadings = await SQLiteHelper.DB.Table<EdataMeasurementReadingEntity>().Where(i => i.SubConfigurationId == subConfigurationId && i.Status == DataStatus.Pending).OrderByDescending(i => i.MeasurementInstanceDateTime).ToListAsync();
            return instanceReadings;
        }

        public async Task<List<EdataMeasurementOptionsEntity>> GetMeasurementOptionsByIdAsync(long measurementInstanceId, long contextPointId)
        {
            // Not filtered by sub-configuration; options are looked up by context point and
            // measurement instance alone.
            var options = await SQLiteHelper.DB.Table<EdataMeasurementOptionsEntity>().Where(i => i.ContextPointId == contextPointId && i.MeasurementInstanceId == measurementInstanceId).ToListAsync();
            return options;
        }

        public async Task<List<EdataMeasurementInstanceCalculationMapsEntity>> GetMeasurementCalculationMapsByIdAsync(long measurementInstanceId, long contextPointId)
        {
            var calculationMaps = await SQLiteHelper.DB.Table<EdataMeasurementInstanceCalculationMapsEntity>().Where(i => i.ContextPointId == contextPointId && i.MeasurementInstanceId == measurementInstanceId).ToListAsync();
            return calculationMaps;
        }

        /// <summary>
        /// Returns null when no annotation matches all four keys.
        /// </summary>
        public async Task<EdataContextPointAnnotationEntity> GetContextPointAnnotationByConfigId(long contextPointId, DateTime measurementDateTime, long contextPointAnnotationId, AnnotationType annotationType)
        {
            var contextPointAnnotation = await SQLiteHelper.DB.Table<EdataContextPointAnnotationEntity>().Where(i => i.ContextPointId == contextPointId && i.MeasurementDateTime == measurementDateTime && i.ContextPointAnnotationId == contextPointAnnotationId && i.AnnotationType == annotationType).FirstOrDefaultAsync();
            return contextPointAnnotation;
        }

        /// <summary>
        /// Builds one entity per incoming annotation with current and previous both set to its text
        /// and Status Success, then splits them into inserts and updates and writes each group as
        /// one batch. ContextPoint annotations are matched within the given sub-configuration;
        /// every other type is stored with Guid.Empty as sub-configuration and matched across the
        /// whole site. The caller's list is returned.
        /// </summary>
        public async Task<List<ContextPointAnnotations>> AddOrUpdateGeneralAndContextPointAnnotations(long siteId, Guid subConfigId, List<ContextPointAnnotations> contextPointAnnotations)
        {
            List<EdataContextPointAnnotationEntity> insertEntities = new List<EdataContextPointAnnotationEntity>();
            List<EdataContextPointAnnotationEntity> updateEntities = new List<EdataContextPointAnnotationEntity>();
            foreach (var contextPointAnnotation in contextPointAnnotations)
            {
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

                EdataContextPointAnnotationEntity? cpAnnotation = null;
                if (contextPointAnnotation.AnnotationType == Bratero.IndustrialPlatform.Library.Base.Annotations.AnnotationType.ContextPoint)
                {
                    cpAnnotation = await SQLiteHelper.DB.Table<EdataContextPointAnnotationEntity>().Where(i => i.ContextPointId == contextPointAnnotation.ContextPointId && i.MeasurementDateTime == contextPointAnnotation.MeasurementDateTime && i.SiteId == siteId && i.SubConfigurationId == subConfigId).FirstOrDefaultAsync().ConfigureAwait(false);
                }
                else
                {
                    // Guid.Empty makes the row site-wide; GetAllCPAndGeneralAnnotationByConfigId
                    // reaches such General rows through its site clause rather than its
                    // sub-configuration clause.
                    contextPointAnnotationEntity.SubConfigurationId = Guid.Empty;
                    cpAnnotation = await SQLiteHelper.DB.Table<EdataContextPointAnnotationEntity>().Where(i => i.ContextPointId == contextPointAnnotation.ContextPointId && i.MeasurementDateTime == contextPointAnnotation.MeasurementDateTime && i.SiteId == siteId).FirstOrDefaultAsync().ConfigureAwait(false);
                }

                // A matched row whose PreviousAnnotation is null counts as absent, so a new row is
                // inserted next to it instead of updating it.
                if (cpAnnotation?.PreviousAnnotation == null)
                {
                    // The timestamp is set on the incoming model, which is what the method
                    // returns, not on the entity written.
                    contextPointAnnotation.CreatedOn = DateTime.Now;
                    insertEntities.Add(contextPointAnnotationEntity);
                }
                else
                {
                    contextPointAnnotation.ModifiedOn = DateTime.Now;
                    // Overwrites both current and previous, making the server text the new
                    // baseline, and resets Status to Success even if the row was Pending.
                    cpAnnotation.PreviousAnnotation = contextPointAnnotationEntity.PreviousAnnotation;
                    cpAnnotation.CurrentAnnotation = contextPointAnnotationEntity.CurrentAnnotation;
                    cpAnnotation.SubConfigurationId = contextPointAnnotationEntity.SubConfigurationId;
                    cpAnnotation.AnnotationType = contextPointAnnotationEntity.AnnotationType;
                    cpAnnotation.CreatedBy = contextPointAnnotationEntity.CreatedBy;
                    cpAnnotation.ModifiedBy = contextPointAnnotationEntity.ModifiedBy;
                    cpAnnotation.Status = contextPointAnnotationEntity.Status;
                    updateEntities.Add(cpAnnotation);
                }
            }
            if (insertEntities.Any())
            {
                // The second argument runs the whole batch in one transaction.
                await SQLiteHelper.DB.InsertAllAsync(insertEntities, true).ConfigureAwait(false);
            }
            if (updateEntities.Any())
            {
                // Updates are also batched in one transaction. They locate rows by the entity's
                // primary key, which the matched row carries.
                await SQLiteHelper.DB.UpdateAllAsync(updateEntities, true).ConfigureAwait(false);
            }
            // The caller's own list, with CreatedOn or ModifiedOn now set on each item.
            return contextPointAnnotations;
        }

        /// <summary>
        /// Callers get no Task to await; the work continues after this method returns.
        /// </summary>
        public async void InsertUpdateGeneralAndContextPointAnnotations(EdataContextPointAnnotationEntity cpAnnotation, EdataContextPointAnnotationEntity contextPointAnnotation, DataStatus dataStatus)
        {
            await InsertUpdateGeneralAndContextPointAnnotationsAsync(cpAnnotation, contextPointAnnotation, dataStatus);
        }

        /// <summary>
        /// Shared by both annotation write paths. Updates cpAnnotation when it exists and either it
        /// is Pending or the new status is not Pending; otherwise, including when cpAnnotation is
        /// null, inserts contextPointAnnotation as a new row. Unlike UpdateMeasurementReading,
        /// Status is replaced on every update, whether or not the text changed.
        /// </summary>
        private async Task InsertUpdateGeneralAndContextPointAnnotationsAsync(EdataContextPointAnnotationEntity cpAnnotation, EdataContextPointAnnotationEntity contextPointAnnotation, DataStatus dataStatus)
        {

            //Both Cotnext Point and General Annotation, Update the existing record. 
            if (cpAnnotation != null && (cpAnnotation.Status == DataStatus.Pending || dataStatus != DataStatus.Pending))
            {
                cpAnnotation.CurrentAnnotation = contextPointAnnotation.CurrentAnnotation;
                cpAnnotation.ModifiedOn = DateTime.Now;
                cpAnnotation.Status = dataStatus;
                cpAnnotation.ModifiedBy = contextPointAnnotation.ModifiedBy;
                // Submission makes the just-written text the baseline.
                if (dataStatus == DataStatus.Submitted)
                {
                    cpAnnotation.PreviousAnnotation = cpAnnotation.CurrentAnnotation;
                }
                // The sub-configuration is moved together with the collection id, and only when
                // one is given.
                if (contextPointAnnotation.CollectionId.HasValue)
                {
                    cpAnnotation.CollectionId = contextPointAnnotation.CollectionId;
                    cpAnnotation.SubConfigurationId = contextPointAnnotation.SubConfigurationId;
                }
                await SQLiteHelper.DB.UpdateAsync(cpAnnotation).ConfigureAwait(false);
            }
            else
            {
                contextPointAnnotation.CreatedOn = DateTime.Now;
                await SQLiteHelper.DB.InsertAsync(contextPointAnnotation).ConfigureAwait(false);
            }
        }

        public async Task AddOrUpdateGeneralAndContextPointAnnotations(EdataContextPointAnnotationEntity contextPointAnnotation, DataStatus dataStatus)
        {
            EdataContextPointAnnotationEntity? cpAnnotation = null;
            // General annotations are looked up by context point, date-time and type alone, across
            // all sub-configurations and sites.
            if (contextPointAnnotation.AnnotationType == AnnotationType.General)
            {
                cpAnnotation = await SQLiteHelper.DB.Table<EdataContextPointAnnotationEntity>().Where(i => i.ContextPointId == contextPointAnnotation.ContextPointId && i.MeasurementDateTime == contextPointAnnotation.MeasurementDateTime && i.AnnotationType == contextPointAnnotation.AnnotationType).FirstOrDefaultAsync();
                await InsertUpdateGeneralAndContextPointAnnotationsAsync(cpAnnotation, contextPointAnnotation, dataStatus);
            }
            else
            {
                // Collects every annotation of this context point in the incoming SiteId to count
                // the distinct sub-configurations they belong to.
                var isEntityPresent = await SQLiteHelper.DB.Table<EdataContextPointAnnotationEntity>().Where(i => i.ContextPointId == contextPointAnnotation.ContextPointId && i.SiteId == contextPointAnnotation.SiteId).ToListAsync();
                var edataCPAnnotationsEntity = isEntityPresent.GroupBy(p => new { p.SubConfigurationId, p.ContextPointId }).Select(p => p.FirstOrDefault()).ToList();
                // More than one sub-configuration: every row with the same context point,
                // date-time and type is updated, or, when none exist, one copy is inserted per
                // sub-configuration.
                if (edataCPAnnotationsEntity?.Count > 1)
                {
                    var measurementInstanceReadings = await SQLiteHelper.DB.Table<EdataContextPointAnnotationEntity>().Where(i => i.ContextPointId == contextPointAnnotation.ContextPointId && i.MeasurementDateTime == contextPointAnnotation.MeasurementDateTime && i.AnnotationType == contextPointAnnotation.AnnotationType).ToListAsync();
                    if (measurementInstanceReadings != null && measurementInstanceReadings.Count > 0)
                    {
                        // Each match is overwritten without the Pending check that the
                        // single-configuration path applies through
                        // InsertUpdateGeneralAndContextPointAnnotationsAsync.
                        foreach (var item in measurementInstanceReadings)
                        {
                            item.CurrentAnnotation = contextPointAnnotation.CurrentAnnotation;
                            item.ModifiedOn = DateTime.Now;
                            item.Status = dataStatus;
                            item.ModifiedBy = contextPointAnnotation.ModifiedBy;
                            if (dataStatus == DataStatus.Submitted)
                            {
                                item.PreviousAnnotation = item.CurrentAnnotation;
                            }
                            if (contextPointAnnotation.CollectionId.HasValue)
                            {
                                item.CollectionId = contextPointAnnotation.CollectionId;
                            }
                            //Update the existing record. 
                            await SQLiteHelper.DB.UpdateAsync(item);
                        }
                    }
                    else
                    {
                        // The same incoming object is inserted repeatedly, with its
                        // SubConfigurationId switched before each insert.
                        foreach (EdataContextPointAnnotationEntity item in edataCPAnnotationsEntity)
                        {
                            contextPointAnnotation.CreatedOn = DateTime.Now;
                            contextPointAnnotation.SubConfigurationId = item.SubConfigurationId;
                            //Insert the new record. 
                            await SQLiteHelper.DB.InsertAsync(contextPointAnnotation);
                        }
                    }
                }
                else
                {
                    // One sub-configuration or none: the match also requires the incoming
                    // SubConfigurationId, and the shared helper decides between update and insert.
                    cpAnnotation = await SQLiteHelper.DB.Table<EdataContextPointAnnotationEntity>().Where(i => i.ContextPointId == contextPointAnnotation.ContextPointId && i.MeasurementDateTime == contextPointAnnotation.MeasurementDateTime && i.AnnotationType == contextPointAnnotation.AnnotationType && i.SubConfigurationId == contextPointAnnotation.SubConfigurationId).FirstOrDefaultAsync();
                    await InsertUpdateGeneralAndContextPointAnnotationsAsync(cpAnnotation, contextPointAnnotation, dataStatus);
                }
            }
        }

        public async Task DeleteGeneralAndContextPointAnnotations(EdataContextPointAnnotationEntity contextPointAnnotation)
        {
            // Removes only the first Pending match; non-pending annotations remain.
            var instanceReadings = await SQLiteHelper.DB.Table<EdataContextPointAnnotationEntity>().Where(i => i.ContextPointId == contextPointAnnotation.ContextPointId && i.MeasurementDateTime == contextPointAnnotation.MeasurementDateTime && i.AnnotationType == contextPointAnnotation.AnnotationType && i.Status == DataStatus.Pending).FirstOrDefaultAsync();
            //Delete the existing record. 
            if (instanceReadings != null)
                await SQLiteHelper.DB.DeleteAsync(instanceReadings);
        }

        public async Task<List<EdataContextPointAnnotationEntity>> GetContextPointAnnotationByConfigId(Guid subConfigId)
        {
            // Pending annotations of one sub-configuration, regardless of site.
            var contextPointAnnotation = await SQLiteHelper.DB.Table<EdataContextPointAnnotationEntity>().Where(i => i.SubConfigurationId == subConfigId && i.Status == DataStatus.Pending).ToListAsync();
            return contextPointAnnotation;
        }

        public async Task DeleteAllPendingRecordsByConfigId(long siteId, Guid subConfigId)
        {
            // Clears pending readings and annotations of the site and sub-configuration in two
            // separate statements, readings first.
            await SQLiteHelper.DB.Table<EdataMeasurementReadingEntity>().DeleteAsync(a => a.SiteId == siteId && a.SubConfigurationId == subConfigId && a.Status == DataStatus.Pending);
            await SQLiteHelper.DB.Table<EdataContextPointAnnotationEntity>().DeleteAsync(a => a.SiteId == siteId && a.SubConfigurationId == subConfigId && a.Status == DataStatus.Pending);
        }

        public async Task<List<EdataContextPointAnnotationEntity>> GetAllCPAndGeneralAnnotationByConfigId(Guid subConfigId, long siteId)
        {
            // Two sets combined: non-pending, non-empty annotations of the sub-configuration of
            // any type, plus non-pending, non-empty General annotations of the site whatever their
            // sub-configuration, which picks up site-wide rows stored with Guid.Empty. Newest
            // first.
            var contextPointAnnotation = await SQLiteHelper.DB.Table<EdataContextPointAnnotationEntity>().Where(i => (i.SubConfigurationId == subConfigId && i.Status != DataStatus.Pending && !string.IsNullOrEmpty(i.CurrentAnnotation)) || (i.SiteId == siteId && i.Status != DataStatus.Pending && !string.IsNullOrEmpty(i.CurrentAnnotation) && i.AnnotationType == AnnotationType.General)).OrderByDescending(i => i.MeasurementDateTime).ToListAsync();
            return contextPointAnnotation;
        }

        /// <summary>
        /// Returns the distinct sub-configuration ids holding Pending readings or annotations for
        /// the site, or null when there are none, so callers test for null rather than an empty
        /// list.
        /// </summary>
        public async Task<List<Guid>> HasPendingSubmissionsAsync(long siteId)
        {
            var pendingMeasurementReadings = await SQLiteHelper.DB.Table<EdataMeasurementReadingEntity>().Where(emr => emr.SiteId == siteId && emr.Status == DataStatus.Pending)?.ToListAsync();
            var pendingAnnotations = await SQLiteHelper.DB.Table<EdataContextPointAnnotationEntity>().Where(cpa => cpa.SiteId == siteId && cpa.Status == DataStatus.Pending)?.ToListAsync();

            if (pendingMeasurementReadings?.Count > 0 || pendingAnnotations?.Count > 0)
            {
                var aa = pendingMeasurementReadings?.Select(c => c.SubConfigurationId)?.ToList();
                var dd = pendingAnnotations?.Select(c => c.SubConfigurationId)?.ToList();
                // Union drops duplicates. Example: pending readings in A, A, B and pending
                // annotations in B, C give A, B, C.
                var ddd = aa!.Union(dd).ToList();
                if (ddd.Count > 0)
                {
                    return ddd;
                }
            }

            return null;
        }

        public async Task<List<EdataContextPointAnnotationEntity>> GetReloadContextPointAnnotationByConfigId(Guid subConfigId, DateTime measurementDateTime)
        {
            // Exact match on date-time; only non-pending annotations of the sub-configuration.
            var contextPointAnnotation = await SQLiteHelper.DB.Table<EdataContextPointAnnotationEntity>().Where(i => i.SubConfigurationId == subConfigId && i.Status != DataStatus.Pending && i.MeasurementDateTime == measurementDateTime).ToListAsync();
            return contextPointAnnotation;
        }

        /// <summary>
        /// Add or update after data submitted to server.
        /// </summary>
        public async Task AddOrUpdateSubmitMeasurementReadingAsync(EdataMeasurementReadingEntity measurementInstanceReading)
        {
            // There can be multiple sub Config ids for same measurement ( across different node)
            var isEntityPresent = await SQLiteHelper.DB.Table<EdataMeasurementEntity>().Where(i => i.ContextPointId == measurementInstanceReading.ContextPointId && i.MeasurementInstanceId == measurementInstanceReading.MeasurementInstanceId).ToListAsync().ConfigureAwait(false);
            // Unlike AddOrUpdateMeasurementReadingAsync, this matches any non-pending row instead
            // of rows with the incoming status, has no Pending gate, and sets matched rows to
            // Submitted with previous equal to current.
            var measurements = isEntityPresent;
            // One entry per distinct SubConfigurationId, as in AddOrUpdateMeasurementReadingAsync;
            // more than one selects the fan-out branch.
            var m = measurements.GroupBy(p => new { p.SubConfigurationId, p.ContextPointId, p.MeasurementInstanceId }).Select(p => p.FirstOrDefault());
            List<EdataMeasurementEntity>? entity = m?.ToList();
            EdataMeasurementReadingEntity? instanceReading = null;

            if (entity?.Count > 1)
            {
                // Ignores sub-configuration, so every non-pending row for this key across
                // sub-configurations is updated together.
                var measurementInstanceReadings = await SQLiteHelper.DB.Table<EdataMeasurementReadingEntity>().Where(i => i.ContextPointId == measurementInstanceReading.ContextPointId && i.MeasurementInstanceId == measurementInstanceReading.MeasurementInstanceId && i.MeasurementInstanceDateTime == measurementInstanceReading.MeasurementInstanceDateTime && i.Status != DataStatus.Pending).ToListAsync().ConfigureAwait(false);
                if (measurementInstanceReadings != null && measurementInstanceReadings.Count > 0)
                {
                    // One timestamp shared by all rows in the batch.
                    DateTime dateTime = DateTime.Now;
                    foreach (var item in measurementInstanceReadings)
                    {
                        item.CurrentValue = measurementInstanceReading.CurrentValue;
                        item.CurrentValueText = measurementInstanceReading.CurrentValueText;
                        item.CurrentAnnotation = measurementInstanceReading.CurrentAnnotation;
                        item.ModifiedOn = dateTime;
                        item.ModifiedBy = measurementInstanceReading.ModifiedBy;
                        item.UnitName = measurementInstanceReading.UnitName;
                        item.VelrirelNumericsUnitOrSpecies = measurementInstanceReading.VelrirelNumericsUnitOrSpecies;
                        item.Status = DataStatus.Submitted;
                        // Runs after the current fields were replaced, so previous ends up equal
                        // to the submitted values.
                        item.PreviousValue = item.CurrentValue;
                        item.PreviousValueText = item.CurrentValueText;
                        item.PreviousAnnotation = item.CurrentAnnotation;
                        if (measurementInstanceReading.CollectionId.HasValue)
                        {
                            item.CollectionId = measurementInstanceReading.CollectionId;
                        }
                    }
                    //Update the existing record.
                    await SQLiteHelper.DB.UpdateAllAsync(measurementInstanceReadings, true).ConfigureAwait(false);
                }
                else
                {
                    // When no non-pending row exists, one copy per sub-configuration is inserted
                    // with the incoming entity's Status as given; it is not set to Submitted here.
                    foreach (EdataMeasurementEntity item in entity)
                    {
                        measurementInstanceReading.CreatedOn = DateTime.Now;
                        measurementInstanceReading.SubConfigurationId = item.SubConfigurationId;
                        //Insert new record
                        await SQLiteHelper.DB.InsertAsync(measurementInstanceReading).ConfigureAwait(false);
                    }
                }
            }
            else
            {
                // Single-configuration path; this lookup also requires the incoming
                // SubConfigurationId.
                instanceReading = await SQLiteHelper.DB.Table<EdataMeasurementReadingEntity>().Where(i => i.ContextPointId == measurementInstanceReading.ContextPointId && i.MeasurementInstanceId == measurementInstanceReading.MeasurementInstanceId && i.MeasurementInstanceDateTime == measurementInstanceReading.MeasurementInstanceDateTime && i.Status != DataStatus.Pending && i.SubConfigurationId == measurementInstanceReading.SubConfigurationId).FirstOrDefaultAsync().ConfigureAwait(false);
                if (instanceReading != null)
                {
                    instanceReading.CurrentValue = measurementInstanceReading.CurrentValue;
                    instanceReading.CurrentValueText = measurementInstanceReading.CurrentValueText;
                    instanceReading.CurrentAnnotation = measurementInstanceReading.CurrentAnnotation;
                    instanceReading.ModifiedOn = DateTime.Now;
                    instanceReading.ModifiedBy = measurementInstanceReading.ModifiedBy;
                    instanceReading.UnitName = measurementInstanceReading.UnitName;
                    instanceReading.VelrirelNumericsUnitOrSpecies = measurementInstanceReading.VelrirelNumericsUnitOrSpecies;
                    instanceReading.Status = DataStatus.Submitted;
                    instanceReading.PreviousValue = instanceReading.CurrentValue;
                    instanceReading.PreviousValueText = instanceReading.CurrentValueText;
                    instanceReading.PreviousAnnotation = instanceReading.CurrentAnnotation;
                    if (measurementInstanceReading.CollectionId.HasValue)
                    {
                        instanceReading.CollectionId = measurementInstanceReading.CollectionId;
                    }

                    //Update the existing record. 
                    await SQLiteHelper.DB.UpdateAsync(instanceReading).ConfigureAwait(false);
                }
                else
                {
                    // As in the fan-out branch, the incoming row is inserted with its own Status.
                    measurementInstanceReading.CreatedOn = DateTime.Now;
                    //Insert new record
                    await SQLiteHelper.DB.InsertAsync(measurementInstanceReading).ConfigureAwait(false);
                }
            }
        }

        /// <summary>
        /// Update measurement instance date time, after successful submission
        /// </summary>
        /// <param name="measurement"></param>
        /// <param name="updatedMeasurementInstanceDateTime"></param>
        /// <returns></returns>
        public async Task UpdateMeasurementReadingAsync(EdataMeasurementReadingEntity measurement, DateTime updatedMeasurementInstanceDateTime)
        {
            // The date-time is part of the key the lookups above match on, so afterwards the row
            // is found only by the new value; UpdateAsync locates it by primary key, so the old
            // date-time is not needed.
            measurement.MeasurementInstanceDateTime = updatedMeasurementInstanceDateTime;
            //Update the existing record. 
            await SQLiteHelper.DB.UpdateAsync(measurement).ConfigureAwait(false);
        }

        /// <summary>
        /// Update cp and general annotation date time, after successful submission
        /// </summary>
        /// <param name="contextPointAnnotation"></param>
        /// <param name="updatedMeasurementInstanceDateTime"></param>
        /// <returns></returns>
        public async Task UpdateGeneralAndContextPointAnnotations(EdataContextPointAnnotationEntity contextPointAnnotation, DateTime updatedMeasurementInstanceDateTime)
        {
            // Same for annotations: MeasurementDateTime is one of the keys the annotation lookups
            // match on.
            contextPointAnnotation.MeasurementDateTime = updatedMeasurementInstanceDateTime;
            //Update the existing record. 
            await SQLiteHelper.DB.UpdateAsync(contextPointAnnotation).ConfigureAwait(false);
        }


        public async Task<List<EdataContextPointAnnotationEntity>> GetAllCommonCPAndGeneralAnnotationByConfigId(long siteId)
        {
            // The first clause is limited to this site, so non-pending, non-empty annotations of
            // the site are returned. The second clause adds nothing beyond it.
            var contextPointAnnotation = await SQLiteHelper.DB.Table<EdataContextPointAnnotationEntity>().Where(i => (i.SiteId == siteId && i.Status != DataStatus.Pending && !string.IsNullOrEmpty(i.CurrentAnnotation)) || (i.SiteId == siteId && i.Status != DataStatus.Pending && !string.IsNullOrEmpty(i.CurrentAnnotation) && i.AnnotationType == AnnotationType.General)).OrderByDescending(i => i.MeasurementDateTime).ToListAsync().ConfigureAwait(false);
            return contextPointAnnotation;
        }
    }
}
