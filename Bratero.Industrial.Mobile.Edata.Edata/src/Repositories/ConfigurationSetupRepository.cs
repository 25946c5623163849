/*
 * Saves a downloaded configuration setup into the local SQLite tables and reads sub-configurations
 * and context points back out, all through the shared SQLiteHelper.DB connection.
 * AddOrUpdateSubConfiguration is the entry point: it writes the sub-configuration row, then walks
 * the setup tree, writing context points, then each context point's measurements, then each
 * measurement's calculation maps and options. At each level the existing child rows are deleted
 * before the incoming ones are written, so the stored set follows the latest setup rather than
 * accumulating. Sequence numbers from the setup's mapping list are applied last, as updates to the
 * measurement rows written earlier in the same call.
 */
using System.ComponentModel;
using Bratero.CorePlatform.Library.Base.Graph;
using Bratero.CorePlatform.Library.Entity.Graph;
using Bratero.CorePlatform.Library.Entity.Limits;
using Bratero.CorePlatform.Library.Entity.Measurements;
using Bratero.CorePlatform.Library.Entity.MeasurementInstances;
using Bratero.CorePlatform.Library.Model.EDataConfiguration;
using Bratero.CorePlatform.Library.Model.Graph;
using Bratero.CorePlatform.Library.Model.MeasurementInstances;
using Bratero.Industrial.Mobile.Edata.Edata.Entities;
using Bratero.Industrial.Mobile.Edata.Edata.Helpers;
using Bratero.Industrial.Mobile.Edata.Edata.Models;
using Bratero.Industrial.Mobile.Edata.Edata.Repositories.Interfaces;
using Bratero.IndustrialPlatform.Library.Entity.Measurements;
using Bratero.IndustrialPlatform.Library.Model.MeasurementInstances;
using Bratero.IndustrialPlatform.Library.Model.Graph;
using Bratero.IndustrialPlatform.Library.Model.EDataConfiguration;
using Bratero.IndustrialPlatforms.Library.Model.Measurements;
using System.Linq.Expressions;
using System.Globalization;

namespace Bratero.Industrial.Mobile.Edata.Edata.Repositories
{
    /// <summary>
    /// Keeps no state apart from the fixed id array; every read and write goes through
    /// SQLiteHelper.DB, so separate instances act on the same database.
    /// </summary>
    public class ConfigurationSetupRepository : IConfigurationSetupRepository
    {
        /// <summary>
        /// Measurement ids compared against MeasurementInstanceLite.MeasurementId in
        /// AddOrUpdateMeasurement; a match under a Collector context point makes the measurement a
        /// delivery-volume measurement, overriding the string and option types.
        /// </summary>
        private readonly long[] mDeliveryVolumeMeasurementIds = [233L, 234L, 235L];

        /// <summary>
        /// Update subconfig.
        /// </summary>
        /// <param name="configurationSetup">Config.</param>
        /// <returns>Response.</returns>
        public async Task AddOrUpdateSubConfiguration(ConfigurationSetup configurationSetup)
        {
            // Guid.Parse throws FormatException on a malformed id and ArgumentNullException on
            // null, so a bad id stops the import before anything is written. IsInventory is set to
            // false for every sub-configuration saved here.
            var subConfig = new EdataSubConfigurationEntity
            {
                SubConfigId = Guid.Parse(configurationSetup.id),
                SubConfigName = configurationSetup.Name,
                SiteId = configurationSetup.SiteCpId,
                IsActive = configurationSetup.IsActive,
                IsInventory = false,
            };

            // The lookup decides only between insert and update; none of the fetched row's values
            // are carried into the new entity.
            var subconfigEntity = await GetSubConfigurationByIdAsync(Guid.Parse(configurationSetup.id));
            if (subconfigEntity == null)
            {
                // New rows get CreatedOn in local time, while the update branch sets ModifiedOn
                // instead.
                subConfig.CreatedOn = DateTime.Now;
                await SQLiteHelper.DB.InsertAsync(subConfig);
            }
            else
            {
                subConfig.ModifiedOn = DateTime.Now;
                await SQLiteHelper.DB.UpdateAsync(subConfig);
            }

            // Clearing this sub-configuration's context point rows first means context points
            // missing from the incoming setup are not kept. Measurement rows are cleared per
            // context point further down, only for context points that appear in the setup.
            await DeleteAllContextPoinByConfigIdAsync(configurationSetup.id);
            if (configurationSetup.ContextPointConfigurations != null)
            {
                // Entries are processed in list order; one whose ContextPointLite is null is
                // skipped together with its measurements.
                foreach (var contextPointConfiguration in configurationSetup.ContextPointConfigurations)
                {
                    await AddOrUpdateMeasurementContextPoint(contextPointConfiguration, configurationSetup.id);
                }
            }

            // Runs after the context point loop because it only updates measurement rows written
            // there; an instance that was not written matches nothing, and the update then changes
            // zero rows without raising an error.
            if (configurationSetup.Mapping != null)
            {
                foreach (var mapping in configurationSetup.Mapping)
                {
                    await UpdatelMeasurementSequenceNumberAsync(mapping.MeasurementInstanceId, mapping.SequenceNumber, subConfig.SubConfigId);
                }
            }
        }

