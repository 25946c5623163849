/*
 * Stores a ConfigurationSetup in local SQLite tables through SQLiteHelper.DB, going down from the
 * sub-configuration to its context points, measurements, calculation maps and measurement options.
 * AddOrUpdateSubConfiguration is the entry point: it inserts or updates the sub-configuration row,
 * deletes that sub-configuration's context points, then rebuilds each context point, which deletes
 * and rebuilds its measurements, which in turn delete and rebuild their calculation maps and
 * options. Sequence numbers from the mapping are written last, onto the measurement rows created
 * before them. Each level looks up an existing row and then inserts or updates it, stamping
 * CreatedOn or ModifiedOn with local time.
 */
using System;
using System.Linq;
using Bratero.IndustrialApps.Edata.Entities;
using Bratero.IndustrialApps.Edata.Helpers;
using Bratero.IndustrialApps.Edata.Models;
using Bratero.IndustrialApps.Edata.Repositories.Interfaces;
using Bratero.IndustrialPlatform.Library.Model.EDataConfiguration;
using Bratero.IndustrialPlatform.Library.Model.Graph;
using Bratero.IndustrialPlatform.Library.Model.MeasurementInstances;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;

namespace Bratero.IndustrialApps.Edata.Repositories
{
    /// <summary>
    /// Holds no state of its own apart from the fixed id list, and does all database work through
    /// the shared SQLiteHelper.DB connection.
    /// </summary>
    public class ConfigurationSetupRepository : IConfigurationSetupRepository
    {
        /// <summary>
        /// MeasurementId values that, on an Asset context point, make a measurement's data type
        /// MeasurementASDeliveryVolume.
        /// </summary>
        private readonly long[] mDeliveryVolumeMeasurementIds = new long[] { 233, 234, 235 };

        /// <summary>
        /// Replaces the stored tree for one sub-configuration. The parent row is written first,
        /// then the children are rebuilt, then sequence numbers are applied, and each step awaits
        /// the one before it.
        /// </summary>
        public async Task AddOrUpdateSubConfiguration(ConfigurationSetup configurationSetup)
        {
            // Guid.Parse throws a FormatException when id is not a GUID, and it does so before any
            // database write.
            EdataSubConfigurationEntity subConfigurationEntity = new EdataSubConfigurationEntity()
            {
                IsActive = configurationSetup.IsActive,
                IsInventory = false,
                SiteId = configurationSetup.SiteCpId,
                SubConfigId = Guid.Parse(configurationSetup.id),
                SubConfigName = configurationSetup.Name
            };

            // A null result means no row has this SubConfigId yet, so the entity is inserted with
            // a CreatedOn stamp.
            var storedSubConfiguration = await GetSubConfigurationByIdAsync(Guid.Parse(configurationSetup.id));
            if (storedSubConfiguration == null)
             {
                subConfigurationEntity.CreatedOn = DateTime.Now;
                await SQLiteHelper.DB.InsertAsync(subConfigurationEntity);
             }
            else
            {
                subConfigurationEntity.ModifiedOn = DateTime.Now;
                // Carries the stored row's EdataSubConfigId onto the new object, because the
                // freshly built entity has none of its own.
                subConfigurationEntity.EdataSubConfigId = storedSubConfiguration.EdataSubConfigId;
                await SQLiteHelper.DB.UpdateAsync(subConfigurationEntity);
            }
            // Clears every context point of this sub-configuration so the incoming list replaces
            // it. A null list therefore leaves the sub-configuration with no context points.
            await DeleteAllContextPoinByConfigIdAsync(configurationSetup.id);
            if (configurationSetup.ContextPointConfigurations != null)
            {
                foreach (var contextPointConfiguration in configurationSetup.ContextPointConfigurations)
                {
                    await AddOrUpdateMeasurementContextPoint(contextPointConfiguration, configurationSetup.id);
                }
            }

			// Runs after the context points are rebuilt because it updates measurement rows
			// inserted above. A mapping whose instance was not inserted matches nothing, and its
			// update changes zero rows.
			if (configurationSetup.Mapping != null)
            {
				foreach (var measurementMapping in configurationSetup.Mapping)
				{
					await UpdatelMeasurementSequenceNumberAsync(measurementMapping.MeasurementInstanceId,measurementMapping.SequenceNumber,subConfigurationEntity.SubConfigId);
				}
			}
        }

