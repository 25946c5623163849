/*
 * Keeps sub-configurations on the device. AddOrUpdateSubConfiguration takes a platform
 * ConfigurationSetup, and reads return EdataSubConfigurationEntity rows, found by Guid or listed
 * per site id.
 */
using Bratero.Industrial.Mobile.Edata.Edata.Entities;
using Bratero.IndustrialPlatform.Library.Model.EDataConfiguration;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Bratero.Industrial.Mobile.Edata.Edata.Repositories.Interfaces
{
    public interface IConfigurationSetupRepository
    {
        Task AddOrUpdateSubConfiguration(ConfigurationSetup configurationSetup);

        Task<EdataSubConfigurationEntity> GetSubConfigurationByIdAsync(Guid SubConfigId);

        /// <summary>
        /// Deletion works at two scopes: every sub-configuration of one site here, or a single one
        /// by its Guid below.
        /// </summary>
        Task DeleteAllSubConfigurationsAsync(long siteId);

        Task DeleteSubConfigurationBySubConfigIdAsync(Guid subConfigId);

        Task<List<EdataSubConfigurationEntity>> GetSubConfigurationBySiteIdAsync(long SiteId);

        Task<List<EdataMeasurementContextPointEntity>> GetMeasurementContextPointByConfigIdAsync(Guid subConfigId);
    }
}