        private async Task UpdatelMeasurementSequenceNumberAsync(long measurementInstanceId, int sequenceNumber, Guid subConfigId)
        {
            // The sub-configuration id is bound as text from Guid.ToString(), e.g.
            // "3f2504e0-4f89-11d3-9a0c-0305e82c3301". Rows are matched by instance and
            // sub-configuration but not by context point, so an instance listed under two context
            // points of one sub-configuration gets the same SequenceNumber on both rows.
            await SQLiteHelper.DB.ExecuteAsync("Update EdataMeasurementEntity Set SequenceNumber = ? Where MeasurementInstanceId = ? and SubConfigurationId = ?", sequenceNumber, measurementInstanceId, subConfigId.ToString());
        }

        /// <summary>
        /// Get subconfig by ConfiId.
        /// </summary>
        /// <param name="subConfigId">ID.</param>
        /// <returns>Response.</returns>
        public async Task<EdataSubConfigurationEntity> GetSubConfigurationByIdAsync(Guid subConfigId)
        {
            // Returns null when no row has this id, which AddOrUpdateSubConfiguration uses to pick
            // insert over update.
            var response = await SQLiteHelper.DB.Table<EdataSubConfigurationEntity>()
                .Where(i => i.SubConfigId == subConfigId).FirstOrDefaultAsync();
            return response;
        }

        /// <summary>
        /// Delete all subconfig.
        /// </summary>
        /// <param name="siteId">Site id.</param>
        /// <returns>Response.</returns>
        public async Task DeleteAllSubConfigurationsAsync(long siteId)
        {
            // Removes only the site's sub-configuration rows; context point, measurement,
            // calculation map and option rows are not touched by this statement.
            await SQLiteHelper.DB.ExecuteAsync("Delete from EdataSubConfigurationEntity where SiteId = ?", siteId);
        }

        /// <summary>
        /// Delete subconfig by ConfiIg.
        /// </summary>
        /// <param name="subConfigId">ID.</param>
        /// <returns>Response.</returns>
        public async Task DeleteSubConfigurationBySubConfigIdAsync(Guid subConfigId)
        {
            // DeleteAsync yields the number of deleted rows, zero for an unknown id, but the count
            // is not passed back to the caller. Child rows keyed to this sub-configuration are
            // left in place.
            var response = await SQLiteHelper.DB.Table<EdataSubConfigurationEntity>().DeleteAsync(i => i.SubConfigId == subConfigId);
        }

        /// <summary>
        /// Get sub configurations by site id.
        /// </summary>
        /// <param name="SiteId">SiteId.</param>
        /// <returns>All sub configurations.</returns>
        public async Task<List<EdataSubConfigurationEntity>> GetSubConfigurationBySiteIdAsync(long SiteId)
        {
            // Yields an empty list, not null, when the site has no sub-configurations.
            var response = await SQLiteHelper.DB.Table<EdataSubConfigurationEntity>()
                .Where(i => i.SiteId == SiteId).ToListAsync();
            return response;
        }

        // Measurement Context Points
        