		/// <summary>
		/// Sets SequenceNumber with a positional UPDATE. The GUID is passed as its ToString() text,
		/// which is the hyphenated "D" format.
		/// </summary>
		private async Task UpdatelMeasurementSequenceNumberAsync(long measurementInstanceId,int sequenceNumber,Guid subConfigId)
		{
			await SQLiteHelper.DB.ExecuteAsync("Update EdataMeasurementEntity Set SequenceNumber = ? Where MeasurementInstanceId = ? and SubConfigurationId = ?", sequenceNumber, measurementInstanceId, subConfigId.ToString());
		}

        /// <summary>
        /// Returns the first row with this SubConfigId, or null when there is none.
        /// </summary>
        public async Task<EdataSubConfigurationEntity> GetSubConfigurationByIdAsync(Guid subConfigId)
        {
            return await SQLiteHelper.DB.Table<EdataSubConfigurationEntity>().Where(i => i.SubConfigId == subConfigId).FirstOrDefaultAsync();
        }

        /// <summary>
        /// Deletes only sub-configuration rows for the site; context points, measurements, maps and
        /// options are not touched here.
        /// </summary>
        public async Task DeleteAllSubConfigurationsAsync(long siteId)
        {
            await SQLiteHelper.DB.ExecuteAsync("Delete from EdataSubConfigurationEntity where SiteId = ?", siteId);
        }

        /// <summary>
        /// Removes one sub-configuration row by its GUID, and none of its child rows.
        /// </summary>
        public async Task DeleteSubConfigurationBySubConfigIdAsync(Guid subConfigId)
        {
            await SQLiteHelper.DB.Table<EdataSubConfigurationEntity>().DeleteAsync(i => i.SubConfigId == subConfigId);
        }

        public async Task<List<EdataSubConfigurationEntity>> GetSubConfigurationBySiteIdAsync(long SiteId)
        {
            return await SQLiteHelper.DB.Table<EdataSubConfigurationEntity>().Where(i => i.SiteId == SiteId).ToListAsync();
        }

        /// <summary>
        /// Skips the entry entirely when ContextPointLite is null, so its measurements are not
        /// stored either.
        /// </summary>
        private async Task AddOrUpdateMeasurementContextPoint(ContextPointConfiguration contextPointConfiguration, string subConfigId)
        {
            if (contextPointConfiguration.ContextPointLite != null)
            {
                var contextPointSupplement = contextPointConfiguration.ContextPointLite;

                EdataMeasurementContextPointEntity measurementContextPoint = new EdataMeasurementContextPointEntity()
                {
                    ContextPointId = contextPointSupplement.ContextPointId,
                    ContextPointName = string.Concat(contextPointSupplement.ParentName, " | ", contextPointSupplement.ContextPointName),
                    SubConfigurationId = Guid.Parse(subConfigId)
                };

                // This check runs after the caller's delete for this sub-configuration, so it
                // finds a row only if one survived that delete, for example when the same
                // ContextPointId appears twice in the incoming list.
                if (await GetMeasurementContextPointByIdAndConfigIdAsync(contextPointSupplement.ContextPointId, Guid.Parse(subConfigId)) == null)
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
                // the incoming ones are added, so removed measurements do not linger.
                await DeleteAllMeasurementAsync(contextPointSupplement.ContextPointId, subConfigId);

                if (contextPointConfiguration.MeasurementInstanceConfigurations != null)
                {
                    foreach (MeasurementInstanceConfiguration measurementConfig in contextPointConfiguration.MeasurementInstanceConfigurations)
                    {
                        // Passes the context point type down because delivery-volume typing
                        // depends on it.
                        await AddOrUpdateMeasurement(measurementConfig, contextPointSupplement.ContextPointId, subConfigId,contextPointConfiguration.ContextPointLite.ContextPointType);
                    }
                }
            }
        }