        private async Task AddOrUpdateMeasurementContextPoint(ContextPointConfiguration contextPointConfiguration, string subConfigId)
        {
            // Without ContextPointLite there is no context point id to key rows on, so the whole
            // entry, including its measurement configurations, is skipped.
            var contextPoint = contextPointConfiguration.ContextPointLite;
            if (contextPoint != null)
            {
                // The stored name joins parent and context point name with " | ", e.g. ParentName
                // "Plant A" and ContextPointName "Tank 1" give "Plant A | Tank 1"; a null part
                // becomes an empty string in the concatenation.
                var measurementContextPoint = new EdataMeasurementContextPointEntity
                {
                    ContextPointId = contextPoint.ContextPointId,
                    ContextPointName = contextPoint.ParentName + " " + "|" + " " + contextPoint.ContextPointName,
                    SubConfigurationId = Guid.Parse(subConfigId),
                };

                // Since the caller has just deleted this sub-configuration's context points, a row
                // is normally found here only when the same context point id occurs twice in one
                // setup; the later entry then overwrites the earlier one.
                var measurementContextPointEntity = await GetMeasurementContextPointByIdAndConfigIdAsync(contextPoint.ContextPointId, Guid.Parse(subConfigId));
                if (measurementContextPointEntity == null)
                {
                    measurementContextPoint.CreatedOn = DateTime.Now;
                    await SQLiteHelper.DB.InsertAsync(measurementContextPoint);
                }
                else
                {
                    measurementContextPoint.ModifiedOn = DateTime.Now;
                    await SQLiteHelper.DB.UpdateAsync(measurementContextPoint);
                }

                // Clears this context point's measurements within this sub-configuration before
                // re-adding them, so measurements dropped from the setup disappear; rows for the
                // same context point under other sub-configurations stay.
                await DeleteAllMeasurementAsync(contextPoint.ContextPointId, subConfigId);

                if (contextPointConfiguration.MeasurementInstanceConfigurations != null)
                {
                    foreach (var measurementConfig in contextPointConfiguration.MeasurementInstanceConfigurations)
                    {
                        // The context point type is passed down because the delivery-volume type
                        // applies only under Collector context points.
                        await AddOrUpdateMeasurement(measurementConfig, contextPoint.ContextPointId, subConfigId, contextPointConfiguration.ContextPointLite.ContextPointType);
                    }
                }
            }
        }

        /// <summary>
        /// Matches on both context point and sub-configuration, so the same context point can have
        /// separate rows in different sub-configurations.
        /// </summary>
        private async Task<EdataMeasurementContextPointEntity> GetMeasurementContextPointByIdAndConfigIdAsync(long? contextPointId, Guid subConfigId)
        {
            var response = await SQLiteHelper.DB.Table<EdataMeasurementContextPointEntity>()
                .Where(i => i.ContextPointId == contextPointId && i.SubConfigurationId == subConfigId).FirstOrDefaultAsync();
            return response;
        }

        private async Task DeleteAllContextPoinByConfigIdAsync(string subConfigurationId)
        {
            // Deletes every context point row of the sub-configuration, whether or not it
            // reappears in the incoming setup.
            await SQLiteHelper.DB.ExecuteAsync("Delete from EdataMeasurementContextPointEntity where SubConfigurationId = ?", subConfigurationId);
        }

        public async Task<List<EdataMeasurementContextPointEntity>> GetMeasurementContextPointByConfigIdAsync(Guid subConfigId)
        {
            // Yields an empty list when the sub-configuration has no context points.
            var response = await SQLiteHelper.DB.Table<EdataMeasurementContextPointEntity>()
                .Where(i => i.SubConfigurationId == subConfigId).ToListAsync();
            return response;
        }

        // Measurement
        private async Task AddOrUpdateMeasurement(MeasurementInstanceConfiguration measurementConfig, long contextPointId, string subConfigId, ContextPointType contextPointType)
        {
            // A configuration without MeasurementInstanceLite is skipped entirely, including its
            // calculation maps and options.
            if (measurementConfig.MeasurementInstanceLite != null)
            {
                // Measurement and CalculationConfiguration are dereferenced without null checks
                // here, so both must be present; the unit and limit parts are optional. A missing
                // unit symbol is stored as "n/a", and a missing MeasurementLimit leaves all limit
                // fields null.
                var measurement = new EdataMeasurementEntity
                {
                    MeasurementId = measurementConfig.MeasurementInstanceLite.Measurement.MeasurementId,
                    MeasurementName = measurementConfig.MeasurementInstanceLite.DisplayName,
                    MeasurementInstanceId = measurementConfig.MeasurementInstanceLite.MeasurementInstanceId,
                    VelrirelNumericsUnitOrSpecies = measurementConfig.MeasurementInstanceLite.Measurement.VelrirelNumericsUnitOrSpecies,
                    SourceId = measurementConfig.MeasurementInstanceLite.SourceId,
                    SourceApplication = measurementConfig.MeasurementInstanceLite.SourceApplication,
                    Formula = measurementConfig.CalculationConfiguration.Formula,
                    FormulaTypeId = measurementConfig.CalculationConfiguration.FormulaTypeId,
                    OriginType = measurementConfig.MeasurementInstanceLite.OriginType,
                    ContextPointId = contextPointId,
                    SignificantDigits = measurementConfig.DataCaptureDimensionalSubUnit?.SignificantDigits,
                    Symbol = measurementConfig.DataCaptureDimensionalSubUnit?.Symbol == null ? "n/a" : measurementConfig.DataCaptureDimensionalSubUnit?.Symbol,
                    IsBaseUnit = measurementConfig.DataCaptureDimensionalSubUnit?.IsBaseUnit,
                    UnitName = measurementConfig.DataCaptureDimensionalSubUnit?.UnitName,
                    HigherLimit = measurementConfig.MeasurementLimit?.HigherLimit,
                    HighHighLimit = measurementConfig.MeasurementLimit?.HighHighLimit,
                    LowerLimit = measurementConfig.MeasurementLimit?.LowerLimit,
                    LowLowLimit = measurementConfig.MeasurementLimit?.LowLowLimit,
                    LimitThresholdType = measurementConfig.MeasurementLimit?.LimitThresholdType,
                    MeasurementLimitType = measurementConfig.MeasurementLimit?.MeasurementLimitType,
                    SubConfigurationId = Guid.Parse(subConfigId),
                    SourceName = measurementConfig.MeasurementInstanceLite.MeasurementSource,
                    EnvisionSamplePointName = measurementConfig.EnvisionSamplePointName,
                    StuiName = measurementConfig.MeasurementInstanceLite.StuiName
                };

                // The data type checks run in sequence and each later match overrides the earlier
                // one: string, then option, then delivery volume. The comparison with "String" is
                // exact and case-sensitive. When none match, EdataMeasurementDataType keeps the
                // value it had on construction.
                if (measurementConfig.MeasurementInstanceLite != null && measurementConfig.MeasurementInstanceLite.Measurement != null
                    && !string.IsNullOrEmpty(measurementConfig.MeasurementInstanceLite.Measurement.VelrirelNumericsUnitOrSpecies)
                    && measurementConfig.MeasurementInstanceLite.Measurement.VelrirelNumericsUnitOrSpecies == "String")
                {
                    measurement.EdataMeasurementDataType = MeasurementDataType.MeasurementAsString;
                }

                // Options win over the string type, e.g. a measurement whose unit is "String" and
                // which has two options is stored as an option measurement.
                if (measurementConfig.MeasurementOptionDetails != null && measurementConfig.MeasurementOptionDetails.Any())
                {
                    measurement.EdataMeasurementDataType = MeasurementDataType.MeasurementAsOption;
                }
                
                // Example: MeasurementId 234 under a Collector context point becomes a
                // delivery-volume measurement even if it also has options; the same id under
                // another context point type keeps its string or option type.
                if (mDeliveryVolumeMeasurementIds.Contains(measurementConfig.MeasurementInstanceLite.MeasurementId)
                    && contextPointType == ContextPointType.Collector)
                {
                    measurement.EdataMeasurementDataType = MeasurementDataType.MeasurementASDeliveryVolume;
                }

                // Attributes are read by position, and only when exactly four are present; any
                // other count leaves the RBI fields at their defaults. The fourth attribute is
                // never read. bool.Parse accepts only "True"/"False" (case-insensitive), and
                // double.Parse uses the invariant culture. A malformed value throws and aborts the
                // rest of the configuration import.
                if (measurementConfig.Attributes != null && measurementConfig.Attributes.Count == 4)
                {
                    measurement.IsRBI = bool.Parse(measurementConfig.Attributes[0].AttributeValue);
                    measurement.RBIHigherLimit = double.Parse(measurementConfig.Attributes[1].AttributeValue, CultureInfo.InvariantCulture); 
                    measurement.RBILowerLimit = double.Parse(measurementConfig.Attributes[2].AttributeValue, CultureInfo.InvariantCulture); 
                }

                // Looked up by instance, context point and sub-configuration after the
                // per-context-point delete, so an existing row here normally means the same
                // instance was listed twice under this context point; the later configuration then
                // overwrites it.
                var measurementEntity = await GetMeasurementByInstanceIdAsync(measurementConfig.MeasurementInstanceLite.MeasurementInstanceId, contextPointId, Guid.Parse(subConfigId));
                if (measurementEntity == null)
                {
                    measurement.CreatedOn = DateTime.Now;
                    await SQLiteHelper.DB.InsertAsync(measurement);
                }
                else
                {
                    measurement.ModifiedOn = DateTime.Now;
                    await SQLiteHelper.DB.UpdateAsync(measurement);
                }

                // Calculation maps are rewritten after the measurement row is saved. The delete
                // runs even when the configuration has no maps, so a measurement whose maps were
                // removed ends up with none.
                await DeleteAllMeasurementCalculationMapsAsync(measurement.MeasurementId, measurement.MeasurementInstanceId, contextPointId);
                if (measurementConfig.MeasurementInstanceCalculationMaps != null && measurementConfig.MeasurementInstanceCalculationMaps.Any())
                {
                    await AddOrUpdateCalculationMaps(measurementConfig, contextPointId);
                }

                // Options are cleared the same way before any are re-added, so an instance that
                // lost all its options keeps none.
                await DeleteAllMeasurementOptionsAsync(measurement.MeasurementInstanceId, contextPointId);
                if (measurementConfig.MeasurementOptionDetails != null && measurementConfig.MeasurementOptionDetails.Any())
                {
                    await AddOrUpdateMeasurementOptions(measurementConfig, contextPointId);
                }
            }
        }