        /// <summary>
        /// Matches on both the context point and the sub-configuration, so one context point can
        /// exist once per sub-configuration.
        /// </summary>
        private async Task<EdataMeasurementContextPointEntity> GetMeasurementContextPointByIdAndConfigIdAsync(long? contextPointId, Guid subConfigId)
        {
            return await SQLiteHelper.DB.Table<EdataMeasurementContextPointEntity>().Where(i => i.ContextPointId == contextPointId && i.SubConfigurationId == subConfigId).FirstOrDefaultAsync();
        }

        private async Task DeleteAllContextPoinByConfigIdAsync(string subConfigurationId)
        {
            await SQLiteHelper.DB.ExecuteAsync("Delete from EdataMeasurementContextPointEntity where SubConfigurationId = ?", subConfigurationId);
        }

        public async Task<List<EdataMeasurementContextPointEntity>> GetMeasurementContextPointByConfigIdAsync(Guid subConfigId)
        {
            return await SQLiteHelper.DB.Table<EdataMeasurementContextPointEntity>().Where(i => i.SubConfigurationId == subConfigId).ToListAsync();
        }

        /// <summary>
        /// Stores one measurement, then rebuilds its calculation maps and options. Nothing happens
        /// when MeasurementInstanceLite is null.
        /// </summary>
        private async Task AddOrUpdateMeasurement(MeasurementInstanceConfiguration measurementConfig, long contextPointId, string subConfigId, CorePlatform.Library.Base.Graph.ContextPointType contextPointType)
        {
            if (measurementConfig.MeasurementInstanceLite != null)
            {
                // Measurement and CalculationConfiguration are read without null checks, so both
                // must be set. The unit and limit fields are null-conditional, and Symbol falls
                // back to "n/a" when there is no sub-unit or it has no symbol.
                EdataMeasurementEntity measurement = new EdataMeasurementEntity()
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

                // The data-type checks run in order and the last match wins: String unit, then
                // options, then delivery volume. For example, a measurement with options whose
                // MeasurementId is 234 on an Asset ends up as MeasurementASDeliveryVolume. When
                // nothing matches, the entity's default value stays.
                if (measurementConfig.MeasurementInstanceLite != null
                    && measurementConfig.MeasurementInstanceLite.Measurement != null
                        && !string.IsNullOrEmpty(measurementConfig.MeasurementInstanceLite.Measurement.VelrirelNumericsUnitOrSpecies)
                        && measurementConfig.MeasurementInstanceLite.Measurement.VelrirelNumericsUnitOrSpecies == "String")
                {
                    measurement.EdataMeasurementDataType = MeasurementDataType.MeasurementAsString;
                }

                if(measurementConfig.MeasurementOptionDetails != null && measurementConfig.MeasurementOptionDetails.Any())
                {
                    measurement.EdataMeasurementDataType = MeasurementDataType.MeasurementAsOption;
                }
                // The check reads MeasurementInstanceLite.MeasurementId, not
                // Measurement.MeasurementId, which the entity stores.
                if (mDeliveryVolumeMeasurementIds.Contains(measurementConfig.MeasurementInstanceLite.MeasurementId) && contextPointType == CorePlatform.Library.Base.Graph.ContextPointType.Asset)
                {
                    measurement.EdataMeasurementDataType = MeasurementDataType.MeasurementASDeliveryVolume;
                }
                // Attributes are read by position and only when there are exactly four: index 0 is
                // the RBI flag, index 1 the higher limit and index 2 the lower limit. Index 3 is
                // not read. Boolean.Parse accepts "true" or "false" in any letter case and throws
                // otherwise. InvariantCulture makes "1.5" parse the same on any device culture.
                if (measurementConfig.Attributes != null && measurementConfig.Attributes.Count == 4)
                {
                    measurement.IsRBI = Boolean.Parse(measurementConfig.Attributes[0].AttributeValue);
                    measurement.RBIHigherLimit = double.Parse(measurementConfig.Attributes[1].AttributeValue, CultureInfo.InvariantCulture);
                    measurement.RBILowerLimit = double.Parse(measurementConfig.Attributes[2].AttributeValue, CultureInfo.InvariantCulture);
                }

                // Looks the row up by instance, context point and sub-configuration, the same key
                // that DeleteAllMeasurementAsync cleared for this context point and
                // sub-configuration.
                if (await GetMeasurementByInstanceIdAsync(measurement.MeasurementInstanceId, contextPointId, measurement.SubConfigurationId) == null)
                {
                    measurement.CreatedOn = DateTime.Now;
                    await SQLiteHelper.DB.InsertAsync(measurement);
                }
                else
                {
                    measurement.ModifiedOn = DateTime.Now;
                    await SQLiteHelper.DB.UpdateAsync(measurement);
                }
                // Maps are cleared by context point and measurement instance only, not by
                // sub-configuration, so they are rebuilt even when the list is empty or null.
                await DeleteAllMeasurementCalculationMapsAsync(measurement.MeasurementId, measurement.MeasurementInstanceId, contextPointId);
                if (measurementConfig.MeasurementInstanceCalculationMaps != null && measurementConfig.MeasurementInstanceCalculationMaps.Any())
                {
                    await AddOrUpdateCalculationMaps(measurementConfig, contextPointId);
                }

                // Options are likewise cleared by instance and context point before any incoming
                // ones are written.
                await DeleteAllMeasurementOptionsAsync(measurement.MeasurementInstanceId, contextPointId);
                if (measurementConfig.MeasurementOptionDetails != null && measurementConfig.MeasurementOptionDetails.Any())
                {
                    await AddOrUpdateMeasurementOptions(measurementConfig, contextPointId);
                }
            }
        }