        /// <summary>
        /// Get Measurement by measurement Id.
        /// </summary>
        /// <param name="measurementId">MeasurementId.</param>
        /// <param name="contextPointId">ContextPointId.</param>
        /// <returns>Task.</returns>
        private async Task<EdataMeasurementEntity> GetMeasurementIdAsync(long? measurementId, long contextPointId)
        {
            // Not filtered by sub-configuration, so when the measurement exists under this context
            // point in several sub-configurations, whichever matching row comes first is returned;
            // null when there is none.
            var response = await SQLiteHelper.DB.Table<EdataMeasurementEntity>()
                .Where(i => i.ContextPointId == contextPointId
                && i.MeasurementId == measurementId).FirstOrDefaultAsync();
            return response;
        }

        private async Task<EdataMeasurementEntity> GetMeasurementByInstanceIdAsync(long measurementInstanceId, long contextPointId, Guid subConfigId)
        {
            // All three keys must match; null means this instance has no row yet under this
            // context point in this sub-configuration.
            var response = await SQLiteHelper.DB.Table<EdataMeasurementEntity>()
                .Where(i => i.ContextPointId == contextPointId
                && i.MeasurementInstanceId == measurementInstanceId
                && i.SubConfigurationId == subConfigId).FirstOrDefaultAsync();
            return response;
        }

        /// <summary>
        /// Delete all measurements.
        /// </summary>
        /// <param name="contextPointId">ContextPointId.</param>
        /// <param name="subConfigId">SubConfigId.</param>
        /// <returns>Task.</returns>
        private async Task DeleteAllMeasurementAsync(long contextPointId, string subConfigId)
        {
            // The sub-configuration id is bound as the string passed in; calculation maps and
            // options belonging to the deleted measurements are not removed by this statement.
            await SQLiteHelper.DB.ExecuteAsync("Delete from EdataMeasurementEntity where ContextPointId = ? and SubConfigurationId = ?", contextPointId, subConfigId);
        }

        // Calculation Maps
        
        private async Task AddOrUpdateCalculationMaps(MeasurementInstanceConfiguration measurementConfig, long contextPointId)
        {
            if (measurementConfig.MeasurementInstanceCalculationMaps != null)
            {
                // Every map is inserted without a lookup, so duplicates are avoided only because
                // DeleteAllMeasurementCalculationMapsAsync ran just before for this instance and
                // context point. Each row repeats the measurement, instance and calculation
                // measurement ids of the parent configuration.
                foreach (var calculationMap in measurementConfig.MeasurementInstanceCalculationMaps)
                {
                    var mappedCalc = new EdataMeasurementInstanceCalculationMapsEntity
                    {
                        MeasurementId = measurementConfig.MeasurementInstanceLite.Measurement.MeasurementId,
                        MeasurementInstanceId = measurementConfig.MeasurementInstanceLite.MeasurementInstanceId,
                        CalculationMeasurementId = measurementConfig.CalculationConfiguration.CalculationMeasurementId,
                        CalculationTypeId = calculationMap.CalculationTypeId,
                        FromMeasurementInstanceId = calculationMap.FromMeasurementInstanceId,
                        ToMeasurementInstanceId = calculationMap.ToMeasurementInstanceId,
                        UoM = calculationMap.UoM,
                        VariableName = calculationMap.VariableName,
                        ContextPointId = contextPointId,
                    };

                    mappedCalc.CreatedOn = DateTime.Now;
                    await SQLiteHelper.DB.InsertAsync(mappedCalc);
                }
            }
        }