        /// <summary>
        /// Returns the first measurement with this MeasurementId on the context point, in any
        /// sub-configuration, or null.
        /// </summary>
        private async Task<EdataMeasurementEntity> GetMeasurementIdAsync(long? measurementId, long contextPointId)
        {
            return await SQLiteHelper.DB.Table<EdataMeasurementEntity>().Where(i => i.ContextPointId == contextPointId && i.MeasurementId == measurementId).FirstOrDefaultAsync();
        }

        /// <summary>
        /// Returns null when the measurement instance is not stored for this context point and
        /// sub-configuration.
        /// </summary>
        private async Task<EdataMeasurementEntity> GetMeasurementByInstanceIdAsync(long measurementInstanceId, long contextPointId, Guid subConfigId)
        {
            return await SQLiteHelper.DB.Table<EdataMeasurementEntity>().Where(i => i.ContextPointId == contextPointId && i.MeasurementInstanceId == measurementInstanceId && i.SubConfigurationId == subConfigId).FirstOrDefaultAsync();
        }

        private async Task DeleteAllMeasurementAsync(long contextPointId, string subConfigId)
        {
            await SQLiteHelper.DB.ExecuteAsync("Delete from EdataMeasurementEntity where ContextPointId = ? and SubConfigurationId = ?", contextPointId, subConfigId);
        }