        /// <summary>
        /// Delete all measurement calculation maps.
        /// </summary>
        /// <param name="measurementId">MeasurementId.</param>
        /// <param name="measurementInstanceId">MeasurementInstanceId.</param>
        /// <param name="contextPointId">ContextPointId.</param>
        /// <returns>Result.</returns>
        private async Task DeleteAllMeasurementCalculationMapsAsync(long measurementId, long measurementInstanceId, long contextPointId)
        {
            // Rows are matched on context point and instance only, with no sub-configuration
            // condition, so importing one sub-configuration replaces the maps that another
            // sub-configuration wrote for the same instance and context point.
            await SQLiteHelper.DB.ExecuteAsync("Delete from EdataMeasurementInstanceCalculationMapsEntity where ContextPointId = ? and MeasurementInstanceId = ?", contextPointId, measurementInstanceId);
        }

        // Measurement options
        
        private async Task AddOrUpdateMeasurementOptions(MeasurementInstanceConfiguration measurementConfig, long contextPointId)
        {
            if (measurementConfig.MeasurementOptionDetails != null)
            {
                // Options are written in list order; an OptionId repeated within the list takes
                // the update branch, and the later entry wins.
                foreach (var measurementOption in measurementConfig.MeasurementOptionDetails)
                {
                    var measurementOptions = new EdataMeasurementOptionsEntity
                    {
                        MeasurementInstanceId = measurementConfig.MeasurementInstanceLite.MeasurementInstanceId,
                        OptionId = measurementOption.OptionId,
                        OptionGroupId = measurementOption.OptionGroupId,
                        OptionName = measurementOption.OptionName,
                        OptionResourceName = measurementOption.OptionResourceName,
                        IsEnabled = measurementOption.IsEnabled,
                        ContextPointId = contextPointId,
                    };

                    // After the delete in AddOrUpdateMeasurement, a row normally exists here only
                    // for an OptionId already written earlier in this same loop.
                    var measurementEntity = await GetMeasurementOptionsByMeasurementIdAsync(measurementConfig.MeasurementInstanceLite.MeasurementInstanceId, contextPointId, measurementOption.OptionId);
                    if (measurementEntity == null)
                    {
                        measurementOptions.CreatedOn = DateTime.Now;
                        await SQLiteHelper.DB.InsertAsync(measurementOptions);
                    }
                    else
                    {
                        measurementOptions.ModifiedOn = DateTime.Now;
                        await SQLiteHelper.DB.UpdateAsync(measurementOptions);
                    }
                }
            }
        }

        private async Task<EdataMeasurementOptionsEntity> GetMeasurementOptionsByMeasurementIdAsync(long measurementInstanceId, long contextPointId, long optionId)
        {
            // Instance, context point and option id together pick one option of one measurement;
            // sub-configuration is not part of the match.
            var response = await SQLiteHelper.DB.Table<EdataMeasurementOptionsEntity>()
                .Where(i => i.MeasurementInstanceId == measurementInstanceId
                && i.ContextPointId == contextPointId && i.OptionId == optionId).FirstOrDefaultAsync();
            return response;
        }

        private async Task DeleteAllMeasurementOptionsAsync(long measurementInstanceId, long contextPointId)
        {
            // Like the calculation map delete, this is not scoped to a sub-configuration, so
            // options for an instance and context point that several sub-configurations share are
            // replaced by the latest import.
            await SQLiteHelper.DB.ExecuteAsync("Delete from EdataMeasurementOptionsEntity where MeasurementInstanceId = ? and ContextPointId = ?", measurementInstanceId, contextPointId);
        }
    }
}