        /// <summary>
        /// Each map is always inserted without an existence check, which relies on the delete the
        /// caller runs just before.
        /// </summary>
        private async Task AddOrUpdateCalculationMaps(MeasurementInstanceConfiguration measurementConfig, long contextPointId)
        {
            if (measurementConfig.MeasurementInstanceCalculationMaps != null)
            {
                foreach (var measurementCalcMap in measurementConfig.MeasurementInstanceCalculationMaps)
                {
                    // Every map of one measurement shares the same CalculationMeasurementId, taken
                    // from its CalculationConfiguration. Only the calculation type, the from and
                    // to instances, the UoM and the variable name vary per map.
                    EdataMeasurementInstanceCalculationMapsEntity measurementCalculationsMaps = new EdataMeasurementInstanceCalculationMapsEntity()
                    {
                        MeasurementId = measurementConfig.MeasurementInstanceLite.Measurement.MeasurementId,
                        MeasurementInstanceId = measurementConfig.MeasurementInstanceLite.MeasurementInstanceId,
                        CalculationMeasurementId = measurementConfig.CalculationConfiguration.CalculationMeasurementId,
                        CalculationTypeId = measurementCalcMap.CalculationTypeId,
                        FromMeasurementInstanceId = measurementCalcMap.FromMeasurementInstanceId,
                        ToMeasurementInstanceId = measurementCalcMap.ToMeasurementInstanceId,
                        UoM = measurementCalcMap.UoM,
                        VariableName = measurementCalcMap.VariableName,
                        ContextPointId = contextPointId
                    };

                    measurementCalculationsMaps.CreatedOn = DateTime.Now;
                    await SQLiteHelper.DB.InsertAsync(measurementCalculationsMaps);
                }
            }
        }

        private async Task DeleteAllMeasurementCalculationMapsAsync(long measurementId, long measurementInstanceId, long contextPointId)
        {
            // The measurementId argument is not part of the WHERE clause, so rows are matched on
            // ContextPointId and MeasurementInstanceId alone.
            await SQLiteHelper.DB.ExecuteAsync("Delete from EdataMeasurementInstanceCalculationMapsEntity where ContextPointId = ? and MeasurementInstanceId = ?", contextPointId, measurementInstanceId);
        }

        /// <summary>
        /// Writes one options row per OptionDetail for this measurement instance on the context
        /// point.
        /// </summary>
        private async Task AddOrUpdateMeasurementOptions(MeasurementInstanceConfiguration measurementConfig, long contextPointId)
        {
            if (measurementConfig.MeasurementOptionDetails != null)
            {
                foreach (var measurementOptionDetail in measurementConfig.MeasurementOptionDetails)
                {
                    EdataMeasurementOptionsEntity measurementOptions = new EdataMeasurementOptionsEntity()
                    {
                        MeasurementInstanceId = measurementConfig.MeasurementInstanceLite.MeasurementInstanceId,
                        OptionId = measurementOptionDetail.OptionId,
                        OptionGroupId = measurementOptionDetail.OptionGroupId,
                        OptionName = measurementOptionDetail.OptionName,
                        OptionResourceName = measurementOptionDetail.OptionResourceName,
                        IsEnabled = measurementOptionDetail.IsEnabled,
                        ContextPointId = contextPointId
                    };
                    // Because the caller deleted this instance's options first, the update branch
                    // runs only when the same OptionId appears more than once in the list; the
                    // later entry then overwrites the earlier one.
                    if (await GetMeasurementOptionsByMeasurementIdAsync(measurementConfig.MeasurementInstanceLite.MeasurementInstanceId, contextPointId, measurementOptionDetail.OptionId) == null)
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

        /// <summary>
        /// Finds one option by instance, context point and OptionId; the sub-configuration is not
        /// part of the key.
        /// </summary>
        private async Task<EdataMeasurementOptionsEntity> GetMeasurementOptionsByMeasurementIdAsync(long measurementInstanceId, long contextPointId, long optionId)
        {
            return await SQLiteHelper.DB.Table<EdataMeasurementOptionsEntity>().Where(i => i.MeasurementInstanceId == measurementInstanceId && i.ContextPointId == contextPointId && i.OptionId == optionId).FirstOrDefaultAsync();
        }
        /// <summary>
        /// Removes every option row for the instance on the context point, across all
        /// sub-configurations.
        /// </summary>
        private async Task DeleteAllMeasurementOptionsAsync(long measurementInstanceId, long contextPointId)
        {
            await SQLiteHelper.DB.ExecuteAsync("Delete from EdataMeasurementOptionsEntity where MeasurementInstanceId = ? and ContextPointId = ?", measurementInstanceId, contextPointId);
        }
    }
}
